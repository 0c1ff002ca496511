/*
 * Shows one daily mission in the garden: the lowest-ordered unclaimed reward the player's level
 * allows, its text, and a check mark once its condition is met. CheckMissionShow is the entry
 * point; it picks the mission, refreshes the panel and asks the garden to recheck its bottom
 * buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_Garden_Mission : MonoBehaviour {

    public GameObject MissionPanel;
    public Text MissionText;
    public GameObject MissionCheck;

    private UI_Comp_Garden GardenPanel;
    private Dictionary<int, Dictionary<string, string>> m_DailyDB = new Dictionary<int, Dictionary<string, string>>();
    private Dictionary<string, string> m_SetDB = new Dictionary<string, string>();

    /// <summary>
    /// Sentinel above any real order; SetData resets it on each call and then lowers it, so the
    /// lowest unclaimed order is picked every time.
    /// </summary>
    private int NowMissionOrder = 99999;
    void Awake()
    {
        GetDailyRewardList();
    }

    /// <summary>
    /// Called only from Awake, so the level filter uses the level at that moment. Keys are packed
    /// as 0..n-1 so SetData can walk them by count.
    /// </summary>
    private void GetDailyRewardList()
    {
        m_DailyDB = new Dictionary<int, Dictionary<string, string>>(); ;
        var tmpDB = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("daily_reward");

        int j = 0;
        int tmpcount = tmpDB.Count;
        for (int i = 0; i < tmpcount; i++)
        {
            if (MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] >= tmpDB[i]["level_limit"].ToInt())
            {
                m_DailyDB.Add(j, tmpDB[i]);
                j++;
            }
        }
    }

    void SetData()
    {
        NowMissionOrder = 99999;
        m_SetDB = new Dictionary<string, string>();
        int tmpcount = m_DailyDB.Count;
        for (int i = 0; i < tmpcount; i++)
        {
            // Entries with order "0" and entries already claimed are skipped. Example: orders 3,
            // 1, 2 with 1 claimed picks 2. If none qualify, m_SetDB stays empty.
            if (!ConditionManager.Instance.CheckAchievementReward(m_DailyDB[i]["type"], m_DailyDB[i]["reward_no"])
                && m_DailyDB[i]["mission_order"] != "0")
            {
                int order = m_DailyDB[i]["mission_order"].ToInt();
                if (order < NowMissionOrder)
                {
                    NowMissionOrder = order;
                    m_SetDB = m_DailyDB[i];
                }
            }
        }
    }

    public void CheckMissionShow()
    {
        SetData();
        MissionCheck.SetActive(false);
        UpdateMissionContent();

        if (GardenPanel == null)
            GardenPanel = FindObjectOfType<UI_Comp_Garden>();
        GardenPanel.CheckBottomButtons();
    }

    public void HideMissionPanel()
    {
        MissionPanel.transform.localScale = Vector3.zero;
    }

    public void UpdateMissionContent()
    {
        // With no mission selected, the panel keeps whatever scale it had.
        if (m_SetDB.Count == 0) return;

        if (ConditionManager.Instance.CheckAchievement(m_SetDB["type"], m_SetDB["condition_value"]))
        {
            MissionCheck.SetActive(true);
        }

        MissionText.text = ConditionManager.Instance.StringAchievement(m_SetDB["type"], m_SetDB["condition_value"]);

        // The panel is shown only once the first tutorial flag is set.
        if(MainSystem.Instance.TutorialComplete[0])
            MissionPanel.transform.localScale = Vector3.one;
    }

    public void OnClick_MissionDetail()
    {
        SoundSystem.PlaySE("SE_Touch");
        UI_Game.OpenCollectionReward();
    }
}
