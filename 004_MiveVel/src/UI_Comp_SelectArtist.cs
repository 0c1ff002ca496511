/*
 * Lets the player pick an artist for one town avatar slot. ShowSelectArtist maps placed artist ids
 * to their slots and records the slot's current artist, builds the category buttons once,
 * preselects the first category and fills the list. Category clicks rebuild the list for another
 * group, and slot clicks validate the choice, store SetArtistID and close the panel. After the
 * slide-out tween, the chosen id string goes to m_target through SendMessage, and then the panel
 * destroys itself. The entry with index -1 is a reset choice that sends "0".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UI_Comp_SelectArtist : MonoBehaviour
{
    public GameObject MainPanel;
    public ScrollRect ScrollPanel;
    public Transform CategoryContent;
    public GameObject CategorySlot;
    public Transform ListContent;
    public GameObject ContentSlot;
    public GameObject ResetButton;

    private float OriginalPosY;
    /// <summary>
    /// Artist rows of the current category in display order; slot DataIndex values index into this
    /// list, so it must match what ShowList last built.
    /// </summary>
    List<Dictionary<string, string>> m_ListData = new List<Dictionary<string, string>>();

    /// <summary>
    /// Makes InitCategory build the category buttons only once per instance.
    /// </summary>
    private bool isInitGroup;
    private string LoadGroup;

    UI_Comp_SelectArtist_Category[] CSlot;
    Dictionary<string, List<string>> m_GroupList;

    GameObject m_target;
    string m_method;

    private bool isSelect;
    string SetArtistID;
    /// <summary>
    /// Maps each placed artist id string to the slot number it occupies; only ids above 0 are
    /// added.
    /// </summary>
    Dictionary<string, int> SetAid = new Dictionary<string, int>();
    int m_SlotID;
    /// <summary>
    /// Artist id currently in the slot being edited; it stays 0 if no list entry has that slot.
    /// </summary>
    int m_SetPrevID;
    
    public void ShowSelectArtist(GameObject a_Target, string a_Method, int a_SlotID)
    {
        for(int i = 0; i < MainSystem.Instance.MyTownAvataList.Count; i++)
        {
            if (MainSystem.Instance.MyTownAvataList[i].TownAvataId > 0)
            {
                // Dictionary.Add throws ArgumentException if the same artist id appears in two
                // entries of MyTownAvataList.
                SetAid.Add(MainSystem.Instance.MyTownAvataList[i].TownAvataId.ToString(), MainSystem.Instance.MyTownAvataList[i].TownAvataSlot);
            }
            if (MainSystem.Instance.MyTownAvataList[i].TownAvataSlot == a_SlotID)
            {
                Debug.Log("Prev ID : " + m_SetPrevID);
                m_SetPrevID = MainSystem.Instance.MyTownAvataList[i].TownAvataId;
            }
        }

        m_target = a_Target;
        m_method = a_Method;
        m_SlotID = a_SlotID;
        isSelect = false;

        OriginalPosY = MainPanel.transform.localPosition.y;
        InitCategory();

        // The first category button, in m_GroupList enumeration order, is selected initially.
        if(CSlot.Length > 0)
        {
            LoadGroup = CSlot[0].DataIndex;
        }

        ShowList();
    }

    void InitCategory()
    {
        if (!isInitGroup)
        {
            UI_Logic_GetArtistCategory LogicInstance = new UI_Logic_GetArtistCategory();
            // Each group maps a category key to a list of artist ids; a key with three ids gets a
            // button labelled with the key and a count of "(3)".
            m_GroupList = LogicInstance.CreateCategoryByHaveWithTotalCount();

            CSlot = new UI_Comp_SelectArtist_Category[m_GroupList.Count];

            int index = 0;
            foreach (KeyValuePair<string, List<string>> item in m_GroupList)
            {
                Transform InstanceSlot = Instantiate(CategorySlot).GetComponent<Transform>();
                InstanceSlot.SetParent(CategoryContent);
                InstanceSlot.localScale = Vector3.one;

                CSlot[index] = InstanceSlot.GetComponent<UI_Comp_SelectArtist_Category>();
                CSlot[index].MainPanel = this;
                CSlot[index].DataIndex = item.Key;
                CSlot[index].ButtonName.text = string.Format("{0}", item.Key);
                CSlot[index].GroupCount.text = string.Format("({0})", item.Value.Count);

                index++;
            }

            isInitGroup = true;
        }
    }
    void InitData()
    {
        m_ListData.Clear();

        for (int i = 0; i < m_GroupList[LoadGroup].Count; i++)
        {
            // Ids of the selected group are resolved to full artist rows through ArtistDB.
            m_ListData.Add(MainSystem.Instance.ArtistDB[m_GroupList[LoadGroup][i]]);
        }
    }

    void SetCategory()
    {
        for (int i = 0; i < CSlot.Length; i++)
        {
            if (LoadGroup == CSlot[i].DataIndex)
            {
                CSlot[i].SetCheck(true);
            }
            else
            {
                CSlot[i].SetCheck(false);
            }
        }
    }

    void ShowList()
    {
        SetCategory();

        InitData();

        // Destroy is deferred to the end of the frame, so childCount stays stable during this loop
        // and the old slots remain until then.
        for (int i = 0; i < ListContent.childCount; i++)
        {
            GameObject.Destroy(ListContent.GetChild(i).gameObject);
        }

        // The reset entry is only offered for slot numbers above 1, so slot 1 can never be cleared
        // through this list.
        if (m_SlotID > 1)
        {
            Transform Backup = Instantiate(ResetButton).GetComponent<Transform>();
            Backup.SetParent(ListContent);
            Backup.name = string.Format("{0}", -1);
            Backup.localScale = Vector3.one;

            UI_Comp_SelectArtist_Slot BackupSlot = Backup.GetComponent<UI_Comp_SelectArtist_Slot>();
            BackupSlot.MainPanel = this;
            BackupSlot.DataIndex = -1;
        }
        
        for (int i = 0; i < m_ListData.Count; i++)
        {
            Transform InstanceSlot = Instantiate(ContentSlot).GetComponent<Transform>();
            InstanceSlot.SetParent(ListContent);
            InstanceSlot.name = string.Format("{0}", i);
            InstanceSlot.localScale = Vector3.one;

            UI_Comp_SelectArtist_Slot InstanceBoardSlot = InstanceSlot.GetComponent<UI_Comp_SelectArtist_Slot>();
            InstanceBoardSlot.MainPanel = this;
            InstanceBoardSlot.DataIndex = i;

            // Placed artists show the first two check marks; the third appears only when the
            // artist sits in slot 1.
            if (SetAid.Count > 0 && SetAid.ContainsKey(m_ListData[i]["id"]))
            {
                InstanceBoardSlot.CheckImage[0].SetActive(true);
                InstanceBoardSlot.CheckImage[1].SetActive(true);
                InstanceBoardSlot.CheckImage[2].SetActive(SetAid[m_ListData[i]["id"]] == 1 ? true : false);
            }

            InstanceBoardSlot.ItemBG.sprite = MainSystem.Instance.PublicIcon[m_ListData[i]["back_icon"]];
            InstanceBoardSlot.ItemIcon.sprite = MainSystem.Instance.ArtistIcon[m_ListData[i]["icon"]];
            InstanceBoardSlot.ItemConcept.text = m_ListData[i]["concept"];
            InstanceBoardSlot.ItemName.text = m_ListData[i]["name"];

            InstanceBoardSlot.IconStar.SetActive(MainSystem.Instance.CheckArtistMaster(m_ListData[i]["id"]));

            // Mastered artists, or all with AllContent, show in full colour; owned ones show
            // progress (0.456 gives "45%" and a bar fill of 0.456); the rest hide the rate UI and
            // show IconWhite.
            if (MainSystem.Instance.CheckArtistMaster(m_ListData[i]["id"]) || MainSystem.Instance.AllContent)
            {
                InstanceBoardSlot.ItemIcon.color = Color.white;
                InstanceBoardSlot.Blind.SetActive(false);
                InstanceBoardSlot.IconWhite.SetActive(false);
            }
            else if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(m_ListData[i]["id"].ToInt()) > 0)
            {
                InstanceBoardSlot.IconLock.SetActive(false);
                float progress = MainSystem.Instance.GetArtistProgressRate(m_ListData[i]["id"]);
                InstanceBoardSlot.RateText.text = string.Format("{0}%", Mathf.FloorToInt(progress * 100.0f));
                InstanceBoardSlot.RateBar.fillAmount = progress;
                InstanceBoardSlot.IconWhite.SetActive(false);
            }
            else
            {
                InstanceBoardSlot.RateUI.SetActive(false);
                InstanceBoardSlot.IconWhite.SetActive(true);
                //획득하지 못한 상태
            }
        }

        SoundSystem.PlaySE("SE_WindowOpen");
        // Slides the panel in to y = -15.
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().
            setOnComplete(OnComplete_CloseWin);
    }
    void OnComplete_CloseWin()
    {
        // Only a slot click sets isSelect, so closing with the close button sends nothing.
        if (isSelect && m_target != null)
        {
            Debug.Log(m_target + " / " + m_method);
            m_target.SendMessage(m_method, SetArtistID, SendMessageOptions.DontRequireReceiver);
        }

        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// Reset (-1) is refused when the slot is already empty. An artist already in this slot is
    /// refused, and so is one placed in slot 1. An artist in any other slot may be chosen.
    /// </summary>
    public void OnClick_Slot(int a_index)
    {
        if(a_index == -1)
        {
            if(m_SetPrevID == 0)
            {
                SoundSystem.PlaySE("SE_alert");
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[154], null, false);
                return;
            }
            SetArtistID = "0";
        }
        else
        {
            if (SetAid.Count > 0 && SetAid.ContainsKey(m_ListData[a_index]["id"]))
            {
                if (m_SlotID == SetAid[m_ListData[a_index]["id"]])
                {
                    SoundSystem.PlaySE("SE_alert");
                    UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[260], null, false);
                    return;
                }
                else if (SetAid[m_ListData[a_index]["id"]] == 1)
                {
                    SoundSystem.PlaySE("SE_alert");
                    UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[241], null, false);
                    return;
                }
            }
            SetArtistID = m_ListData[a_index]["id"];
        }
        isSelect = true;
        OnClick_Close();
    }
    public void OnClick_Category(string a_index)
    {
        SoundSystem.PlaySE("SE_Touch");
        // A value of 1 scrolls the list back to the top before it is rebuilt.
        ScrollPanel.verticalNormalizedPosition = 1;
        LoadGroup = a_index;
        ShowList();
    }
}
