/*
 * Offers a rewarded video ad for one flower slot and, when the player watches it to the end, asks
 * the server for the reward and plays a watering effect. Start checks the flower's remaining time
 * and then asks ajax_UnityAds for the reward state. ResultUnityAdsRewardState keeps that state,
 * checks it against the daily count and the cooldown, and ShowDorong reveals the button only if an
 * ad is ready. A click goes through a confirm box and Advertisement.Show, then HandleShowResult
 * and GetUnityAdsReward. ResultGetUnityAdsReward hides the button and queries the state again,
 * which restarts the cycle.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UI_Comp_Dorong : MonoBehaviour
{
    public GameObject DorongObject;

    /// <summary>
    /// State from the last successful query; GetUnityAdsReward sends it back to the server, and it
    /// stays null until a query succeeds.
    /// </summary>
    SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse UnityAdsRewardState = null;
    ajax_UnityAds UnityAdsReward = null;

    UI_Comp_FlowerInfo FlowerInfo = null;
    UI_Comp_FlowerReduce FlowerReduce = null;

    void Start()
    {
        // All three are read from the same GameObject, so the prefab must carry these components
        // beside this one.
        FlowerInfo = this.GetComponent<UI_Comp_FlowerInfo>();
        FlowerReduce = this.GetComponent<UI_Comp_FlowerReduce>();
        UnityAdsReward = this.GetComponent<ajax_UnityAds>();

        // Hidden from the start; ShowDorong is the only place that reveals it.
        DorongObject.SetActive(false);

        // Offered only while the flower has at least the configured seconds left; with a setting
        // of 600, a flower with 599 seconds left never triggers the state query here.
        if (MainSystem.Instance.FlowerData[FlowerInfo.m_FlowerSlot.SlotID].GetLeftTime(System.DateTime.Now).TotalSeconds >= OwlCodeExtensions.OwlStringExtensions.ToInt(MainSystem.Instance.SettingDB["dorong_flowerLimitTime"]))
        {
            UnityAdsReward.GetUnityAdsState(ResultUnityAdsRewardState);
        }
    }

    void ResultUnityAdsRewardState(bool Result, SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse a_State)
    {
        if(Result)
        {
            // Stored before the checks below, so a later reward request always sends the newest
            // state even when the button stays hidden.
            UnityAdsRewardState = a_State;
            // 일일 카운트 체크
            if (MainSystem.Instance.CountData[ClientConsts.CountType.UnityAds] > OwlCodeExtensions.OwlStringExtensions.ToInt(MainSystem.Instance.SettingDB["dorong_count_max"]))
            {
                return;
            }
            // 쿨타임 체크
            if ((MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.UnityAds] - System.DateTime.Now).TotalSeconds > 0)
            {
                return;
            }

            ShowDorong();
        }
    }

    void ShowDorong()
    {
        // Readiness is checked once; if no ad is ready the button stays hidden and nothing here
        // asks again.
        var _status = Advertisement.IsReady("rewardedVideo");
        Debug.Log("rewardedVideo is Ready : " + _status);

        if (_status)
        {
            DorongObject.SetActive(true);
        }
    }

    public void OnClick_Dorong()
    {
        // With under a minute left a reward is refused; the alert's box calls HideDorong on close
        // while the animator's "hide" flag plays out.
        if (MainSystem.Instance.FlowerData[FlowerInfo.m_FlowerSlot.SlotID].GetLeftTime(System.DateTime.Now).TotalMinutes < 1)
        {
            SoundSystem.PlaySE("SE_Alert", false);
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[602], HideDorong);
            DorongObject.GetComponent<Animator>().SetBool("hide", true);
            return;
        }

        // show
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The confirm box reports through ConfirmDorong.
            UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[601], MainSystem.Instance.StringDB[604], ConfirmDorong);
        }
        else
        {
            Debug.Log("Failed Dorong!");
        }
    }
    void HideDorong()
    {
        DorongObject.SetActive(false);
    }

    void ConfirmDorong(ClientConsts.Confirm Result)
    {
        if (Result == ClientConsts.Confirm.Confirm)
        {
            // The loading overlay and FlowerInfo updates stay off while the ad plays; the skip,
            // fail and reward paths turn them back on.
            UI_Public.Loading(true);
            FlowerInfo.isUpdate = false;
            ShowOptions options = new ShowOptions();
            // The ad outcome arrives here, not as a return value of Show.
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
        }
    }

    public void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished ad earns the reward; a skipped or failed one just clears the overlay
            // and resumes updates.
            case ShowResult.Finished:
                GetUnityAdsReward();
                break;
            case ShowResult.Skipped:
            case ShowResult.Failed:
                UI_Public.Loading(false);
                FlowerInfo.isUpdate = true;
                break;
        }
    }

    void GetUnityAdsReward()
    {
        // The flower may have run out while the ad played, so time is checked again and no reward
        // request is sent at zero or below.
        if (MainSystem.Instance.FlowerData[FlowerInfo.m_FlowerSlot.SlotID].GetLeftTime(System.DateTime.Now).TotalSeconds <= 0)
        {
            UI_Public.Loading(false);
            FlowerInfo.isUpdate = true;
            SoundSystem.PlaySE("SE_Alert", false);
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[605], HideDorong);
            DorongObject.GetComponent<Animator>().SetBool("hide", true);
            return;
        }

        // The server gets the stored state and this slot's id, and the answer comes to
        // ResultGetUnityAdsReward.
        UnityAdsReward.GetUnityAdsReward(UnityAdsRewardState, FlowerInfo.m_FlowerSlot.SlotID, ResultGetUnityAdsReward);
    }

    void ResultGetUnityAdsReward(bool Result)
    {
        UI_Public.Loading(false);

        if (Result)
        {
            // Type 1 picks the normal sprinkler effect, and FlowerReduce.OnComplteFX runs once it
            // ends.
            this.GetComponent<UI_Comp_FlowerFx>().ShowWaterCanFx(1, FlowerReduce.OnComplteFX);
        }
        else
        {
            FlowerInfo.isUpdate = true;
            SoundSystem.PlaySE("SE_Alert", false);
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
        }

        // The button is hidden whether or not the reward succeeded.
        DorongObject.SetActive(false);

        // A new query can bring the button back if count and cooldown allow it; the remaining-time
        // check from Start is not repeated here.
        UnityAdsReward.GetUnityAdsState(ResultUnityAdsRewardState);
    }
}
