/*
 * Shows the story collection: one tab per story category with completed and total counts, and a
 * list of the chosen category's stories, where locked stories show a lock image and refuse to
 * open. Start builds the tabs once, then the list, then the title with unlocked and maximum
 * counts. Tab and slot children call OnClick_Category and OnClick_Slot; LoadGroup and m_ListData
 * are the state shared between building and clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;

public class UI_Comp_CollectionStory : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject CategoryPanel;
    public Transform ListContent;
    public GameObject Slot;
    public Transform CategoryContent;
    public GameObject CategorySlot;
    public Text TextTitle;
    private bool isInitGroup;
    private ScrollRect ScrollPanel;
    private string LoadGroup;
    private UI_Comp_CollectionStory_Category[] CSlot;
    private List<Dictionary<string, string>> m_ListData = new List<Dictionary<string, string>>();
    void Start()
    {
        ScrollPanel = MainPanel.GetComponent<ScrollRect>();
        InitCategory();
        ShowList();
        // StringDB[428] is used as a format string, filled with the unlocked count and the maximum
        // count.
        TextTitle.text = string.Format(MainSystem.Instance.StringDB[428], MainSystem.Instance.GetTotalCountOfUnlockStory(), MainSystem.Instance.GetTotalCountOfStoryMax());
    }

    private void InitCategory()
    {
        if (!isInitGroup)
        {
            List<string> m_Group = new List<string>();
            Dictionary<string, int> m_dicGroup = new Dictionary<string, int>();
            Dictionary<string, int> m_dicGroupComplete = new Dictionary<string, int>();
            // Categories are gathered in first-seen order, skipping "-". Only Show rows add to the
            // total, and completed Show rows also add to the completed count.
            foreach (var item in MainSystem.Instance.StoryDB)
            {
                var m_CategoryType = item.Value["category"];
                var m_ShowType = item.Value["show_type"];
                if (m_CategoryType == "-") continue;

                if (!m_Group.Contains(m_CategoryType))
                {
                    m_Group.Add(m_CategoryType);
                }

                if (m_ShowType == "Show")
                {
                    if (!m_dicGroup.ContainsKey(m_CategoryType))
                    {
                        m_dicGroup.Add(m_CategoryType, 1);
                    }
                    else
                    {
                        m_dicGroup[m_CategoryType]++;
                    }
                    if (MainSystem.Instance.CheckCompleteStory(item.Value["id"]))
                    {
                        if (!m_dicGroupComplete.ContainsKey(m_CategoryType))
                        {
                            m_dicGroupComplete.Add(m_CategoryType, 1);
                        }
                        else
                        {
                            m_dicGroupComplete[m_CategoryType]++;
                        }
                    }
                }
            }


            CSlot = new UI_Comp_CollectionStory_Category[m_Group.Count];
            int m_Index = 0;
            //カテゴリー一覧をリストを作る
            for (int i = 0; i < m_Group.Count; i++)
            {
                //グループを表示

                var slot = Instantiate(CategorySlot).GetComponent<Transform>();
                slot.SetParent(CategoryContent);
                slot.localScale = new Vector3(1, 1, 1);

                int m_CompleteCount;
                int m_TotalCount;
                // TryGetValue leaves 0 when a category has no entry: a category with three Show
                // rows, one of them complete, reads (1/3), and one with no Show rows reads (0/0).
                m_dicGroupComplete.TryGetValue(m_Group[i], out m_CompleteCount);
                m_dicGroup.TryGetValue(m_Group[i], out m_TotalCount);

                CSlot[m_Index] = slot.GetComponent<UI_Comp_CollectionStory_Category>();
                CSlot[m_Index].MainPanel = this;
                CSlot[m_Index].DataIndex = m_Group[i];
                CSlot[m_Index].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[m_Group[i].ToInt()]);
                CSlot[m_Index].GroupCount.text = string.Format("({0}/{1})", m_CompleteCount, m_TotalCount);
                m_Index++;
            }

            isInitGroup = true;

            // Opens on the first category, which needs StoryDB to hold at least one category other
            // than "-".
            LoadGroup = CSlot[0].DataIndex;
        }
    }

    private void InitData()
    {
        m_ListData.Clear();

        foreach (var item in MainSystem.Instance.StoryDB)
        {
            var m_ShowType = item.Value["show_type"];
            var m_CategoryType = item.Value["category"];

            // Lists every non-None row of the group, so rows whose show_type is neither None nor
            // Show appear here even though the tab does not count them.
            if (m_ShowType != "None" && m_CategoryType == LoadGroup)
            {
                m_ListData.Add(item.Value);
            }
        }
    }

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

    //データ表示
    private void ShowList()
    {
        // カテゴリのデータ取得、セットアップ
        SetCategory();

        // データを分析する
        InitData();

        // Clear
        for (int i = 0; i < ListContent.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so the loop's index and childCount stay
            // stable.
            Destroy(ListContent.GetChild(i).gameObject);
        }

        for (int i = 0; i < m_ListData.Count; i++)
        {
            var slot = (Instantiate(Slot) as GameObject).GetComponent<Transform>();
            slot.SetParent(ListContent);
            slot.name = string.Format("{0}",i);
            slot.localScale = new Vector3(1, 1, 1);

            var slotController = slot.GetComponent<UI_Comp_CollectionStory_Slot>();
            slotController.MainPanel = this;
            // DataIndex is the row's position in m_ListData, which OnClick_Slot uses to find the
            // row again.
            slotController.DataIndex = i;

            slotController.ItemChapter.text = m_ListData[i]["no"];
            slotController.ItemName.text = m_ListData[i]["name"];

            // MainSystem.Instance.AllContent：Debug功能
            if (MainSystem.Instance.CheckCompleteStory(m_ListData[i]["id"]) || MainSystem.Instance.AllContent)
            {
                // Complete stories, or every story when AllContent is set, show without the lock.
                slotController.LockImage.SetActive(false);
            }
            else
            {
                slotController.LockImage.SetActive(true);
            }
        }
    }

    public void OnClick_Slot(int a_index)
    {
        // Uses the same unlock test as ShowList: unlocked rows open their details, and locked rows
        // play an alert and show a message.
        SoundSystem.PlaySE("SE_Touch");
        if (MainSystem.Instance.CheckCompleteStory(m_ListData[a_index]["id"]) || MainSystem.Instance.AllContent) // MainSystem.Instance.AllContent：Debug功能
            UI_Game.OpenStoryDetail(m_ListData[a_index]);
        else
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[307]);
        }
    }

    private void CloseAritstInfo()
    {
        MainPanel.SetActive(true);
        CategoryPanel.SetActive(true);
    }

    public void OnClick_Category(string a_index)
    {
        SoundSystem.PlaySE("SE_Touch");
        // Scrolls back to the top so the new list starts at its first row.
        ScrollPanel.verticalNormalizedPosition = 1f;
        LoadGroup = a_index;
        ShowList();
    }
}
