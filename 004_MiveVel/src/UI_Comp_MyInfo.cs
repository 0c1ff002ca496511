/*
 * Shows the player's profile window: a Spine avatar of the leader artist loaded from an asset
 * bundle, level and experience, collection and achievement counts, and the nickname, comment and
 * portrait illustration, split across tabbed info panels. ShowInfo is the entry point. It records
 * the starting tab and a caller to notify on close, and adds the server request components that
 * later handlers fetch with GetComponent. It then either fills the stats alone or starts an
 * asynchronous bundle load that ends by filling every field, selecting the tab and sliding the
 * panel in. Each edit action opens a shared dialog, then runs a chain of server callbacks that
 * toggle the loading overlay and refresh the affected fields. Closing slides the panel back,
 * unloads the bundle, destroys the window, tells the current scene's controller to refresh and
 * sends the stored method name to the caller.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Spine.Unity;
using OwlCodeExtensions;

public class UI_Comp_MyInfo : MonoBehaviour
{
	// field
	public GameObject MainPanel;
	
	public SkeletonGraphic ArtistSpine;
	public Text Text_LeaderName;

	public Text Text_Info1;
	public Text Text_Info1_Lv;
	public Text Text_Info1_Exp;
	public Slider Info1_Exp_Slider;
	public Text Text_Info2;
	public Text Text_Info3;
	
	/// <summary>
	/// Content panels indexed by category number; SetPanel activates only the one whose index
	/// equals LoadCategory.
	/// </summary>
	public GameObject[] InfoPanel;
	
	private int LoadCategory;
	// tab panel
	public Transform CategoryListPanel;
	/// <summary>
	/// One entry per child of CategoryListPanel, in child order; each slot's DataIndex equals its
	/// position here.
	/// </summary>
	private UI_Comp_Public_Category[] CSlot;
	
	// avata
	private AssetBundle LeaderAvataAssetbundle;
	private SkeletonDataAsset LeaderAvataSDA;
	private ajax_Town ConnectTown;
	/// <summary>
	/// Panel height captured before the open tween moves it to -15, so closing can tween back to
	/// it.
	/// </summary>
	private float OriginalPosY;

	private int SetTownIndex;
	/// <summary>
	/// Artist ID chosen for the leader slot, kept as a string across the asynchronous reset and
	/// assign calls.
	/// </summary>
	private string SetTownArtis;

	public Image IllustImage;

	public Text Text_Nickname;
	public Text Text_Comment;

	public Image Icon_PriceNick;
	public Text Text_PriceNick;

	private int PriceChangeNickname;

	/// <summary>
	/// Object and method name given by the caller; after the window closes, the method is invoked
	/// with SendMessage and no receiver is required.
	/// </summary>
	private GameObject m_Target;
	private string m_Method;
	/// <summary>
	/// Set once a leader change starts; on close in the Town scene it makes the controller reload
	/// the town BGM instead of only resetting its canvas.
	/// </summary>
	private bool isLeaderChange;

	public void ShowInfo(GameObject a_target,string a_method, int a_DefaultIndex)
	{
		LoadCategory = a_DefaultIndex;
		this.m_Target = a_target;
		this.m_Method = a_method;
		
		OriginalPosY = MainPanel.transform.localPosition.y;

		// Later handlers look up these request components with GetComponent, so they must be added
		// before any server call.
		this.gameObject.AddComponent<ajax_Town>();
		this.gameObject.AddComponent<ajax_Account>();
		this.gameObject.AddComponent<ajax_UserData>();
		
		ConnectTown = GetComponent<ajax_Town>();

		InitCategory();
		// Runs after InitCategory because the asset-bundle path ends in SetPanel, which reads
		// CSlot.
		ResultGetTownInfo();
	}

	private void InitCategory()
	{
		// set from string data
		int[] StringDataIndex = {411,431};

		// The panel should have no more children than StringDataIndex has entries, because each
		// child takes its label from the entry at its own index.
		CSlot = new UI_Comp_Public_Category[CategoryListPanel.childCount];
		
		for (int i = 0; i < CategoryListPanel.childCount; i++)
		{
			CSlot[i] = CategoryListPanel.GetChild(i).GetComponent<UI_Comp_Public_Category>();
			
			CSlot[i].ButtonName.text = MainSystem.Instance.StringDB[StringDataIndex[i]];
			CSlot[i].SetOnClickEvent(OnClick_Category);
			CSlot[i].SetCheck(false);
			CSlot[i].DataIndex = i;
		}
	}
	/// <summary>
	/// Unload(true) also destroys the assets loaded from the bundle. The Spine object is hidden
	/// first so it does not show a skeleton whose data is gone.
	/// </summary>
	private void UnloadAssetbundle()
	{
		ArtistSpine.gameObject.SetActive(false);
		if(LeaderAvataAssetbundle != null)
		{
			LeaderAvataAssetbundle.Unload(true);
			LeaderAvataAssetbundle = null;
			LeaderAvataSDA = null;
		}
	}



	private void ResultGetTownInfo()
	{
		// With no artist in town slot 0, only the stat texts are filled. The avatar, nickname,
		// comment, illustration, tab selection and slide-in are skipped.
		if(MainSystem.Instance.MyTownAvataList[0].TownAvataId == 0)
		{
			UpdateInfo();
		}
		else
		{
			InitMyAvata();
		}
	}

	public void OnClick_Category(int a_LoadCateIndex)
	{
		LoadCategory = a_LoadCateIndex;
		SoundSystem.PlaySE("SE_Touch");
		SetPanel();
	}



	private void InitMyAvata()
	{
		// The bundle name is the leader's "asset_artist" entry in ArtistDB plus ".unity3d", so a
		// leader whose entry is "a5" loads "a5.unity3d". Loading is asynchronous and continues in
		// CompleteArtistAssetBundle.
		Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["asset_artist"]), CompleteArtistAssetBundle);
	}
	private void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
	{
		// Kept so UnloadAssetbundle can release the bundle on close or before the next reload.
		LeaderAvataAssetbundle = tmp_AssetBundle;
		SetArtistAssetBundle(tmp_AssetBundle);
	}
	private void SetArtistAssetBundle(AssetBundle tmp_AssetBundle)
	{
		string SDAName = string.Empty;
		UnityEngine.Object[] result = tmp_AssetBundle.LoadAllAssets();
		// The first asset whose name contains "SkeletonData" is the one used as the Spine skeleton
		// data.
		foreach(UnityEngine.Object obj in result)
		{
			if(obj.name.Contains("SkeletonData"))
			{
				SDAName = obj.name;
				break;
			}
		}
		LeaderAvataSDA = tmp_AssetBundle.LoadAsset(SDAName, typeof(Spine.Unity.SkeletonDataAsset)) as Spine.Unity.SkeletonDataAsset;
		ArtistSpine.skeletonDataAsset = LeaderAvataSDA;
		
		ArtistSpine.initialSkinName = MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["spine"];
		
		ArtistSpine.startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
		
		ArtistSpine.startingLoop = MainSystem.Instance.SpineAnimationDB[ArtistSpine.startingAnimation]["loop"].ToBoolean();
		
		// Initialize(true) rebuilds the skeleton from the data, skin and animation set above; the
		// dress is applied after it because the rebuilt Skeleton is what gets dressed.
		ArtistSpine.Initialize(true);
		SpineSlotManager.Instance.SetArtistDress(ArtistSpine.Skeleton,MainSystem.Instance.AvataDress);
		
		Text_LeaderName.text = MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["concept_name"];
		
		
		ArtistSpine.gameObject.SetActive(true);

		// update nickname & comment & illust
		UpdateFriendInfo();

		UpdateInfo();

		SetPanel();

		SoundSystem.PlaySE("SE_windowopen");
		
		// Slides the panel in only after all content is filled; OnClick_Close reverses it to
		// OriginalPosY.
		LeanTween.moveLocalY(MainPanel,-15f,0.3f).setEaseInOutQuad();
	}

	private void UpdateInfo()
	{
		Text_Info1.text = string.Format(MainSystem.Instance.StringDB[1591],MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick]);
		Text_Info1_Lv.text = string.Format(MainSystem.Instance.StringDB[1594],MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]);
		Text_Info1_Exp.text = string.Format("{0}/{1}",MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Exp],MainSystem.Instance.ExpDB[MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]]);
		
		// Fraction of the current level's experience requirement. For example, 50 exp against an
		// ExpDB value of 200 gives 0.25, while 250 gives 1.25, which is clamped to a full bar
		// below.
		float barsize = (float)MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Exp]/(float)MainSystem.Instance.ExpDB[MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]];
		
		if(barsize > 1f)
		{
			barsize = 1f;
		}
		Info1_Exp_Slider.value = barsize;

		Text_Info2.text = string.Format(MainSystem.Instance.StringDB[1592],MainSystem.Instance.GetTotalCountOfHaveArtist("-"),MainSystem.Instance.GetTotalCountOfMasterArtist("-"),MainSystem.Instance.GetTotalCountOfUnlockIllust());

		Text_Info3.text = string.Format(MainSystem.Instance.StringDB[1593],MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.HARVEST_COUNT].TotalCount,MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.PLANT_BY_METEOR_COUNT].TotalCount,MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.EXPLORE_COMPLETE_COUNT].TotalCount,MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.SEND_PRESENT_TO_FRIEND_COUNT].TotalCount,MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.USE_ITEM_WITH_FLOWER_REDUCE_TIME_COUNT].TotalCount,MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.USE_RANDOM_EXPLORE_DECREASE_TIME_COUNT].TotalCount);
	}





	private void UpdateFriendInfo()
	{
		// Cached here for the nickname dialog, which charges this amount in cash.
		PriceChangeNickname = MainSystem.Instance.SettingDB["change_nick_cash"].ToInt();

		Text_Nickname.text = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick];
		Text_Comment.text = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Comment];
		
		Icon_PriceNick.sprite = MainSystem.Instance.PublicIcon["icon_Cash"];
		Text_PriceNick.text = MainSystem.Instance.SettingDB["change_nick_cash"];
		
		// An illust ID of "0" means no illustration is chosen, so a default sprite name is derived
		// from a settings filename.
		if(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.IllustID] == "0")
		{
			string[] DefaultFileExtension =  MainSystem.Instance.SettingDB["default_illust_filename"].Split('.');
			// Takes the part before the first dot and drops its first character, then adds an "i"
			// prefix, so "x12.png" becomes "i12".
			string DefaultSpriteName = DefaultFileExtension[0].Remove(0,1);
			IllustImage.sprite = MainSystem.Instance.IllustIcon[string.Format("i{0}",DefaultSpriteName)];
		}
		else
		{
			IllustImage.sprite = MainSystem.Instance.IllustIcon[MainSystem.Instance.IllustDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.IllustID]]["icon"]];
		}
	}

	

	/// <summary>
	/// Ticks the tab whose DataIndex matches LoadCategory, unticks the rest, and shows the matching
	/// content panel. The same number selects both because DataIndex equals the slot's position.
	/// </summary>
	private void SetPanel()
	{
		for(int i=0;i<CSlot.Length;i++)
		{
			if(LoadCategory == CSlot[i].DataIndex)
			{
				CSlot[i].SetCheck(true);
			}
			else
			{
				CSlot[i].SetCheck(false);
			}
		}
	
		for(int i=0;i<InfoPanel.Length;i++)
		{
			if(LoadCategory == i)
			{
				InfoPanel[i].SetActive(true);
			}
			else
			{
				InfoPanel[i].SetActive(false);
			}
		}
	}

	
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		LeanTween.moveLocalY(MainPanel,OriginalPosY,0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}

	/// <summary>
	/// Unity's Destroy takes effect at the end of the frame, so the scene refresh and the
	/// SendMessage below still run from this object.
	/// </summary>
	private void OnComplete_CloseWin()
	{
		UnloadAssetbundle();
		Destroy(this.gameObject);

		// Only the controller of the active scene is refreshed; any other scene gets only the
		// caller notification.
		if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Game.ToString())
		{
			UI_Comp_Garden tmp = FindObjectOfType<UI_Comp_Garden>();
			if(tmp != null)
			{
				tmp.GenerateGardenAvata();
				tmp = null;
			}
		}
		else if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Town.ToString())
		{
            Scene_Town tmp = FindObjectOfType<Scene_Town>();
			if(tmp)
			{
			    if (isLeaderChange)
			    {
			        tmp.LoadPlayerTownBGM();
			    }
			    else
			    {
                    tmp.SetCanvas();
			    }


				tmp = null;
			}
		}
		else if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.TownArtistSetting.ToString())
		{
			Scene_TownArtistSetting tmp = FindObjectOfType<Scene_TownArtistSetting>();
			if(tmp)
			{
				tmp.SetCanvas();
				tmp = null;
			}
		}
        else if (MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Concert.ToString())
        {
            Scene_Concert tmp = FindObjectOfType<Scene_Concert>();
            if (tmp != null)
            {
                tmp.SetPlayPanel();
                tmp = null;
            }
        }else if( MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Friend.ToString())
        {
            Scene_Friend tmp = FindObjectOfType<Scene_Friend>();
            if (tmp != null)
            {
                tmp.ShowFriendMainPanel();
            }
        }
		
		if(m_Target)
		{
			m_Target.SendMessage(m_Method, SendMessageOptions.DontRequireReceiver);
		}
	}

	// change leader artis
	public void OnClick_ChangeLeader()
	{
		SoundSystem.PlaySE("SE_Touch");
		// The chosen artist comes back to SelectArtistData by SendMessage.
		UI_Game.OpenSelectArtist(this.gameObject,"SelectArtistData",1);
	}
	/// <summary>
	/// If the chosen artist already sits in another town slot, that slot is first cleared on the
	/// server. Then SetTownArtist puts the artist in slot 0, and ResultLeaderArtistData reloads the
	/// avatar or closes on failure.
	/// </summary>
	private void SelectArtistData(object ArtistID)
	{
		isLeaderChange = true;
		SetTownIndex = 0;
		SetTownArtis = ArtistID.ToString();
		
		UI_Public.Loading(true);
		
		// duplicated?
		int TargetArtis = SetTownArtis.ToInt();
		for(int i=0;i<MainSystem.Instance.MyTownAvataList.Count;i++)
		{
			if(MainSystem.Instance.MyTownAvataList[i].TownAvataId == TargetArtis)
			{
				// TownAvataSlot is 1-based while the list is 0-based, so slot 3 maps to index 2.
				int TargetIndex = MainSystem.Instance.MyTownAvataList[i].TownAvataSlot - 1;
				MainSystem.Instance.MyTownAvataList[TargetIndex].TownAvataId = 0;
				// update dress
				MainSystem.Instance.MyTownAvataList[TargetIndex].TownAvataDressState = MainSystem.Instance.UpToDateDressState(MainSystem.Instance.MyTownAvataList[TargetIndex],"0");
				ConnectTown.ChangeTownAvata(MainSystem.Instance.MyTownAvataList[TargetIndex],TargetIndex,ResultResetComplete);
				return;
			}
		}

		SetTownArtist();
	}
	
	private void ResultResetComplete(bool result)
	{
		// Goes on to assign the leader whatever the reset result was.
		SetTownArtist();
	}

	private void SetTownArtist()
	{
		MainSystem.Instance.MyTownAvataList[0].TownAvataId = SetTownArtis.ToInt();
		MainSystem.Instance.MyTownAvataList[0].TownAvataDressState = MainSystem.Instance.UpToDateDressState(MainSystem.Instance.MyTownAvataList[0],SetTownArtis);
		ConnectTown.ChangeTownAvata(MainSystem.Instance.MyTownAvataList[0],0,ResultLeaderArtistData);
	}

	private void ResultLeaderArtistData(bool result)
	{
		UI_Public.Loading(false);
		
		if(result)
		{
			// for update garden
			MainSystem.Instance.AutoDressUpdate[(int)MainSystem.Instance.MyTownAvataList[0].TownAvataSlot] = true;
			MainSystem.Instance.SaveAutoDressUpdate();

			UnloadAssetbundle();
			InitMyAvata();
		}
		else
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
			// On failure the window closes after showing the alert.
			OnClick_Close();
		}
	}

	// change artist clothes
	public void OnClick_ChangeDress()
	{
		SoundSystem.PlaySE("SE_Touch");
		UI_Game.OpenTownArtistDetail(this.gameObject,"ChangeArtistData",0,ArtistSpine);
	}
	/// <summary>
	/// Called by SendMessage from the detail window; the dress may have changed, so the avatar is
	/// rebuilt from a fresh bundle.
	/// </summary>
	private void ChangeArtistData()
	{
		UnloadAssetbundle();
		InitMyAvata();
	}

	public void OnClick_ChangeNickName()
	{
		SoundSystem.PlaySE("SE_Touch");

		// The nickname must be 2 to 10 characters and costs the cash amount cached by
		// UpdateFriendInfo; the default text is the current nickname.
		UI_Public.m_Input.ShowInputUseItem(MainSystem.Instance.StringDB[106],MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick],MainSystem.Instance.StringDB[501],GlobalConsts.ItemTypes.CURRENCY,MainSystem.Instance.Get_ItemTypeStringToInt(GlobalConsts.CurrencyTypes.CASH.ToString()),PriceChangeNickname,ResultInputNickname,2,10);
	}
	private void ResultInputNickname(ClientConsts.Confirm Result, string InputString)
	{
		if(Result == ClientConsts.Confirm.Cancel)
		{
			return;
		}

		// The word filter runs on the client before any server call; a rejected word shows an
		// alert and leaves the overlay off.
		if(!MainSystem.Instance.IsApprovedWord(InputString))
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[163]);
			return;
		}
		
		UI_Public.Loading(true);
		// The loading overlay stays on through both the availability check and the update, and
		// ends in whichever callback finishes the chain.
		GetComponent<ajax_Account>().CheckNickname(InputString,ResultCheckNickname);
	}

	private void ResultCheckNickname(bool Result, string InputNick)
	{
		if (Result)
		{
			GetComponent<ajax_UserData>().UpdateUserNickname(InputNick,ResultChangeNickname);
		}
		else
		{
			UI_Public.Loading(false);
		}
	}
	
	private void ResultChangeNickname(bool Result)
	{
		UI_Public.Loading(false);
		if (Result)
		{
			// Reads the stored nickname rather than InputNick, so the label shows whatever the
			// update left in PlayerData.
			Text_Nickname.text = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick];
			
			// update ui
			UI_Main.m_Top.Update_UI_Info();
		}
	}

	// change comment

	public void OnClick_ChangeComment()
	{
		SoundSystem.PlaySE("SE_Touch");
		
		// The comment must be 2 to 30 characters and costs nothing, unlike the nickname.
		UI_Public.m_Input.ShowInput(MainSystem.Instance.StringDB[266],MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Comment],MainSystem.Instance.StringDB[501],ResultInputComment,2,30);
	}
	
	private void ResultInputComment(ClientConsts.Confirm Result, string InputString)
	{
		if(Result == ClientConsts.Confirm.Cancel)
		{
			return;
		}
		
		if(!MainSystem.Instance.IsApprovedWord(InputString))
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[163]);
			return;
		}
		UI_Public.Loading(true);
		GetComponent<ajax_UserData>().UpdateUserComment(InputString,ResultChangeComment);
	}
	
	private void ResultChangeComment(bool Result)
	{
		UI_Public.Loading(false);
		if (Result)
		{
			Text_Comment.text = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Comment];
		}
	}


	// show illust select window

	public void OnClick_OpenIllustSelectWindow()
	{
		// The selector opens only when at least one illustration is unlocked; otherwise an alert
		// explains why.
		if(MainSystem.Instance.GetTotalCountOfUnlockIllust() > 0)
		{
			SoundSystem.PlaySE("SE_Touch");
			UI_Game.OpenSelectIllust(this.gameObject,"ResultSelectIllustID");
		}
		else
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[141]);
		}
	}
	private void ResultSelectIllustID(object IllustID)
	{
		UI_Public.Loading(true);
		// Sends the current leader ID unchanged with the new illustration ID, so only the portrait
		// changes; the callback reloads it through UpdateFriendInfo.
		GetComponent<ajax_UserData>().UpdateUserAvata(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID],(string)IllustID,GlobalConsts.CurrencyTypes.HEART,"0",ResultChangeIllust);
	}

	private void ResultChangeIllust(bool Result)
	{
		UI_Public.Loading(false);
		if(Result)
		{
			UpdateFriendInfo();
		}
	}
}
