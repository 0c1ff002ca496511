/*
 * Runs the garden screen. Awake gives each pot slot component a flower slot ID and keys it in
 * Flowers. Harvest-all and seed-all are chains of server calls, one pot at a time, where each
 * callback starts the next request until none remain. When a chain ends, the code plays effects,
 * reinitialises every slot and picks which bottom button to show. The isHarvesting and isSeeding
 * flags block a second click while a chain runs, and isResetMeteor blocks both actions.
 * CheckBottomButtons picks harvest, seed or no button, and LateUpdate re-runs it every second
 * while neither button applies.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using ClientConsts;
using ShareUserGameDataFormat;
using OwlCodeExtensions;

public class UI_Comp_Garden : MonoBehaviour {
    /// <summary>
    /// Containers whose children are the pot slots; Awake walks them in array order, then child
    /// order.
    /// </summary>
    public Transform[] Pots = new Transform[4];
    public UI_Comp_HarvestResult HarvestResult;
    public GameObject PanelAvataGen;
    public UI_Comp_Garden_Avata PanelAvataInfo;
    public UI_Comp_Garden_Meteor PanelMeteor;
    private Transform GardenPanel;

    public Dictionary<int, UI_Comp_Garden_PotSlot> Flowers = new Dictionary<int, UI_Comp_Garden_PotSlot>();
    /// <summary>
    /// The i-th slot met in Awake gets FlowerIds[i]: the first child of Pots[0] gets 15, the sixth
    /// slot overall gets 1. There must be at least as many entries as slots, and IDs must be
    /// distinct, or Flowers.Add throws on a duplicate key.
    /// </summary>
    private int[] FlowerIds = new int[] {
        15,14,13,12,11,
        1,2,3,4,5,
        20,19,18,17,16,
        6,7,8,9,10 };

    /// <summary>
    /// Per-run working lists, cleared at the start of each harvest or seed run. TargetPos holds the
    /// pots in the same order as the IDs sent to the effects.
    /// </summary>
    private List<int> HarvestSlotIDs = new List<int>();
    private List<Dictionary<ClientConsts.HarvestResult, string>> LoadArtistDatas = new List<Dictionary<ClientConsts.HarvestResult, string>>();
    private List<Dictionary<ClientConsts.HarvestResult, string>> LoadArtistDatasOnlyNew = new List<Dictionary<ClientConsts.HarvestResult, string>>();
    private List<UI_Comp_Garden_PotSlot> TargetPos = new List<UI_Comp_Garden_PotSlot>();
    private List<int> RandomSeedSlotIDs = new List<int>();

    private bool isInit = false;
    /// <summary>
    /// Index into HarvestSlotIDs of the pot currently being requested; it advances on each success
    /// or resync.
    /// </summary>
    private int HarvestStep = 0;

    public bool isHarvesting = false;   //수확중에는 버튼 못누름
    public bool isSeeding = false;      //씨뿌리는중에는 버튼 못누름
    /// <summary>
    /// Read by both bulk actions, which refuse to run while it is true.
    /// </summary>
    public bool isResetMeteor = false;      //운석 추첨 상황 확인.

    private LevelUpManager LevelUp;
    private TutorialManager Tuto_mng;
    private ajax_Flower FlowerConncet;



    public delegate void delegate_Tutorial(bool result);
    /// <summary>
    /// Called once with true after a harvest finishes, then cleared.
    /// </summary>
    private delegate_Tutorial m_ResultTutorial;


    private void Awake() {

        // Must be read before GenerateGardenAvata, which parents the new panel under it.
        GardenPanel = gameObject.transform.GetChild(0).transform;

        GenerateGardenAvata();
        int i = 0;
        for (int cnt = 0; cnt < Pots.Length; cnt++) {
            for (int cnt2 = 0; cnt2 < Pots[cnt].childCount; cnt2++) {
                UI_Comp_Garden_PotSlot slot = Pots[cnt].GetChild(cnt2).GetComponent<UI_Comp_Garden_PotSlot>();
                slot.SlotID = FlowerIds[i];
                slot.CompGarden = this;
                slot.InitFlowerData();
                Flowers.Add(slot.SlotID, slot);
                i++;
            }
        }

        // LevelUp must be set here because OnEnable calls it, and Awake runs before the first
        // OnEnable.
        gameObject.AddComponent<LevelUpManager>();
        LevelUp = GetComponent<LevelUpManager>();
        // Every server call in this class goes through this component, so it must be on the same
        // GameObject.
        FlowerConncet = GetComponent<ajax_Flower>();
        Tuto_mng = FindObjectOfType<TutorialManager>();
        
    }

    public void DestroyGardenAvata() {
        if (PanelAvataInfo != null) {
            Destroy(PanelAvataInfo.gameObject);
        }
    }

    /// <summary>
    /// Shows the loading indicator and replaces any existing avatar panel with a fresh instance.
    /// Index 0 puts it first among the panel's children, at local position (0, -62). The avatar
    /// component's own enable and load steps turn loading off.
    /// </summary>
    public void GenerateGardenAvata() {
        UI_Public.Loading(true);
        DestroyGardenAvata();

        PanelAvataInfo = Instantiate(PanelAvataGen).GetComponent<UI_Comp_Garden_Avata>();
        Transform tmp_PanelTransform = PanelAvataInfo.transform;
        tmp_PanelTransform.SetParent(GardenPanel);
        tmp_PanelTransform.SetSiblingIndex(0);
        tmp_PanelTransform.localScale = Vector3.one;
        tmp_PanelTransform.localPosition = new Vector2(0, -62);
    }

    public void InitAllPots() {
        foreach (KeyValuePair<int, UI_Comp_Garden_PotSlot> cur_UI_Comp_Garden_PotSlot in Flowers) {
            cur_UI_Comp_Garden_PotSlot.Value.InitFlowerData();
        }
    }

    // Use this for initialization
    private void Start() {
        UI_Main.ShowBottomMenu(BottomUIType.Garden);
        CheckBottomButtons();
        isInit = true;
    }

    /// <summary>
    /// The first enable comes before Start, so isInit is still false and Start sets the bottom
    /// menu. Later re-enables refresh the menu and the avatar's dress.
    /// </summary>
    private void OnEnable() {        
        LevelUp.LevelUp();
        if (isInit) {
            UI_Main.ShowBottomMenu(BottomUIType.Garden);
            PanelAvataInfo.SetAvataDress();
        }
        
    }

    public void OnClick_Pot(GameObject SlotID) {
        SoundSystem.PlaySE("SE_Touch");
        Debug.Log("OnClick_Pot " + SlotID.name);
    }

    /// <summary>
    /// Stores the tutorial callback; ResultHarvestEffect invokes it and clears it.
    /// </summary>
    public void OnClick_HarvestAllWithTutorial(delegate_Tutorial a_ResultTutorial) {
        m_ResultTutorial = a_ResultTutorial;
        OnClick_HarvestAll();
    }

    public void OnClick_HarvestAll() {
        if(isHarvesting)
            return;

        SoundSystem.PlaySE("SE_touch");

        //운석 추첨중인지 체크
        if (isResetMeteor) {

            //추첨 직후에는 수확을 못하게 막음.
            if (PanelAvataInfo != null) {
                PanelAvataInfo.ShowGardenAvataText(MainSystem.Instance.StringDB[902], 0);
            }

            return;
        }


        HarvestSlotIDs.Clear();
        LoadArtistDatas.Clear();
        LoadArtistDatasOnlyNew.Clear();
        TargetPos.Clear();
        HarvestStep = 0;
        // A pot is harvestable when its slot is in use, shows neither the loading nor the timer
        // object, and its flower data is non-empty and unlocked.
        foreach (KeyValuePair<int, UI_Comp_Garden_PotSlot> cur_UI_Comp_Garden_PotSlot in Flowers) {
            if (cur_UI_Comp_Garden_PotSlot.Value.isUse && !cur_UI_Comp_Garden_PotSlot.Value.Loading.activeSelf && 
                cur_UI_Comp_Garden_PotSlot.Value.TimerSlot.activeSelf == false && 
                !MainSystem.Instance.FlowerData[cur_UI_Comp_Garden_PotSlot.Value.SlotID].IsEmpty()&&
                MainSystem.Instance.FlowerData[cur_UI_Comp_Garden_PotSlot.Value.SlotID].IsUnlock) {
                HarvestSlotIDs.Add(cur_UI_Comp_Garden_PotSlot.Value.SlotID);
                TargetPos.Add(cur_UI_Comp_Garden_PotSlot.Value);
            }
        }
        // With nothing harvestable the method returns before setting isHarvesting, so the button
        // stays usable.
        if (HarvestSlotIDs.Count == 0) {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[248]);
            return;
        }

        // Set before the first request so that repeated clicks return at the top.
        isHarvesting = true;
        UI_Public.Loading(true);
        HarvestAll();
    }
    /// <summary>
    /// Each call sends one request and returns; the callback advances HarvestStep and calls back
    /// in. With 3 slots, steps 0, 1 and 2 request, and step 3 finishes. When no results were
    /// gathered, the effect is skipped and the result step runs at once.
    /// </summary>
    private void HarvestAll() {
        if (HarvestStep < HarvestSlotIDs.Count) {
            FlowerConncet.Harvest(MainSystem.Instance.FlowerData[HarvestSlotIDs[HarvestStep]], ResultGerFlowerData);
        } else {
            if (LoadArtistDatas.Count == 0) {
                UI_Public.Loading(false);
                ResultHarvestAll();
                return;
            }
            Fx_Manager.Fx_Artist.ShowHarvestEffect(LoadArtistDatas, TargetPos, ResultHarvestAll);
        }
    }
    private int SyncRetryHarvestCount = 0;
    /// <summary>
    /// On failure HarvestStep is not advanced; the slot's data is fetched again, and
    /// SyncFlowerResult moves on. On success the result is stored, and results whose New field is 1
    /// are also kept for the result window.
    /// </summary>
    private void ResultGerFlowerData(bool result, Dictionary<ClientConsts.HarvestResult, string> arg_Result) {

        if (!result) {
            FlowerConncet.GetFlower(MainSystem.Instance.FlowerData[HarvestSlotIDs[HarvestStep]].SlotId, SyncFlowerResult);
            return;
        }

        LoadArtistDatas.Add(arg_Result);
        if (arg_Result[ClientConsts.HarvestResult.New].ToInt() == 1) {
            LoadArtistDatasOnlyNew.Add(arg_Result);
        }
        HarvestStep++;
        HarvestAll();
    }
    /// <summary>
    /// A failed resync is retried up to six times, then the game goes back to the Update scene.
    /// </summary>
    private void SyncFlowerResult(bool result, int FlowerSlotID) {
        if (result) {
            Flowers[FlowerSlotID].InitFlowerData();
            HarvestStep++;
            HarvestAll();
        } else {
            //오류나면 6회까지 재시도.
            if (SyncRetryHarvestCount > 5) {
                SoundSystem.PlaySE("SE_alert");
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
                MainSystem.Instance.LoadScene(Scene.Update, true);
            } else {
                SyncRetryHarvestCount++;
                FlowerConncet.GetFlower(MainSystem.Instance.FlowerData[HarvestSlotIDs[HarvestStep]].SlotId, SyncFlowerResult);
            }
        }
    }

    /// <summary>
    /// Refreshes every slot first, so the pots show their harvested state before any result window
    /// opens.
    /// </summary>
    private void ResultHarvestAll() {
        
        foreach (KeyValuePair<int, UI_Comp_Garden_PotSlot> cur_UI_Comp_Garden_PotSlot in Flowers) {
            cur_UI_Comp_Garden_PotSlot.Value.InitFlowerData();
        }
        //신규아티스트만 보상 결과창 표시
        if (LoadArtistDatasOnlyNew.Count > 0) {
            
            // The result window shows only artists marked new; otherwise the final step runs
            // directly.
            HarvestResult.ShowHarvestEffect(LoadArtistDatasOnlyNew, ResultHarvestEffect, true);
        }//이미 가진 아티스트면 결과창 생략 및 수확 인프로세스 해제
        else {
            ResultHarvestEffect();
        }
    }

    /// <summary>
    /// Final harvest step: clears isHarvesting so the button works again, refreshes level, buttons
    /// and reward alert, then fires the one-shot tutorial callback.
    /// </summary>
    private void ResultHarvestEffect() {
        PanelAvataInfo.ShowMission(true);
        
        UI_Main.m_Bottom.RewardAlert.SetActive( MainSystem.Instance.CheckCollectionRewardEnable() );
        CheckBottomButtons();

        isHarvesting = false;      
        UI_Main.m_Top.Update_UI_Lv();
        LevelUp.LevelUp();

        //수확 후에 튜토리얼 로직 실행.
        if (m_ResultTutorial != null) {
            m_ResultTutorial(true);            
            m_ResultTutorial = null;
        }
    }

    /// <summary>
    /// On success, shows a message formatted with the slot ID and reinitialises that slot.
    /// </summary>
    private void SyncFlowerData(bool result, int PotSlotID) {
        if (result) {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(String.Format(MainSystem.Instance.StringDB[249], PotSlotID));
            Flowers[PotSlotID].InitFlowerData();
        }
    }

    public void OnClick_SetAllRandomSeed() {
        if (isSeeding) {
            return;
        }

        //운석 추첨중인지 체크
        if (isResetMeteor) {

            //추첨 직후에는 씨뿌리기를 못하게 막음.
            if (PanelAvataInfo != null) {
                PanelAvataInfo.ShowGardenAvataText(MainSystem.Instance.StringDB[902], 0);
            }

            return;
        }

        TargetPos.Clear();
        RandomSeedSlotIDs.Clear();
        isSeeding = true;
        // Reset so that a run which simply finds nothing to seed reports that, instead of starting
        // a full resync.
        IsAllFlowerSync = false;
        UI_Public.Loading(true);
        SetAllRandomSeed();
    }
    /// <summary>
    /// Each call rescans FlowerData from the start and requests the first qualifying slot, then
    /// returns; ResultRandomSeed calls back in. A seeded slot must stop passing IsEmpty() before
    /// the next scan, or it is requested again. Only slot IDs below 11 qualify, and Flowers must
    /// hold every SlotId in FlowerData, or the indexer throws.
    /// </summary>
    private void SetAllRandomSeed() {
        foreach (KeyValuePair<int, ShareUserGameDataFormat.UserFlowerpotData> curFlowerData in MainSystem.Instance.FlowerData) {
            //region 정원 확장전에는 12번화분 이후를 무조건 쉬었움.
            //확장 이후에는 무조건 활성화 시켜줌. 서버에서는 11~20번까지 다 삭제됨.
            //확장 전에는 일부 꽃들이 isUse=false로 세팅되어 잠금 시켜버림.
            //isUSe로 잠금여부 판단 금지!!!
            if (curFlowerData.Value.IsEmpty() && curFlowerData.Value.IsUnlock && Flowers[curFlowerData.Value.SlotId].isUse && curFlowerData.Value.SlotId < 11) {
                FlowerConncet.SetSeedWithMeteor(curFlowerData.Value, ResultRandomSeed);
            } else {
                continue;
            }
            return;
        }
        CheckReulstSetAllRandomSeed();
    }
    /// <summary>
    /// A failure ends the chain at once and flags a full resync.
    /// </summary>
    private void ResultRandomSeed(bool Result, int SlotID, int SeedID) {
        if (Result) {
            RandomSeedSlotIDs.Add(SlotID);
            TargetPos.Add(Flowers[SlotID]);
            SetAllRandomSeed();
        } else {
            IsAllFlowerSync = true;
            CheckReulstSetAllRandomSeed();
        }
    }
    /// <summary>
    /// If anything was seeded, the effect plays even when a later request failed. With nothing
    /// seeded, a failure triggers a full list resync with its counter reset, and otherwise an alert
    /// is shown.
    /// </summary>
    private void CheckReulstSetAllRandomSeed() {
        if (RandomSeedSlotIDs.Count > 0) {
            UI_Public.Loading(false);
            Fx_Manager.Fx_Artist.ShowSeedFlowerEffect(RandomSeedSlotIDs, TargetPos, ResultSeedFlowerAll);
        } else {

            //여기 조건에 걸리는 경우는 꽃 스롯 동기화가 잘못 되었거나,
            //네트웍 로직이 잘못되었거나, fx 재생이 실패했거나 등의 이유일 수 있다.
            //동기화에 실패한다면 무한 재시도를 요청한다.
            if (IsAllFlowerSync) {                
                SyncRetryCount = 0;
                FlowerConncet.GetFlowerList(SyncAllFlowerList);
            } else {
                UI_Public.Loading(false);
                isSeeding = false;
                SoundSystem.PlaySE("SE_alert");
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[240]);
                CheckBottomButtons();
            }
        }
    }

    /// <summary>
    /// Counts failed full-list fetches; it is reset before each resync.
    /// </summary>
    private int SyncRetryCount = 0;
    private bool IsAllFlowerSync = false;
    private void SyncAllFlowerList(bool result) {
        if (result) {
            isSeeding = false;
            SoundSystem.PlaySE("SE_Good");
            if (PanelAvataInfo != null) {
                PanelAvataInfo.ShowGardenAvataText(string.Format(MainSystem.Instance.StringDB[908], RandomSeedSlotIDs.Count), 0);
            }
            foreach (KeyValuePair<int, UI_Comp_Garden_PotSlot> cur_UI_Comp_Garden_PotSlot in Flowers) {
                cur_UI_Comp_Garden_PotSlot.Value.InitFlowerData();
            }
            UI_Main.m_Bottom.RewardAlert.SetActive(MainSystem.Instance.CheckCollectionRewardEnable());
            CheckBottomButtons();
            return;
        } else {
            // This counter is incremented before the check, so failures 1 through 5 retry and the
            // sixth failure reloads the Update scene: six attempts in all.
            SyncRetryCount++;
            if (SyncRetryCount > 5) {
                SoundSystem.PlaySE("SE_alert");
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
                MainSystem.Instance.LoadScene(Scene.Update, true);
                return;
            }

            FlowerConncet.GetFlowerList(SyncAllFlowerList);
        }
    }

    private void ResultSeedFlowerAll() {
        isSeeding = false;
        SoundSystem.PlaySE("SE_Good");
        if (PanelAvataInfo != null) {
            PanelAvataInfo.ShowGardenAvataText(string.Format(MainSystem.Instance.StringDB[903], RandomSeedSlotIDs.Count), 0);
        }
        foreach (KeyValuePair<int, UI_Comp_Garden_PotSlot> cur_UI_Comp_Garden_PotSlot in Flowers) {
            cur_UI_Comp_Garden_PotSlot.Value.InitFlowerData();
        }

        UI_Main.m_Bottom.RewardAlert.SetActive(MainSystem.Instance.CheckCollectionRewardEnable());
        CheckBottomButtons();        
    }

    /// <summary>
    /// The avatar panel is destroyed before the meteor screen opens, so GenerateGardenAvata must
    /// rebuild it afterwards.
    /// </summary>
    public void OnClick_MeteorInfo() {
        SoundSystem.PlaySE("SE_Touch");
        UI_Public.Loading(true);
        DestroyGardenAvata();
        ShowMeteorInfo();
    }

    public void ShowMeteorInfo(int SlotID=0) {
        UI_Game.OpenMeteor(SlotID);
    }

    /// <summary>
    /// Polling state for LateUpdate. The check runs only while no bottom button applies.
    /// </summary>
    private float ButtonCheckTimer = 0;
    private bool IsButtonCheck = false;
    private int CenterButtonType = 0;

    public GameObject HarvestAllButton;
    public GameObject SetFlowerAllButton;
    public void ShowHarvestAllButtons() {
        SetFlowerAllButton.SetActive(false);
        HarvestAllButton.SetActive(true);
    }

    void LateUpdate() {

        if (IsButtonCheck) {
            ButtonCheckTimer += Time.deltaTime;
            // Resets to 0 rather than subtracting 1, so leftover time is dropped and checks run
            // about once a second or slower.
            if (ButtonCheckTimer >= 1f) {
                CheckBottomButtons();
                ButtonCheckTimer = 0;
            }
        }
    }

    /// <summary>
    /// Per slot, a ready flower (MandrakeId above 0, slot in use, no time left against local
    /// DateTime.Now) sets 1. An empty, unlocked, in-use slot below 11 then sets 2, so within one
    /// slot the seed test wins. Across slots, the last matching slot in Flowers enumeration order
    /// decides.
    /// </summary>
    public void CheckBottomButtons() {        
        CenterButtonType = 0;
        foreach (KeyValuePair<int, UI_Comp_Garden_PotSlot> cur_UI_Comp_Garden_PotSlot in Flowers) {

            //어느 슬롯이든 꽃이 있고 수확 대기시간을 넘었으면 수확버튼 타입으로 설정.
            if (MainSystem.Instance.FlowerData[cur_UI_Comp_Garden_PotSlot.Value.SlotID].MandrakeId > 0 && Flowers[cur_UI_Comp_Garden_PotSlot.Value.SlotID].isUse) {                
                if (MainSystem.Instance.FlowerData[cur_UI_Comp_Garden_PotSlot.Value.SlotID].GetLeftTime(DateTime.Now).TotalSeconds <= 0) {                    
                    CenterButtonType = 1;
                }
            }

            //region 정원 확장전에는 12번화분 이후를 무조건 쉬었움.
            //확장 이후에는 무조건 활성화 시켜줌. 서버에서는 11~20번까지 다 삭제됨.
            //확장 전에는 일부 꽃들이 isUse=false로 세팅되어 잠금 시켜버림.
            //isUSe로 잠금여부 판단 금지!!!
            if (cur_UI_Comp_Garden_PotSlot.Value.SlotID < 11 &&
                Flowers[cur_UI_Comp_Garden_PotSlot.Value.SlotID].isUse &&
                MainSystem.Instance.FlowerData[cur_UI_Comp_Garden_PotSlot.Value.SlotID].IsEmpty() &&
                MainSystem.Instance.FlowerData[cur_UI_Comp_Garden_PotSlot.Value.SlotID].IsUnlock) {

                //아직 수확대기시간이 안넘어간 꽃이어도 무조건 씨뿌리기 타입으로 설정.
                CenterButtonType = 2;
            }
        }

        if (CenterButtonType == 1) {
            //수확대기시간이 지난 꽃이 있는 경우 수확 버튼 활성화
            ShowHarvestAllButtons();
            // Polling stops while a button is shown; clicks and callbacks call this method again.
            IsButtonCheck = false;
        } else if (CenterButtonType == 2) {
            //슬롯이 비었고 잠금해제 되어 있는 경우 씨 뿌리기 버튼 활성화
            SetFlowerAllButton.SetActive(true);
            HarvestAllButton.SetActive(false);
            IsButtonCheck = false;
        } else {
            //슬롯이 비었는데 잠겨있거나 식물이 성장중인 경우. 버튼 비활성화.
            SetFlowerAllButton.SetActive(false);
            HarvestAllButton.SetActive(false);
            // With neither button, polling starts so that a flower's timer running out shows the
            // harvest button within about a second.
            IsButtonCheck = true;
        }        
    }

    public void LockBottomButtons() {
        // Scaling to zero hides the buttons but keeps their active state, so UnLockBottomButtons
        // brings back whatever CheckBottomButtons chose.
        SetFlowerAllButton.transform.localScale = Vector2.zero;
        HarvestAllButton.transform.localScale = Vector2.zero;
    }

    public void UnLockBottomButtons() {
        SetFlowerAllButton.transform.localScale = Vector2.one;
        HarvestAllButton.transform.localScale = Vector2.one;
    }

    public void HideGardenPanel(bool isHide) {
        if (isHide) {
            // Scale is used instead of SetActive, so the panel and its children stay active and
            // keep running their scripts.
            GardenPanel.localScale = Vector2.zero;
        } else {
            GardenPanel.localScale = Vector2.one;
        }
    }

}
