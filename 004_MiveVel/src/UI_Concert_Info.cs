/*
 * Shows the detail window for one concert and decides whether it can be started. ShowConcertInfo
 * must run first, because it stores the concert row, adds the ajax_Concert component and fills the
 * slots that the other methods read. It fills the header, experience, play time and price, builds
 * the nine member slots, then the reward icons, then shows either the start panel or a condition
 * message. Starting checks the coin cost, shows loading and sends the concert row and member ids
 * to ajax_Concert. ResultConcertStart then either opens the concert scene or shows an error and
 * reports false to any tutorial callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using OwlCodeExtensions;

public class UI_Concert_Info : MonoBehaviour
{
	public GameObject MainPanel;
	public Text		ConcertListTitle;

	public GameObject MasterTypeIcon;
	public GameObject FullPartyTypeIcon;

	public GameObject ConcertStartPanel;
	public Text		TextConcertCondition;

	public Transform	MemberListGrid;
	public Transform	RewardListGrid;

	public Image	GetExpIcon;
	public Text		GetExpText;
	public Text		TimerText;

	public Image	PriceIcon;
	public Text		PriceText;

	int UsePrice;

	/// <summary>
	/// ShowConcertInfo replaces this array with the slots found under MemberListGrid.
	/// InitMemberList indexes 0 to 8, so the grid needs at least nine slots.
	/// </summary>
	UI_Comp_Public_Slot[] MemberSlot = new UI_Comp_Public_Slot[9];
	/// <summary>
	/// InitMemberList sets this count of usable artists and FullPartyCount, the number of listed
	/// artists. UpdateStartButton compares the two for "Complete" concerts.
	/// </summary>
	int EnableArtist = 0;
	int FullPartyCount = 0;

	Dictionary<string, string> ConcertDB = new Dictionary<string, string>();
	/// <summary>
	/// Holds one artist id per member slot, with 0 for an empty or unusable slot. It is sent as the
	/// party in ConcertStart.
	/// </summary>
	List<int> MemberDB = new List<int>();

	string m_HallID = "";
	string m_HallName = "";

	/// <summary>
	/// Recorded before the slide-in tween moves the panel to -15, so OnClick_Close can slide it
	/// back.
	/// </summary>
	float OriginalPosY = 0;

	public delegate void delegate_Tutorial(bool result);
	
	/// <summary>
	/// Set only by OnClick_StartConcertWithTutorial. ResultConcertStart calls it with false when
	/// the start fails.
	/// </summary>
	delegate_Tutorial m_ResultTutorial;

	public void ShowConcertInfo(Dictionary<string, string> a_ConcertDB, string HallID, string HallName)
	{
		// Both are hidden first, so UpdateStartButton turns on exactly one of them.
		ConcertStartPanel.SetActive(false);
		TextConcertCondition.gameObject.SetActive(false);

		MemberSlot = MemberListGrid.transform.GetComponentsInChildren<UI_Comp_Public_Slot>();

		// OnClick_StartConcert later gets this component with GetComponent, so it must be added
		// before any start click.
		gameObject.AddComponent<ajax_Concert>();

		ConcertDB = a_ConcertDB;
		m_HallID = HallID;
		m_HallName = HallName;


		UsePrice = ConcertDB["use_coin"].ToInt();


		MasterTypeIcon.SetActive(ConcertDB["entry_type"] == "OnlyMaster" ? true : false);
		FullPartyTypeIcon.SetActive(ConcertDB["entry_type"] == "Complete" ? true : false);

		ConcertListTitle.text = ConcertDB["name"];
		GetExpIcon.sprite = MainSystem.Instance.PublicIcon["icon_EXP"];
		GetExpText.text = ConcertDB["exp"];
		// playtime is stored in minutes and converted to seconds; for example, 30 becomes 1800.
		TimerText.text = MainSystem.Instance.Get_TimeToString(ConcertDB["playtime"].ToInt() * 60, 1139);

		PriceIcon.sprite = MainSystem.Instance.PublicIcon["icon_Coin"];
		PriceText.text = ConcertDB["use_coin"];

		// InitMemberList must run before UpdateStartButton because it sets EnableArtist and
		// FullPartyCount.
		InitMemberList();
		UpdateRewardList();

		UpdateStartButton();

		OriginalPosY = MainPanel.transform.localPosition.y;

		SoundSystem.PlaySE("SE_WindowOpen");
		LeanTween.moveLocalY(MainPanel, -15, 0.3f).setEaseInOutQuad();
	}

	void InitMemberList()
	{
		// The artist ids listed for the concert. Only the first nine get slots; FullPartyCount
		// still counts every entry.
		List<string> tmpList = MainSystem.Instance.SplitStringForList(ConcertDB["entry_artist"]);

		EnableArtist = 0;
		FullPartyCount = tmpList.Count;

		for(int i=0; i<9; i++)
		{
			// A per-slot dictionary; only its ArtistID value reaches MemberDB.
			Dictionary<string, string> MemberData = new Dictionary<string, string>();
			MemberData.Add("Index", i.ToString());

			if(i < tmpList.Count)
			{
				MemberSlot[i].SubIcon.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ArtistDB[tmpList[i]]["back_icon"]];
				MemberSlot[i].MainIcon.sprite = MainSystem.Instance.ArtistIcon[MainSystem.Instance.ArtistDB[tmpList[i]]["icon"]];
				MemberSlot[i].MainText.text = MainSystem.Instance.ArtistDB[tmpList[i]]["concept"];
				MemberSlot[i].SubText.text = MainSystem.Instance.ArtistDB[tmpList[i]]["name"];

				// The master marker is shown for master artists whatever the entry type.
				MemberSlot[i].ReserveIcon[0].gameObject.SetActive(MainSystem.Instance.CheckArtistMaster(MainSystem.Instance.ArtistDB[tmpList[i]]["id"]));


				bool enable = false;

				// "OnlyMaster" needs the artist to be a master. Any other type only needs an
				// artist count above zero in the slot data list.
				if(ConcertDB["entry_type"] == "OnlyMaster")
				{
					enable = MainSystem.Instance.CheckArtistMaster(tmpList[i]);
				}
				else
				{
					if(MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(tmpList[i].ToInt()) > 0)		
					{
						enable = true;
					}
				}

				MemberData.Add("isUse", "1");

				if(enable)
				{
					MemberSlot[i].MainIcon.color = Color.white;

					MemberData.Add("ArtistID", tmpList[i]);
					// Usable slots hide the MainObject and SubObject overlays; unusable ones show
					// them and add 0 to the party.
					MemberSlot[i].MainObject.SetActive(false);
					MemberSlot[i].SubObject.SetActive(false);

					EnableArtist ++;
				}
				else
				{
					MemberData.Add("ArtistID", "0");
					MemberSlot[i].MainObject.SetActive(true);
					MemberSlot[i].SubObject.SetActive(true);
				}
			}
			else
			{
				// Slots past the listed artists are hidden and count as id 0.
				MemberSlot[i].gameObject.SetActive(false);
				
				MemberData.Add("isUse", "0");
				MemberData.Add("ArtistID", "0");
			}
			
			// Each call appends nine entries, one per slot in slot order.
			MemberDB.Add(MemberData["ArtistID"].ToInt());
		}
	}

	void UpdateRewardList()
	{
		List<Dictionary<string, string>> RewardDB = MainSystem.Instance.GetConcertRewardList(ConcertDB["id"]);

		// Loops over the grid's children, not over the rewards. Extra children are hidden and
		// rewards beyond the child count are not shown.
		for(int i=0; i<RewardListGrid.childCount; i++)
		{
			GameObject tmpObj = RewardListGrid.GetChild(i).gameObject;

			if(i < RewardDB.Count)
			{
				// The child is renamed to the reward id.
				tmpObj.name = RewardDB[i]["reward_id"];

				Image	ItemIcon = tmpObj.transform.Find("IllustIcon").GetComponent<Image>();
				Image	CostumeIcon = tmpObj.transform.Find("Costume_Icon").GetComponent<Image>();
				Text	ItemCount = tmpObj.transform.Find("TextCount").GetComponent<Text>();
				GameObject fullPartyFlag = tmpObj.transform.Find("FullParty").gameObject;

				GlobalConsts.ItemTypes Type = MainSystem.Instance.Get_ItemTypeStringToKey(RewardDB[i]["reward_type"]);
				
				// For this type the reward id is a CostumeDB key. The icon is the artist's
				// MANDRAKE_NORMAL icon plus a dress icon chosen by costume type.
				if(Type == GlobalConsts.ItemTypes.TALK_COLLECTION)
				{
					ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, MainSystem.Instance.CostumeDB[RewardDB[i]["reward_id"]]["artist_id"].ToInt());
					CostumeIcon.sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", MainSystem.Instance.CostumeDB[RewardDB[i]["reward_id"]]["type"])];
					ItemCount.gameObject.SetActive(true);
				}
				else if(Type == GlobalConsts.ItemTypes.ILLUST)
				{
					CostumeIcon.gameObject.SetActive(false);
					// An unlocked illustration shows its own icon. A locked one shows the "i_none"
					// placeholder and progress such as "2/5" (owned count over unlock_count).
					if(MainSystem.Instance.IsUnlockIllust(RewardDB[i]["reward_id"]))
					{
						ItemCount.gameObject.SetActive(false);
						ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.ILLUST, RewardDB[i]["reward_id"].ToInt());
					}
					else
					{
						int count = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].GetItemCount(RewardDB[i]["reward_id"].ToInt());
						int maxCount = MainSystem.Instance.IllustDB[RewardDB[i]["reward_id"]]["unlock_count"].ToInt();

						ItemCount.text = string.Format("{0}/{1}", count, maxCount);

						ItemIcon.sprite = MainSystem.Instance.IllustIcon["i_none"];
					}
				}
				else
				{
					ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(Type, RewardDB[i]["reward_id"].ToInt());
					
					CostumeIcon.gameObject.SetActive(false);
					ItemCount.gameObject.SetActive(false);
				}

				fullPartyFlag.SetActive(RewardDB[i]["full_party_reward"].ToBoolean());
			}
			else
			{
				tmpObj.SetActive(false);
			}
		}
	}

	void UpdateStartButton()
	{
		// AllContent skips every check and always shows the start panel.
		if(MainSystem.Instance.AllContent)
		{
			ConcertStartPanel.SetActive(true);
			return;
		}

		// Checks run in order and only the first failure is shown. A prev_id of "-" means there is
		// no prerequisite; otherwise that concert must be enabled in the concert bool data list.
		if(ConcertDB["prev_id"] != "-" && !MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Concert].IsEnable(ConcertDB["prev_id"].ToInt()))
		{
			TextConcertCondition.text = string.Format(MainSystem.Instance.StringDB[310], MainSystem.Instance.ConcertDB[ConcertDB["prev_id"]]["name"]);
			TextConcertCondition.gameObject.SetActive(true);
		}
		else if(!ConditionManager.Instance.CheckCondition(ConcertDB["condition_type"], ConcertDB["condition_value"]))
		{
			TextConcertCondition.text = string.Format(MainSystem.Instance.StringDB[311], ConditionManager.Instance.StringCondition(ConcertDB["condition_type"], ConcertDB["condition_value"]));
			TextConcertCondition.gameObject.SetActive(true);
		}
		else if(EnableArtist == 0)
		{
			TextConcertCondition.text = MainSystem.Instance.StringDB[274];
			TextConcertCondition.gameObject.SetActive(true);
		}
		else if(ConcertDB["entry_type"] == "Complete" && EnableArtist != FullPartyCount)
		{
			TextConcertCondition.text = MainSystem.Instance.StringDB[322];
			TextConcertCondition.gameObject.SetActive(true);
		}
		else
		{
			ConcertStartPanel.SetActive(true);
		}
	}

	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		// The panel slides back to its recorded y, and only after the tween ends is the window
		// destroyed and the list reopened.
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}

	void OnComplete_CloseWin()
	{
		DestroyObject(gameObject);
		// Reopens the concert list for the same hall that opened this window.
		UI_Game.OpenConcertList(m_HallID, m_HallName);
	}

	public void OnClick_OpenRewardList()
	{
		SoundSystem.PlaySE("SE_Touch");

		UI_Game.OpenRewardPreview(ConcertDB["id"]);
	}

	public void OnClick_StartConcertWithTutorial(delegate_Tutorial a_ResultTutorial)
	{
		// The callback is stored before starting so ResultConcertStart can report to it.
		m_ResultTutorial = a_ResultTutorial;
		OnClick_StartConcert();
	}
	
	public void OnClick_StartConcert()
	{
		// Proceeds only when Check_Cost accepts UsePrice for item type CURRENCY with id 1;
		// otherwise this method does nothing more.
		if(MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, 1, UsePrice))
		{
			SoundSystem.PlaySE("SE_Touch");

			UI_Public.Loading(true);

			// The server result comes back through ResultConcertStart.
			GetComponent<ajax_Concert>().ConcertStart(ConcertDB, MemberDB, ResultConcertStart);
		}
	}
	
	void ResultConcertStart(bool Result)
	{
		if(Result)
		{
			SoundSystem.StopBGM_Sub();
			DestroyObject(gameObject);
			// On success the window is destroyed and the Scene_Concert found in the scene is
			// initialized.
			FindObjectOfType<Scene_Concert>().InitConcertScene();
		} 
		else 
		{
			// On failure the loading overlay is removed, because only success leaves this window.
			UI_Public.Loading(false);
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
			
			if(m_ResultTutorial != null)
			{
				m_ResultTutorial(false);
			}
		}
	}

	void TutorialRespones()
	{
		if(m_ResultTutorial != null)
		{
			m_ResultTutorial(true);
		}
	}
}
