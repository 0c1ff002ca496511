/*
 * Shows the player's leader artist as a Spine avatar in the garden. On enable with a leader set,
 * it loads the artist's skeleton bundle and then its voice bundle, caches both on MainSystem and
 * shows the stand animation. On disable it unloads both bundles. A click plays a random talk
 * entry's animation, text and voice, and Update returns to stand when the animation time runs out.
 * It also sends leader and costume changes through ajax_Town and forwards mission display to the
 * mission component.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine.UI;
using ShareUserGameDataFormat;
using OwlCodeExtensions;

public class UI_Comp_Garden_Avata : MonoBehaviour {
    [Header("Avata")]
    public SkeletonGraphic SpineAvata;
    public GameObject TalkPanel;
    public PlayMakerFSM TalkFSM;

    [Header("Avata Talk Box")]
    public GameObject TalkBox;
    public Text TextTalk;
    public Text TextName;
    public UI_Comp_Garden_Mission MissionPanel;
    
    /// <summary>
    /// Blocks further clicks while a talk animation plays; m_AnimationTime counts down its
    /// remaining seconds.
    /// </summary>
    bool isHiAnime = false;
    float m_AnimationTime;       //애니메이션 재생시간
    private float m_AnimationTalk = 2.5f;  //말풍서 표시시간
    /// <summary>
    /// Filled only when the skeleton bundle is loaded, and cleared on disable.
    /// </summary>
    private List<Dictionary<string, string>> TalkDB = new List<Dictionary<string, string>>();

    private ajax_Town SetAvataData;
    private Scene_Game SceneGarden;
    private UI_Comp_Garden_Mission PanelMisson;
    void Awake() {
        // Hidden and at zero scale until the skeleton is assigned and SetAvataDress scales it to
        // one.
        SpineAvata.transform.localScale = Vector3.zero;
        SpineAvata.gameObject.SetActive(false);
        MissionPanel = GetComponent<UI_Comp_Garden_Mission>();
        gameObject.AddComponent<ajax_Town>();
        SetAvataData = GetComponent<ajax_Town>();
        PanelMisson = GetComponent<UI_Comp_Garden_Mission>();
        SceneGarden = FindObjectOfType<Scene_Game>();
    }

    /// <summary>
    /// True restores the talk panel. False zero-scales the talk panel and the mission panel while
    /// leaving them active.
    /// </summary>
    public void HideAvataUI (bool isShow) {
        if (isShow) {
            TalkPanel.transform.localScale = Vector3.one;
        } else {
            TalkPanel.transform.localScale = Vector3.zero;
            PanelMisson.MissionPanel.transform.localScale = Vector3.zero;
        }
    }

    public void ShowMission(bool IsOnlyUpdate=false) {
        if (IsOnlyUpdate) {
            PanelMisson.UpdateMissionContent();
        }else{
            PanelMisson.CheckMissionShow();
        }
    }

    /// <summary>
    /// A LeaderID of "0" skips loading and only hides the loading indicator.
    /// </summary>
    void OnEnable() {
        UI_Main.m_Top.CheckContentVersion();
        if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] != "0") {
            UI_Public.Loading(true);
            InitMyAvata();
        }else{
            UI_Public.Loading(false);
        }
    }
    void OnDisable() {
        TalkDB.Clear();
        SpineAvata.gameObject.SetActive(false);
        if (MainSystem.Instance.GardenAvataAssetbundle != null) {            
            // Unload(true) also destroys objects loaded from the bundle. The fields are nulled so
            // that the next InitMyAvata loads again.
            MainSystem.Instance.GardenAvataAssetbundle.Unload(true);
            MainSystem.Instance.GardenAvataAssetbundle = null;
            MainSystem.Instance.GardenAvataSDA = null;
        }
        if (MainSystem.Instance.GardenAvataVoiceAssetbundle != null) {
            MainSystem.Instance.GardenAvataVoiceAssetbundle.Unload(true);
            MainSystem.Instance.GardenAvataVoiceAssetbundle = null;
            MainSystem.Instance.GardenAvataVoice.Clear();
        }
    }   
    private void InitMyAvata() {
        // Loading runs only when no skeleton bundle is cached. Otherwise it just hides the loading
        // indicator and shows nothing new.
        if (MainSystem.Instance.GardenAvataAssetbundle == null) {
            TalkDB = MainSystem.Instance.GetTalkDBWithTouch(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]);
            Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["asset_artist"]), CompleteArtistAssetBundle);
        } else {
            UI_Public.Loading(false);
        }
    }
    private void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle) {
        string tmpSkeletonDataName = string.Empty;
        // Takes the first asset whose name contains "SkeletonData" as the skeleton to load. The
        // voice bundle is requested only after this one completes.
        Object[] tmpAssets = tmp_AssetBundle.LoadAllAssets();
        foreach (Object asset in tmpAssets) {
            if (asset.name.Contains("SkeletonData")) {
                tmpSkeletonDataName = asset.name;
                break;
            }
        }

        MainSystem.Instance.GardenAvataSDA = tmp_AssetBundle.LoadAsset<SkeletonDataAsset>(tmpSkeletonDataName);
        MainSystem.Instance.GardenAvataAssetbundle = tmp_AssetBundle;
        Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["asset_voice"]), CompleteArtistVoiceAssetBundle);
    }
    private void CompleteArtistVoiceAssetBundle(AssetBundle tmp_AssetBundle) {
        AudioClip[] tmpList = tmp_AssetBundle.LoadAllAssets<AudioClip>();
        MainSystem.Instance.GardenAvataVoice.Clear();
        for (int tmp_Cnt = 0; tmp_Cnt < tmpList.Length; tmp_Cnt++) {
            // Clips are keyed by name, so two clips with the same name make Add throw.
            MainSystem.Instance.GardenAvataVoice.Add(tmpList[tmp_Cnt].name, tmpList[tmp_Cnt]);
        }
        MainSystem.Instance.GardenAvataVoiceAssetbundle = tmp_AssetBundle;
        ShowGardenAvata();

    }
    private void ShowGardenAvata() {
        UI_Public.Loading(false);
        SpineAvata.skeletonDataAsset = MainSystem.Instance.GardenAvataSDA;
        SpineAvata.initialSkinName = MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["spine"];
        ChangeSpineAnimation(ClientConsts.ArtistAnimationName.stand.ToString());
        SpineAvata.gameObject.SetActive(true);

        // The scene's garden state step runs only once tutorial 0 is complete and no meteor reset
        // is flagged.
        if (MainSystem.Instance.TutorialComplete[0] && !MainSystem.Instance.ResetMeteor) {
            //튜토리얼을 마친 상태면 튜토 시작.
            SceneGarden.SceneGardenState();
        }

    }
    /// <summary>
    /// Start animation and loop must be set before Initialize(true) rebuilds the skeleton. The
    /// dress is reapplied on the rebuilt skeleton, and the animation length comes from the "time"
    /// column.
    /// </summary>
    private void ChangeSpineAnimation(string a_AnimationName) {
        SpineAvata.startingAnimation = a_AnimationName;
        SpineAvata.startingLoop = MainSystem.Instance.SpineAnimationDB[a_AnimationName]["loop"].ToBoolean();
        SpineAvata.Initialize(true);
        SetAvataDress();
        m_AnimationTime = MainSystem.Instance.SpineAnimationDB[a_AnimationName]["time"].ToSingle();
    }

        /// <summary>
        /// Copies the current dress field, then for each dress type enables it only if the artist's
        /// row has a column of that name and the costume code in it is enabled in the costume data.
        /// The result is sent as the town avatar for the given artist.
        /// </summary>
        public void SetNewAvata(string ArtistID) {
        if (ArtistID != "0"){

            ShareUserGameDataFormat.AvataDressEnableStore tmp_State = new ShareUserGameDataFormat.AvataDressEnableStore(MainSystem.Instance.AvataDress.AvataDressField);
            for (int tmp_Slot = 0; tmp_Slot < SpineSlotManager.Instance.DressTypeList.Count; tmp_Slot++) {

                string tmp_Text = SpineSlotManager.Instance.DressTypeList[tmp_Slot].ToString();
                if (MainSystem.Instance.ArtistDB[ArtistID].ContainsKey(tmp_Text)) {
                    int tmp_DressCode = MainSystem.Instance.ArtistDB[ArtistID][tmp_Text].ToInt();
                    if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(tmp_DressCode)) {
                        tmp_State.SetEnable(SpineSlotManager.Instance.DressTypeList[tmp_Slot]);
                    }else{
                        tmp_State.SetDisable(SpineSlotManager.Instance.DressTypeList[tmp_Slot]);
                    }
                } else {
                    tmp_State.SetDisable(SpineSlotManager.Instance.DressTypeList[tmp_Slot]);
                }
            }

            ShareUserGameDataFormat.TownUserAvataData tmpUser = new ShareUserGameDataFormat.TownUserAvataData((short)1, ArtistID.ToInt(), tmp_State.avataDressField, true, MainSystem.Instance.CheckArtistMaster(ArtistID));
            SetAvataData.ChangeTownAvata(tmpUser, 0, ResultChangeAvata);
        }
    }
    private void ResultChangeAvata(bool Result) {

        if (Result) {
            ShowGardenAvataText(MainSystem.Instance.StringDB[905], 0);
            // Re-runs avatar loading, which only loads if no skeleton bundle is cached.
            InitMyAvata();

        }
    }
    public void UpdateLeaderCostume() {

        if (!MainSystem.Instance.AutoDressUpdate[1]) {
            return;
        }
        
        // Compares the first town avatar's stored dress with its up-to-date dress. On a
        // difference, the local state is replaced before the server call, whatever its result.
        AvataDressEnableStore tmp_MyDressCombi = new AvataDressEnableStore(MainSystem.Instance.MyTownAvataList[0].TownAvataDressState.AvataDressField);
        AvataDressEnableStore tmp_UpTodate = MainSystem.Instance.UpToDateDressState(MainSystem.Instance.MyTownAvataList[0], MainSystem.Instance.MyTownAvataList[0].TownAvataId.ToString());
        if (tmp_MyDressCombi.AvataDressField != tmp_UpTodate.AvataDressField) {

            MainSystem.Instance.MyTownAvataList[0].TownAvataDressState = tmp_UpTodate;

            GetComponent<ajax_Town>().ChangeTownAvata(MainSystem.Instance.MyTownAvataList[0], 0, ResultChangeCostume);
        }

    }
    private void ResultChangeCostume(bool Result) {
        if (Result) {
            ShowGardenAvataText(MainSystem.Instance.StringDB[906], 0);
            SetAvataDress();          
        }
    }

    public void SetAvataDress() {
        if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] == "0") {
            return;
        }
        if (SpineAvata != null) {
            SpineSlotManager.Instance.SetArtistDress(SpineAvata.Skeleton, MainSystem.Instance.AvataDress);
            SpineAvata.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Returns early only when there is no leader and a meteor reset is flagged together. The talk
    /// box shows only for a box type above 0.
    /// </summary>
    public void ShowGardenAvataText(string a_str, int a_box = 0) {
        if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] == "0" && MainSystem.Instance.ResetMeteor) {
            return;
        }

        PanelMisson.HideMissionPanel();
        TalkBox.SetActive(a_box >0 ? true : false);
        TextTalk.text = a_str;
        TextName.text = MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["concept_name"];
        TalkFSM.Fsm.Event("show");
    }

    public void OnClick_Avata() {
        if (isHiAnime) { return; }
        if (TalkDB.Count > 0) {
            // UnityEngine's integer Random.Range excludes the maximum, so any index from 0 to
            // Count-1 can be chosen.
            int selectText = Random.Range(0, TalkDB.Count);
            
            ChangeSpineAnimation(TalkDB[selectText]["animation"]);          
          
            isHiAnime = true;
            ShowGardenAvataText(TalkDB[selectText]["text"], TalkDB[selectText]["type"].ToInt());
            OnClick_PlayVoice(TalkDB[selectText]["se"]);
        }
    }
    private void OnClick_PlayVoice(string PlayVoiceName) {
        if (MainSystem.Instance.GardenAvataVoice.ContainsKey(PlayVoiceName)) {
            SoundSystem.PlayVoice(MainSystem.Instance.GardenAvataVoice[PlayVoiceName]);
        }
    }
    void Update() {
        if (isHiAnime) {
            // The check comes before the decrement. With time 2.0 and 0.5-second frames, it goes
            // 2.0, 1.5, 1.0, 0.5, 0.0, and the next frame returns to stand.
            if (m_AnimationTime <= 0) {               
                ChangeSpineAnimation(ClientConsts.ArtistAnimationName.stand.ToString());
                isHiAnime = false;
            }
            m_AnimationTime -= Time.deltaTime;
        }
    }
}
