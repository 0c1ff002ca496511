/*
 * Builds the story list window. On start it closes the town panel when in the Town scene, creates
 * one category button per distinct category other than "-" in StoryDB, and then fills the scroll
 * list with the stories of the selected category. Choosing a category, or coming back from a story
 * detail, rebuilds the list through ShowList, which also refreshes each category's check mark and
 * alert icon. A playable entry opens the story detail with this object and the method name
 * FinishStoryDetail as the callback target. Closing slides the panel back to its starting height
 * and then destroys the window.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DataUtil = OwlCodeExtensions.OwlStringExtensions;
/**********************************************************
 * 스토리
 **********************************************************/
public class UI_Comp_Story : MonoBehaviour
{
    /// <summary>
    /// Panel moved by LeanTween: ShowList moves it to local Y -15, and OnClick_Close moves it back
    /// to OriginalPosY.
    /// </summary>
    public GameObject MainPanel;
    public ScrollRect ScrollPanel;
    public Transform  ListContent;
    public GameObject GenSlot;
    public Transform  CategoryContent;
    public GameObject CategorySlot;

    /// <summary>
    /// Category id of the list being shown; it is compared with each story's "category" field and
    /// with each category slot's CategoryIndex.
    /// </summary>
    private string LoadCategory;
    /// <summary>
    /// Guards InitCategory so the category buttons are built once per window.
    /// </summary>
    private bool   isInitGroup  = false;
    private UI_Comp_Story_Category[] CSlot;

    /// <summary>
    /// Rows currently shown, in list order. Each slot's DataIndex indexes into this list in
    /// OnClick_Item, so the list must not change without rebuilding the slots.
    /// </summary>
    private List<Dictionary<string, string>> m_ListData;
    private float OriginalPosY;

    void Start()
    {
        if (MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Town.ToString())
        {
            Scene_Town tTown = GameObject.FindObjectOfType<Scene_Town>();
            if (tTown != null)
            {
                tTown.DestoryPanel();
                tTown = null;
            }
        }

        gameObject.AddComponent<ajax_CollectionReward>();
        // Read before ShowList tweens the panel, so OnClick_Close can return the panel to this
        // height.
        OriginalPosY = MainPanel.transform.localPosition.y;

        // InitCategory must run first because it sets LoadCategory, which ShowList uses to filter
        // the rows.
        InitCategory();
        ShowList();
    }

    //스토리 카테고리 초기화
    private void InitCategory()
    {
        if (!isInitGroup)
        {
            List<string> CategoryList = new List<string>();
            Dictionary<string, int> CategoryCountList = new Dictionary<string, int>();
            foreach (var tmpDic in MainSystem.Instance.StoryDB)
            {
                // Rows whose category is "-" get no button. Every other category gets a button,
                // but only rows with show_type "Show" add to its count. For example, three rows in
                // category 10, two of them "Show", give one button labelled StringDB[10] and
                // "(2)".
                if (tmpDic.Value["category"] != "-")
                {
                    if (!CategoryList.Contains(tmpDic.Value["category"]))
                    {
                        CategoryList.Add(tmpDic.Value["category"]);
                    }

                    if (tmpDic.Value["show_type"] == "Show")
                    {
                        if (!CategoryCountList.ContainsKey(tmpDic.Value["category"]))
                        {
                            CategoryCountList.Add(tmpDic.Value["category"], 1);
                        }
                        else
                        {
                            CategoryCountList[tmpDic.Value["category"]]++;
                        }
                    }
                }
            }

            // Buttons follow the order in which each category first appears while StoryDB is
            // enumerated.
            CSlot = new UI_Comp_Story_Category[CategoryList.Count];
            int tCount = 0;
            for (int i = 0; i < CategoryList.Count; i++)
            {
                Transform tTF = GameObject.Instantiate(CategorySlot).GetComponent<Transform>();
                tTF.SetParent(CategoryContent);
                tTF.localScale = Vector3.one;
                CSlot[tCount] = tTF.GetComponent<UI_Comp_Story_Category>();
                CSlot[tCount].MainPanel = this;
                CSlot[tCount].CategoryIndex = CategoryList[i];
                CSlot[tCount].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[DataUtil.ToInt(CategoryList[i])]);
                CSlot[tCount].GroupCount.text = string.Format("({0})", CategoryCountList[CategoryList[i]]);
                tCount++;
            }

            isInitGroup = true;
            // The first category button becomes the category loaded first.
            LoadCategory = CSlot[0].CategoryIndex;
        }
    }

    //해당 Story List에서 도감에 벗어난게 있는지 체크
    public bool CheckStoryListEnable(Dictionary<int, Dictionary<string, string>> db_ByCategory)
    {
        int tEnableCount = 0;
        // Rows are read by keys 0 through Count-1, so the dictionary must use those consecutive
        // keys.
        for (int i = 0; i < db_ByCategory.Count; i++)
        {
            // A row qualifies when show is "1", show_type is not "None", and its save_id is not
            // yet enabled in the CollectionReward bool data; tEnableCount restarts for each such
            // row.
            if (db_ByCategory[i]["show"] == "1" && db_ByCategory[i]["show_type"] != "None" && MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.CollectionReward].IsEnable(DataUtil.ToInt(db_ByCategory[i]["save_id"])) == false)
            {
                tEnableCount = 0;
                for (int j = 1; j <= 8; j++)
                {
                    if (ConditionManager.Instance.CheckCondition(db_ByCategory[i]["condition_type" + j], db_ByCategory[i]["condition_value" + j]))
                    {
                        tEnableCount++;
                    }
                }

                // The method returns true at the first qualifying row whose eight condition checks
                // all pass, and false if no row does.
                if (tEnableCount >= 8)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Collects the rows of LoadCategory, skipping show_type "None", and sorts them into three
    /// lists: unfinished rows with all eight conditions met, unfinished rows that are still shown,
    /// and finished rows. MergeListDic combines them in the order available, shown but locked,
    /// finished.
    /// </summary>
    private List<Dictionary<string, string>> InitData()
    {
        List<Dictionary<string, string>> tListAvailable = new List<Dictionary<string, string>>();
        List<Dictionary<string, string>> tShowTypeList = new List<Dictionary<string, string>>();
        List<Dictionary<string, string>> tListFinished = new List<Dictionary<string, string>>();

        foreach (var tDic in MainSystem.Instance.StoryDB)
        {
            if (tDic.Value["show_type"] != "None" && tDic.Value["category"] == LoadCategory)
            {
                if (MainSystem.Instance.CheckCompleteStory(tDic.Value["id"]) == false)
                {
                    bool tAvailable = true;
                    for (int i = 1; i <= 8; i++)
                    {
                        // Every slot, including "-" ones, goes to CheckCondition here; the first
                        // failure marks the row unavailable.
                        if (ConditionManager.Instance.CheckCondition(tDic.Value["condition_type" + i], tDic.Value["condition_value" + i]) == false)
                        {
                            tAvailable = false;
                            break;
                        }
                    }

                    if (tAvailable)
                    {
                        tListAvailable.Add(tDic.Value);
                    }
                    else
                    {
                        // A locked row is kept only for show_type "Show", or for "ConditionOne"
                        // when at least one condition that is not "-" is met.
                        if (tDic.Value["show_type"] == "Show")
                        {
                            tShowTypeList.Add(tDic.Value);
                        }
                        else if (tDic.Value["show_type"] == "ConditionOne")
                        {
                            for (int i = 1; i <= 8; i++)
                            {
                                if (tDic.Value["condition_type" + i] != "-" && ConditionManager.Instance.CheckCondition(tDic.Value["condition_type" + i], tDic.Value["condition_value" + i]))
                                {
                                    tShowTypeList.Add(tDic.Value);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    tListFinished.Add(tDic.Value);
                }
            }
        }

        tShowTypeList = MainSystem.Instance.MergeListDic(tShowTypeList, tListFinished);
        return MainSystem.Instance.MergeListDic(tListAvailable, tShowTypeList);
    }

    //Category 선택 시
    private void SetCategory()
    {
        // Only the slot matching LoadCategory is checked. Each slot's alert comes from
        // CheckStoryListEnable run on that category's rows, looked up in the "story" data by
        // category.
        for (int i = 0; i < CSlot.Length; i++)
        {
            if (LoadCategory == CSlot[i].CategoryIndex)
            {
                CSlot[i].SetCheck(true);
            }
            else
            {
                CSlot[i].SetCheck(false);
            }

            CSlot[i].AlertImage.SetActive(CheckStoryListEnable((OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("story", "category", CSlot[i].CategoryIndex))));
        }
    }

    //스토리 리스트 갱신
    private void ShowList()
    {
        // SetCategory runs before InitData on every refresh, so the alerts follow current
        // progress.
        SetCategory();
        m_ListData = InitData();
        
        // Destroy is deferred to the end of the frame, so childCount and the GetChild indices stay
        // stable while the old slots are removed.
        for (int i = 0; i < ListContent.childCount; i++)
        {
            Destroy(ListContent.GetChild(i).gameObject);
        }

        for (int i = 0; i < m_ListData.Count; i++)
        {
            Transform tTF = GameObject.Instantiate(GenSlot).GetComponent<Transform>();
            tTF.SetParent(ListContent);
            // The slot name and DataIndex both equal the row's position in m_ListData.
            tTF.name = string.Format("{0}", i);
            tTF.localScale = Vector3.one;
            UI_Comp_Story_Slot tSlot = tTF.GetComponent<UI_Comp_Story_Slot>();
            tSlot.MainPanel = this;

            tSlot.DataIndex = i;
            tSlot.TextChapter.text = m_ListData[i]["no"];
            tSlot.TextName.text = m_ListData[i]["name"];
            // A finished story shows the StringDB[552] button text and a playable one
            // StringDB[551]. Any other row shows the disable overlay and hides the play button.
            // SetCondition runs in all three cases.
            if (MainSystem.Instance.CheckCompleteStory(m_ListData[i]["id"]))
            {
                tSlot.DisableSlot.SetActive(false);
                tSlot.ButtonPlay.SetActive(true);
                tSlot.ButtonText.text = MainSystem.Instance.StringDB[552]; //돌아보기
            }
            else if (CheckStoryCondition(m_ListData[i]))
            {
                tSlot.DisableSlot.SetActive(false);
                tSlot.ButtonPlay.SetActive(true);
                tSlot.ButtonText.text = MainSystem.Instance.StringDB[551]; //플레이하기
            }
            else
            {
                tSlot.DisableSlot.SetActive(true);
                tSlot.ButtonPlay.SetActive(false);
            }
            tSlot.SetCondition(m_ListData[i]);
        }

        UI_Public.Loading(false);
        SoundSystem.PlaySE("SE_WindowOpen");
        // Runs on every refresh, including category changes and returns from a story detail.
        LeanTween.moveLocalY(MainPanel, -15.0f, 0.3f).setEaseInOutQuad();
    }

    //플레이 가능한 조건인지 체크
    private bool CheckStoryCondition(Dictionary<string, string> StoryDB)
    {
        // AllContent makes every story playable whatever its conditions. Otherwise slots whose
        // type is "-" are skipped, and the first failing condition returns false. For example,
        // types A, "-", B with A passing and B failing give false.
        if (MainSystem.Instance.AllContent)
        {
            return true;
        }

        for (int i = 1; i <= 8; i++)
        {
            if (StoryDB["condition_type" + i] != "-")
            {
                if (ConditionManager.Instance.CheckCondition(StoryDB["condition_type" + i], StoryDB["condition_value" + i]) == false)
                {
                    return false;
                }
            }
        }

        return true;
    }

    //컨디션 메세지 체크
    private string StringStoryCondition(Dictionary<string, string> StoryDB)
    {
        // Collects one line per unmet condition that is not "-", each followed by a newline, for
        // the message box in OnClick_Item. Returns an empty string when none fail.
        string msg = string.Empty;
        for (int i = 1; i <= 8; i++)
        {
            if (StoryDB["condition_type" + i] != "-")
            {
                if (ConditionManager.Instance.CheckCondition(StoryDB["condition_type" + i], StoryDB["condition_value" + i]) == false)
                {
                    msg += ConditionManager.Instance.StringCondition(StoryDB["condition_type" + i], StoryDB["condition_value" + i]);
                    msg += System.Environment.NewLine;
                }
            }
        }

        return msg;
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        // The window is destroyed only after the 0.3 second tween ends, in OnComplete_CloseWin.
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    private void OnComplete_CloseWin()
    {
        // In the Town scene the town's SetCanvas is called before the window is destroyed; this
        // pairs with DestoryPanel in Start.
        if (MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Town.ToString())
        {
            Scene_Town tScene = GameObject.FindObjectOfType<Scene_Town>();
            if (tScene)
            {
                tScene.SetCanvas();
                tScene = null;
            }
        }

        Destroy(gameObject);
    }

    public void OnClick_Category(string a_CategoryIndex)
    {
        SoundSystem.PlaySE("SE_Touch");
        // Scrolls back to the top before the list for the new category is rebuilt.
        ScrollPanel.verticalNormalizedPosition = 1.0f;
        LoadCategory = a_CategoryIndex;
        ShowList();
    }

    public void OnClick_Item(int a_index)
    {
        // The same check used for the play button decides between opening the detail and a message
        // box that lists the unmet conditions through StringDB[157].
        if (CheckStoryCondition(m_ListData[a_index]))
        {
            SoundSystem.PlaySE("SE_Touch");
            // FinishStoryDetail is passed by name as the callback. UI_Comp_Story_Detail sends its
            // a_method to its target with SendMessage when it closes or fails to load.
            UI_Game.OpenStoryDetail(m_ListData[a_index], this.gameObject, "FinishStoryDetail");
        }
        else
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[157], StringStoryCondition(m_ListData[a_index])));
        }
    }

    /// <summary>
    /// Reached by name through SendMessage. Rebuilding the list picks up stories that were
    /// completed or unlocked in the detail window.
    /// </summary>
    private void FinishStoryDetail()
    {
        Debug.Log("FinishStoryDetail");
        ShowList();
    }
}
