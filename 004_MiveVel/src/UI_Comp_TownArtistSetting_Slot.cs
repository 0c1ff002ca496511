/*
 * Holds one row of the town artist settings list. GenerateArtist assigns MainPanel, DataIndex and
 * ConditionState. The row's buttons open pop-ups that call back into this object by method name,
 * and artist placement and slot unlocking are handed to MainPanel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_TownArtistSetting_Slot : MonoBehaviour {
	public UI_Comp_TownArtistSetting MainPanel;
	public int DataIndex;
	public GameObject Panel_Use;
	public Text ArtistConcept;
	public Text ArtistName;
	public GameObject IconStar;
	public Spine.Unity.SkeletonGraphic AvataSpine;
	public GameObject LeaderIcon;
	
	public GameObject Panel_Set;
	
	public GameObject Panel_Lock;
	public Text Text_UnlockCondition;
	public GameObject UnLockButton;
	public Image ImageUnlockPriceIcon;
	public Text TextUnlockPrice;
	
	/// <summary>
	/// Set by GenerateArtist. Only UnLockReady lets the lock panel open the unlock confirmation.
	/// </summary>
	public SlotCondition ConditionState;
	public enum SlotCondition {
		AleadyUse,
		Standby,
		LockedPrevSlot,
		LockedCondition,
		UnLockReady,
	}
	public void SetArtistSpineIcon(Spine.Unity.SkeletonDataAsset sda, string SkinName) {
		AvataSpine.skeletonDataAsset = sda;
		AvataSpine.initialSkinName = SkinName;
		AvataSpine.startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
		AvataSpine.startingLoop = true;
		AvataSpine.Initialize(true);
		SpineSlotManager.Instance.SetArtistDress(AvataSpine.Skeleton, MainSystem.Instance.MyTownAvataList[DataIndex].TownAvataDressState);
	}
	public void OnClick_Detail() {
		SoundSystem.PlaySE("SE_Touch");
		// Passes ChangeArtistData as the method name the detail window calls back on this object.
		UI_Game.OpenTownArtistDetail(gameObject, "ChangeArtistData", DataIndex, AvataSpine);
	}
	void ChangeArtistData() {
		FindObjectOfType<Scene_TownArtistSetting>().SetCanvas();
	}
	
	public void OnClick_Change() {
		SoundSystem.PlaySE("SE_Touch");
		UI_Game.OpenSelectArtist(gameObject, "SelectArtistData", MainSystem.Instance.MyTownAvataList[DataIndex].TownAvataSlot);
	}
	
	public void OnClick_SetArtist() {
		SoundSystem.PlaySE("SE_Touch");
		UI_Game.OpenSelectArtist(gameObject, "SelectArtistData", MainSystem.Instance.MyTownAvataList[DataIndex].TownAvataSlot);
	}
	
	/// <summary>
	/// Receives the chosen artist id as an object holding a string; the cast throws if anything
	/// else is passed.
	/// </summary>
	public void SelectArtistData(object ArtistID) {
		MainPanel.SettingTownArtist(DataIndex, (string)ArtistID);
	}
	
	public void OnClick_UnLockPanel() {
		if (ConditionState == SlotCondition.UnLockReady) {
			SoundSystem.PlaySE("SE_Touch");
			UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[324], MainSystem.Instance.StringDB[560], ConfirmUnlockSlot, true);
		}
	}
	
	/// <summary>
	/// Only an explicit Confirm result starts the unlock.
	/// </summary>
	void ConfirmUnlockSlot(ClientConsts.Confirm Result) {
		if (Result == ClientConsts.Confirm.Confirm) {
			MainPanel.UnlockSlot(DataIndex);
		}
	}
}
