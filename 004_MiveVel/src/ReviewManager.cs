/*
 * Decides whether to prompt the player for an app review and records their answer on the server.
 * Awake adds the ajax_Misc component and reads the level threshold and cooldown from the settings
 * table. CheckReviewRequest shows a three-choice prompt only when the player has neither agreed
 * nor opted out, has reached the level, and enough time has passed. The choice is sent through
 * ajax_Misc, and the review URL opens only if the server callback reports agreement.
 */
using UnityEngine;

using HutongGames.PlayMaker;
using SA.Common.Pattern;
using UnityEngine.UI;
using OwlCodeExtensions;
using LitJson;


public class ReviewManager : MonoBehaviour 
{
    private int RequestLevel;
    private int ReqeustTime;
    private bool isAleadyReview;
    private bool isDontShowMe;

	void Awake ( )
    {
        // ResultReviewConfirm finds this component with GetComponent, so it must be on the same
        // object.
        gameObject.AddComponent<ajax_Misc>();

        RequestLevel = MainSystem.Instance.SettingDB["review_limit_level"].ToInt();
        ReqeustTime = MainSystem.Instance.SettingDB["review_cooltime_sec"].ToInt();
	}
	
    public void CheckReviewRequest()
    {
        bool isShow = false;

        // 리뷰 허용 아직 안한사람
        if (!MainSystem.Instance.isReview && !MainSystem.Instance.isNotAskReview)
        {
            // 레벨 제한 넘었는지
            if (MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] >= RequestLevel)
            {
                // 마지막으로 물어본 시점으로부터 설정된 시간보다 오래됐는지
                if (MainSystem.Instance.ReviewLaterTime >= ReqeustTime)
                {
                    isShow = true;
                }
            }
        }

        if (isShow)
        {
            UI_Public.m_Select.ShowSelect(MainSystem.Instance.StringDB[120] , new string[] { MainSystem.Instance.StringDB[557], MainSystem.Instance.StringDB[555], MainSystem.Instance.StringDB[554] }, ResultReviewConfirm , false );
        }
    }

    private void ResultReviewConfirm(int Result)
    {
        // Result is the index into the button array given to ShowSelect: 0, 1 and 2 are the
        // StringDB 557, 555 and 554 labels.
        UI_Public.Loading(true);

        // [나중에하기]
        if (Result == 0)
        {
            // The flags are (agree, don't ask again); "later" sets neither.
            gameObject.GetComponent<ajax_Misc>().UpdateRequestReview(false, false, ResultReviewState);
        }
        // [다시묻지않기]
        else if (Result == 1)
        {
            gameObject.GetComponent<ajax_Misc>().UpdateRequestReview(false, true, ResultReviewState);
        }
        // [리뷰허용]
        else if (Result == 2)
        {
            gameObject.GetComponent<ajax_Misc>().UpdateRequestReview(true, false, ResultReviewState);
        }
    }

    private void ResultReviewState(bool Result, bool isAgreeReview)
    {
        UI_Public.Loading(false);

        // Opens the URL only on the server-reported agreement flag, not on the button index.
        if (isAgreeReview)
        {
            Application.OpenURL(MainSystem.Instance.URL_Review);            
        }
    }
}
