/*
 * Shows a daily login reward window. ShowDailyLogin fills one slot per reward day from the shared
 * event list, marks days before DailyRewardDay as taken and the matching day as today's target,
 * then slides the panel in. On close, a due reward plays today's slot animation, and that slot
 * holds OnCompleteAnimation, which requests the reward, checks achievement state and opens a
 * reward popup. Otherwise the panel just slides back. Every path ends in
 * OnCompleteGetDailyRewardItem, which refreshes the bottom bar alert, notifies the target given to
 * ShowDailyLogin and destroys the window.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UI_Comp_DailyLogin : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ItemList;

    // 창이 떠 있는 동안 캐러 배경 터치 방지
    public GameObject ButtonClose;

    /// <summary>
    /// Panel Y recorded just before the slide-in and restored by both slide-outs.
    /// </summary>
    float OriginalPosY = 0f;
    /// <summary>
    /// Set only when a slot's LoginDay equals DailyRewardDay.
    /// </summary>
    GameObject TodayTarget;

    // 이벤트 발생시 called by SendMessage
    GameObject m_Taget = null;
    string m_Method = null;

    /// <summary>
    /// Reward data kept from the server reply until OnComplete_CloseWin hands it to the reward
    /// popup.
    /// </summary>
    GlobalConsts.ItemTypes m_RewardItemType = GlobalConsts.ItemTypes.CURRENCY;
    int m_RewardItemID = 0;
    int m_RewardItemCount = 0;

    public void ShowDailyLogin(GameObject a_target, string a_method)
    {
        m_Taget = a_target;
        m_Method = a_method;

        // Both request components are added here, so ShowDailyLogin must run before any reward or
        // achievement request is made.
        gameObject.AddComponent<ajax_DailyLoginEvent>();
        gameObject.AddComponent<ajax_Achievement>();

        for (int i = 0; i < ItemList.childCount; i++)
        {
            UI_Comp_Public_Slot _Slot = ItemList.GetChild(i).GetComponent<UI_Comp_Public_Slot>();

            // Slots beyond the event list are hidden; for example, 10 child slots and 7 entries
            // hide the last 3.
            if (i < MainSystem.Instance.DailyLoginEventList.Count)
            {
                _Slot.MainIcon.sprite = MainSystem.Instance.Get_ItemIcon(MainSystem.Instance.DailyLoginEventList[i].ItemType, MainSystem.Instance.DailyLoginEventList[i].ItemID);
                _Slot.MainText.text = MainSystem.Instance.Get_ItemName(MainSystem.Instance.DailyLoginEventList[i].ItemType, MainSystem.Instance.DailyLoginEventList[i].ItemID, MainSystem.Instance.DailyLoginEventList[i].ItemCount);
                _Slot.SubText.text = string.Format("{0} Day", MainSystem.Instance.DailyLoginEventList[i].LoginDay);

                // With DailyRewardDay 3, days 1 and 2 show MainObject and a half-transparent
                // SubIcon, day 3 becomes today's target, and days from 4 on keep a fully
                // transparent SubIcon.
                if (MainSystem.Instance.DailyLoginEventList[i].LoginDay < MainSystem.Instance.DailyRewardDay)
                {
                    _Slot.MainObject.SetActive(true);

                    _Slot.SubIcon.gameObject.SetActive(true);
                    _Slot.SubIcon.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
                }
                else
                {
                    _Slot.MainObject.SetActive(false);

                    if (MainSystem.Instance.DailyLoginEventList[i].LoginDay == MainSystem.Instance.DailyRewardDay)
                    {
                        _Slot.SubIcon.gameObject.SetActive(false);

                        // OnCompleteAnimation is referenced only here, so the reward request can
                        // start only through this slot.
                        _Slot.SetHandler(this.OnCompleteAnimation);

                        TodayTarget = _Slot.gameObject;
                    }
                    else
                    {
                        _Slot.SubIcon.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                    }
                }
            }
            else
            {
                _Slot.gameObject.SetActive(false);
            }
        }

        OriginalPosY = MainPanel.transform.localPosition.y;

        SoundSystem.PlaySE("SE_WindowOpen", false);
        // Slides to a fixed Y of -15; OriginalPosY holds the way back.
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch", false);

        ButtonClose.SetActive(false);

        bool _CanRecive = false;
        if (MainSystem.Instance.DailyLoginEventList.Count > 0)
        {
            // The cooldown has passed when the stored time is not in the future: a time 10 seconds
            // ago gives -10, which passes.
            if ((MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.DailyLogin] - DateTime.Now).TotalSeconds <= 0)
            {
                _CanRecive = true;
            }
        }

        if (_CanRecive)
        {
            // Moves today's slot to the last list index, e.g. 6 for 7 entries, so it draws over
            // its siblings.
            TodayTarget.transform.SetSiblingIndex(MainSystem.Instance.DailyLoginEventList.Count - 1);

            this.OnCompleteGetMove();
        }
        else
        {
            // Nothing to claim: slide back and finish without a reward popup.
            LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(this.OnCompleteGetDailyRewardItem);
        }
    }

    void OnCompleteGetMove()
    {
        TodayTarget.GetComponent<Animator>().SetBool("GetItem", true);
    }

    void OnCompleteAnimation()
    {
        UI_Public.Loading(true);
        GetComponent<ajax_DailyLoginEvent>().GetDailyLoginReward(ResultRecvReward);
    }

    /// <summary>
    /// The reward values are stored before the result is checked; only a success opens the reward
    /// popup with them.
    /// </summary>
    void ResultRecvReward(bool result, GlobalConsts.ItemTypes resultItemType, int resultItemID, int resultItemCount)
    {
        m_RewardItemType = resultItemType;
        m_RewardItemID = resultItemID;
        m_RewardItemCount = resultItemCount;

        if (result)
        {
            // Achievement state is fetched before the popup opens; ResultGetAchieveState carries
            // on whatever its result.
            GetComponent<ajax_Achievement>().GetAchieveState(ResultGetAchieveState);
        }
        else
        {
            UI_Public.Loading(false);

            SoundSystem.PlaySE("SE_Alert", false);
            // On failure the message box skips the reward popup and closes the window.
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], OnCompleteGetDailyRewardItem, false);
        }
    }

    public void ResultGetAchieveState(bool result)
    {
        UI_Public.Loading(false);

        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    void OnComplete_CloseWin()
    {
        // Zero scale hides the window while it stays alive, because the popup is given this object
        // and the method name to call back.
        transform.localScale = Vector3.zero;
        // 보상팝업 열고 이벤트창 지우기

        UI_Game.OpenGetItem(MainSystem.Instance.StringDB[277], m_RewardItemType, m_RewardItemID, m_RewardItemCount, gameObject, "OnCompleteGetDailyRewardItem");
    }

    void OnCompleteGetDailyRewardItem()
    {
        // Reached from the plain close and the failure message box, and named as the reward
        // popup's callback.
        UI_Main.m_Bottom.RewardAlert.SetActive(MainSystem.Instance.CheckCollectionRewardEnable());
        if (m_Taget != null)
        {
            // DontRequireReceiver keeps a missing method on the target from raising an error.
            m_Taget.SendMessage(m_Method, SendMessageOptions.DontRequireReceiver);
        }

        Destroy(gameObject);
    }
}
