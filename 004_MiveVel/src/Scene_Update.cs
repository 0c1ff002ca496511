using UnityEngine;

/// <summary>
/// Scene root of the update (download) screen. UI_Comp_Update runs the download chain and calls
/// ShowTitle once every bundle is loaded.
/// </summary>
public class Scene_Update : MonoBehaviour
{
	public void ShowTitle()
	{
		MainSystem.Instance.LoadScene(ClientConsts.Scene.Title);
	}
}
