using UnityEngine;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;
using ShareUserGameDataFormat;

/// <summary>
/// Scene root of the town. It shows the player's own town, or a friend's while
/// MainSystem.IsVisitFriend is set, and plays the theme BGM of the player's leader artist. The
/// town itself is the TownPanel prefab (UI_Comp_Town with UI_Comp_TownEditor); SetCanvas builds it
/// from fresh town data and DestoryPanel removes it while another full-screen panel is open.
/// </summary>
public class Scene_Town : MonoBehaviour
{
	public GameObject TownPanel;

	/// <summary>Bundle and clip of the theme BGM playing now; null when the leader has none.</summary>
	public AssetBundle ThemeBGMAssetBundle;
	public AudioClip ThemeBGMClip;

	GameObject m_TownPanel;
	string m_ThemeBGMName;

	List<TownUserAvataData> m_TownAvataList;
	TownData m_TownUserData;

	void Awake()
	{
		Fx_Manager.ResetFx();
	}

	void Start()
	{
		gameObject.AddComponent<ajax_Town>();
		if (GetComponent<AssetbundleDownloadControl>() == null)
			gameObject.AddComponent<AssetbundleDownloadControl>();

		UI_Main.m_Bottom.SetResultHander(OnClick_Close);

		if (MainSystem.Instance.IsVisitFriend)
		{
			UI_Main.ShowTopUI(ClientConsts.TopUIType.FriendInfo);
			UI_Main.m_Top_Friend.Update_Friend_Info(MainSystem.Instance.VisitFriendLevel.ToString(), MainSystem.Instance.VisitFriendName);
			UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.TownFriend);
		}
		else
		{
			UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.Town);
		}

		LoadPlayerTownBGM();
	}

	void OnDestroy()
	{
		// false keeps the clip alive: the artist setting screen goes on playing it.
		if (ThemeBGMAssetBundle != null)
		{
			ThemeBGMAssetBundle.Unload(false);
			ThemeBGMAssetBundle = null;
		}
	}

	#region Theme BGM
	/// <summary>
	/// Plays the theme BGM of the player's leader (ArtistDB "theme_bgm", "-" for none) as the sub
	/// BGM, downloading its bundle first, then builds the town. With no theme, or when the
	/// download fails, the main BGM is left to play.
	/// </summary>
	public void LoadPlayerTownBGM()
	{
		UI_Public.Loading(true);

		string leaderID = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID];
		string themeBGM = "-";
		if (MainSystem.Instance.ArtistDB.ContainsKey(leaderID))
			themeBGM = MainSystem.Instance.ArtistDB[leaderID]["theme_bgm"];

		if (themeBGM == "-")
		{
			UnloadThemeBGM();
			SoundSystem.StopBGM_Sub();
			SetCanvas();
			return;
		}

		m_ThemeBGMName = themeBGM.ToLower();
		// The same theme is already loaded (the leader changed to an artist with the same music).
		if (ThemeBGMAssetBundle != null && ThemeBGMAssetBundle.name == m_ThemeBGMName + ".unity3d")
		{
			SoundSystem.PlayBGM_Sub(ThemeBGMClip, true);
			SetCanvas();
			return;
		}

		UnloadThemeBGM();
		GetComponent<AssetbundleDownloadControl>().AssetDownloadStart(string.Format("{0}.cfg", m_ThemeBGMName), ResultBGMAssetBundleDownload);
	}

	void ResultBGMAssetBundleDownload(bool Result)
	{
		if (Result)
		{
			Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", m_ThemeBGMName), LoadThemeBGM);
		}
		else
		{
			// AssetbundleDownloadControl has already told the player; the town opens without its
			// theme.
			SoundSystem.StopBGM_Sub();
			SetCanvas();
		}
	}

	void LoadThemeBGM(AssetBundle tmp_AssetBundle)
	{
		ThemeBGMAssetBundle = tmp_AssetBundle;
		// The first clip of the bundle is the theme.
		ThemeBGMClip = tmp_AssetBundle.LoadAllAssets<AudioClip>()[0];
		SoundSystem.PlayBGM_Sub(ThemeBGMClip, true);

		SetCanvas();
	}

	void UnloadThemeBGM()
	{
		if (ThemeBGMAssetBundle != null)
		{
			SoundSystem.StopBGM_Sub();
			ThemeBGMAssetBundle.Unload(true);
			ThemeBGMAssetBundle = null;
		}
		ThemeBGMClip = null;
	}
	#endregion

	#region Town panel
	/// <summary>
	/// Rebuilds the town: fetches the avatars (a friend's; the player's own are kept in MainSystem)
	/// and the placed decorations, then creates the panel and shows them.
	/// </summary>
	public void SetCanvas()
	{
		DestoryPanel();
		UI_Public.Loading(true);

		if (MainSystem.Instance.IsVisitFriend)
		{
			GetComponent<ajax_Town>().GetTownInfo_Friend(MainSystem.Instance.VisitFriendUserKey.ToString(), ResultFriendTownInfo);
		}
		else
		{
			m_TownAvataList = MainSystem.Instance.MyTownAvataList;
			m_TownUserData = MainSystem.Instance.MyTownUserData;
			GetComponent<ajax_Town>().GetTownDecoList(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey], ResultTownDecoList);
		}
	}

	void ResultFriendTownInfo(bool Result, List<TownUserAvataData> a_AvataList, TownData a_TownUserData)
	{
		if (!Result)
		{
			FailTownData();
			return;
		}

		m_TownAvataList = a_AvataList;
		m_TownUserData = a_TownUserData;
		GetComponent<ajax_Town>().GetTownDecoList(MainSystem.Instance.VisitFriendUserKey.ToString(), ResultTownDecoList);
	}

	void ResultTownDecoList(bool Result, List<TownObjectSlot> a_TownObjectList)
	{
		if (!Result)
		{
			FailTownData();
			return;
		}

		m_TownPanel = Instantiate(TownPanel);
		// The editor sends its changes through an ajax_Town on the panel itself.
		if (m_TownPanel.GetComponent<ajax_Town>() == null)
			m_TownPanel.AddComponent<ajax_Town>();

		// UI_Comp_Town clears the loading screen once its images and artists are in.
		m_TownPanel.GetComponent<UI_Comp_Town>().ShowTown(m_TownAvataList, m_TownUserData, a_TownObjectList);
	}

	void FailTownData()
	{
		UI_Public.Loading(false);
		SoundSystem.PlaySE("SE_Alert");
		UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], LeaveTown);
	}

	public void DestoryPanel()
	{
		if (m_TownPanel != null)
		{
			Destroy(m_TownPanel);
			m_TownPanel = null;
		}
	}
	#endregion

	/// <summary>
	/// Back button: a visit returns to where it started (MainSystem.ReturnScene, the friend list or
	/// the player's own town); the player's own town returns to the garden.
	/// </summary>
	public void OnClick_Close()
	{
		if (UI_Public.isLoading)
			return;

		LeaveTown();
	}

	void LeaveTown()
	{
		SoundSystem.StopBGM_Sub();

		if (MainSystem.Instance.IsVisitFriend)
		{
			MainSystem.Instance.IsVisitFriend = false;
			MainSystem.Instance.IsVisitRecommendFriend = false;
			MainSystem.Instance.LoadScene(MainSystem.Instance.ReturnScene, true);
		}
		else
		{
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Game, true);
		}
	}
}
