/*
 * Shows the illustration collection. Start builds the categories from UI_Logic_GetIllustCategory
 * once, makes the first one LoadGroup, and ShowList fills slots from that category's IllustDB
 * records. Unlocked illustrations show their name and icon; locked ones show the item count
 * against unlock_count. Clicking an available slot hides MainPanel and opens the illust info,
 * passing this gameObject and the name of CloseAritstInfo. Clicking a locked one builds a message
 * listing the concerts whose rewards include it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using ClientConsts;
using OwlCodeExtensions;
using OwlDataAssetComponent;


public class UI_Comp_CollectionIllust : MonoBehaviour
{
	private List<Dictionary<string, string> > m_ListData = new List<Dictionary<string, string> >();

	// GameObject
	public GameObject MainPanel;

	public GameObject CategoryPanel;
	
	public Transform ListContent;
	public GameObject Slot;

    public Transform CategoryContent;
    public GameObject CategorySlot;

	public Text TextTitle;

    /// <summary>
    /// Set once the category slots exist, so later InitCategory calls do nothing.
    /// </summary>
    private bool isInitGroup = false;

	private ScrollRect ScrollPanel;

    private string LoadGroup;
    private UI_Comp_CollectionIllust_Category[] CSlot;

    private Dictionary<string, List<string>> m_GroupList;

    void Start()
    {
		this.ScrollPanel = this.MainPanel.GetComponent<ScrollRect> ();

        this.InitCategory();
        if (this.CSlot.Length > 0)
        {
            this.LoadGroup = this.CSlot[0].DataIndex;
        }
        this.ShowList();

        TextTitle.text = string.Format(MainSystem.Instance.StringDB[426], MainSystem.Instance.GetTotalCountOfUnlockIllust(), MainSystem.Instance.GetTotalCountOfIllustMax());
    }

    /// <summary>
    /// Each label counts the category's IDs for which IsUnlockIllust is true, shown as
    /// "(unlocked/total)".
    /// </summary>
    private void  InitCategory()
    {
        if(!this.isInitGroup)
        {
            UI_Logic_GetIllustCategory logic = new UI_Logic_GetIllustCategory();
            this.m_GroupList = logic.CreateIllustCategoryWithIllustIDs();
            
            this.CSlot = new UI_Comp_CollectionIllust_Category[this.m_GroupList.Count];
            int index = 0;
            foreach (KeyValuePair<string, List<string> > kv in this.m_GroupList)
            {
                Transform TmpTr = Instantiate(this.CategorySlot).GetComponent<Transform>();

                TmpTr.SetParent(this.CategoryContent);
                TmpTr.localScale = Vector3.one;

                this.CSlot[index] = TmpTr.GetComponent<UI_Comp_CollectionIllust_Category>();

                this.CSlot[index].MainPanel = this;
                this.CSlot[index].DataIndex = kv.Key;
                this.CSlot[index].ButtonName.text = string.Format("{0}", kv.Key);

                int getItemCount = 0;
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    if (MainSystem.Instance.IsUnlockIllust(kv.Value[i]))
                    {
                        getItemCount++;
                    }
                }

                this.CSlot[index].GroupCount.text = string.Format("({0}/{1})", getItemCount, kv.Value.Count);

                index++;
            }
            this.isInitGroup = true;
        }
    }

    private void  InitData()
    {
        this.m_ListData.Clear ();

        for (int i = 0; i < this.m_GroupList[this.LoadGroup].Count; i++)
        {
			this.m_ListData.Add (MainSystem.Instance.IllustDB [this.m_GroupList[this.LoadGroup][i]]);
		}
    }

    private void  SetCategory()
	{
        for (int i = 0; i < this.CSlot.Length; i++)
        {
            if (this.LoadGroup == this.CSlot[i].DataIndex)
            {
                this.CSlot[i].SetCheck(true);
            }
            else
            {
                this.CSlot[i].SetCheck(false);
            }
		}
	}

    /// <summary>
    /// An empty category just leaves the list cleared, since the slot loop does not run.
    /// </summary>
    private void ShowList()
    {
        this.SetCategory();
        this.InitData();

		for (int i = 0; i < this.ListContent.childCount; i++)
        {
			Destroy(this.ListContent.GetChild(i).gameObject);
		}	

        for (int i = 0; i < m_ListData.Count; i++)
        {
            Transform TempTr = Instantiate(this.Slot).GetComponent<Transform>();

            TempTr.SetParent(this.ListContent);

            TempTr.name = string.Format("{0}", i);
            TempTr.localScale = Vector3.one;

            UI_Comp_CollectionIllust_Slot TempSlot = TempTr.GetComponent<UI_Comp_CollectionIllust_Slot>();

            TempSlot.MainPanel = this;
            TempSlot.DataIndex = i;

            // The icon is set only when IllustIcon has the key; otherwise the prefab's own sprite
            // stays.
            if (MainSystem.Instance.IsUnlockIllust(m_ListData[i]["id"]) || MainSystem.Instance.AllContent)
            {
                TempSlot.ItemCount.gameObject.SetActive(false);
                TempSlot.ItemName.text = m_ListData[i]["name"];
                
                if (MainSystem.Instance.IllustIcon.ContainsKey(m_ListData[i]["icon"]))
                {
                    TempSlot.ItemIcon.sprite = MainSystem.Instance.IllustIcon[m_ListData[i]["icon"]];
                }
            }
            else
            {
                // For example, 2 collected with unlock_count 5 shows "2/5" with the "i_none" icon.
                int chargedCount = MainSystem.Instance.DataList_SlotType[GameData.Illust].GetItemCount(m_ListData[i]["id"].ToInt());
                int maxCount = m_ListData[i]["unlock_count"].ToInt();
                TempSlot.ItemCount.text = string.Format("{0}/{1}", chargedCount, maxCount);
                TempSlot.ItemName.text = MainSystem.Instance.StringDB[1130];
                TempSlot.ItemIcon.sprite = MainSystem.Instance.IllustIcon["i_none"];
            }
        }
    }

    /// <summary>
    /// Here availability is judged by the item count reaching unlock_count or by AllContent, not by
    /// the IsUnlockIllust check that ShowList uses.
    /// </summary>
    public void OnClick_Slot(int a_index)
    {
		SoundSystem.PlaySE ("SE_Touch");
        if (MainSystem.Instance.DataList_SlotType[GameData.Illust].GetItemCount(m_ListData[a_index]["id"].ToInt()) >= m_ListData[a_index]["unlock_count"].ToInt()
            || MainSystem.Instance.AllContent)
        {
            this.MainPanel.SetActive(false);
            UI_Game.OpenIllustInfo(m_ListData[a_index]["id"], base.gameObject, "CloseAritstInfo");
        }
        else
        {
            // Looks up concert_reward rows whose reward_id equals the illust ID; when there are
            // none, the StringDB message is shown instead.
            Dictionary<int, Dictionary<string, string>> DataConcertReward = OwlDataAssetManager.Instance.FindData("concert_reward", "reward_id", m_ListData[a_index]["id"]);
            if (DataConcertReward == null)
            {
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[282]);
                return;
            }

            string giveawayMusicList = string.Empty;
            for (int i = 0; i < DataConcertReward.Count; i++)
            {
                if (MainSystem.Instance.Get_ItemTypeStringToKey(DataConcertReward[i]["reward_type"]) == GlobalConsts.ItemTypes.ILLUST)
                {
                    // A concert row can hold the reward key in either reward_key1 or reward_key2,
                    // so both columns are searched.
                    for (int j = 1; j <= 2; j++)
                    {
                        Dictionary<int, Dictionary<string, string>> data = OwlDataAssetManager.Instance.FindData("concert", string.Format("reward_key{0}", j), DataConcertReward[i]["key"]);
                        if (data != null)
                        {
                            for (int k = 0; k < data.Count; k++)
                            {
                                // Names come from the current language's column and each is
                                // followed by "//", so two matches give "A//B//".
                                giveawayMusicList += string.Format("{0}//", data[k][string.Format("name={0}", MainSystem.Instance.Lang)]);
                            }
                        }
                    }
                }
            }

            // The list is empty when no ILLUST reward row matched or no concert referred to one,
            // and then the same message as above is shown.
            if (string.IsNullOrEmpty(giveawayMusicList))
            {
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[282]);
            }
            else
            {
                UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[302], giveawayMusicList.ToReplaceNewline()));
            }
        }
    }

    /// <summary>
    /// Its name is passed as a string to UI_Game.OpenIllustInfo in OnClick_Slot, so the two must
    /// stay identical; it shows MainPanel again.
    /// </summary>
    void CloseAritstInfo()
    {
        this.MainPanel.SetActive(true);
    }

	/// <summary>
	/// Resets the scroll to the top and redraws the list without rebuilding the categories.
	/// </summary>
	public void OnClick_Category(string a_index)
	{
		SoundSystem.PlaySE ("SE_Touch");
		this.ScrollPanel.verticalNormalizedPosition = 1f;
		this.LoadGroup = a_index;
		this.ShowList ();
	}
}
