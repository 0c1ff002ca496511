/*
 * Shows a limited login reward window driven by DailyLoginLimitEventList and DailyLimitRewardDay.
 * Start fills a fixed set of slots and flags past days, today's day and later days through two
 * reserve objects, then plays the panel's open animation. On close, a due reward plays today's
 * slot animation, and that slot's handler requests the reward. Otherwise, or once the request
 * returns, the panel scales to zero on Y, the top bar event button is rechecked and the window
 * destroys itself. The reward item returned by the server is not shown here.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UI_Comp_DailyLoginLimit : MonoBehaviour
{
    public GameObject MainPanel;
    /// <summary>
    /// Cached in Start; drives the ShowWin open animation.
    /// </summary>
    private Animator MainPanelAnimator;

    // 창이 떠 있는 동안 캐러 배경 터치 방지
    public GameObject ButtonClose;

    GameObject TodayTarget;

    /// <summary>
    /// Assigned in the inspector; slots past the end of the event list are hidden.
    /// </summary>
    public UI_Comp_Public_Slot[] ItemList = new UI_Comp_Public_Slot[0];

    void Start()
    {
        ButtonClose.SetActive(false);

        gameObject.AddComponent<ajax_DailyLoginEvent>();

        MainPanelAnimator = MainPanel.GetComponent<Animator>();

        for (int i = 0; i < ItemList.Length; i++)
        {
            if (i < MainSystem.Instance.DailyLoginLimitEventList.Count)
            {
                ItemList[i].MainIcon.sprite = MainSystem.Instance.Get_ItemIcon(MainSystem.Instance.DailyLoginLimitEventList[i].ItemType, MainSystem.Instance.DailyLoginLimitEventList[i].ItemID);
                ItemList[i].MainText.text = MainSystem.Instance.Get_ItemName(MainSystem.Instance.DailyLoginLimitEventList[i].ItemType, MainSystem.Instance.DailyLoginLimitEventList[i].ItemID, MainSystem.Instance.DailyLoginLimitEventList[i].ItemCount);
                ItemList[i].SubText.text = string.Format(MainSystem.Instance.StringDB[1178], MainSystem.Instance.DailyLoginLimitEventList[i].LoginDay);

                // ReserveObject[1] is on only for today's slot; past days also show MainObject,
                // and later days show neither.
                if (MainSystem.Instance.DailyLoginLimitEventList[i].LoginDay < MainSystem.Instance.DailyLimitRewardDay)
                {
                    ItemList[i].ReserveObject[0].SetActive(true);
                    ItemList[i].ReserveObject[1].SetActive(false);
                    ItemList[i].MainObject.SetActive(true);
                }
                else
                {
                    ItemList[i].MainObject.SetActive(false);

                    if (MainSystem.Instance.DailyLoginLimitEventList[i].LoginDay == MainSystem.Instance.DailyLimitRewardDay)
                    {
                        ItemList[i].ReserveObject[0].SetActive(false);
                        ItemList[i].ReserveObject[1].SetActive(true);
                        ItemList[i].SetHandler(this.OnCompleteAnimation);
                        TodayTarget = ItemList[i].gameObject;
                    }
                    else
                    {
                        ItemList[i].ReserveObject[0].SetActive(true);
                        ItemList[i].ReserveObject[1].SetActive(false);
                    }
                }
            }
            else
            {
                ItemList[i].gameObject.SetActive(false);
            }
        }

        SoundSystem.PlaySE("SE_WindowOpen", false);
        MainPanelAnimator.SetBool("ShowWin", true);
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch", false);

        ButtonClose.SetActive(false);

        bool _CanRecive = false;
        // A reward is due only while the day fits the list and the cooldown has passed; for
        // example, day 8 with 7 entries goes straight to closing.
        if (MainSystem.Instance.DailyLimitRewardDay <= MainSystem.Instance.DailyLoginLimitEventList.Count)
        {
            if ((MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.DailyLimitLogin] - DateTime.Now).TotalSeconds <= 0)
            {
                _CanRecive = true;
            }
        }

        if (_CanRecive)
        {
            // Places today's slot at the fixed index 9, so it draws after the siblings before that
            // index.
            TodayTarget.transform.SetSiblingIndex(9);

            this.OnCompleteGetMove();
        }
        else
        {
            // No reward due: collapse the panel and close.
            LeanTween.scaleY(MainPanel, 0f, 0.3f).setEaseInOutQuad().setOnComplete(this.OnComplete_CloseWin);
        }
    }

    void OnCompleteGetMove()
    {
        TodayTarget.GetComponent<Animator>().SetBool("GetItem", true);
    }

    void OnCompleteAnimation()
    {
        UI_Public.Loading(true);
        GetComponent<ajax_DailyLoginEvent>().GetDailyLimitLoginReward(ResultRecvReward);
    }

    void ResultRecvReward(bool result, GlobalConsts.ItemTypes resultItemType, int resultItemID, int resultItemCount)
    {
        // Loading is cleared on both outcomes; the returned item values are not used.
        UI_Public.Loading(false);

        if (result)
        {
            LeanTween.scaleY(MainPanel, 0f, 0.3f).setEaseInOutQuad().setOnComplete(this.OnComplete_CloseWin);
        }
        else
        {
            SoundSystem.PlaySE("SE_Alert", false);
            // The message box callback closes the window after the alert.
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], OnComplete_CloseWin, false);
        }
    }

    void OnComplete_CloseWin()
    {
        // Lets the top bar recheck its event button before this window goes.
        UI_Main.m_Top.CheckEventButton();
        Destroy(gameObject);
    }
}
