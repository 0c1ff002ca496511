using UnityEngine;

/// <summary>
/// Component that Public_Control picks up into m_LocalFileChecker. No script calls any member of
/// it, so it has none; checking which downloaded files are present is done by
/// AssetBundle_Downloader (update.cfg) and AssetBundleLoader.IsDownloaded.
/// </summary>
public class CheckLocalFile : MonoBehaviour
{
}
