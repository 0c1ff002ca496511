/*
 * Builds the scrolling list of concerts for one hall. It creates one slot per concert row and
 * fills the entry-type icons, play time, price, reward icons and a look based on SlotType. Rewards
 * follow the same rules as the detail window. An empty hall shows a message and destroys the
 * window. Slot clicks come back through OnClick_Slot with the row index, and any row that is not
 * complete opens the detail window via UI_Game.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using OwlCodeExtensions;

public class UI_Concert_List : MonoBehaviour
{
	public GameObject MainPanel;
	public Text		ConcertListTitle;
	public Transform ListContent;
	public GameObject Slot;

	/// <summary>
	/// Rows from GetConcertList. A slot's DataIndex is an index into this list.
	/// </summary>
	List<Dictionary<string, string>> ConcertDB = new List<Dictionary<string, string>>();

	string m_HallID = "";
	string m_HallName = "";

	float OriginalPosY = 0;

	public void ShowConcertList(string HallID, string HallName)
	{
		m_HallID = HallID;
		m_HallName = HallName;

		ConcertDB = MainSystem.Instance.GetConcertList(HallID);

		if(ConcertDB.Count == 0)
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[273]);
			// Destroys at once without the slide tween, since the panel was never moved.
			OnComplete_CloseWin();
			return;
		}
		else
		{
			ConcertListTitle.text = string.Format(MainSystem.Instance.StringDB[416], HallName);

			for(int i=0; i<ConcertDB.Count; i++)
			{
				Transform tmpSlot = ((GameObject)Instantiate(Slot)).GetComponent<Transform>();

				tmpSlot.SetParent(ListContent);
				// The slot is named by its row index.
				tmpSlot.name = string.Format("{0}", i);
				// Resets scale after reparenting, because SetParent keeps the world transform by
				// default and can change the local scale.
				tmpSlot.localScale = Vector3.one;
				
				UI_Concert_List_Slot tmpConcertSlot = tmpSlot.GetComponent<UI_Concert_List_Slot>();
				
				tmpConcertSlot.MainPanel = this;
				// Lets the slot report its row back through OnClick_Slot.
				tmpConcertSlot.DataIndex = i;
				
				if(ConcertDB[i]["entry_type"] == "OnlyMaster")
				{
					tmpConcertSlot.MasterIcon.SetActive(true);
					tmpConcertSlot.FullPartyIcon.SetActive(false);
				}
				else if(ConcertDB[i]["entry_type"] == "Complete")
				{
					tmpConcertSlot.MasterIcon.SetActive(false);
					tmpConcertSlot.FullPartyIcon.SetActive(true);
				}
				else
				{
					tmpConcertSlot.MasterIcon.SetActive(false);
					tmpConcertSlot.FullPartyIcon.SetActive(false);
				}
				
				tmpConcertSlot.ItemName.text = ConcertDB[i]["name"];
				tmpConcertSlot.TimerText.text = MainSystem.Instance.Get_TimeToString(ConcertDB[i]["playtime"].ToInt() * 60, 1139);
				tmpConcertSlot.PriceIcon.sprite = MainSystem.Instance.PublicIcon["icon_Coin"];
				tmpConcertSlot.PriceText.text = ConcertDB[i]["use_coin"];

				List<Dictionary<string,string>>tmpReward = MainSystem.Instance.GetConcertRewardList(ConcertDB[i]["id"]);
				
				// RewardSlots are the reward children the slot collected in its Awake. Unused ones
				// are hidden.
				for(int b=0; b<tmpConcertSlot.RewardSlots.Length; b++)
				{
					if(b < tmpReward.Count)
					{
						// The slot is named by its reward id; OnClick_OpenRewardInfo later reads
						// this name back.
						tmpConcertSlot.RewardSlots[b].name = tmpReward[b]["reward_id"];

						Image	ItemIcon = tmpConcertSlot.RewardSlots[b].transform.Find("IllustIcon").GetComponent<Image>();
						Image	CostumeIcon = tmpConcertSlot.RewardSlots[b].transform.Find("Costume_Icon").GetComponent<Image>();
						Text	ItemCount = tmpConcertSlot.RewardSlots[b].transform.Find("TextCount").GetComponent<Text>();
						GameObject fullPartyFlag = tmpConcertSlot.RewardSlots[b].transform.Find("FullParty").gameObject;


						GlobalConsts.ItemTypes Type = MainSystem.Instance.Get_ItemTypeStringToKey(tmpReward[b]["reward_type"]);
						
						if(Type == GlobalConsts.ItemTypes.TALK_COLLECTION)
						{
							ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, MainSystem.Instance.CostumeDB[tmpReward[b]["reward_id"]]["artist_id"].ToInt());
							CostumeIcon.sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", MainSystem.Instance.CostumeDB[tmpReward[b]["reward_id"]]["type"])];
							ItemCount.gameObject.SetActive(true);
						}
						else if(Type == GlobalConsts.ItemTypes.ILLUST)
						{
							CostumeIcon.gameObject.SetActive(false);
							if(MainSystem.Instance.IsUnlockIllust(tmpReward[b]["reward_id"]))
							{
								ItemCount.gameObject.SetActive(false);
								ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.ILLUST, tmpReward[b]["reward_id"].ToInt());
							}
							else
							{
								int count = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].GetItemCount(tmpReward[b]["reward_id"].ToInt());
								int maxCount = MainSystem.Instance.IllustDB[tmpReward[b]["reward_id"]]["unlock_count"].ToInt();

								ItemCount.text = string.Format("{0}/{1}", count, maxCount);

								ItemIcon.sprite = MainSystem.Instance.IllustIcon["i_none"];
							}
						}
						else
						{
							ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(Type, tmpReward[b]["reward_id"].ToInt());

							CostumeIcon.gameObject.SetActive(false);
							ItemCount.gameObject.SetActive(false);
						}
						fullPartyFlag.SetActive(tmpReward[b]["full_party_reward"].ToBoolean());
					}
					else
					{
						tmpConcertSlot.RewardSlots[b].SetActive(false);
					}
				}
				
				// A SlotType outside these three leaves the prefab's default state.
				if(ConcertDB[i]["SlotType"] == "Enable")			// 이용가능 상태
				{
					tmpConcertSlot.DisableSlot.SetActive(false);
					tmpConcertSlot.CompleteIcon.SetActive(false);
					tmpConcertSlot.ButtonInfo.SetActive(true);
				}
				else if(ConcertDB[i]["SlotType"] == "Disable")	// 이용 불가능 상태
				{
					tmpConcertSlot.DisableSlot.SetActive(true);
					tmpConcertSlot.CompleteIcon.SetActive(false);
					tmpConcertSlot.ButtonInfo.SetActive(true);
				}
				else if(ConcertDB[i]["SlotType"] == "Complete")	// 완료 상태
				{
					tmpConcertSlot.DisableSlot.SetActive(true);
					tmpConcertSlot.CompleteIcon.SetActive(true);
					tmpConcertSlot.ButtonInfo.SetActive(false);
				}
			}
		}

		OriginalPosY = MainPanel.transform.localPosition.y;

		SoundSystem.PlaySE("SE_WindowOpen");
		LeanTween.moveLocalY(MainPanel, -15, 0.3f).setEaseInOutQuad();
	}

	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}

	void OnComplete_CloseWin()
	{
		DestroyObject(gameObject);
	}

	public void OnClick_Slot(int a_Index)
	{
		SoundSystem.PlaySE("SE_Touch");

		// A completed concert only shows a message, and the list stays open.
		if(ConcertDB[a_Index]["SlotType"] == "Complete")
		{
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[253]);
		}
		else
		{
			// The list is destroyed before the detail window opens with the chosen row and hall.
			OnComplete_CloseWin();
			UI_Game.OpenConcertInfo(ConcertDB[a_Index], m_HallID, m_HallName);
		}
	}

	public void OnClick_OpenRewardInfo(string a_IllustID)
	{
		// Opens the illustration only if it is unlocked; otherwise a message is shown.
		if(MainSystem.Instance.IsUnlockIllust(a_IllustID))
		{
			UI_Game.OpenIllustInfo(a_IllustID);
		}
		else
		{
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[268]);
		}
	}
}
