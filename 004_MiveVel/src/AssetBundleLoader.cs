using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Opens the asset bundles that AssetBundle_Downloader saved under Application.persistentDataPath
/// (the file name is the bundle name, e.g. "db.unity3d"). Each call opens the file again and the
/// caller owns the bundle it gets (callers unload their bundles, and the ones that share a bundle
/// hand it over among themselves).
/// </summary>
public class AssetBundleLoader : MonoBehaviour
{
	public delegate void dlg_LoadAB( AssetBundle ab );

	private static string LocalPath( string a_FileName )
	{
		return Path.Combine( Application.persistentDataPath, a_FileName );
	}

	/// <summary>True when the bundle file has been downloaded.</summary>
	public bool IsDownloaded( string a_FileName )
	{
		return File.Exists( LocalPath( a_FileName ) );
	}

	/// <summary>
	/// Opens a_FileName and passes it to a_Result on a later frame, as a loader reading a file does:
	/// the callers go on from the callback. A bundle that is not on disk is logged as an error and
	/// passed as null; the callers do not check for null.
	/// </summary>
	public void GetSingleAssetBundle( string a_FileName, dlg_LoadAB a_Result )
	{
		StartCoroutine( LoadBundle( a_FileName, a_Result ) );
	}

	private IEnumerator LoadBundle( string a_FileName, dlg_LoadAB a_Result )
	{
		yield return null;
		string path = LocalPath( a_FileName );
		AssetBundle bundle = null;
		if( File.Exists( path ) )
			bundle = AssetBundle.LoadFromFile( path );
		else
			Debug.LogError( "AssetBundle not found : " + path );

		a_Result( bundle );
	}
}
