/*
 * Builds the town artist settings screen. It gathers the distinct artist asset bundles used by
 * filled avatar slots and loads them one after another. It then fills each slot row with an artist
 * preview or a locked, unlockable or empty state. Placement and unlock requests go through
 * ajax_Town, and a successful result rebuilds the screen via Scene_TownArtistSetting.SetCanvas;
 * bundles are unloaded when the component is disabled.
 */
using System;
using System.Collections.Generic;
using OwlDataAssetComponent;
using OwlCodeExtensions;
using UnityEngine;

public class UI_Comp_TownArtistSetting : MonoBehaviour {
	List<string> LoadAssetList = new List<string>();
	int StepLoadArtistAsset;
	int LoadMaxArtistCount;
	public Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();
	Dictionary<string, Spine.Unity.SkeletonDataAsset> ArtistSDA = new Dictionary<string, Spine.Unity.SkeletonDataAsset>();

	List<int> TownArtistIds;
	ajax_Town ConnectTown;
	
	public Transform ContentPanel;
	UI_Comp_TownArtistSetting_Slot[] ArtistSlot;
	/// <summary>
	/// Each child of ContentPanel must carry a UI_Comp_TownArtistSetting_Slot, and child order is
	/// the slot index used against MyTownAvataList.
	/// </summary>
	void Start () {
		ArtistSlot = new UI_Comp_TownArtistSetting_Slot[ContentPanel.childCount];
		for (int i = 0; i < ContentPanel.childCount; i++) {
			ArtistSlot[i] = ContentPanel.GetChild(i).GetComponent<UI_Comp_TownArtistSetting_Slot>();
		}

		// BottomUI 켜준다.
		ConnectTown = GetComponent<ajax_Town>();
		UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.Public);
		// Routes the bottom bar's result handler to OnClick_Close; OnDisable clears it again.
		UI_Main.m_Bottom.SetResultHander(OnClick_Close);
		
		SetTownInfo();
	}

	/// <summary>
	/// Only non-empty slots count, and each asset name is queued once. For example, three placed
	/// artists where two share an asset give LoadMaxArtistCount 2.
	/// </summary>
	void SetTownInfo() {
		StepLoadArtistAsset = 0;
		LoadMaxArtistCount = 0;
		TownArtistIds = new List<int>();
		for (int i = 0; i < MainSystem.Instance.MyTownAvataList.Count; i++) {
			if (!MainSystem.Instance.MyTownAvataList[i].IsEmpty()) {
				if (!TownArtistIds.Contains(MainSystem.Instance.MyTownAvataList[i].TownAvataId)) {
					TownArtistIds.Add(MainSystem.Instance.MyTownAvataList[i].TownAvataId);
				}

				string strArtistAsset = MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[i].TownAvataId.ToString()]["asset_artist"];
				if (!LoadAssetList.Contains(strArtistAsset)) {
					LoadAssetList.Add(strArtistAsset);
					LoadMaxArtistCount++;
				}
			}
		}
		LoadArtistAssetBundle();
	}

	/// <summary>
	/// Loads bundles strictly one at a time: each completion callback advances StepLoadArtistAsset
	/// and calls back in here. GenerateArtist runs once the step reaches the count, or directly if
	/// nothing was queued.
	/// </summary>
	void LoadArtistAssetBundle() {
		if (StepLoadArtistAsset < LoadMaxArtistCount) {
			Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadAssetList[StepLoadArtistAsset]), CompleteArtistAssetBundle);
		} else {
			GenerateArtist();
		}
	}
	
	/// <summary>
	/// Takes the first asset whose name contains SkeletonData as the skeleton to load. Both maps
	/// are keyed by the queued asset name, so the step index advances only after they are filled.
	/// </summary>
	void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle) {
		string assetName = string.Empty;
		UnityEngine.Object[] gos = tmp_AssetBundle.LoadAllAssets();
		foreach (UnityEngine.Object g in gos) {
			if (g.name.Contains("SkeletonData")) {
				assetName = g.name;
				break;
			}
		}
		ArtistAssetBundles.Add(LoadAssetList[StepLoadArtistAsset], tmp_AssetBundle);
		Spine.Unity.SkeletonDataAsset tmp_SDA = tmp_AssetBundle.LoadAsset<Spine.Unity.SkeletonDataAsset>(assetName);
		ArtistSDA.Add(LoadAssetList[StepLoadArtistAsset], tmp_SDA);
		StepLoadArtistAsset++;

		LoadArtistAssetBundle();
	}

	/// <summary>
	/// Expects MyTownAvataList to have at least as many entries as there are slot rows; slot 0 is
	/// always marked as leader.
	/// </summary>
	void GenerateArtist() {
		for (int i = 0; i < ArtistSlot.Length; i++) {
			ArtistSlot[i].MainPanel = this;
			ArtistSlot[i].DataIndex = i;
			if (i == 0) {
				ArtistSlot[i].LeaderIcon.SetActive(true);
			} else {
				ArtistSlot[i].LeaderIcon.SetActive(false);
			}

			if (!MainSystem.Instance.MyTownAvataList[i].IsEmpty()) {
				ArtistSlot[i].SetArtistSpineIcon(ArtistSDA[MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[i].TownAvataId.ToString()]["asset_artist"]], MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[i].TownAvataId.ToString()]["spine"]);
				ArtistSlot[i].ArtistConcept.text = MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[i].TownAvataId.ToString()]["concept"];
				ArtistSlot[i].ArtistName.text = MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[i].TownAvataId.ToString()]["name"];
				ArtistSlot[i].IconStar.SetActive(MainSystem.Instance.CheckArtistMaster(MainSystem.Instance.MyTownAvataList[i].TownAvataId.ToString()));
				
				ArtistSlot[i].Panel_Use.SetActive(true);
				ArtistSlot[i].ConditionState = UI_Comp_TownArtistSetting_Slot.SlotCondition.AleadyUse;
			} else {
				// The first town_config row whose id equals the slot index supplies the unlock
				// condition and price.
				Dictionary<string, string> record = OwlDataAssetManager.Instance.FindData("town_config", "id", i.ToString())[0];
				if (ConditionManager.Instance.CheckCondition(record["condition_type"], record["condition"])) {
					bool Open = false;
					// Slots 0 to 2 can be unlocked on their own, but from slot 3 on the previous
					// slot must already be unlocked. For example, slot 4 with slot 3 still locked
					// becomes LockedPrevSlot, and its message is formatted with 4.
					if (i < 3) {
						Open = false;	
					} else {
						Open = true;
					}
					if (MainSystem.Instance.MyTownAvataList[i].IsUnlock) {
						ArtistSlot[i].Panel_Set.SetActive(true);
						ArtistSlot[i].ConditionState = UI_Comp_TownArtistSetting_Slot.SlotCondition.AleadyUse;
					} else if (!Open || (Open && MainSystem.Instance.MyTownAvataList[i-1].IsUnlock)) {
						ArtistSlot[i].ImageUnlockPriceIcon.sprite = MainSystem.Instance.Get_SpriteCurrency(MainSystem.Instance.Get_ItemTypeStringToInt(record["price_type"]));
						ArtistSlot[i].TextUnlockPrice.text = record["price_value"];
						ArtistSlot[i].Text_UnlockCondition.gameObject.SetActive(false);
						ArtistSlot[i].Panel_Lock.SetActive(true);
						ArtistSlot[i].ConditionState = UI_Comp_TownArtistSetting_Slot.SlotCondition.UnLockReady;
					} else {
						ArtistSlot[i].UnLockButton.SetActive(false);
						ArtistSlot[i].Panel_Lock.SetActive(true);
						ArtistSlot[i].Text_UnlockCondition.text = string.Format(MainSystem.Instance.StringDB[1537], i);
						ArtistSlot[i].ConditionState = UI_Comp_TownArtistSetting_Slot.SlotCondition.LockedPrevSlot;
					}
				} else {
					ArtistSlot[i].UnLockButton.SetActive(false);
					ArtistSlot[i].Panel_Lock.SetActive(true);
					ArtistSlot[i].Text_UnlockCondition.text = ConditionManager.Instance.StringCondition(record["condition_type"], record["condition"]);
					ArtistSlot[i].ConditionState = UI_Comp_TownArtistSetting_Slot.SlotCondition.LockedCondition;
				}
			}
		}
		UI_Public.Loading(false);
		GetComponent<TutorialManager>().StartTutorial3();
	}

	/// <summary>
	/// Unload(true) also unloads every asset loaded from these bundles, including the skeleton data
	/// the slot previews use.
	/// </summary>
	void UnloadAssetBundle() {
		foreach (KeyValuePair<string, AssetBundle> v in ArtistAssetBundles) {
			v.Value.Unload(true);
		}
	}

	public void OnClick_Close() {
		// Ignored while the loading overlay is shown, so the screen is not left during a pending
		// load or request.
		if (UI_Public.isLoading) {
			return;
		}
		SoundSystem.StopBGM_Sub();
		SoundSystem.PlaySE("SE_Touch");
		UI_Public.Loading();
		MainSystem.Instance.LoadScene(ClientConsts.Scene.Town);
	}
	void OnDisable() {
		UnloadAssetBundle();
		UI_Main.m_Bottom.SetResultHander(null);
	}

	
	/// <summary>
	/// If the chosen artist already sits in a slot, that slot is emptied and saved first, and
	/// placement continues in ResultResetComplete. Slot numbers are 1-based, hence the minus one,
	/// and only the first match is handled. For example, artist 12 in slot number 2 clears index 1,
	/// then index a_index receives 12.
	/// </summary>
	public void SettingTownArtist(int a_index, string ArtistID) {
		Debug.Log("ArtistID " + ArtistID);
		UI_Public.Loading();
		SetTownIndex = a_index;
		SetTownArtis = ArtistID;
		int ChangeArtistId = ArtistID.ToInt();
		for (int i = 0; i < MainSystem.Instance.MyTownAvataList.Count; i++) {
			if (MainSystem.Instance.MyTownAvataList[i].TownAvataId == ChangeArtistId) {
				int SwitchIndex = MainSystem.Instance.MyTownAvataList[i].TownAvataSlot - 1;
				MainSystem.Instance.MyTownAvataList[SwitchIndex].TownAvataId = 0;
				MainSystem.Instance.MyTownAvataList[SwitchIndex].TownAvataDressState = MainSystem.Instance.UpToDateDressState(MainSystem.Instance.MyTownAvataList[SwitchIndex], "0");
				ConnectTown.ChangeTownAvata(MainSystem.Instance.MyTownAvataList[SwitchIndex], SwitchIndex, ResultResetComplete);
				return;
			}
		}
		SetTownArtist();
	}
	int SetTownIndex;
	string SetTownArtis;
	/// <summary>
	/// Continues with placement whatever the reset result was.
	/// </summary>
	void ResultResetComplete(bool result) {
		SetTownArtist();
	}
	/// <summary>
	/// Refreshes the dress state for the new artist through UpToDateDressState before sending the
	/// slot.
	/// </summary>
	void SetTownArtist() {
		MainSystem.Instance.MyTownAvataList[SetTownIndex].TownAvataId = SetTownArtis.ToInt();
		
		MainSystem.Instance.MyTownAvataList[SetTownIndex].TownAvataDressState = MainSystem.Instance.UpToDateDressState(MainSystem.Instance.MyTownAvataList[SetTownIndex], SetTownArtis);
		ConnectTown.ChangeTownAvata(MainSystem.Instance.MyTownAvataList[SetTownIndex], SetTownIndex, ResultTownArtistData);
	}

	void ResultTownArtistData(bool result) {
		if (result) {
			// A newly placed artist starts with auto dress update turned on for its slot.
			MainSystem.Instance.AutoDressUpdate[(int)MainSystem.Instance.MyTownAvataList[SetTownIndex].TownAvataSlot] = true;
			MainSystem.Instance.SaveAutoDressUpdate();
			FindObjectOfType<Scene_TownArtistSetting>().SetCanvas();
		} else {
			UI_Public.Loading(false);
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
		}
	}
	
	/// <summary>
	/// Reads the slot's price from town_config and sends the unlock only when Check_Cost passes;
	/// otherwise this method does nothing further.
	/// </summary>
	public void UnlockSlot(int a_index) {
		Dictionary<string, string> record = OwlDataAssetManager.Instance.FindData("town_config", "id", a_index.ToString())[0];
		if (MainSystem.Instance.Check_Cost(MainSystem.Instance.Get_ItemTypeStringToKey(record["price_type"]), MainSystem.Instance.Get_ItemTypeStringToInt(record["price_type"]), record["price_value"].ToInt())) {
			UI_Public.Loading();
			ConnectTown.UnlockArtistSlot(MainSystem.Instance.MyTownAvataList[a_index].TownAvataSlot, record, ResultUnlockSlot);
		}
	}
	
	void ResultUnlockSlot(bool Result) {
		if (Result) {
			SoundSystem.PlaySE("SE_Good");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[144]);
			FindObjectOfType<Scene_TownArtistSetting>().SetCanvas();
		} else {
			UI_Public.Loading(false);
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
		}
	}
}
