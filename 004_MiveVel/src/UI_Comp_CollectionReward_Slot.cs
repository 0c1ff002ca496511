/*
 * One row of the collection reward list. Awake caches the condition rows under
 * NormalConditionList. The panel fills the texts and icons, then calls SetCondition for collection
 * rows or SetAchievement for daily rows. A click passes DataIndex back to OnClick_Item.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UI_Comp_CollectionReward_Slot : MonoBehaviour
{
    public UI_Comp_CollectionReward MainPanel;
    public int DataIndex;
    public GameObject DisableSlot; //未開放控制開啟部份
    public Image CollectionQuestIcon;
    public Text CollectionQuestTitle;
    public GameObject ButtonGetReward;
    public GameObject CollectionQuestRewardSlot; //完成後隱藏（底圖＋文字）
    public Image CollectionQuestRewardIcon;
    public Text CollectionQuestReward;
    public GameObject CompleteIcon;
    public Transform NormalConditionList;
    /// <summary>
    /// Sized for three, so NormalConditionList may have at most three children, each with
    /// CheckCondition and TextConditon children.
    /// </summary>
    private GameObject[] ConditionSlots = new GameObject[3];
    private GameObject[] ConditionCheckIcons = new GameObject[3];
    private Text[] ConditionText = new Text[3];

    void Awake()
    {
        for (int i = 0; i < NormalConditionList.childCount; i++)
        {
            ConditionSlots[i] = NormalConditionList.GetChild(i).gameObject;
            ConditionCheckIcons[i] = ConditionSlots[i].transform.Find("CheckCondition").gameObject;
            ConditionText[i] = ConditionSlots[i].transform.Find("TextConditon").GetComponent<Text>();
        }
    }

    public void SetCondition(Dictionary<string, string> Data)
    {
        var j = 0;
        // Row j mirrors condition i. A "-" condition hides its row; otherwise the check icon shows
        // whether the condition currently passes.
        for (int i = 1; i <= 2; i++)
        {
            if (Data[string.Format("condition_type{0}", i)] != "-")
            {
                ConditionText[j].text = ConditionManager.Instance.StringCondition(Data[string.Format("condition_type{0}", i)],
                                                                                  Data[string.Format("condition_value{0}", i)]);
                ConditionCheckIcons[j].SetActive(ConditionManager.Instance.CheckCondition(Data[string.Format("condition_type{0}", i)],
                                                                                  Data[string.Format("condition_value{0}", i)]));
            }
            else
            {
                ConditionSlots[j].SetActive(false);
            }
            j = j + 1;
        }
    }

    //成就
    public void SetAchievement(Dictionary<string, string> Data)
    {
        // Daily rows have a single condition, so row 0 shows it and row 1 is hidden.
        ConditionText[0].text = ConditionManager.Instance.StringAchievement(Data["type"],
                                                                            Data["condition_value"]);
        ConditionCheckIcons[0].SetActive(ConditionManager.Instance.CheckAchievement(Data["type"], Data["condition_value"]));
        ConditionSlots[1].SetActive(false);
    }

    public void OnClick_Slot()
    {
        MainPanel.OnClick_Item(DataIndex);
    }
}
