/*
 * Shows a reward panel with a daily-reward tab and one tab per collection-reward category, fills a
 * scrolling list for the chosen tab, and sends reward claims through the two request components it
 * attaches. Start builds the level-filtered daily table and asks for achievement state. Its
 * callback builds the tabs once and then the list. Tab and slot children call back into
 * OnClick_Category and OnClick_Item, which both end in ShowList. LoadCategory and m_ListData are
 * the state they share, and a slot's DataIndex only matches the m_ListData built by the latest
 * ShowList.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class UI_Comp_CollectionReward : MonoBehaviour
{
    public GameObject MainPanel;
    public ScrollRect ScrollPanel;
    public Transform ListContent;
    public GameObject GenSlot;
    public GameObject GenSlotTip;
    public Transform CategoryContent;
    public GameObject CategorySlot;

    /// <summary>
    /// Key of the selected tab: "0" for daily rewards, otherwise a category value from
    /// CollectionRewardDB; it is set to "0" when the tabs are first built.
    /// </summary>
    private string LoadCategory;
    private bool isInitGroup;
    /// <summary>
    /// Tab components: index 0 is the daily tab, followed by one tab per distinct category in
    /// first-seen order.
    /// </summary>
    private UI_Comp_CollectionReward_Category[] CSlot;
    /// <summary>
    /// Rows behind the current list; slot DataIndex values index into it, so it has to match the
    /// slots built by the last ShowList.
    /// </summary>
    private List<Dictionary<string, string>> m_ListData;

    /// <summary>
    /// Daily reward rows that the player's level allows, keyed densely from 0 so callers can loop
    /// from 0 to Count-1.
    /// </summary>
    private Dictionary<int, Dictionary<string, string>> m_DailyDB;
    private UI_Comp_Garden GardenPanel;
    /// <summary>
    /// Resting local Y of MainPanel, restored by the closing tween in OnClick_Close.
    /// </summary>
    private float OriginalPosY;

    void Start()
    {
        // Both request components must exist before the achievement request below and before any
        // claim, since those calls find them with GetComponent.
        gameObject.AddComponent<ajax_CollectionReward>();
        gameObject.AddComponent<ajax_Achievement>();

        // Captured before any tween moves the panel, so closing can slide it back to where it
        // started.
        OriginalPosY = MainPanel.transform.localPosition.y;

        // 取回日常獎勵
        GetDailyRewardList();

        // The loading indicator stays on until ResultGetAchievementState turns it off.
        UI_Public.Loading(true);
        GetComponent<ajax_Achievement>().GetAchieveState(ResultGetAchievementState);

        // In the Game scene, garden avatars are removed while the panel is open;
        // OnComplete_CloseWin regenerates them.
        if (MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Game.ToString())
        {
            GardenPanel = FindObjectOfType<UI_Comp_Garden>();
            if (GardenPanel != null)
                GardenPanel.DestroyGardenAvata();
        }
    }

    /// <summary>
    /// 取回日常獎勵
    /// 利用等級決定是否顯示（前面顯示的off畫面）
    /// </summary>
    private void GetDailyRewardList()
    {
        // Rebuilt from scratch on each call, so no rows from an earlier call remain.
        m_DailyDB = new Dictionary<int, Dictionary<string, string>>();

        var m_AchieveList = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("daily_reward");
        var m_index = 0;
        // Keeps rows whose level_limit is at most the player's Lv and renumbers them densely: with
        // limits 1, 5 and 10 and Lv 6, the first two rows become keys 0 and 1, and the third is
        // dropped.
        for (int i = 0; i < m_AchieveList.Count; i++)
        {
            if (MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] >= m_AchieveList[i]["level_limit"].ToInt())
            {
                m_DailyDB.Add(m_index, m_AchieveList[i]);
                m_index++;
            }
        }
    }

    /// <summary>
    /// 取回日常獎勵的狀況回呼
    /// </summary>
    /// <param name="Result"></param>
    private void ResultGetAchievementState(bool Result)
    {
        UI_Public.Loading(false);
        if (Result)
        {
            // Tabs must exist before ShowList, which marks them and sets their alerts through
            // CSlot.
            InitCategory();
            ShowList();
        }
        else
        {
            // On failure, shows a string-table message and starts the close animation.
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[280]);
            OnClick_Close();
        }
    }

    private void InitCategory()
    {
        // Tabs are built only once per panel; later refreshes only update their check marks and
        // alerts.
        if (!isInitGroup)
        {
            // 計算顯示的類別總數
            List<string> m_Category = new List<string>();
            Dictionary<string, int> m_dicCategory = new Dictionary<string, int>();
            // Every category except "-" gets a tab, but only "Show" rows add to its count. For
            // example, a category with two Show rows and one ConditionOne row displays (2).
            foreach (var item in MainSystem.Instance.CollectionRewardDB)
            {
                var m_CategoryType = item.Value["category"];
                var m_ShowType = item.Value["show_type"];
                if (m_CategoryType == "-") continue;

                if (!m_Category.Contains(m_CategoryType))
                {
                    m_Category.Add(m_CategoryType);
                }

                if (m_ShowType == "Show")
                {
                    if (!m_dicCategory.ContainsKey(m_CategoryType))
                    {
                        m_dicCategory.Add(m_CategoryType, 1);
                    }
                    else
                    {
                        m_dicCategory[m_CategoryType]++;
                    }
                }
            }
            var m_iIndex = 1;

            // The extra element holds the daily tab at index 0.
            CSlot = new UI_Comp_CollectionReward_Category[m_Category.Count + 1];

            var group = Instantiate(CategorySlot).GetComponent<Transform>();
            group.SetParent(CategoryContent);
            group.localScale = new Vector3(1, 1, 1);
            CSlot[0] = group.GetComponent<UI_Comp_CollectionReward_Category>();
            CSlot[0].MainPanel = this;
            CSlot[0].CategoryIndex = "0";
            CSlot[0].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[1700]);//固定為"日常獎勵")
            // Reads m_DailyDB, so GetDailyRewardList has to run before this.
            CSlot[0].GroupCount.text = string.Format("({0})", m_DailyDB.Count);

            //カテゴリー一覧をリストを作る
            for (int i = 0; i < m_Category.Count; i++)
            {
                //グループを表示

                var slot = Instantiate(CategorySlot).GetComponent<Transform>();
                slot.SetParent(CategoryContent);
                slot.localScale = new Vector3(1, 1, 1);

                CSlot[m_iIndex] = slot.GetComponent<UI_Comp_CollectionReward_Category>();
                CSlot[m_iIndex].MainPanel = this;
                CSlot[m_iIndex].CategoryIndex = m_Category[i];
                // The category value is parsed as an integer and used as the string-table key for
                // the tab label.
                CSlot[m_iIndex].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[m_Category[i].ToInt()]);
                // A category with no "Show" rows shows 0, since only those are
                // counted.
                CSlot[m_iIndex].GroupCount.text = string.Format("({0})", m_dicCategory.ContainsKey(m_Category[i]) ? m_dicCategory[m_Category[i]] : 0);
                m_iIndex++;
            }

            isInitGroup = true;

            // Starts on the daily tab, so the first ShowList builds the daily list.
            LoadCategory = CSlot[0].CategoryIndex;
        }
    }

    /// <summary>
    /// Returns true as soon as one unclaimed, non-None row passes both condition checks. Rows are
    /// read by keys 0 to Count-1, so the dictionary must be keyed densely from 0. CompleteCount is
    /// reset for each row, so passes from different rows never add up.
    /// </summary>
    public bool CheckCollectionRewardEnable(Dictionary<int, Dictionary<string, string>> db_ByCategory)
    {
       
        var CompleteCount = 0;

        for (int j = 0; j < db_ByCategory.Count; j++)
        {
            if (db_ByCategory[j]["show_type"] != "None" &&
                !MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.CollectionReward].IsEnable(db_ByCategory[j]["id"].ToInt()))
            {
                CompleteCount = 0;

                for (int i = 1; i <= 2; i++)
                {
                    if (ConditionManager.Instance.CheckCondition(db_ByCategory[j][string.Format("condition_type{0}", i)],
                                                        db_ByCategory[j][string.Format("condition_value{0}", i)]))
                    {
                        CompleteCount++;
                    }
                }

                if (CompleteCount >= 2)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Builds the list for LoadCategory in three groups, passed to MergeListDic in the order
    /// claimable, still open, already claimed. A row is claimable when it is unclaimed and both
    /// conditions pass. An unclaimed Show row that is not claimable is still listed. A ConditionOne
    /// row is listed only when some condition other than "-" passes; otherwise it is left out. None
    /// rows and rows of other categories never appear.
    /// </summary>
    private List<Dictionary<string, string>> InitData()
    {

        var m_ListDataFinish = new List<Dictionary<string, string>>();
        var m_ListDataShow = new List<Dictionary<string, string>>();
        var m_ListDataNone = new List<Dictionary<string, string>>();

        foreach (var item in MainSystem.Instance.CollectionRewardDB)
        {
            var m_ShowType = item.Value["show_type"];
            var m_CategoryType = item.Value["category"];

            if (m_ShowType != "None" && m_CategoryType == LoadCategory)
            {
                if (!MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.CollectionReward].IsEnable(item.Value["id"].ToInt()))
                {
                    var bCondition = true;
                    for (int i = 1; i <= 2; i++)
                    {
                        if (!ConditionManager.Instance.CheckCondition(item.Value[string.Format("condition_type{0}", i)],
                                                            item.Value[string.Format("condition_value{0}", i)]))
                        {
                            bCondition = false;
                            break;
                        }
                    }

                    if (bCondition)
                    {
                        m_ListDataFinish.Add(item.Value);
                    }
                    else
                    {
                        if (m_ShowType == "Show")
                        {
                            m_ListDataShow.Add(item.Value);
                        }
                        else if (m_ShowType == "ConditionOne")
                        {
                            for (int i = 1; i <= 2; i++)
                            {
                                if (item.Value[string.Format("condition_type{0}", i)] != "-" &&
                                    ConditionManager.Instance.CheckCondition(item.Value[string.Format("condition_type{0}", i)],
                                                                item.Value[string.Format("condition_value{0}", i)]))
                                {
                                    m_ListDataShow.Add(item.Value);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    m_ListDataNone.Add(item.Value);
                }

            }
        }

        m_ListDataShow = MainSystem.Instance.MergeListDic(m_ListDataShow, m_ListDataNone);

        return MainSystem.Instance.MergeListDic(m_ListDataFinish, m_ListDataShow);
    }

    /// <summary>
    /// Same grouping for the daily tab. A row already rewarded goes last. A row whose achievement
    /// is met is claimable only when its reward_no is one past the saved ID: with saved ID 2,
    /// reward_no 3 is claimable, while a met reward_no 4 stays open. Everything else is open.
    /// </summary>
    private List<Dictionary<string, string>> InitDataByDailyReward()
    {

        var m_ListDataFinish = new List<Dictionary<string, string>>();
        var m_ListDataShow = new List<Dictionary<string, string>>();
        var m_ListDataNone = new List<Dictionary<string, string>>();

        var m_AchieveList = m_DailyDB;
        for (int i = 0; i < m_AchieveList.Count; i++)
        {
            if (ConditionManager.Instance.CheckAchievementReward(m_AchieveList[i]["type"], m_AchieveList[i]["reward_no"]))
            {
                m_ListDataNone.Add(m_AchieveList[i]);
            }
            else if (ConditionManager.Instance.CheckAchievement(m_AchieveList[i]["type"], m_AchieveList[i]["condition_value"]))
            {
                if (m_AchieveList[i]["reward_no"].ToInt() == ConditionManager.Instance.GetAchievementSaveID(m_AchieveList[i]["type"]) + 1)
                    m_ListDataFinish.Add(m_AchieveList[i]);
                else
                    m_ListDataShow.Add(m_AchieveList[i]);
            }
            else
            {
                m_ListDataShow.Add(m_AchieveList[i]);
            }
        }

        m_ListDataShow = MainSystem.Instance.MergeListDic(m_ListDataShow, m_ListDataNone);

        return MainSystem.Instance.MergeListDic(m_ListDataFinish, m_ListDataShow);
    }

    /// <summary>
    /// Checks only the tab whose key equals LoadCategory and refreshes every tab's alert: the daily
    /// tab asks MainSystem, and each other tab runs CheckCollectionRewardEnable on its category's
    /// collection_reward rows.
    /// </summary>
    private void SetCategory()
    {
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
            // 各類別可以領獎提醒
            if (CSlot[i].CategoryIndex == "0")
            {
                CSlot[i].AlertImage.SetActive(MainSystem.Instance.CheckAchievementRewardEnable());
            }
            else
            {
                CSlot[i].AlertImage.SetActive(CheckCollectionRewardEnable(OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("collection_reward", "category", CSlot[i].CategoryIndex)));
            }
        }
    }

    private void ShowList()
    {

        //クリア
        for (int i = 0; i < ListContent.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so childCount and child indices stay
            // fixed while this loop runs.
            Destroy(ListContent.GetChild(i).gameObject);
        }

        // 設置類別
        SetCategory();

        // The daily list gets a Tip object placed ahead of its slots.
        if (LoadCategory == "0")
        {

            //成就、あいさつ
            m_ListData = InitDataByDailyReward();

            //パフォーマンス表示がおかしいので調整
            var slotTip = Instantiate(GenSlotTip).GetComponent<Transform>();
            slotTip.SetParent(ListContent);
            slotTip.name = "Tip";
            slotTip.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            m_ListData = InitData();
        }


        //データから一覧を表示
        for (int i = 0; i < m_ListData.Count; i++)
        {
            // Each slot gets its row position i as DataIndex, which OnClick_Item uses to find the
            // row again.
            var slot = ((GameObject)Instantiate(GenSlot)).GetComponent<Transform>();
            slot.SetParent(ListContent);
            slot.name = string.Format("{0}", i);
            slot.localScale = new Vector3(1, 1, 1);

            UI_Comp_CollectionReward_Slot slotController = slot.GetComponent<UI_Comp_CollectionReward_Slot>();
            slotController.MainPanel = this;
            slotController.DataIndex = i;

            slotController.CollectionQuestIcon.sprite = MainSystem.Instance.PublicIcon[m_ListData[i]["icon"]];
            // The reward icon and text come from the row's reward_type, reward_id and
            // reward_count.
            GlobalConsts.ItemTypes rewardType = MainSystem.Instance.Get_ItemTypeStringToKey(m_ListData[i]["reward_type"]);
            slotController.CollectionQuestRewardIcon.sprite = MainSystem.Instance.Get_ItemIcon(rewardType, m_ListData[i]["reward_id"].ToInt());
            slotController.CollectionQuestReward.text = MainSystem.Instance.Get_ItemName(rewardType, m_ListData[i]["reward_id"].ToInt(), m_ListData[i]["reward_count"].ToInt());

            if (LoadCategory == "0")
            {
                // Daily rows carry one title per language, read from the column "name=" followed
                // by the current Lang.
                slotController.CollectionQuestTitle.text = m_ListData[i][string.Format("name={0}", MainSystem.Instance.Lang)];
                // A rewarded row shows the complete icon and hides the claim button, the reward
                // and the disabled cover.
                if (ConditionManager.Instance.CheckAchievementReward(m_ListData[i]["type"], m_ListData[i]["reward_no"]))
                {
                    slotController.CompleteIcon.SetActive(true);
                    slotController.DisableSlot.SetActive(false);
                    slotController.ButtonGetReward.SetActive(false);
                    slotController.CollectionQuestReward.gameObject.SetActive(false);
                    slotController.CollectionQuestRewardSlot.SetActive(false); // 已完成不顯示
                    slotController.CollectionQuestRewardIcon.gameObject.SetActive(false);
                }
                else
                {
                    slotController.CompleteIcon.SetActive(false);
                    slotController.CollectionQuestRewardSlot.SetActive(true);
                    slotController.ButtonGetReward.SetActive(false);
                    slotController.DisableSlot.SetActive(true);
                    // The claim button replaces the disabled cover only when the achievement is
                    // met and reward_no is one past the saved ID, the same test
                    // InitDataByDailyReward uses.
                    if (ConditionManager.Instance.CheckAchievement(m_ListData[i]["type"], m_ListData[i]["condition_value"]))
                    {
                        if (m_ListData[i]["reward_no"].ToInt() == ConditionManager.Instance.GetAchievementSaveID(m_ListData[i]["type"]) + 1)
                        {
                            slotController.ButtonGetReward.SetActive(true);
                            slotController.DisableSlot.SetActive(false);
                        }
                    }
                }
                slotController.SetAchievement(m_ListData[i]);
            }
            else
            {
                slotController.CollectionQuestTitle.text = m_ListData[i]["name"];
                // A collection row counts as done when its id is set in the CollectionReward flag
                // list.
                if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.CollectionReward].IsEnable(m_ListData[i]["id"].ToInt()))
                {
                    slotController.CompleteIcon.SetActive(true);
                    slotController.DisableSlot.SetActive(false);
                    slotController.ButtonGetReward.SetActive(false);
                    slotController.CollectionQuestReward.gameObject.SetActive(false);
                    slotController.CollectionQuestRewardSlot.SetActive(false); // 已完成不顯示
                    slotController.CollectionQuestRewardIcon.gameObject.SetActive(false);
                }
                else
                {
                    slotController.CompleteIcon.SetActive(false);
                    slotController.CollectionQuestRewardSlot.SetActive(true);
                    var m_GetCountCondition = 0;
                    // Both condition checks must pass to enable the claim button, the same rule
                    // InitData uses for its claimable group.
                    for (int j = 1; j <= 2; j++)
                    {
                        if (ConditionManager.Instance.CheckCondition(m_ListData[i][string.Format("condition_type{0}", j)],
                                                       m_ListData[i][string.Format("condition_value{0}", j)]))
                        {
                            m_GetCountCondition = m_GetCountCondition + 1;
                        }
                    }
                    if (m_GetCountCondition >= 2)
                    {
                        slotController.DisableSlot.SetActive(false);
                        slotController.ButtonGetReward.SetActive(true);
                    }
                    else
                    {
                        slotController.DisableSlot.SetActive(true);
                        slotController.ButtonGetReward.SetActive(false);
                    }
                }
                slotController.SetCondition(m_ListData[i]);
            }
        }

        UI_Public.Loading(false);

        SoundSystem.PlaySE("SE_WindowOpen");

        // Slides MainPanel to local Y -15; this runs again after every rebuild.
        LeanTween.moveLocalY(MainPanel, -15, 0.3f).setEaseInOutQuad();
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        // The panel is destroyed only after the slide back to OriginalPosY completes.
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    private void OnComplete_CloseWin()
    {
        if (GardenPanel != null)
            GardenPanel.GenerateGardenAvata();
        Destroy(gameObject);
    }

    public void OnClick_Item(int a_index)
    {
        SoundSystem.PlaySE("SE_Touch");
        // Daily claims go straight to the achievement request. Collection claims re-check both
        // conditions first and, if either fails, show an alert without sending anything.
        if (LoadCategory == "0")
        {
            UI_Public.Loading(true);
            GetComponent<ajax_Achievement>().GetAchieveReward(m_ListData[a_index], ResultGetRewardItem);
        }
        else
        {
            for (int i = 1; i <= 2; i++)
            {
                if (!ConditionManager.Instance.CheckCondition(m_ListData[a_index][string.Format("condition_type{0}", i)],
                                                    m_ListData[a_index][string.Format("condition_value{0}", i)]))
                {
                    SoundSystem.PlaySE("SE_Alert");
                    UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[280]);
                    return;
                }
            }
            UI_Public.Loading(true);
            GetComponent<ajax_CollectionReward>().GetRewardItem(m_ListData[a_index], ResultGetRewardItem);
        }

    }

    private void ResultGetRewardItem(bool Result)
    {
        UI_Public.Loading(false);
        if (Result)
        {
            // A successful claim refreshes the bottom bar alert and the menu alert icon, then
            // rebuilds the list so the claimed row moves into the claimed group.
            UI_Main.m_Bottom.RewardAlert.SetActive(MainSystem.Instance.CheckCollectionRewardEnable());
            var m_Menu = FindObjectOfType<UI_Comp_Menu>();
            if (m_Menu != null)
                m_Menu.UpdateAlertIcon();
            ShowList();
        }
        else
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[312]);
            // On failure, the panel is destroyed at once, without the closing slide.
            OnComplete_CloseWin();
        }
    }

    public void OnClick_Category(string a_CategoryIndex)
    {
        SoundSystem.PlaySE("SE_Touch");
        // Scrolls back to the top so the new list starts at its first row.
        ScrollPanel.verticalNormalizedPosition = 1f;
        LoadCategory = a_CategoryIndex;
        ShowList();
    }
}
