using UnityEngine;
using System.IO;

/// <summary>
/// Screen transition singleton. The loading screen between scenes shows the illustration the
/// player chose as avatar; its file name is kept locally under "LoadingIllustFile" and the
/// downloaded image lies in Application.persistentDataPath. ReloadLoadingTexture picks it up again
/// after it changes. Nothing is drawn: the path of the image to show is kept.
/// </summary>
public class Transitioner : MonoBehaviour
{
	private static Transitioner _instance;

	/// <summary>Created on first use, and kept across scenes.</summary>
	public static Transitioner Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("Transitioner");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<Transitioner>();
			}
			return _instance;
		}
	}

	/// <summary>Full path of the loading image, or null when none is chosen or downloaded.</summary>
	public string LoadingTexturePath;

	public void ReloadLoadingTexture()
	{
		LoadingTexturePath = null;

		string fileName = MainSystem.Instance.LoadLocal_String("LoadingIllustFile", string.Empty);
		if (string.IsNullOrEmpty(fileName))
			return;

		string path = Path.Combine(Application.persistentDataPath, fileName);
		if (File.Exists(path))
			LoadingTexturePath = path;
	}
}
