using UnityEngine;

/// <summary>
/// Scene root of the town artist setting screen. The screen itself is the ArtistSettingPanel
/// prefab (UI_Comp_TownArtistSetting with its ajax_Town and TutorialManager); SetCanvas rebuilds
/// it after a change, which reloads the artists from MainSystem.MyTownAvataList. The town's sub
/// BGM keeps playing here and is stopped when the screen closes.
/// </summary>
public class Scene_TownArtistSetting : MonoBehaviour
{
	public GameObject ArtistSettingPanel;

	GameObject m_ArtistSettingPanel;

	void Awake()
	{
		Fx_Manager.ResetFx();
	}

	void Start()
	{
		SetCanvas();
	}

	/// <summary>
	/// Replaces the panel with a new one. The old one is destroyed at the end of the frame, before
	/// the new one starts, so its bundles are released first.
	/// </summary>
	public void SetCanvas()
	{
		DestoryPanel();
		m_ArtistSettingPanel = Instantiate(ArtistSettingPanel);
	}

	public void DestoryPanel()
	{
		if (m_ArtistSettingPanel != null)
		{
			Destroy(m_ArtistSettingPanel);
			m_ArtistSettingPanel = null;
		}
	}
}
