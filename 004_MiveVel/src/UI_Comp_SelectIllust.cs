/*
 * A popup for choosing an illustration, grouped by category. ShowSelectIllust stores a target
 * object and method name, builds the category buttons once from UI_Logic_GetIllustCategory,
 * selects the first group and fills the list. Picking a category rebuilds the list. Picking a slot
 * records its illustration id. When the close tween completes, that id is sent to the target
 * through SendMessage before the popup is destroyed. Closing without a pick sends nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_SelectIllust : MonoBehaviour
{
    public GameObject MainPanel;
    public ScrollRect ScrollPanel;
    public Transform CategoryContent;
    public GameObject CategorySlot;
    public Transform ListContent;
    public GameObject ContentSlot;

    private float OriginalPosY;

    /// <summary>
    /// Makes sure InitCategory creates the category buttons only once per instance.
    /// </summary>
    private bool isInitGroup = false;
    private string LoadGroup;
    /// <summary>
    /// Holds one button per group, in the order the group dictionary enumerates.
    /// </summary>
    private UI_Comp_SelectIllust_Category[] CSlot;
    private Dictionary<string, List<string>> m_GroupList;

    /// <summary>
    /// Holds the IllustDB rows of the current group. Each slot's DataIndex indexes into this list.
    /// </summary>
    private List<Dictionary<string, string>> m_ListData = new List<Dictionary<string, string>>();

    private GameObject m_target;
    private string m_method;
    /// <summary>
    /// Only OnClick_Slot sets this flag, and it decides whether closing reports a result.
    /// </summary>
    private bool isSelect;
    /// <summary>
    /// "0" is the starting value, and it is also what slot index -1 reports.
    /// </summary>
    private string SetIllustID;
    public void ShowSelectIllust(GameObject a_Target, string a_Method)
    {
        m_target = a_Target;
        m_method = a_Method;
        isSelect = false;
        SetIllustID = "0";

        OriginalPosY = MainPanel.transform.localPosition.y;
        InitCategory();
        // LoadGroup defaults to the key of the first category button.
        if (CSlot.Length > 0)
        {
            LoadGroup = CSlot[0].DataIndex;
        }
        ShowList();
    }
    private void InitCategory()
    {
        if (isInitGroup == false)
        {
            //그룹별 일러스트 분류
            // 해당 일러스트 전체 ID 리스트를 받음
            UI_Logic_GetIllustCategory t_Logic = new UI_Logic_GetIllustCategory();
            m_GroupList = t_Logic.CreateIllustCategoryByHaveWithIllustIDs();

            // The array is sized from the group count, and the foreach fills it in order using i.
            CSlot = new UI_Comp_SelectIllust_Category[m_GroupList.Count];

            int i = 0;
            foreach (KeyValuePair<string, List<string>> tItem in m_GroupList)
            {
                Transform trs = Instantiate(CategorySlot).GetComponent<Transform>();
                trs.SetParent(CategoryContent);
                //스케일을 1로 맞춘다
                trs.localScale = Vector3.one;

                CSlot[i] = trs.GetComponent<UI_Comp_SelectIllust_Category>();

                // Each button keeps a back-reference to this panel and its group key. Its count
                // text shows how many ids the group holds in parentheses, for example (12).
                CSlot[i].MainPanel = this;
                CSlot[i].DataIndex = tItem.Key;
                
                CSlot[i].ButtonName.text = string.Format("{0}", tItem.Key);
                CSlot[i].GroupCount.text = string.Format("({0})", tItem.Value.Count);
                
                i++;
            }

            isInitGroup = true;
        }
    }
    private void InitData()
    {
        m_ListData.Clear();

        // Resolves each id of the current group to its IllustDB row, keeping the group's order.
        for (int i = 0; i < m_GroupList[LoadGroup].Count; i++)
        {
            m_ListData.Add(MainSystem.Instance.IllustDB[m_GroupList[LoadGroup][i]]);
        }
    }

    //카테고리 선택
    private void SetCategory()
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

    //리스트 대입
    private void ShowList()
    {
        SetCategory();

        InitData();

        // Old slots are removed before new ones are added. Destroy takes effect at the end of the
        // frame, so childCount and GetChild stay stable during this loop.
        for (int i = 0; i < ListContent.childCount; i++)
            Destroy(ListContent.GetChild(i).gameObject);

        for (int i = 0; i < m_ListData.Count; i++)
        {
            Transform tItem = Instantiate(ContentSlot).GetComponent<Transform>();
            tItem.SetParent(ListContent);
            // The name and DataIndex both use the row position, which OnClick_Slot maps back
            // through m_ListData.
            tItem.name = string.Format("{0}", i);
            tItem.localScale = Vector3.one;

            UI_Comp_SelectIllust_Slot tSlot = tItem.GetComponent<UI_Comp_SelectIllust_Slot>();
            tSlot.MainPanel = this;
            tSlot.DataIndex = i;

            tSlot.ItemIcon.sprite = MainSystem.Instance.IllustIcon[m_ListData[i]["icon"]];
            tSlot.ItemName.text = m_ListData[i]["name"];
        }

        // The sound and slide-in tween play on every category change as well as on the first open.
        SoundSystem.PlaySE("SE_WindowOpen");
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
    }
    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");

        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
    }
    void OnComplete_CloseWin()
    {
        // SetIllustID is delivered as the only string argument, and no receiver is required.
        if (isSelect && m_target != null)
        {
            m_target.SendMessage(m_method, SetIllustID, SendMessageOptions.DontRequireReceiver);
        }
        Destroy(this.gameObject);
    }

    public void OnClick_Slot(int a_index)
    {
        // Index -1 reports the id "0" instead of reading a row.
        if (a_index == -1)
        {
            SetIllustID = "0";
        }
        else
        {
            SetIllustID = m_ListData[a_index]["id"];
        }
        isSelect = true;
        OnClick_Close();
    }

    public void OnClick_Category(string a_index)
    {
        SoundSystem.PlaySE("SE_Touch");

        // The scroll view is reset to the top before the new group's list is built.
        ScrollPanel.verticalNormalizedPosition = 1f;

        LoadGroup = a_index;

        ShowList();
    }
}
