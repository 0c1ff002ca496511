/*
 * Runs the concert screen from the concert cooldown. On start it loads the current concert's
 * record, then shows either the in-progress panel with a live countdown or, once the cooldown has
 * passed, the finish or reward panel, depending on whether any avatar slot holds a reward.
 * Completing the concert, collecting every artist's reward one request at a time, and spending an
 * item to cut the remaining time all go through the ajax_Concert component added in Start.
 * isEnable gates the countdown, isCheerup blocks completion and time reduction while the
 * five-second cheer-up effect runs, and m_ResultTutorial holds a tutorial callback that is called
 * once and then cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ToClient;
using OwlCodeExtensions;
/*
 * MainSystem.Instance.ConcertData 데이터를 기준으로 UI 시스템을 관리한다.
 * 
 */
public class UI_Concert_State : MonoBehaviour {
	public Logic_Cheerup CheerupIcon;
	public SkeletonGraphic CheerupFX;
	/// <summary>
	/// PanelReward, PanelFinish and PanelIng are switched together by ShowFinishPanel, ShowIngPanel
	/// and ShowCheerupFX, so only one of them is active at a time.
	/// </summary>
	public GameObject PanelReward;
	public GameObject PanelFinish;
	public GameObject PanelIng;
	public GameObject TotalRewardPanel;
	public GameObject ButtonCompleteNow;
	/// <summary>
	/// One effect object serves both the time reduction and the end of cheer-up; each flow sets
	/// ResultHandler and StringID before activating it.
	/// </summary>
	public UI_Concert_CheerupFx ReduceFx;

	public Text ConcertName;
	public Text Cooltime;
	

	/// <summary>
	/// Starts at 1 so the first FixedUpdate after enabling refreshes the countdown text at once
	/// instead of a second later.
	/// </summary>
	float CheckTimer            =1;
	/// <summary>
	/// Remaining time, computed as the stored end time minus local now; zero or negative means the
	/// concert is over.
	/// </summary>
	public System.TimeSpan SetCooltime;
	bool isEnable               =false;
	bool isCheerup              =false;
	Dictionary<string, string> ConcertDB = new Dictionary<string, string>();
	TutorialManager TutoMng;

	/// <summary>
	/// Set to true while cheer-up runs, while all rewards are being collected, and while the
	/// item-use confirmation is open.
	/// </summary>
	public bool isArtistTouched;
	Logic_Artist_Concert m_ConcertArtist;
	/// <summary>
	/// Snapshot of the artists taken when collect-all starts; RewardAllStep indexes into it.
	/// </summary>
	Logic_Artist_Concert[] m_ConcertArtists;

	void Start(){
		ReduceFx.gameObject.SetActive(false);
		TutoMng = FindObjectOfType<TutorialManager>();
		// Must be added before any handler here calls GetComponent<ajax_Concert>().
		gameObject.AddComponent<ajax_Concert>();

		// ConcertDB has to be set before CheckState and before OnClick_CompleteConcert reads its
		// "exp" entry.
		ConcertDB = MainSystem.Instance.ConcertDB[MainSystem.Instance.ConcertData.ExploreId.ToString()];

        ConcertName.text = ConcertDB["name"];
		
        CheckState();
	}

	/// <summary>
	/// Receives true when the tutorial step succeeded and false when a server call failed.
	/// </summary>
	public delegate void delegate_Tutorial(bool result);
	delegate_Tutorial m_ResultTutorial = null;

	/// <summary>
	/// Chooses the panel once from the cooldown. For example, an end time of 12:00:30 at a local
	/// time of 12:00:00 gives 30 s, so the in-progress panel is shown and the countdown is enabled.
	/// </summary>
	void CheckState(){
		SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert]-System.DateTime.Now;
		if( SetCooltime.TotalSeconds <= 0 ){
            ShowFinishPanel();
            isEnable = false;
		}else{
			ShowIngPanel();
			isEnable                    =true;
		}
	}
	
	/// <summary>
	/// Refreshes the text about once per second. CheckTimer is reset to 0 after each refresh and
	/// grows by the fixed step, so with a 0.02 s step the refresh happens every 50 ticks.
	/// </summary>
	void FixedUpdate () {
		if(!isEnable){return;}
		if( CheckTimer >= 1f ){
			SetCooltime             = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert]-System.DateTime.Now;
			// TimeSpan.Hours excludes whole days, so a remaining 26 h is formatted with 2 in the
			// hours field.
			Cooltime.text           = string.Format(MainSystem.Instance.StringDB[1108], SetCooltime.Hours, SetCooltime.Minutes, SetCooltime.Seconds);
			if( SetCooltime.TotalSeconds <= 0 ){
				Cooltime.text           = MainSystem.Instance.StringDB[1118];
				SoundSystem.PlaySE("SE_Success", false, 0);
				ShowFinishPanel();
                isEnable = false;
            }
			CheckTimer                  =0;
		}
		CheckTimer                  +=Time.deltaTime;
	}
    void ShowFinishPanel() {
        // When the tutorial flag at index 3 is set, the shared back button is hidden.
        if (MainSystem.Instance.TutorialComplete[3]) {
            UI_Main.m_Bottom.PublicBackButton.SetActive(false);
        }
        CheerupIcon.StopCheerup();
        // An empty slot list leaves this false, which selects the finish panel.
        bool isExistReward = false;
        for (int i = 0; i < MainSystem.Instance.ConcertData.ExploreAvataSlotList.Count; i++) {
            if (MainSystem.Instance.ConcertData.ExploreAvataSlotList[i].IsExistReward) {
                isExistReward = true;
            }
        }
        PanelIng.SetActive(false);
        if (!isExistReward) {
            PanelFinish.SetActive(true);
			PanelReward.SetActive(false);
		}else{
			PanelFinish.SetActive(false);
			PanelReward.SetActive(true);
		}
        // Any pending tutorial callback is told the step succeeded, then cleared so it fires only
        // once.
        if (m_ResultTutorial != null) {
            m_ResultTutorial(true);
            m_ResultTutorial = null;
        }
    }
    void ShowIngPanel() {
		CheerupIcon.StartCheerup();
		PanelReward.SetActive(false);
        PanelFinish.SetActive(false);
        PanelIng.SetActive(true);
	}

    public void OnClick_CompleteConcertWithTutorial(delegate_Tutorial a_ResultTutorial) {
        // The callback is stored first so that ResultCompleteConcert can report to it.
        m_ResultTutorial = a_ResultTutorial;
        OnClick_CompleteConcert();
    }

    public void OnClick_CompleteConcert() {
		// Ignored while the cheer-up effect is running.
		if(isCheerup){return;}
		SoundSystem.PlaySE("SE_Touch", false, 0);
		UI_Public.Loading(true);
		// Sends the concert's "exp" value parsed as an int; the loading overlay stays up until
		// ResultCompleteConcert answers.
		GetComponent<ajax_Concert>().CompleteConcert(ConcertDB["exp"].ToInt(), ResultCompleteConcert);
	}
	
	void ResultCompleteConcert( bool Result ){
		if (Result) {
			SoundSystem.PlaySE("SE_DailyLove", false, 0);
			SoundSystem.StopBGM_Sub();
            if (m_ResultTutorial != null) {
                m_ResultTutorial(true);
                m_ResultTutorial = null;
            }
			// Destroy takes effect at the end of the frame, so the scene re-initialisation on the
			// next line still runs.
			Destroy(this.gameObject);
			FindObjectOfType<Scene_Concert>().InitConcertScene();
		}else{
			// On failure this UI stays alive, so the overlay is hidden here and the tutorial is
			// told false.
			UI_Public.Loading(false);
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null);

            if (m_ResultTutorial != null) {
                m_ResultTutorial(false);
                m_ResultTutorial = null;
            }
        }
	}
	
	/// <summary>
	/// Single-reward result. The item window calls ShowGetItemComplete by method name on this
	/// object when it closes.
	/// </summary>
	void ResultConcertReward( bool Result, AcquireExploreRewardResponse ResultItem ){
		UI_Public.Loading(false);
		if (Result) {
			UI_Game.OpenGetItem(MainSystem.Instance.StringDB[275], ResultItem.RewardItemType, ResultItem.RewardItemId, ResultItem.RewardItemCount, this.gameObject, "ShowGetItemComplete");
		}else{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201],null);
		}
    }

    void ShowGetItemComplete() {
        m_ConcertArtist.GerRewardComplete();
        // Re-runs the choice between the finish panel and the reward panel.
        ShowFinishPanel();
    }

    public void OnClick_GetRewardAllWithTutorial(delegate_Tutorial a_ResultTutorial) {
        m_ResultTutorial = a_ResultTutorial;
        OnClick_GetRewardAll();
    }
    //모든 아티스트 보상받기
    public void OnClick_GetRewardAll() {
		SoundSystem.PlaySE("SE_Touch", false, 0);
		isArtistTouched				=true;
        // The artists are read from the playing layer at click time, and both result lists are
        // emptied before the chain starts.
        m_ConcertArtists = GetComponent<UI_Concert_Playing>().ArtistLayer.GetComponentsInChildren<Logic_Artist_Concert>();
		TotalRewardList.Clear();
		m_RewardCompleteArtists.Clear();
		RewardAllStep               =0;
		UI_Public.Loading(true);
		GetConcertRewardAll();
	}
	

	/// <summary>
	/// Requests rewards one artist at a time: each successful reply advances RewardAllStep and
	/// calls this again. With 3 artists it requests indices 0, 1 and 2, then step 3 ≥ 3 shows the
	/// results. With no artists the result panel opens immediately with an empty list.
	/// </summary>
	void GetConcertRewardAll(){
		if (RewardAllStep >= m_ConcertArtists.Length) {
			UI_Public.Loading(false);
			RewardShowStep              =0;
			ShowConcertRewardAllResult();
            return;
        }
        GetComponent<ajax_Concert>().GetConcertReward( m_ConcertArtists[RewardAllStep].ConcertArtistInfo, ResultConcertRewardAll );

    }

    /// <summary>
    /// Also the index of the artist whose request is currently in flight.
    /// </summary>
    int RewardAllStep           = 0;
	List<AcquireExploreRewardResponse> TotalRewardList           = new List<AcquireExploreRewardResponse>();

    List<Logic_Artist_Concert> m_RewardCompleteArtists = new List<Logic_Artist_Concert>();

    /// <summary>
    /// A failure stops the chain. Rewards already received are still shown, followed by the failure
    /// message.
    /// </summary>
    void ResultConcertRewardAll( bool Result, AcquireExploreRewardResponse ResultItem) {
        if (Result) {
			TotalRewardList.Add(ResultItem);
			m_RewardCompleteArtists.Add(m_ConcertArtists[RewardAllStep]);
			RewardAllStep++;
			GetConcertRewardAll();
		} else {
			UI_Public.Loading(false);
			RewardShowStep				= 0;
			ShowConcertRewardAllResultWithFailed();
        }
    }

	int RewardShowStep          =0;
	
	void ShowConcertRewardAllResult(){
		// The instantiated panel destroys itself after calling the handler passed here.
		UI_Concert_TotalReward Total = Instantiate(TotalRewardPanel).GetComponent<UI_Concert_TotalReward>();
		Total.ShowTotalReward(TotalRewardList, OnCompleteRewardAllShow );
	}
	void OnCompleteRewardAllShow(){
		// Only artists whose requests succeeded are marked as rewarded.
		for (int i = 0; i < m_RewardCompleteArtists.Count; i++) {
			m_RewardCompleteArtists[i].GerRewardComplete();
		}
		ShowFinishPanel();
	}
	/// <summary>
	/// Failure path: after the panel is closed, an alert is shown, and closing that alert closes
	/// the concert scene through TotalRewardFailed.
	/// </summary>
	void ShowConcertRewardAllResultWithFailed(){
		UI_Concert_TotalReward Total = Instantiate(TotalRewardPanel).GetComponent<UI_Concert_TotalReward>();
		Total.ShowTotalReward(TotalRewardList, OnCompleteRewardAllShowWithFailed );
	}
	void OnCompleteRewardAllShowWithFailed(){
		SoundSystem.PlaySE("SE_Alert", false, 0);
		UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[149], TotalRewardFailed);
	}
	void TotalRewardFailed(){
		FindObjectOfType<Scene_Concert>().OnClick_Close();
	}
	
	
	/// <summary>
	/// Unlike ReduceTimeConcert, the count shown comes from the CollectionRewardDB entry "598"
	/// rather than from the remaining time, and there is no isCheerup check.
	/// </summary>
	public void ReduceTimeConcertWithTutorial(){
		GlobalConsts.ItemTypes intKey        = MainSystem.Instance.Get_ItemTypeStringToKey(MainSystem.Instance.SettingDB["concert_complete_itemType"]);
		int solutionID				 = MainSystem.Instance.SettingDB["concert_complete_itemID"].ToInt();
		int itemCount				 = MainSystem.Instance.SettingDB["concert_complete_itemCount"].ToInt();
		int ReduceValue             =(MainSystem.Instance.ItemDB[MainSystem.Instance.SettingDB["concert_complete_itemID"]]["value"].ToInt())*60;

        UI_Public.m_UseItemConfirm.ShowItemUseConfirm(MainSystem.Instance.StringDB[125], MainSystem.Instance.StringDB[43], MainSystem.Instance.Get_ItemIcon(intKey,solutionID), intKey, solutionID, MainSystem.Instance.CollectionRewardDB["598"]["reward_count"].ToInt(), ReduceTimeUseItemConfirm);
    }

    public void ReduceTimeConcert() {
        if (isCheerup) {
            return;
        }
        GlobalConsts.ItemTypes intKey = MainSystem.Instance.Get_ItemTypeStringToKey(MainSystem.Instance.SettingDB["concert_complete_itemType"]);
        int solutionID = MainSystem.Instance.SettingDB["concert_complete_itemID"].ToInt();
        int itemCount = MainSystem.Instance.SettingDB["concert_complete_itemCount"].ToInt();
        // The item's "value" multiplied by 60, which gives the time cut per use that is compared
        // against remaining seconds.
        int ReduceValue = (MainSystem.Instance.ItemDB[MainSystem.Instance.SettingDB["concert_complete_itemID"]]["value"].ToInt()) * 60;
        // Uses enough uses to cover the remaining time. For example, a value of 30 gives 1800;
        // 4000 s remaining gives 4000/1800 = 2.22, ceiled to 3, and multiplied by an itemCount of
        // 1 gives 3.
        int RequireValue = Mathf.CeilToInt((float)(MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert] - System.DateTime.Now).TotalSeconds/ReduceValue) * itemCount;

        isArtistTouched = true;
        UI_Public.m_UseItemConfirm.ShowItemUseConfirm(MainSystem.Instance.StringDB[125], MainSystem.Instance.StringDB[43], MainSystem.Instance.Get_ItemIcon(intKey, solutionID), intKey, solutionID, RequireValue, ReduceTimeUseItemConfirm);
	}

	void ReduceTimeUseItemConfirm ( ClientConsts.Confirm  Result ){
		// Cleared on either answer.
		isArtistTouched             = false;
        if (Result == ClientConsts.Confirm.Confirm) {
            CheerupIcon.StopCheerup();
            // Before the index-3 tutorial is complete the request is always sent; afterwards it is
            // sent only when more than 10 s remain, and otherwise an alert is shown.
            if (!MainSystem.Instance.TutorialComplete[3]) {
                UI_Public.Loading(true);
                GetComponent<ajax_Concert>().ReduceTime(ResultReduceTimeConcert, "0");
            } else {
                if((MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert] - System.DateTime.Now).TotalSeconds > 10){
					UI_Public.Loading(true);
					GetComponent<ajax_Concert>().ReduceTime(ResultReduceTimeConcert, "0");
				}else{
					SoundSystem.PlaySE("SE_Alert", false, 0);
					UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[308],null);
				}
            }
        } else {
            return;
        }
	}
	
	/// <summary>
	/// A success does not call m_ResultTutorial directly; the effect's handler calls
	/// ShowFinishPanel, and that is what reports true.
	/// </summary>
	void ResultReduceTimeConcert( bool Result ){
		UI_Public.Loading(false);
		if (Result) {
			// Stops the countdown so FixedUpdate does not overwrite the zeroed text while the
			// effect plays.
			isEnable    = false;
			Cooltime.text = string.Format(MainSystem.Instance.StringDB[1108], 00, 00, 00);
			SoundSystem.PlaySE("SE_WindShoes", false, 0);
			ReduceFx.ResultHandler = OnCompleteShowReduceFX;
			ReduceFx.StringID = 309;
			ReduceFx.gameObject.SetActive(true);
			SetCooltime             = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert]-System.DateTime.Now;
			SoundSystem.PlaySE("SE_Success", false, 0);
			SoundSystem.ChangeBGM_Sub("BGM_Dance1", true);
		}else{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201],null);

            if (m_ResultTutorial != null) {
                m_ResultTutorial(false);
                m_ResultTutorial = null;
            }
        }
	}
	
	/// <summary>
	/// ShowFinishPanel runs first so the finish or reward panel is in place before the tutorial
	/// manager advances to the Play state.
	/// </summary>
	void OnCompleteShowReduceFX(){
		ShowFinishPanel();
		TutoMng.StartTutorialOfConcert( ClientConsts.ConcertState.Play );
	}
	
	
	//컨서트 응원 하기
	public void OnClick_Cheerup(){
		// Returns early whenever either UI check returns anything non-null.
		if( UI_Public.isPublicUIEnable() != null){
			return;
		}
		if( UI_Game.isGameUIEnable(null, "Scene_Concert") != null){
			return;
		}
		if (CheerupIcon.isTimeComplete) {
			UI_Public.Loading(true);
			CheerupIcon.GoCheerup( ShowCheerupFX );
		}else{
			SoundSystem.PlaySE("SE_touch", false, 0);
			int Value       = MainSystem.Instance.SettingDB["concert_bamm_reduceTime"].ToInt();
			// Reads the setting as seconds and shows its minutes part. For example, 5400 gives
			// (5400 % 3600) / 60 = 30.
			UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[325],(Value % 3600) / 60), null);
		}
	}
	
	
	/// <summary>
	/// On failure only the loading overlay is hidden.
	/// </summary>
	void ShowCheerupFX( bool Resut ){
		UI_Public.Loading(false);
		if (Resut) {
			PanelReward.SetActive(false);
			PanelFinish.SetActive(false);
			PanelIng.SetActive(true);
			isEnable				= false;
			isCheerup				= true;
			isArtistTouched			= true;
			CheerupFX.gameObject.SetActive(true);
			SoundSystem.PlaySE("SE_Cheerup", false, 0);
			
			// Doubles the playing animation speed for the five seconds of the effect.
			GetComponent<UI_Concert_Playing>().SetTimeScale(2);
			ButtonCompleteNow.SetActive(false);
			// iTween tweens from 0 to 1 over 5 s, calling TimerFX on each update and
			// ResetCheerupFX at the end, both by method name.
			iTween.ValueTo(this.gameObject,iTween.Hash("from",0f, "to",1f, "time",5, "onupdatetarget",this.gameObject, "onupdate","TimerFX", "oncompletetarget",this.gameObject, "oncomplete","ResetCheerupFX") );
		}	
	}
	
	/// <summary>
	/// Restores normal speed and hands over to the shared effect, whose handler is
	/// OnCompleteCheerupFX.
	/// </summary>
	void ResetCheerupFX(){
		Cooltime.text			= string.Empty;
		CheerupFX.gameObject.SetActive(false);
		GetComponent<UI_Concert_Playing>().SetTimeScale(1);
		ReduceFx.ResultHandler	= OnCompleteCheerupFX;
		ReduceFx.StringID       = 306;
		ReduceFx.gameObject.SetActive(true);
	}
	void OnCompleteCheerupFX(){
		ButtonCompleteNow.SetActive(true);
		isArtistTouched			= false;
		isCheerup				= false;
		// Reads the cooldown again, so the screen either resumes counting down or switches to the
		// finish panel.
		CheckState();
	}
	void TimerFX( float a_value ){
		// The tweened value is ignored. UnityEngine.Random.Range with int bounds excludes the
		// maximum, so hours fall in 0–23 and minutes and seconds in 0–59.
		Cooltime.text			= string.Format(MainSystem.Instance.StringDB[1108], Random.Range(0, 24), Random.Range(0, 60), Random.Range(0, 60));
	}
}
