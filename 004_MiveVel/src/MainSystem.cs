using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using SimpleJosa;
using ShareUserGameDataFormat;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

/// <summary>
/// The game's global state, reached through MainSystem.Instance from every scene: the settings
/// SystemConfig copies in, the player's data the ajax_* calls fill, the data tables InitDatabase
/// reads from the db bundle (MainSystem.Data.cs), and the shared helpers (MainSystem.Util.cs).
/// A plain object created on first access; it lives for the whole run.
/// </summary>
public partial class MainSystem {

	static MainSystem instance;

	public static MainSystem Instance {
		get {
			if(instance == null) {
				instance = new MainSystem();
			}
			return instance;
		}
	}

	MainSystem() {
		ResetPlayerData();
	}

	#region 설정 (set by SystemConfig and the start-up chain)
	public ClientConsts.Mode IsMode;
	public GlobalConsts.MarketTypes StoreType;
	public GlobalConsts.DeviceTypes DeviceType;
	public string URL_Server;
	public string URL_Store;
	public string URL_Review;
	public Dictionary<ClientConsts.ServerURL, string> ResFolder = new Dictionary<ClientConsts.ServerURL, string>();
	public int Client_Ver;
	public int MarketVersion;
	public string CheckClientUpdate;
	public string Content_Path;
	public string AssetbundleFolder;
	public bool AllContent;
	public bool IsAppleReviewMode;
	public string Lang = "kor";
	public string ADID;
	public string Info_PushToken;
	public bool Info_NoUsePush;
	public bool isResetRestart;
	public bool isIllustShow;

	public float SoundVolume_BGM = 0.6f;
	public float SoundVolume_SE = 0.8f;
	public float SoundVolume_VOICE = 1.0f;
	#endregion

	#region 리소스 (asset bundles and sprites kept between scenes)
	public List<AssetBundle> AB_List = new List<AssetBundle>();
	public Dictionary<string, Sprite> PublicIcon = new Dictionary<string, Sprite>();
	public Dictionary<string, Sprite> ArtistIcon = new Dictionary<string, Sprite>();
	public Dictionary<string, Sprite> NameIcon = new Dictionary<string, Sprite>();
	public Dictionary<string, Sprite> GemIcon = new Dictionary<string, Sprite>();
	public Dictionary<string, Sprite> IllustIcon = new Dictionary<string, Sprite>();
	public Dictionary<string, Sprite> AvataIcon = new Dictionary<string, Sprite>();
	public Dictionary<string, Sprite> UIImage = new Dictionary<string, Sprite>();
	public Dictionary<string, string> PublicString = new Dictionary<string, string>();

	public AssetBundle TitleBGMAssetbundle;
	public AudioClip TitleBGM;
	public AssetBundle GardenAvataAssetbundle;
	public AssetBundle GardenAvataVoiceAssetbundle;
	public Spine.Unity.SkeletonDataAsset GardenAvataSDA;
	public Dictionary<string, AudioClip> GardenAvataVoice = new Dictionary<string, AudioClip>();

	public List<GameObject> StackList_Alarms = new List<GameObject>();
	public List<GameObject> StackList_UI = new List<GameObject>();
	#endregion

	#region 플레이어 데이터 (cleared by ResetPlayerData)
	public Dictionary<ClientConsts.PlayerData, string> PlayerData;
	public Dictionary<ClientConsts.PlayerInfo, int> PlayerInfo;
	public Dictionary<ClientConsts.GameData, LinearDataStorageWithEnable> DataList_BoolType;
	public Dictionary<ClientConsts.GameData, LinearDataStorageWithCount> DataList_SlotType;
	public Dictionary<ClientConsts.CoolTimeType, DateTime> CoolTimeData;
	public Dictionary<ClientConsts.CountType, int> CountData;
	public Dictionary<int, UserFlowerpotData> FlowerData;
	public Dictionary<GlobalConsts.AcheivementTypes, AchievementStatus> AchievementData;
	public Dictionary<GlobalConsts.IntervalRegenTypes, GetIntervalRegenStateResponse> IntervalState;
	public Dictionary<GlobalConsts.LimitSystemTypes, LimitSystemData> LimitSystemData;
	Dictionary<GlobalConsts.LimitSystemTypes, DateTime> LimitCoolTimeData;

	public AvataDressEnableStore AvataDress;
	public bool[] AutoDressUpdate;
	public List<TownUserAvataData> MyTownAvataList;
	public TownData MyTownUserData;
	public GetRunningExploreResponse ConcertData;
	public GetNominateStatusResponse RecommendState;

	public List<FriendUserData> FriendList;
	public Dictionary<ClientConsts.FriendCount, int> FriendCount;
	public int RequestFriendCount;
	public int MailNoReadCount;

	public List<LoginRewardInfo> DailyLoginEventList;
	public List<LoginRewardInfo> DailyLoginLimitEventList;
	public short DailyRewardDay;
	public short DailyLimitRewardDay;

	public string MeteorID;
	public List<Dictionary<string, string>> MeteorItems;
	public bool ResetMeteor;

	public List<AccountLinkInfo> Player_AccountList;
	public string LoginToken;
	public Dictionary<ClientConsts.FacebookData, string> FBData;
	public Dictionary<ClientConsts.GPGSData, string> GPData;
	public Dictionary<ClientConsts.GameCenterData, string> GCData;

	public bool[] TutorialComplete;
	public bool Tutorial2Temp;
	public bool Tutorial4Temp;

	public bool isReview;
	public bool isNotAskReview;
	public int ReviewLaterTime;
	#endregion

	#region 화면 이동 상태 (what the next scene should show)
	public ClientConsts.GameScene StartGardenScene;
	public ClientConsts.CollectionBook LoadCollectionBook;
	public ClientConsts.Scene ReturnScene;
	public bool IsVisitFriend;
	public bool IsVisitRecommendFriend;
	public string VisitFriendName;
	public int VisitFriendLevel;
	public long VisitFriendUserKey;
	public bool IsArtistTouchInTownAndConcert;
	public bool IsAutoStartEditMode;
	#endregion

	// Town avatar slots are numbered from 1; index 0 is unused.
	const int AUTO_DRESS_SLOT_COUNT = 10;
	const string KEY_AUTO_DRESS_UPDATE = "AutoDressUpdate";

	/// <summary>
	/// Clears everything the player's session filled, so a new login starts from nothing. The
	/// UUID/UserKey/SVKey are read back from local storage by the caller afterwards.
	/// </summary>
	public void ResetPlayerData() {
		PlayerData = new Dictionary<ClientConsts.PlayerData, string>();
		foreach(ClientConsts.PlayerData key in Enum.GetValues(typeof(ClientConsts.PlayerData))) {
			PlayerData[key] = string.Empty;
		}
		PlayerData[ClientConsts.PlayerData.LeaderID] = "0";
		PlayerData[ClientConsts.PlayerData.IllustID] = "0";
		PlayerData[ClientConsts.PlayerData.AvataIcon] = "0";

		PlayerInfo = new Dictionary<ClientConsts.PlayerInfo, int>();
		foreach(ClientConsts.PlayerInfo key in Enum.GetValues(typeof(ClientConsts.PlayerInfo))) {
			PlayerInfo[key] = 0;
		}

		CoolTimeData = new Dictionary<ClientConsts.CoolTimeType, DateTime>();
		foreach(ClientConsts.CoolTimeType key in Enum.GetValues(typeof(ClientConsts.CoolTimeType))) {
			CoolTimeData[key] = DateTime.Now;
		}
		CountData = new Dictionary<ClientConsts.CountType, int>();
		foreach(ClientConsts.CountType key in Enum.GetValues(typeof(ClientConsts.CountType))) {
			CountData[key] = 0;
		}
		LimitCoolTimeData = new Dictionary<GlobalConsts.LimitSystemTypes, DateTime>();

		DataList_BoolType = new Dictionary<ClientConsts.GameData, LinearDataStorageWithEnable>();
		DataList_SlotType = new Dictionary<ClientConsts.GameData, LinearDataStorageWithCount>();
		FlowerData = new Dictionary<int, UserFlowerpotData>();
		AchievementData = new Dictionary<GlobalConsts.AcheivementTypes, AchievementStatus>();
		IntervalState = new Dictionary<GlobalConsts.IntervalRegenTypes, GetIntervalRegenStateResponse>();
		LimitSystemData = new Dictionary<GlobalConsts.LimitSystemTypes, LimitSystemData>();

		AvataDress = new AvataDressEnableStore(0);
		MyTownAvataList = new List<TownUserAvataData>();
		MyTownUserData = null;
		ConcertData = null;
		RecommendState = null;

		FriendList = new List<FriendUserData>();
		FriendCount = new Dictionary<ClientConsts.FriendCount, int>();
		FriendCount[ClientConsts.FriendCount.Count] = 0;
		FriendCount[ClientConsts.FriendCount.MaxCount] = 0;
		RequestFriendCount = 0;
		MailNoReadCount = 0;

		DailyLoginEventList = new List<LoginRewardInfo>();
		DailyLoginLimitEventList = new List<LoginRewardInfo>();
		DailyRewardDay = 0;
		DailyLimitRewardDay = 0;

		MeteorID = "0";
		MeteorItems = new List<Dictionary<string, string>>();
		ResetMeteor = false;

		Player_AccountList = new List<AccountLinkInfo>();
		LoginToken = null;
		FBData = new Dictionary<ClientConsts.FacebookData, string>();
		GPData = new Dictionary<ClientConsts.GPGSData, string>();
		GCData = new Dictionary<ClientConsts.GameCenterData, string>();

		TutorialComplete = new bool[5];
		Tutorial2Temp = false;
		Tutorial4Temp = false;

		isReview = false;
		isNotAskReview = false;
		ReviewLaterTime = 0;

		IsVisitFriend = false;
		IsVisitRecommendFriend = false;

		LoadAutoDressUpdate();
	}

	#region 로컬 저장 (PlayerPrefs)
	public string LoadLocal_String(string a_Key, string a_Default) {
		return PlayerPrefs.GetString(a_Key, a_Default);
	}

	public void SaveLocal_String(string a_Key, string a_Value) {
		PlayerPrefs.SetString(a_Key, a_Value);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Stored as one "1"/"0" character per slot; slots never saved default to on.
	/// </summary>
	void LoadAutoDressUpdate() {
		string saved = LoadLocal_String(KEY_AUTO_DRESS_UPDATE, string.Empty);
		AutoDressUpdate = new bool[AUTO_DRESS_SLOT_COUNT];
		for(int i = 0; i < AutoDressUpdate.Length; i++) {
			AutoDressUpdate[i] = i >= saved.Length || saved[i] != '0';
		}
	}

	public void SaveAutoDressUpdate() {
		char[] flags = new char[AutoDressUpdate.Length];
		for(int i = 0; i < flags.Length; i++) {
			flags[i] = AutoDressUpdate[i] ? '1' : '0';
		}
		SaveLocal_String(KEY_AUTO_DRESS_UPDATE, new string(flags));
	}
	#endregion

	#region 씬
	/// <summary>
	/// a_ShowLoading turns the loading indicator on first; the next scene turns it off.
	/// </summary>
	public void LoadScene(ClientConsts.Scene a_Scene, bool a_ShowLoading = false) {
		if(a_ShowLoading && UI_Public.m_Loading != null) {
			UI_Public.Loading(true);
		}
		SceneManager.LoadScene(a_Scene.ToString());
	}

	public string GetSceneName() {
		return SceneManager.GetActiveScene().name;
	}

	public void Unload_Purblic_AB() {
		for(int i = 0; i < AB_List.Count; i++) {
			if(AB_List[i] != null) {
				AB_List[i].Unload(true);
			}
		}
		AB_List.Clear();
	}

	public void Unload_TitleBGM_AB() {
		if(TitleBGMAssetbundle != null) {
			TitleBGMAssetbundle.Unload(true);
		}
		TitleBGMAssetbundle = null;
		TitleBGM = null;
	}
	#endregion

	#region 서버 결과
	/// <summary>
	/// Common check of every server reply. Codes below zero, 1-10 (SQL) and the 200s (common request
	/// checks, e.g. a stale UUID) are failures no feature handles (see TalraDor.ErrorNumbers): they
	/// show a message and restart from the Update scene, because the caller returns without
	/// clearing its busy flag. Every other code, success included, is left to the caller.
	/// </summary>
	public bool PublicResultConnect(string a_PageName, int a_ResultNumber) {
		if(!IsCommonError(a_ResultNumber)) {
			return true;
		}
		Debug.Log(string.Format("PublicResultConnect {0} : {1}", a_PageName, a_ResultNumber));

		UI_Public.Loading(false);
		SoundSystem.PlaySE("SE_alert");
		UI_Public.m_MsgBox.ShowMsgBox(GetResultMessage(a_ResultNumber), RestartGame, false);
		return false;
	}

	static bool IsCommonError(int a_ResultNumber) {
		return a_ResultNumber < 0 || (a_ResultNumber >= 1 && a_ResultNumber <= 10) || (a_ResultNumber >= 200 && a_ResultNumber < 300);
	}

	/// <summary>
	/// The public string "e&lt;code&gt;" (e.g. "e201"); otherwise the generic failure text with
	/// the code.
	/// </summary>
	string GetResultMessage(int a_ResultNumber) {
		string text;
		if(PublicString.TryGetValue("e" + a_ResultNumber, out text)) {
			return text;
		}
		if(StringDB == null || !StringDB.TryGetValue(201, out text)) {
			text = "Error";
		}
		return string.Format("{0} ({1})", text, a_ResultNumber);
	}

	void RestartGame() {
		LoadScene(ClientConsts.Scene.Update, true);
	}
	#endregion

	#region 비용
	GameObject m_CostTarget;
	string m_CostMethod;
	ClientConsts.StoreType m_CostStore;

	/// <summary>
	/// True when the player has a_Count of the item or currency. When short and a_ShowMsg, says
	/// so; if a dialog (a_Target) asked, offers the store and, on confirm, calls a_Method on that
	/// dialog to close it before the store opens.
	/// </summary>
	public bool Check_Cost(GlobalConsts.ItemTypes a_Type, int a_ID, int a_Count, bool a_ShowMsg = true, GameObject a_Target = null, string a_Method = null) {
		if(Get_ItemCount(a_Type, a_ID) >= a_Count) {
			return true;
		}
		if(a_ShowMsg) {
			SoundSystem.PlaySE("SE_alert");
			string msg = Korean.ReplaceJosa(string.Format(StringDB[171], Get_ItemName(a_Type, a_ID)));
			if(a_Target != null) {
				m_CostTarget = a_Target;
				m_CostMethod = a_Method;
				m_CostStore = GetStoreType(a_Type, a_ID);
				UI_Public.m_Confirm.ShowConfirm(msg, StringDB[509], GoStoreForCost, true);
			} else {
				UI_Public.m_MsgBox.ShowMsgBox(msg, null, false);
			}
		}
		return false;
	}

	static ClientConsts.StoreType GetStoreType(GlobalConsts.ItemTypes a_Type, int a_ID) {
		if(a_Type == GlobalConsts.ItemTypes.CURRENCY) {
			return a_ID == (int)GlobalConsts.CurrencyTypes.CASH ? ClientConsts.StoreType.STORE_FLOWER : ClientConsts.StoreType.Coin;
		}
		return ClientConsts.StoreType.SPECIAL_EVENT;
	}

	void GoStoreForCost(ClientConsts.Confirm a_Result) {
		if(a_Result != ClientConsts.Confirm.Confirm) {
			return;
		}
		if(m_CostTarget != null && !string.IsNullOrEmpty(m_CostMethod)) {
			m_CostTarget.SendMessage(m_CostMethod);
		}
		m_CostTarget = null;
		UI_Game.OpenStore(m_CostStore);
	}

	/// <summary>Confirm-dialog answer that opens the store where items are sold.</summary>
	public void GoStoreItem(ClientConsts.Confirm a_Result) {
		if(a_Result == ClientConsts.Confirm.Confirm) {
			UI_Game.OpenStore(ClientConsts.StoreType.SPECIAL_EVENT);
		}
	}
	#endregion

	#region 외부 페이지
	public void GoStoreForClientUpdate() {
		Application.OpenURL(URL_Store);
	}

	/// <summary>There is no in-app web view; the page opens in the browser.</summary>
	public void ShowWebView(string a_Url, string a_Title) {
		Application.OpenURL(a_Url);
	}
	#endregion
}
