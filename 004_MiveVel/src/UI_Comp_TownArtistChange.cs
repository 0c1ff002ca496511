/*
 * Shows a pop-up for one town avatar slot where the player picks which costume pieces the artist
 * wears, previewed on a Spine skeleton. ShowTownArtistChange stores the caller, slot index and
 * skeleton source, then UpdatePanel builds the buttons from the artist record and the
 * owned-costume data. Toggling only changes check markers and the preview. OnClick_ChangeCostume
 * or OnClick_DressAutoUpdate saves to the server, and a successful save notifies the caller by
 * SendMessage when the window closes.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_TownArtistChange : MonoBehaviour {
	public GameObject MainPanel;
	public Text TextTitle;
	public GameObject IconStar;
	public CheckBox CheckAutoUpdate;
	public GameObject LockCostume;
	public Transform ListContent_Costume;
	
	public Spine.Unity.SkeletonGraphic AvataSpine;
	
	/// <summary>
	/// Three maps keyed by the costume child's name: the button, its "have" marker (child 1) and
	/// its check marker (child 2). The check markers hold the pending selection that
	/// OnClick_ChangeCostume reads back.
	/// </summary>
	Dictionary<string, GameObject> CostumeButtons = new Dictionary<string, GameObject>();
	Dictionary<string, GameObject> CostumeButtonsHave = new Dictionary<string, GameObject>();
	Dictionary<string, GameObject> CostumeButtonsCheck = new Dictionary<string, GameObject>();
	
	/// <summary>
	/// The panel's resting Y, recorded in Awake so every close tween returns to it.
	/// </summary>
	float OriginalPosY;
	
	Spine.Unity.SkeletonDataAsset m_SDA;
	string m_SkinName;
	/// <summary>
	/// Each child of ListContent_Costume should be named after a dress type, with an icon Image at
	/// child 0. A duplicate child name makes Dictionary.Add throw.
	/// </summary>
	void Awake () {
		OriginalPosY = MainPanel.transform.localPosition.y;
		for (int i = 0; i < ListContent_Costume.childCount; i++) {
			CostumeButtons.Add(ListContent_Costume.GetChild(i).name, ListContent_Costume.GetChild(i).gameObject);
			CostumeButtonsHave.Add(ListContent_Costume.GetChild(i).name, ListContent_Costume.GetChild(i).transform.GetChild(1).gameObject);
			CostumeButtonsCheck.Add(ListContent_Costume.GetChild(i).name, ListContent_Costume.GetChild(i).transform.GetChild(2).gameObject);
			
			// A child named Hat, for instance, takes the sprite stored under icon_dress_Hat.
			ListContent_Costume.GetChild(i).transform.GetChild(0).GetComponent<Image>().sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}",ListContent_Costume.GetChild(i).name)];
			
		}
	}
	/// <summary>
	/// Reads m_Index, so it must run after ShowTownArtistChange has set it. Initialize(true)
	/// rebuilds the skeleton with the looping stand animation, then applies the slot's saved dress
	/// state on top.
	/// </summary>
	public void SetArtistSpineIcon(Spine.Unity.SkeletonDataAsset sda, string SkinName) {
		AvataSpine.skeletonDataAsset = sda;
		AvataSpine.initialSkinName = SkinName;
		AvataSpine.startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
		AvataSpine.startingLoop = true;
		AvataSpine.Initialize(true);
		SpineSlotManager.Instance.SetArtistDress(AvataSpine.Skeleton, MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState);
	}
	
	GameObject m_target;
	string m_method;
	/// <summary>
	/// Only the data asset and current skin name are taken from a_SD; the preview is rebuilt on
	/// this window's own AvataSpine. m_Index is assigned before UpdatePanel because that call reads
	/// it.
	/// </summary>
	public void ShowTownArtistChange(GameObject a_target, string a_method, int a_TownArtistIndex, Spine.Unity.SkeletonGraphic a_SD) {
		m_target = a_target;
		m_method = a_method;
		m_SDA = a_SD.SkeletonDataAsset;
		m_SkinName = a_SD.Skeleton.Skin.name;
		m_Index = a_TownArtistIndex;

		UpdatePanel();

		// The auto-update flag is stored per slot number, and while it is on LockCostume covers
		// the costume list.
		CheckAutoUpdate.SetValue(MainSystem.Instance.AutoDressUpdate[(int)MainSystem.Instance.MyTownAvataList[m_Index].TownAvataSlot]);
		LockCostume.SetActive(MainSystem.Instance.AutoDressUpdate[(int)MainSystem.Instance.MyTownAvataList[m_Index].TownAvataSlot]);
		
		SoundSystem.PlaySE("SE_windowopen");
		// Slides the panel to local Y -20 over 0.3 seconds; closing slides it back to
		// OriginalPosY.
		LeanTween.moveLocalY(MainPanel, -20, 0.3f).setEase(LeanTweenType.easeInOutQuad);
	}
	/// <summary>
	/// A dress type missing from the artist record hides its button and check. Otherwise the "have"
	/// marker shows when that costume id is not enabled in the Costume data. The check mirrors the
	/// dress state only if the costume is enabled or AllContent is set; if neither holds, the
	/// button turns half transparent and has no check.
	/// </summary>
	private void UpdatePanel() {
		SetArtistSpineIcon(m_SDA, m_SkinName);
		for (int i = 0; i < SpineSlotManager.Instance.DressTypeList.Count; i++) {
			string SlotName = SpineSlotManager.Instance.DressTypeList[i].ToString();
			if (MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[m_Index].TownAvataId.ToString()].ContainsKey(SlotName)) {
				CostumeButtons[SlotName].SetActive(true);
				CostumeButtonsHave[SlotName].SetActive(!MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[m_Index].TownAvataId.ToString()][SlotName].ToInt()));

				if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[m_Index].TownAvataId.ToString()][SlotName].ToInt()) || MainSystem.Instance.AllContent) {
					CostumeButtonsCheck[SlotName].SetActive(MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState.IsEnable(SpineSlotManager.Instance.DressTypeList[i]));
				} else {
					CostumeButtons[SlotName].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
					CostumeButtonsCheck[SlotName].SetActive(false);
				}
			} else {
				CostumeButtons[SlotName].SetActive(false);
				CostumeButtonsCheck[SlotName].SetActive(false);
			}
		}
		TextTitle.text = MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[m_Index].TownAvataId.ToString()]["concept_name"];
		IconStar.SetActive(MainSystem.Instance.CheckArtistMaster(MainSystem.Instance.MyTownAvataList[m_Index].TownAvataId.ToString()));
	}
	/// <summary>
	/// Ignores dress types the artist lacks, and alerts without changing anything when the costume
	/// is not enabled and AllContent is off. Otherwise it flips the check marker and applies only
	/// that slot to the preview.
	/// </summary>
	public void OnClick_ChangeStateCostume(GameObject a_CostumeIcon) {
		if (!MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[m_Index].TownAvataId.ToString()].ContainsKey(a_CostumeIcon.name)) {
			return;
		}
		int costumeID = MainSystem.Instance.ArtistDB[MainSystem.Instance.MyTownAvataList[m_Index].TownAvataId.ToString()][a_CostumeIcon.name].ToInt();
		if (!MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(costumeID) && MainSystem.Instance.AllContent == false) {
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[239]);
			return;
		}
		
		SoundSystem.PlaySE("SE_Touch");
		
		bool isArtistState = !CostumeButtonsCheck[a_CostumeIcon.name].activeSelf;
		CostumeButtonsCheck[a_CostumeIcon.name].SetActive(isArtistState);
		// For the hat, the skeleton is first rebuilt from the slot's saved dress state, and then
		// the toggled slot is applied.
		if (a_CostumeIcon.name == "Hat") {
			AvataSpine.Initialize(true);
			SpineSlotManager.Instance.SetArtistDress(AvataSpine.Skeleton, MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState);
		}
		SpineSlotManager.Instance.SetArtistSpine(AvataSpine.Skeleton, a_CostumeIcon.name.ToDressType(), isArtistState);
	}

	/// <summary>
	/// Seeds a store from the current bit field and sets or clears each dress type from its check
	/// marker. An unchanged field only shows a message. Otherwise the new state is written into
	/// MyTownAvataList before the server call, and ResultChangeArtistData finishes the flow.
	/// </summary>
	public void OnClick_ChangeCostume() {
		ShareUserGameDataFormat.AvataDressEnableStore StateArtist = new ShareUserGameDataFormat.AvataDressEnableStore(MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState.AvataDressField);
		foreach (KeyValuePair<string, GameObject> v in CostumeButtonsCheck) {
			if (v.Value.activeSelf) {
				StateArtist.SetEnable(v.Key.ToDressType());
			} else {
				StateArtist.SetDisable(v.Key.ToDressType());
			}
		}
		if (MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState.AvataDressField == StateArtist.AvataDressField) {
			SoundSystem.PlaySE("SE_Touch");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[151]);
			return;
		}
		SoundSystem.PlaySE("SE_Touch");
		SpineSlotManager.Instance.SetArtistDress(AvataSpine.Skeleton, MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState);
		MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState = StateArtist;
		
		UI_Public.Loading();
		GetComponent<ajax_Town>().ChangeTownAvata(MainSystem.Instance.MyTownAvataList[m_Index], m_Index, ResultChangeArtistData);
	}

	public void OnClick_Close() {
		SoundSystem.PlaySE("SE_Touch");
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>{
			OnComplete_CloseWin();
		});
	}
	/// <summary>
	/// Unity's Destroy takes effect at frame end, so the message is still sent. DontRequireReceiver
	/// keeps a target without m_method from raising an error.
	/// </summary>
	void OnComplete_CloseWin() {
		Destroy(gameObject);
		if (isChangeArtistData && m_target != null) {
			m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
		}
	}
	bool isChangeArtistData = false;
	void ResultChangeArtistData(bool result) {
		UI_Public.Loading(false);
		if (result) {
			isChangeArtistData = true;
			LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>{
				OnComplete_CloseWin();
			});
		} else {
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], OnClick_Close);
			isChangeArtistData = false;
		}
	}

	int m_Index;
	/// <summary>
	/// Saves the per-slot flag first. Turning it on enables each dress type whose "have" marker is
	/// hidden and disables every other one, then syncs the check markers and the preview to match.
	/// It calls the server only if the bit field changed. Turning it off only removes the lock.
	/// </summary>
	public void OnClick_DressAutoUpdate(bool isUse) {
		Debug.Log("OnClick_DressAutoUpdate " + isUse);
		MainSystem.Instance.AutoDressUpdate[(int)MainSystem.Instance.MyTownAvataList[m_Index].TownAvataSlot] = isUse;
		LockCostume.SetActive(MainSystem.Instance.AutoDressUpdate[(int)MainSystem.Instance.MyTownAvataList[m_Index].TownAvataSlot]);
		
		MainSystem.Instance.SaveAutoDressUpdate();
		if (isUse) {
			ShareUserGameDataFormat.AvataDressEnableStore upToDate = new ShareUserGameDataFormat.AvataDressEnableStore(MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState.AvataDressField);
			foreach (KeyValuePair<string, GameObject> v in CostumeButtonsHave) {
				if (v.Value.activeSelf == false) {
					upToDate.SetEnable(v.Key.ToDressType());
				} else {
					upToDate.SetDisable(v.Key.ToDressType());
				}
				CostumeButtonsCheck[v.Key].SetActive(!v.Value.activeSelf);
			}
			AvataSpine.Initialize(true);
			SpineSlotManager.Instance.SetArtistDress(AvataSpine.Skeleton, upToDate);
			
			if (MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState.AvataDressField != upToDate.AvataDressField) {
				MainSystem.Instance.MyTownAvataList[m_Index].TownAvataDressState = upToDate;

				UI_Public.Loading();
				GetComponent<ajax_Town>().ChangeTownAvata(MainSystem.Instance.MyTownAvataList[m_Index], m_Index, ResultAutoUpdateArtistData);
			}
		}
	}
	
	void ResultAutoUpdateArtistData(bool result) {
		UI_Public.Loading(false);
		if (result) {
			isChangeArtistData = true;
			LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(()=>{
				OnComplete_CloseWin();
			});
		} else {
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], OnClick_Close);
			isChangeArtistData = false;
		}
	}
}
