/*
 * Plays a harvest result sequence, one harvested artist at a time. ShowHarvestEffect takes the
 * result rows, hides GamePanels and hands the rows to the sibling UI_Comp_HarvestResult_Asset,
 * which loads skeleton and voice bundles and then calls OnLoadCompleteAsset. From there ShowStep
 * walks the rows: SetHarvestData prepares the artist, and ChangeAnimationState runs AnimeStep 0
 * (the intro effect, which can be skipped) and then AnimeStep 1 (the result card). OnClick_Skip
 * moves forward, and CompleteEffect either starts the next row or deactivates the object.
 * OnDisable then unloads the bundles, restores the panels, refreshes the garden avatar and calls
 * the caller's handler.
 */
using System.Collections.Generic;
using OwlCodeExtensions;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_HarvestResult : MonoBehaviour
{
	public delegate void delegate_ResultHandler();

	/// <summary>
	/// Caller's callback, set by ShowHarvestEffect and cleared after OnDisable invokes it, so each
	/// run fires it at most once.
	/// </summary>
	private delegate_ResultHandler m_ResultHandler;

	public GameObject[] GamePanels;

	public SkeletonGraphic HarvestEffectSpine;

	public GameObject NewTalk;

	public Text NewTalkText;

	public GameObject ButtonLeaderChange;

	public GameObject NewLogoArtist;

	public Image NewImageArtist;

	public GameObject NewLogoCostume;

	public Image NewImageCostume;

	public Sprite[] NewImageSprite = new Sprite[2];

	public Text ArtistCount;

	public GameObject PanelEffect;

	public GameObject HarvestInfoUI;

	public PlayMakerFSM HarvestArtistPanel;

	public SkeletonGraphic HarvestArtistSpine;

	public Text HarvestResultText;

	/// <summary>
	/// Result rows, one per harvested artist, keyed by HarvestResult field; all values are strings
	/// and numbers are parsed with ToInt.
	/// </summary>
	private List<Dictionary<ClientConsts.HarvestResult, string>> LoadArtistIds;

	/// <summary>
	/// Index into LoadArtistIds of the row being shown.
	/// </summary>
	private int ShowStep;

	/// <summary>
	/// 0 is the intro effect, 1 is the result card, and any higher value finishes the row through
	/// CompleteEffect.
	/// </summary>
	private int AnimeStep;

	/// <summary>
	/// Skip is allowed only during AnimeStep 0 and finish only during AnimeStep 1; OnClick_Skip
	/// tests them in that order.
	/// </summary>
	private bool isSkipEnable;

	private bool isFinishEnable;

	private bool isShowItemResult;

	private int TotalExp;

	private int TotalMoney;

	/// <summary>
	/// Set only when the player has no leader ("0"); OnDisable then passes this artist to the
	/// garden avatar.
	/// </summary>
	private string SetAvataID;

	private bool isOnlyResultShow;

	/// <summary>
	/// Set once any new artist is shown; CompleteEffect then asks the server for fresh user data.
	/// </summary>
	private bool isUpdateCount;

	private bool isLeaderCostume;

	private Dictionary<string, SkeletonDataAsset> ArtistSDA = new Dictionary<string, SkeletonDataAsset>();

	private Dictionary<string, Dictionary<string, AudioClip>> HarvestVoice = new Dictionary<string, Dictionary<string, AudioClip>>();

	private List<Dictionary<string, string>> ResultItems = new List<Dictionary<string, string>>();

	private UI_Comp_HarvestResult_Costume HarvestCostume;

	private LTDescr SetTween;

	/// <summary>
	/// Seed ID that replaces a mastered artist's seed, taken from MeteorSubstitutionDB; when set,
	/// finishing the card first shows a message box.
	/// </summary>
	private string isNextArtistID = string.Empty;

	private void Awake()
	{
		HarvestCostume = GetComponent<UI_Comp_HarvestResult_Costume>();
		HarvestEffectSpine.gameObject.SetActive(false);
		PanelEffect.SetActive(false);
	}

	/// <summary>
	/// Runs when CompleteEffect deactivates the object and does the teardown for the whole run; the
	/// bundles are unloaded here, so nothing from them may be used after this point.
	/// </summary>
	private void OnDisable()
	{
		GetComponent<UI_Comp_HarvestResult_Asset>().UnloadAsset();
		for (int i = 0; i < GamePanels.Length; i++)
		{
			GamePanels[i].SetActive(true);
		}
		ArtistSDA.Clear();
		HarvestVoice.Clear();
		LoadArtistIds = null;
		NewLogoArtist.SetActive(false);
		NewLogoArtist.transform.localScale = Vector3.zero;
		NewLogoCostume.SetActive(false);
		NewLogoCostume.transform.localScale = Vector3.zero;
		NewTalk.SetActive(false);
		if (SetTween != null)
		{
			LeanTween.cancel(SetTween.uniqueId);
			SetTween = null;
		}
		HarvestEffectSpine.transform.localScale = Vector2.zero;
		// A first-time avatar takes priority; otherwise only the leader's costume is refreshed,
		// and only if a leader exists and was among the new results.
		if (!string.IsNullOrEmpty(SetAvataID))
		{
			Object.FindObjectOfType<UI_Comp_Garden_Avata>().SetNewAvata(SetAvataID);
		}
		else if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] != "0" && isLeaderCostume)
		{
			Object.FindObjectOfType<UI_Comp_Garden_Avata>().UpdateLeaderCostume();
		}
		UI_Main.m_Top.Update_UI_Lv();
		// The handler is cleared before the next run, so a later disable cannot call it again.
		if (m_ResultHandler != null)
		{
			m_ResultHandler();
			m_ResultHandler = null;
		}
	}

	/// <summary>
	/// Entry point. Activating the object comes first so that the later deactivation in
	/// CompleteEffect triggers OnDisable. a_isOnlyResultShow makes every row open directly on the
	/// result card.
	/// </summary>
	public void ShowHarvestEffect(List<Dictionary<ClientConsts.HarvestResult, string>> a_ArtistIds, delegate_ResultHandler a_ResultHandler, bool a_isOnlyResultShow = false)
	{
		m_ResultHandler = a_ResultHandler;
		base.gameObject.SetActive(true);
		isOnlyResultShow = a_isOnlyResultShow;
		LoadArtistIds = a_ArtistIds;
		for (int i = 0; i < GamePanels.Length; i++)
		{
			GamePanels[i].SetActive(false);
		}
		SetAvataID = null;
		// With no leader, each row overwrites SetAvataID, so the last row's artist wins; for rows
		// A, B, C it ends as C.
		for (int j = 0; j < LoadArtistIds.Count; j++)
		{
			if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] == "0")
			{
				SetAvataID = LoadArtistIds[j][ClientConsts.HarvestResult.ArtistID];
			}
			// "0" in GetItemID means the row carries no item.
			if (LoadArtistIds[j][ClientConsts.HarvestResult.GetItemID] != "0")
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add("id", LoadArtistIds[j][ClientConsts.HarvestResult.GetItemID]);
				dictionary.Add("count", LoadArtistIds[j][ClientConsts.HarvestResult.GetItemCount]);
				ResultItems.Add(dictionary);
			}
		}
		isSkipEnable = false;
		isFinishEnable = false;
		// The load is asynchronous; the sequence starts in OnLoadCompleteAsset, so SetHarvestData
		// never runs before the assets are ready.
		GetComponent<UI_Comp_HarvestResult_Asset>().LoadHarvestAsset(LoadArtistIds, OnLoadCompleteAsset);
	}

	/// <summary>
	/// Resets the step counters and totals for a new run, then shows the first row.
	/// </summary>
	private void OnLoadCompleteAsset(Dictionary<string, SkeletonDataAsset> a_ArtistSDA, Dictionary<string, Dictionary<string, AudioClip>> a_HarvestVoice)
	{
		ArtistSDA = a_ArtistSDA;
		HarvestVoice = a_HarvestVoice;
		ShowStep = 0;
		AnimeStep = 0;
		TotalExp = 0;
		TotalMoney = 0;
		HarvestEffectSpine.gameObject.SetActive(true);
		SetHarvestData();
	}

	/// <summary>
	/// Loads row ShowStep's skeleton from ArtistSDA by its ArtistAsset key, so the asset loader
	/// must already have filled that key.
	/// </summary>
	private void SetHarvestData()
	{
		HarvestArtistSpine.skeletonDataAsset = ArtistSDA[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAsset]];
		// Every material of every atlas gets the skeleton shader.
		for (int i = 0; i < HarvestArtistSpine.skeletonDataAsset.atlasAssets.Length; i++)
		{
			for (int j = 0; j < HarvestArtistSpine.skeletonDataAsset.atlasAssets[i].materials.Length; j++)
			{
				HarvestArtistSpine.skeletonDataAsset.atlasAssets[i].materials[j].shader = Shader.Find("Spine/Skeleton");
			}
		}
		HarvestArtistSpine.initialSkinName = LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistSpineSkin];
		HarvestArtistSpine.startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
		HarvestArtistSpine.startingLoop = true;
		// The artist stays frozen on its first frame until OnCompleteArtistEffectChangeSpine
		// unfreezes it.
		HarvestArtistSpine.freeze = true;
		HarvestArtistSpine.Initialize(true);
		SpineSlotManager.Instance.SetArtistDress(HarvestArtistSpine.Skeleton, LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]);
		// "-" in CostumeType means the row has no costume, so the costume panel is hidden.
		if (LoadArtistIds[ShowStep][ClientConsts.HarvestResult.CostumeType] != "-")
		{
			SpineSlotManager.Instance.SetArtistSpine(HarvestArtistSpine.Skeleton, LoadArtistIds[ShowStep][ClientConsts.HarvestResult.CostumeType].ToDressType(), false);
			HarvestCostume.SetArtistCostumeData(HarvestArtistSpine, LoadArtistIds[ShowStep][ClientConsts.HarvestResult.CostumeType].ToDressType(), LoadArtistIds[ShowStep][ClientConsts.HarvestResult.CostumeName]);
		}
		else
		{
			HarvestCostume.HideArtistCostumeData();
		}
		// The FSM reads GetParts, which may be "-" when there is no costume.
		HarvestArtistPanel.Fsm.GetFsmString("GetParts").Value = LoadArtistIds[ShowStep][ClientConsts.HarvestResult.CostumeType];
		// Exp and coin add up over all rows of the run; OnLoadCompleteAsset resets them to 0.
		TotalExp += LoadArtistIds[ShowStep][ClientConsts.HarvestResult.Exp].ToInt();
		TotalMoney += LoadArtistIds[ShowStep][ClientConsts.HarvestResult.Coin].ToInt();
		HarvestResultText.text = LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistFullName];
		ChangeAnimationState();
	}

	/// <summary>
	/// Plays the pickup sound; nothing in this class calls it.
	/// </summary>
	private void GetPartsSoundPlay()
	{
		SoundSystem.PlaySE("SE_Get");
	}

	/// <summary>
	/// Unfreezes and rebuilds the artist, then reapplies the dress, which Initialize resets. A
	/// logo's scale of 1, set in AnimeStep 1, marks it as the one to show, so only the chosen logo
	/// becomes active.
	/// </summary>
	private void OnCompleteArtistEffectChangeSpine()
	{
		HarvestArtistSpine.freeze = false;
		HarvestArtistSpine.Initialize(true);
		SpineSlotManager.Instance.SetArtistDress(HarvestArtistSpine.Skeleton, LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]);
		HarvestInfoUI.transform.localScale = Vector2.one;
		if (NewLogoArtist.transform.localScale.x == 1f)
		{
			NewLogoArtist.SetActive(true);
		}
		if (NewLogoCostume.transform.localScale.x == 1f)
		{
			NewLogoCostume.SetActive(true);
		}
	}

	/// <summary>
	/// Each call first hides the info panel, both logos, the talk bubble and the effect panel, then
	/// builds the state for AnimeStep.
	/// </summary>
	private void ChangeAnimationState()
	{
		HarvestInfoUI.transform.localScale = Vector2.zero;
		NewLogoArtist.SetActive(false);
		NewLogoCostume.SetActive(false);
		NewLogoArtist.transform.localScale = Vector3.zero;
		NewLogoCostume.transform.localScale = Vector3.zero;
		NewTalk.SetActive(false);
		PanelEffect.SetActive(false);
		HarvestEffectSpine.transform.localScale = Vector2.one;
		// Forcing step 1 skips the intro and its tween entirely.
		if (isOnlyResultShow)
		{
			AnimeStep = 1;
		}
		switch (AnimeStep)
		{
		case 0:
			HarvestEffectSpine.startingAnimation = "start";
			HarvestEffectSpine.startingLoop = false;
			HarvestEffectSpine.Initialize(true);
			isSkipEnable = true;
			isFinishEnable = false;
			SoundSystem.PlaySE("SE_Gacha", false, 5);
			// After 1.33 s the tween moves on to step 1; OnClick_Skip cancels it and jumps there
			// early.
			SetTween = LeanTween.value(0f, 1f, 1.33f).setOnComplete(NextEffectAnimationStep);
			SoundSystem.StopVoice();
			break;
		case 1:
		{
			HarvestEffectSpine.startingAnimation = "loop";
			HarvestEffectSpine.startingLoop = true;
			HarvestEffectSpine.Initialize(true);
			isSkipEnable = false;
			isFinishEnable = true;
			isNextArtistID = string.Empty;
			PanelEffect.SetActive(true);
			// New is "1" for a newly obtained artist or costume. Master artists use sprite 1 and
			// master lines, others use sprite 0 and the lines for a new item.
			if (LoadArtistIds[ShowStep][ClientConsts.HarvestResult.New].ToInt() == 1)
			{
				string a_str = string.Empty;
				string a_str2 = string.Empty;
				SoundSystem.PlaySE("SE_New", false, 5);
				if (MainSystem.Instance.CheckArtistMaster(LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]))
				{
					NewImageArtist.sprite = NewImageSprite[1];
					a_str = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_master_text"];
					a_str2 = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_master"];
					Debug.Log("Master Artist's Seed ID : " + MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["seed_id"]);
					// A mastered seed that has a substitute records the next seed so the finish
					// message can name both artists.
					if (MainSystem.Instance.MeteorSubstitutionDB.ContainsKey(MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["seed_id"]))
					{
						isNextArtistID = MainSystem.Instance.MeteorSubstitutionDB[MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["seed_id"]];
						Debug.Log("Next SeedID: " + isNextArtistID + ", ArtistID: " + MainSystem.Instance.SeedDB[isNextArtistID]["artist_id"]);
					}
				}
				else
				{
					NewImageArtist.sprite = NewImageSprite[0];
					a_str = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_new_text"];
					a_str2 = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_new"];
				}
				NewImageCostume.sprite = NewImageArtist.sprite;
				// If the player now owns exactly one of this artist, the artist itself is new and
				// gets the artist logo; a count of 2 or more means only the costume is new.
				if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID].ToInt()) == 1)
				{
					NewLogoArtist.transform.localScale = Vector3.one;
					NewLogoCostume.transform.localScale = Vector3.zero;
				}
				else
				{
					NewLogoArtist.transform.localScale = Vector3.zero;
					NewLogoCostume.transform.localScale = Vector3.one;
				}
				if (!string.IsNullOrEmpty(a_str))
				{
					NewTalk.SetActive(true);
					NewTalkText.text = a_str;
				}
				else
				{
					NewTalk.SetActive(false);
				}
				// Voice plays only if the row's voice bundle loaded and holds a clip with the DB's
				// name; otherwise the card stays silent.
				if (HarvestVoice.ContainsKey(LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]) && HarvestVoice[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]].ContainsKey(a_str2))
				{
					SoundSystem.PlayVoice(HarvestVoice[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]][a_str2]);
				}
				isUpdateCount = true;
				// A new item for the current leader makes OnDisable refresh the leader's costume.
				if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] == LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID])
				{
					isLeaderCostume = true;
				}
			}
			else
			{
				string talkText = string.Empty;
				string voiceName = string.Empty;
				// A repeat harvest of a master artist still plays the new sound and costume logo;
				// a plain repeat hides the effect spine and both logos.
				if (MainSystem.Instance.CheckArtistMaster(LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]))
				{
					SoundSystem.PlaySE("SE_New", false, 5);
					NewImageArtist.sprite = NewImageSprite[1];
					NewImageCostume.sprite = NewImageArtist.sprite;
					NewLogoArtist.transform.localScale = Vector3.zero;
					NewLogoCostume.transform.localScale = Vector3.one;
					talkText = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_master_text"];
					voiceName = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_master"];
				}
				else
				{
					SoundSystem.PlaySE("SE_Get", false, 5);
					HarvestEffectSpine.transform.localScale = Vector2.zero;
					NewLogoArtist.transform.localScale = Vector3.zero;
					NewLogoCostume.transform.localScale = Vector3.zero;
					talkText = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_voice_text"];
					voiceName = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_voice"];
				}
				if (!string.IsNullOrEmpty(talkText))
				{
					NewTalk.SetActive(true);
					NewTalkText.text = talkText;
				}
				else
				{
					NewTalk.SetActive(false);
				}
				if (HarvestVoice.ContainsKey(LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]) && HarvestVoice[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]].ContainsKey(voiceName))
				{
					SoundSystem.PlayVoice(HarvestVoice[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]][voiceName]);
				}
			}
			string artistId = LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID];
			ArtistCount.text = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(artistId.ToInt()).ToString();
			HarvestCostume.ShowCostumeList(artistId);
			HarvestArtistPanel.Fsm.Event("show");
			// Leader change is offered only after the first tutorial entry is complete.
			if (MainSystem.Instance.TutorialComplete[0])
			{
				ButtonLeaderChange.SetActive(true);
			}
			else
			{
				ButtonLeaderChange.SetActive(false);
			}
			break;
		}
		default:
			CompleteEffect();
			break;
		}
	}

	/// <summary>
	/// Tween callback for step 0: cancels the tween and moves to step 1.
	/// </summary>
	private void NextEffectAnimationStep()
	{
		LeanTween.cancel(SetTween.uniqueId);
		AnimeStep++;
		ChangeAnimationState();
	}

	/// <summary>
	/// Moves on to the next row at AnimeStep 0, or, after the last row, ends the run. For 3 rows,
	/// ShowStep goes 1, 2, then 3, which equals Count and stops the run.
	/// </summary>
	private void CompleteEffect()
	{
		ShowStep++;
		if (ShowStep < LoadArtistIds.Count)
		{
			AnimeStep = 0;
			SetHarvestData();
			return;
		}
		isSkipEnable = false;
		PanelEffect.SetActive(false);
		isFinishEnable = false;
		HarvestEffectSpine.gameObject.SetActive(false);
		if (isUpdateCount)
		{
			GetComponent<ajax_UserData>().UpdateUserData();
		}
		// This deactivation triggers OnDisable, which does the cleanup.
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// One button, two roles: during the intro it jumps to the card, and on the card it finishes
	/// the row.
	/// </summary>
	public void OnClick_Skip()
	{
		if (isSkipEnable)
		{
			LeanTween.cancel(SetTween.uniqueId);
			AnimeStep = 1;
			ChangeAnimationState();
		}
		else if (isFinishEnable)
		{
			// With a seed substitution pending, the message box names both artists and runs
			// CompleteEffect once closed.
			if (!string.IsNullOrEmpty(isNextArtistID))
			{
				string arg = string.Format(MainSystem.Instance.StringDB[262], MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["concept_name"], MainSystem.Instance.ArtistDB[MainSystem.Instance.SeedDB[isNextArtistID]["artist_id"]]["concept_name"]);
				UI_Public.m_MsgBox.ShowMsgBox(arg, CompleteEffect, false);
			}
			else
			{
				CompleteEffect();
			}
		}
	}

	/// <summary>
	/// If the artist already stands in a town slot, that slot is emptied on the server first and
	/// its callback goes on to SetLeaderArtist; otherwise SetLeaderArtist runs directly.
	/// </summary>
	public void OnClick_ChangeLeader()
	{
		SoundSystem.PlaySE("SE_Touch");
		ButtonLeaderChange.SetActive(false);
		UI_Public.Loading(true);
		int a = LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID].ToInt();
		for (int i = 0; i < MainSystem.Instance.MyTownAvataList.Count; i++)
		{
			if (MainSystem.Instance.MyTownAvataList[i].TownAvataId == a)
			{
				// TownAvataSlot is 1-based, so slot 3 clears list index 2.
				int num = MainSystem.Instance.MyTownAvataList[i].TownAvataSlot - 1;
				MainSystem.Instance.MyTownAvataList[num].TownAvataId = 0;
				MainSystem.Instance.MyTownAvataList[num].TownAvataDressState = MainSystem.Instance.UpToDateDressState(MainSystem.Instance.MyTownAvataList[num], "0");
				GetComponent<ajax_Town>().ChangeTownAvata(MainSystem.Instance.MyTownAvataList[num], num, ResultResetComplete);
				return;
			}
		}
		SetLeaderArtist();
	}

	/// <summary>
	/// The reset result is ignored; the leader change goes ahead either way.
	/// </summary>
	private void ResultResetComplete(bool result)
	{
		SetLeaderArtist();
	}

	/// <summary>
	/// Index 0 / slot 0 is the leader position; the dress state is updated for the new artist
	/// before it is sent.
	/// </summary>
	private void SetLeaderArtist()
	{
		MainSystem.Instance.MyTownAvataList[0].TownAvataId = LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID].ToInt();
		MainSystem.Instance.MyTownAvataList[0].TownAvataDressState = MainSystem.Instance.UpToDateDressState(MainSystem.Instance.MyTownAvataList[0], LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]);
		GetComponent<ajax_Town>().ChangeTownAvata(MainSystem.Instance.MyTownAvataList[0], 0, ResultLeaderArtistData);
	}

	/// <summary>
	/// Ends the loading overlay started in OnClick_ChangeLeader and reports the outcome.
	/// </summary>
	private void ResultLeaderArtistData(bool result)
	{
		UI_Public.Loading(false);
		if (result)
		{
			// Keyed by the leader entry's TownAvataSlot, then saved.
			MainSystem.Instance.AutoDressUpdate[MainSystem.Instance.MyTownAvataList[0].TownAvataSlot] = true;
			MainSystem.Instance.SaveAutoDressUpdate();
			SoundSystem.PlaySE("SE_Good");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[150], null, false);
		}
		else
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
		}
	}
}
