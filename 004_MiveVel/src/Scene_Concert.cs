/*
 * Drives the concert screen from a server-reported state. Start attaches ajax_Concert and
 * LevelUpManager, hooks the bottom-bar close button and asks the server for the state. The
 * callback then shows the playing panel or the world map. When a Play state has no matching
 * ConcertDB entry, it cancels or settles the concert through chained server calls that end by
 * requesting the state again. NowState is set only by that callback and decides what
 * DestroyPlayPanel, SetPlayPanel and OnClick_Close do.
 */
using System;
using System.Linq;
using UnityEngine;

public class Scene_Concert : MonoBehaviour {

    public GameObject ConcertPlaying;
    public GameObject ConcertWorldMap; 


    private GameObject LoadWorldMapPanel;
    private GameObject LoadPlayingPanel;
    private ClientConsts.ConcertState NowState;

    /// <summary>
    /// Index into ConcertData.ExploreAvataSlotList of the next slot whose reward is requested while
    /// a concert is being settled.
    /// </summary>
    private int DeleteConcertRewardAllStep;

    public UnityEngine.EventSystems.EventSystem eventSystem;
    private const float inchToCm = 2.54f;
    private float dragThresholdCM = 0.5f;

    private void SetDragThreshold()
    {
        if (eventSystem != null)
        {
            eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }
    }

    private void Awake()
    {
        Fx_Manager.ResetFx();
        SetDragThreshold();
    }

	// Use this for initialization
    void Start()
    {
        gameObject.AddComponent<ajax_Concert>();
        gameObject.AddComponent<LevelUpManager>();
        Debug.Log("Init Concert Scene");

        UI_Main.m_Bottom.SetResultHander(OnClick_Close);

        InitConcertScene();
	}

    public void InitConcertScene() {

        gameObject.GetComponent<ajax_Concert>().GetConcertState(ResultGetConcertData);
    }

    private void ResultGetConcertData(ClientConsts.ConcertState Result)
    {
        UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.Public);
        // On Error the state is not stored, and the message box is given LoadGardenScene as its
        // callback.
        if (Result == ClientConsts.ConcertState.Error) {
            SoundSystem.PlaySE("SE_Alert", false, 0);
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], LoadGardenScene, false);
            return;
        }

        NowState = Result;
        // Removes either panel left from an earlier pass, since a cancel or a completion re-enters
        // here through InitConcertScene.
        if (LoadPlayingPanel != null) {
            Destroy(LoadPlayingPanel);
        }
        if (LoadWorldMapPanel  != null) {
            Destroy(LoadWorldMapPanel);
        }

        if (NowState == ClientConsts.ConcertState.Play)
        {
            if (MainSystem.Instance.ConcertDB.ContainsKey(MainSystem.Instance.ConcertData.ExploreId.ToString())) {
                LoadPlayingPanel = Instantiate(ConcertPlaying) as GameObject;
            }  else {
                //연주중 아무것도 없는상태
                if( (MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert] - DateTime.Now).TotalSeconds > 0) {
                    //쿨타임이 안끝난경우(비정상상황) -> 강제 지워준다 
                    gameObject.GetComponent<ajax_Concert>().ConcertCancel(ResultCancelConcert);
                    return;
                } else {
                    //연주중이였는데 아무것도 없는 상황 (보상이 안받아진 상태) -> 보상을 전부 받는다
                    DeleteConcertRewardAllStep = 0;
                    GetRewardDeleteConcert();
                    return;
                }
            }
        }
        else if( NowState == ClientConsts.ConcertState.Standby) {
            SoundSystem.PlayBGM_Sub("BGM_Space", true);
            LoadWorldMapPanel = Instantiate(ConcertWorldMap) as GameObject;
        }
        gameObject.GetComponent<LevelUpManager>().LevelUp();
        UI_Public.Loading(false);

        gameObject.GetComponent<TutorialManager>().StartTutorialOfConcert(Result);
    }

    /// <summary>
    /// The bool is ignored: after a cancel or a completion the scene simply asks the server for the
    /// state again.
    /// </summary>
    private void ResultCancelConcert(bool Result) {
        InitConcertScene();
    }

    private void GetRewardDeleteConcert()
    {
        // Requests one slot reward per response. With three slots, indices 0, 1 and 2 are
        // requested; then a step of 3 reaches the count and CompleteConcert(1, ...) runs. An empty
        // list completes at once.
        if( DeleteConcertRewardAllStep >= MainSystem.Instance.ConcertData.ExploreAvataSlotList.Count) {
            gameObject.GetComponent<ajax_Concert>().CompleteConcert(1,ResultCancelConcert);
        }
        else
            gameObject.GetComponent<ajax_Concert>().GetDeleteConcertReward(MainSystem.Instance.ConcertData.ExploreAvataSlotList[DeleteConcertRewardAllStep], ResultDeleteConcertRewardAll);
    }

    private void ResultDeleteConcertRewardAll( bool Result , SM_Share.ClientServerPacket.ToClient.AcquireExploreRewardResponse ResultItem) {

        // Advances whatever the result, so a failed reward request does not stall the chain.
        DeleteConcertRewardAllStep++;
        GetRewardDeleteConcert();
    }

    private void LoadGardenScene() { 
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Game, true);
    }

    public void DestroyPlayPanel()
    {
        // Both panel methods act only in the Play state, and SetPlayPanel does not remove an
        // existing instance first.
        if (NowState == ClientConsts.ConcertState.Play) {
            if (LoadPlayingPanel != null) {
                Destroy(LoadPlayingPanel);
            }
        } 
    }

    public void SetPlayPanel()
    {
        if (NowState == ClientConsts.ConcertState.Play )
        {
            LoadPlayingPanel = Instantiate(ConcertPlaying) as GameObject;
        }
    }

    public void OnClick_Close() {

        if (UI_Public.isLoading) return;

        // While a known concert is playing, closing is refused once the concert cooldown has run
        // out (remaining seconds 0 or less). With, say, 30 seconds left, the scene still closes.
        if (NowState == ClientConsts.ConcertState.Play &&
            MainSystem.Instance.ConcertDB.ContainsKey(MainSystem.Instance.ConcertData.ExploreId.ToString()) ) {
            if ((MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert] - DateTime.Now).TotalSeconds <= 0) {
                return;
            }
        }
        
        SoundSystem.PlaySE("SE_Touch", false, 0);
        SoundSystem.StopBGM_Sub(1);
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Game, true);
    }

}
