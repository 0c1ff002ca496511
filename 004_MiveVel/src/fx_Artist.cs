/*
 * Loads the Spine skeleton and voice asset bundles for a list of harvest results, then starts one
 * delayed slot effect per pot and resets everything when the last slot reports back.
 * ShowHarvestEffect stores its inputs and runs LoadArtistAsset, which walks loadStep through the
 * list one asynchronous bundle at a time; each load callback advances the step and re-enters the
 * loop. When the list runs out, the voice pass repeats the same pattern and then calls ShowEffect.
 * ShowEffect and ShowSeedingEffect recurse over ShowStep and raise isShowFxCount for each slot
 * they start, and CompleteShowFxAll counts it back down to reach ResetFx.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Spine.Unity;
using ClientConsts;
using OwlCodeExtensions;
using OwlDataAssetComponent;

public class fx_Artist : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    /// <summary>
    /// Stored by both Show methods and invoked by ResetFx, which then clears it.
    /// </summary>
    delegate_ResultHandler m_ResultHandler;

    /// <summary>
    /// Keyed by the result's ArtistAsset name, so results that share a bundle load it only once per
    /// run; ArtistSDA uses the same keys for the skeleton taken from each bundle.
    /// </summary>
    public Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();
    public Dictionary<string, SkeletonDataAsset> ArtistSDA = new Dictionary<string, SkeletonDataAsset>();
    /// <summary>
    /// Keyed by the result's ArtistAssetVoice name; HarvestVoice maps that key to the bundle's
    /// clips by clip name.
    /// </summary>
    public Dictionary<string, AssetBundle> ArtistVoiceAssetBundles = new Dictionary<string, AssetBundle>();
    public Dictionary<string, Dictionary<string, AudioClip> > HarvestVoice = new Dictionary<string, Dictionary<string, AudioClip>>();

    string SetAvataID;
    /// <summary>
    /// loadStep indexes LoadArtistIds during both load passes; ShowStep indexes it during display
    /// and is also read by PlayArtist.
    /// </summary>
    int loadStep;
    int ShowStep;
    /// <summary>
    /// Slots started but not yet finished; ResetFx runs when this drops below 1.
    /// </summary>
    int isShowFxCount;
    List<Dictionary<ClientConsts.HarvestResult, string>> LoadArtistIds;
    List<UI_Comp_Garden_PotSlot> TargetPos;
    List<int> LoadFlowerSlotIds;

    Vector3 SkelScale = new Vector3(0.5f, 0.5f, 1f);
    Vector3 FxDefaultPos = new Vector3(-2000f, 2000f, 0f);

    List<LTDescr> LstLTD = new List<LTDescr>();

    /// <summary>
    /// Unload(true) also destroys the assets loaded from each bundle, so the skeletons and clips
    /// held in ArtistSDA and HarvestVoice are released along with their dictionaries before the
    /// handler runs and the object is hidden.
    /// </summary>
    public void ResetFx()
    {
        if (ArtistAssetBundles != null)
        foreach (var one in ArtistAssetBundles) {
            one.Value.Unload(true);
        }
        ArtistAssetBundles.Clear();
        ArtistSDA.Clear();
        if (ArtistVoiceAssetBundles != null)
        foreach (var one in ArtistVoiceAssetBundles) {
            one.Value.Unload(true);
        }
        ArtistVoiceAssetBundles.Clear();
        HarvestVoice.Clear();

        for (int i = 0; i < LstLTD.Count; i++) {
            LeanTween.cancel(LstLTD[i].uniqueId);
        }
        LstLTD.Clear();

        if (m_ResultHandler != null) {
            m_ResultHandler();
        }
        m_ResultHandler = null;

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Each result must hold the ArtistAsset, ArtistID, ArtistAssetVoice, ArtistSpineSkin and New
    /// keys, and a_Targets needs at least one slot per result because both lists are indexed by the
    /// same step.
    /// </summary>
    public void ShowHarvestEffect(List<Dictionary<ClientConsts.HarvestResult, string>> a_ArtistIds, List<UI_Comp_Garden_PotSlot> a_Targets, delegate_ResultHandler a_ResultHandler)
    {
        m_ResultHandler = a_ResultHandler;
        TargetPos = a_Targets;
        LoadArtistIds = a_ArtistIds;
        gameObject.SetActive(true);
        loadStep = 0;

        LoadArtistAsset();
    }

    /// <summary>
    /// Skips results whose bundle is already cached and results for the player's leader, whose
    /// skeleton comes from MainSystem.GardenAvataSDA. Example: with three results where the second
    /// is the leader, bundles load for steps 0 and 2 only. When a load is requested, the step
    /// advances in CompleteArtistAssetBundle rather than here.
    /// </summary>
    void LoadArtistAsset()
    {
        if (loadStep < LoadArtistIds.Count) {
            if (!ArtistAssetBundles.ContainsKey(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset]) && LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistID] != MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]) {
                Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset]), CompleteArtistAssetBundle);
            }else{
                loadStep++;
                LoadArtistAsset();
            }
        }else{
            loadStep = 0;
            LoadArtistVoiceAsset();
        }
    }

    /// <summary>
    /// A voice bundle is fetched only when MainSystem has an avatar voice bundle and its name
    /// differs from this result's bundle file name; if GardenAvataVoiceAssetbundle is null, no
    /// voice bundle is loaded for any result.
    /// </summary>
    void LoadArtistVoiceAsset()
    {
        if (loadStep < LoadArtistIds.Count) {
            bool CheckAvata = false;
            if (MainSystem.Instance.GardenAvataVoiceAssetbundle != null && string.Format("{0}.unity3d", LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice]) != MainSystem.Instance.GardenAvataVoiceAssetbundle.name) {
                CheckAvata = true;
            }

            if (!ArtistVoiceAssetBundles.ContainsKey(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice]) && CheckAvata) {
                Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice]), CompleteArtistVoiceAssetBundle);
            }else{
                loadStep++;
                LoadArtistVoiceAsset();
            }
        }else{
            ShowStep = 0;
            isShowFxCount = 0;
            ShowEffect();
        }
    }

    /// <summary>
    /// Takes the first asset whose name contains SkeletonData. Dictionary.Add throws if the key is
    /// already present, which the ContainsKey check in LoadArtistAsset guards against.
    /// </summary>
    void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
    {
        string SkeletonDataName=string.Empty;
        UnityEngine.Object[] objs=tmp_AssetBundle.LoadAllAssets();
        foreach (var obj in objs) {
            if (obj.name.Contains("SkeletonData")) {
                SkeletonDataName = obj.name;
                break;
            }
        }
        SkeletonDataAsset sda=tmp_AssetBundle.LoadAsset<SkeletonDataAsset>(SkeletonDataName);

        ArtistSDA.Add(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset], sda);
        ArtistAssetBundles.Add(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset], tmp_AssetBundle);

        loadStep++;
        LoadArtistAsset();
    }

    /// <summary>
    /// Indexes the bundle's clips by name so ShowEffect can look up the harvest_voice entry; two
    /// clips with the same name would make Add throw.
    /// </summary>
    void CompleteArtistVoiceAssetBundle(AssetBundle tmp_AssetBundle)
    {
        Dictionary<string, AudioClip> tmp_HarvestVoice = new Dictionary<string, AudioClip> ();
        AudioClip[] tmp_Clips = tmp_AssetBundle.LoadAllAssets<AudioClip>();
        tmp_HarvestVoice.Clear ();
        for (int vi = 0; vi < tmp_Clips.Length; vi++) {
            tmp_HarvestVoice.Add(tmp_Clips[vi].name, tmp_Clips[vi]);
        }
        HarvestVoice.Add (LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice], tmp_HarvestVoice);
        ArtistVoiceAssetBundles.Add (LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice], tmp_AssetBundle);

        loadStep++;
        LoadArtistVoiceAsset();
    }

    /// <summary>
    /// Replaces the skeleton data, switches the atlas materials to the Spine/Skeleton shader and
    /// re-initialises with the given skin and the stand animation. The dress lookup reads ShowStep,
    /// so this must run before ShowEffect increments the step.
    /// </summary>
    public void PlayArtist (SkeletonGraphic skels, SkeletonDataAsset sda, string SkinName)
    {
        skels.skeletonDataAsset = sda;
        //----change shader
        for (int vi = 0; vi < skels.skeletonDataAsset.atlasAssets.Length; vi++) {
            // Every material of each atlas asset gets the shader.
            for (int mi = 0; mi < skels.skeletonDataAsset.atlasAssets [vi].materials.Length; mi++) {
                skels.skeletonDataAsset.atlasAssets [vi].materials [mi].shader = Shader.Find ("Spine/Skeleton");
            }
        }

        skels.initialSkinName = SkinName;
        skels.startingAnimation = ArtistAnimationName.stand.ToString ();
        skels.Initialize (true);
        SpineSlotManager.Instance.SetArtistDress(skels.Skeleton, LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]);
    }

    /// <summary>
    /// Sets up one slot per call and recurses, so every slot is started in the same frame;
    /// DelayTime staggers when each one appears. The leader gets the avatar skeleton with the spine
    /// skin from ArtistDB, and any other artist gets its loaded skeleton with the result's own
    /// skin.
    /// </summary>
    void ShowEffect()
    {
        UI_Public.Loading(false);
        if (ShowStep >= LoadArtistIds.Count) {
            return;
        }

        TargetPos[ShowStep].HarvestFxArtist.SkelsArtists.gameObject.SetActive(true);
        TargetPos[ShowStep].HarvestFxArtist.GemIcon.gameObject.SetActive(false);

        if (LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID] == MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]) {
            PlayArtist(TargetPos[ShowStep].HarvestFxArtist.SkelsArtists, MainSystem.Instance.GardenAvataSDA, MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["spine"]);
        }else{
            PlayArtist(TargetPos[ShowStep].HarvestFxArtist.SkelsArtists, ArtistSDA[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAsset]], LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistSpineSkin]);
        }

        bool CheckAvata = false;
        // This is the inverse of the loading test: a result whose voice bundle is the avatar
        // bundle takes the leader's harvest_voice clip from GardenAvataVoice. Otherwise the clip
        // is set only when HarvestVoice holds both the bundle key and the clip name.
        if (MainSystem.Instance.GardenAvataVoiceAssetbundle != null && string.Format("{0}.unity3d", LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]) == MainSystem.Instance.GardenAvataVoiceAssetbundle.name) {
            CheckAvata = true;
        }
        if (CheckAvata) {
            //-- Avata voice
            string tmp_HarvestAudioClip = MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["harvest_voice"];
            if (MainSystem.Instance.GardenAvataVoice.ContainsKey(tmp_HarvestAudioClip)) {
                TargetPos[ShowStep].HarvestFxArtist.HarvestAudioClip = MainSystem.Instance.GardenAvataVoice[tmp_HarvestAudioClip];
            }
        }else{
            //-- Artist voice
            string tmp_HarvestAudioClip = MainSystem.Instance.ArtistDB[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistID]]["harvest_voice"];
            if (HarvestVoice.ContainsKey(LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]) && HarvestVoice[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]].ContainsKey(tmp_HarvestAudioClip)) {
                TargetPos[ShowStep].HarvestFxArtist.HarvestAudioClip = HarvestVoice[LoadArtistIds[ShowStep][ClientConsts.HarvestResult.ArtistAssetVoice]][tmp_HarvestAudioClip];
            }
        }

        // New is a string flag; only the value 1 shows the icon.
        if (LoadArtistIds[ShowStep][ClientConsts.HarvestResult.New].ToInt() == 1) {
            TargetPos[ShowStep].HarvestFxArtist.NewIcon.SetActive(true);
        }else{
            TargetPos[ShowStep].HarvestFxArtist.NewIcon.SetActive(false);
        }

        TargetPos[ShowStep].HideFlowerInfo();

        TargetPos[ShowStep].HarvestFxArtist.transform.position = TargetPos[ShowStep].transform.position;
        // Example: the third slot (ShowStep 2) waits 0.4 seconds.
        TargetPos[ShowStep].HarvestFxArtist.DelayTime = 0.2f * ShowStep;
        TargetPos[ShowStep].HarvestFxArtist.ShowFx(CompleteShowFxAll);

        ShowStep++;
        isShowFxCount++;
        ShowEffect();
    }

    /// <summary>
    /// Each slot calls this once when it finishes; with three slots, the third call takes the count
    /// from 1 to 0 and triggers the reset.
    /// </summary>
    void CompleteShowFxAll()
    {
        isShowFxCount--;
        if (isShowFxCount < 1) {
            ResetFxArtist();
        }
    }

    void ResetFxArtist()
    {
        ResetFx();
    }

    /// <summary>
    /// Seeding path with no bundle loading: it shows gem icons in the same slots and ends through
    /// the same completion counter.
    /// </summary>
    public void ShowSeedFlowerEffect(List<int> a_FlowerSlotIDs, List<UI_Comp_Garden_PotSlot> a_Targets, delegate_ResultHandler a_ResultHandler)
    {
        LoadFlowerSlotIds = a_FlowerSlotIDs;
        m_ResultHandler = a_ResultHandler;
        TargetPos = a_Targets;
        gameObject.SetActive(true);
        ShowStep = 0;

        ShowSeedingEffect();
    }

    void ShowSeedingEffect()
    {
        UI_Public.Loading(false);
        if (ShowStep >= LoadFlowerSlotIds.Count) {
            return;
        }

        TargetPos[ShowStep].HarvestFxArtist.SkelsArtists.gameObject.SetActive(false);
        TargetPos[ShowStep].HarvestFxArtist.GemIcon.gameObject.SetActive(true);

        TargetPos[ShowStep].HarvestFxArtist.NewIcon.SetActive(false);
        // The flower in the slot gives a MandrakeId, which is used as the ArtistDB key for the
        // gem_icon name.
        string GemID = MainSystem.Instance.FlowerData[LoadFlowerSlotIds[ShowStep]].MandrakeId.ToString();
        TargetPos[ShowStep].HarvestFxArtist.GemIcon.sprite = MainSystem.Instance.GemIcon[MainSystem.Instance.ArtistDB[GemID]["gem_icon"]];

        string tmp_SE_ID = "SE_Dirorong";
        // SET_SE_LIST is looked up with the lower-cased sound-effect name.
        TargetPos[ShowStep].HarvestFxArtist.HarvestAudioClip = SoundSystem.SET_SE_LIST[tmp_SE_ID.ToLower()];

        TargetPos[ShowStep].HideFlowerInfo();

        TargetPos[ShowStep].HarvestFxArtist.transform.position = TargetPos[ShowStep].transform.position;
        TargetPos[ShowStep].HarvestFxArtist.DelayTime = 0.2f * ShowStep;
        TargetPos[ShowStep].HarvestFxArtist.ShowFx(CompleteShowFxAll);

        ShowStep++;
        isShowFxCount++;
        ShowSeedingEffect();
    }
}
