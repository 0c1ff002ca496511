/*
 * Plays one story script. ShowStoryDetail finds the script rows and the artist bundles they need,
 * then loads in a chain: the theme BGM, the background images, then each artist bundle in turn,
 * after which the title panel appears. OnClick_Start plays the BGM, and StartStory shows one row
 * per Next click, building a text box and setting four character slots. When the rows run out or
 * the story is skipped, the bundles are unloaded, and a story not yet completed requests its
 * reward before the finish panel. Closing, or a failed BGM download, destroys the window and calls
 * back the caller by method name.
 */
using UnityEngine;
using DataUtil = OwlCodeExtensions.OwlStringExtensions;

using System.Collections.Generic;

using Spine.Unity;
using UnityEngine.UI;

/**********************************************************
 * 스토리 실행
 **********************************************************/
public class UI_Comp_Story_Detail : MonoBehaviour
{
    public GameObject        PanelTitle;
    public GameObject        PanelContent;
    public GameObject        PanelFinish;

    public Text              TextChapter;
    public Text              TextTitle;

    public RawImage          TownBackground;
    public RawImage          TownForeground;
    public RawImage          TownFloor;

    public Transform         TextBoxContent;
    public GameObject        StoryTextBoxSlot_Left;
    public GameObject        StoryTextBoxSlot_Right;
    public GameObject        StoryTextBoxSlot_Center;
    public GameObject        StoryTextBoxSlot_Narration;
    public Transform         CharacterList;

    public GameObject        ButtonNext;
    public GameObject        ButtonSkip;

    /// <summary>
    /// Character slots found under CharacterList. StartStory addresses indices 0 to 3, so at least
    /// four are required.
    /// </summary>
    private UI_Comp_Story_Detail_Chara[] Characters;
    /// <summary>
    /// Distinct artist bundle names ("artist_" plus the lowercased name) without the ".unity3d"
    /// extension, loaded in list order.
    /// </summary>
    private List<string>                 LoadAssetList = new List<string>();
    public Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// Skeleton data for each LoadAssetList entry, keyed by the same name; StartStory looks
    /// characters up here.
    /// </summary>
    private Dictionary<string, SkeletonDataAsset> ArtistSDA = new Dictionary<string, SkeletonDataAsset>();
    private Dictionary<string, string>   StoryDB = new Dictionary<string, string>();
    /// <summary>
    /// Script rows for this story, read by keys 0 through Count-1 and indexed by StoryStep.
    /// </summary>
    private Dictionary<int, Dictionary<string, string>> StoryDetailDB;
    /// <summary>
    /// Caller object and method name to notify through SendMessage once this window is destroyed.
    /// </summary>
    private GameObject       m_target;
    private string           m_method;
    /// <summary>
    /// Index into LoadAssetList of the bundle being loaded; CompleteArtistAssetBundle advances it.
    /// </summary>
    private int              StepLoadArtistAsset = 0;

    private AssetBundle ThemeBGMAssetBundle;
    private AudioClip ThemeBGMClip;
    private int      StoryStep = 0;
    /// <summary>
    /// Last text box created, so GenTalkSlot can switch its Animator before it adds the next one.
    /// </summary>
    private Transform isPrevSlot = null;

    /// <summary>
    /// Bundle file name of the theme BGM; for example, "Abc" in theme_bgm becomes "abc.unity3d".
    /// Used again after the download finishes.
    /// </summary>
    private string m_TownThemeBGMAssetName;
    
    public void ShowStoryDetail(Dictionary<string, string> a_StoryDB, GameObject a_target, string a_method)
    {
        // The loading overlay stays on until the artist bundles finish or the BGM download fails.
        SoundSystem.PlayBGM_MuteMain(1.0f);
        UI_Public.Loading(true);
        StoryDB = a_StoryDB;
        Characters = CharacterList.GetComponentsInChildren<UI_Comp_Story_Detail_Chara>();
        // Rows come from the data table named in story_db, where the key column equals story_key.
        StoryDetailDB = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData(StoryDB["story_db"], "key", StoryDB["story_key"]);

        m_target = a_target;
        m_method = a_method;

        //각 에셋번들들을 로딩하기 위해 어떤 AssetBundle들이 필요한지 찾아서 리스트를 만든다.
        for (int i = 0; i < StoryDetailDB.Count; i++)
        {
            // Each chara_spine value is a name, optionally followed by "=" and a second part; only
            // the name decides the bundle. For example, "Xy=run" and "XY" both give "artist_xy",
            // which is listed once.
            for (int j = 1; j <= 4; j++)
            {
                string tSC = StoryDetailDB[i]["chara_spine_" + j];
                if (tSC != "-")
                {
                    string tAssetName = string.Empty;
                    if (tSC.Contains("="))
                    {
                        tAssetName = "artist_" + tSC.Split('=')[0].ToLower();
                    }
                    else
                    {
                        tAssetName = "artist_" + tSC.ToLower();
                    }

                    if (!LoadAssetList.Contains(tAssetName))
                    {
                        LoadAssetList.Add(tAssetName);
                    }
                }
            }
        }

        TextChapter.text = StoryDB["no"];
        TextTitle.text = StoryDB["name"];

        //배경음 로딩시작
        if (a_StoryDB["theme_bgm"] == "-")
        {
            // With no theme BGM, loading goes straight to the backgrounds. ThemeBGMClip stays
            // null, so OnClick_Start uses "BGM_Story".
            SetBackground();
        }
        else
        {
            // A clip already in SoundSystem's BGM list is used without loading any bundle.
            if (SoundSystem.SET_BGM_LIST.ContainsKey(a_StoryDB["theme_bgm"].ToLower()))
            {
                ThemeBGMClip = SoundSystem.SET_BGM_LIST[a_StoryDB["theme_bgm"].ToLower()];
                SetBackground();
            }
            else
            {
                m_TownThemeBGMAssetName = string.Format("{0}.unity3d", a_StoryDB["theme_bgm"].ToLower());
                Scene_Town tScene = GameObject.FindObjectOfType<Scene_Town>();

                //현재 Scene이 Town이고 로딩해야하는 AssetBundle이 동일하다면 바로 적용
                if (tScene != null && tScene.ThemeBGMAssetBundle.name == m_TownThemeBGMAssetName)
                {
                    // The town already holds this bundle, so its clip is reused instead of being
                    // downloaded again.
                    ThemeBGMClip = tScene.ThemeBGMClip;
                    SetBackground();
                }
                else
                {
                    //테마 배경음 AssetBundle 다운로드 시작
                    this.GetComponent<AssetbundleDownloadControl>().AssetDownloadStart(
                        string.Format("{0}.cfg", a_StoryDB["theme_bgm"].ToLower()), 
                        new AssetbundleDownloadControl.delegate_ResultHandler(ResultBGMAssetBundleDownload));
                }
            }
        }
    }

    //AssetbundleDownloadControl에서 로딩 끝나면 호출
    private void ResultBGMAssetBundleDownload(bool Result)
    {
        // On failure the window is torn down: loading is cleared, an alert is shown, the bundles
        // are unloaded and the caller is notified. Destroy is deferred to the end of the frame, so
        // the SendMessage below still runs.
        if (Result == false)
        {
            UI_Public.Loading(false);
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[152]);

            UnloadAssetBundle();
            Destroy(gameObject);

            if (m_target != null)
            {
                m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            // On success the .cfg download is followed by loading the matching .unity3d bundle.
            Public_Control.m_AssetBundle.GetSingleAssetBundle(m_TownThemeBGMAssetName, LoadThemeBGM);
        }
    }

    //AssetBundle 로딩 성공하면 배경음 적용시키기
    private void LoadThemeBGM(AssetBundle tmp_AssetBundle)
    {
        // Kept so UnloadAssetBundle can release it. The first AudioClip in the bundle becomes the
        // theme.
        ThemeBGMAssetBundle = tmp_AssetBundle;
        AudioClip[] tmpClip = tmp_AssetBundle.LoadAllAssets<AudioClip>();
        ThemeBGMClip = tmpClip[0];

        SetBackground();
    }

    private void SetBackground()
    {
        // Layers marked "-" are hidden; the others are loaded by LoadBackgroundImage.
        if (StoryDB["background"] == "-")
        {
            TownBackground.gameObject.SetActive(false);
        }

        if (StoryDB["foreground"] == "-")
        {
            TownForeground.gameObject.SetActive(false);
        }

        if (StoryDB["floor"] == "-")
        {
            TownFloor.gameObject.SetActive(false);
        }

        LoadBackgroundImage(StoryDB["background"], StoryDB["foreground"], StoryDB["floor"]);
    }

    private void LoadBackgroundImage(string a_BackgroundFileName, string a_ForegroundFileName, string a_FloorFileName)
    {
        // A layer is fetched only if it has a file name and no texture yet. Each request gets a
        // local persistentDataPath URL and a resource server URL whose RKey query is a random
        // number from 0 to 99999, so the remote URL differs on each request.
        if (TownBackground.texture == null && a_BackgroundFileName != "-")
        {
            Public_Control.m_WebDownloader.Load_ImageFile(a_BackgroundFileName, 
                                                          "file://" + Application.persistentDataPath + "/" + a_BackgroundFileName,
                                                          MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource] + "/" + a_BackgroundFileName + "?RKey=" + UnityEngine.Random.Range(0, 100000), 
                                                          OnCompleteTownBackgroundImageLoad);
        }

        if (TownForeground.texture == null && a_ForegroundFileName != "-")
        {
            Public_Control.m_WebDownloader.Load_ImageFile(a_ForegroundFileName, 
                                                          "file://" + Application.persistentDataPath + "/" + a_ForegroundFileName,
                                                          MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource] + "/" + a_ForegroundFileName + "?RKey=" + UnityEngine.Random.Range(0, 100000), 
                                                          OnCompleteTownForegroundImageLoad);
        }

        if (TownFloor.texture == null && a_FloorFileName != "-")
        {
            Public_Control.m_WebDownloader.Load_ImageFile(a_FloorFileName, 
                                                          "file://" + Application.persistentDataPath + "/" + a_FloorFileName,
                                                          MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource] + "/" + a_FloorFileName + "?RKey=" + UnityEngine.Random.Range(0, 100000), 
                                                          OnCompleteTownFloorImageLoad);
        }

        // The image loads are not waited for. Artist bundle loading starts at once, and the images
        // are filled in by the OnComplete callbacks.
        LoadArtistAssetBundle();
    }

    private void OnCompleteTownBackgroundImageLoad(Texture a_texture)
    {
        TownBackground.texture = a_texture;
    }
    
    private void OnCompleteTownForegroundImageLoad(Texture a_texture)
    {
        TownForeground.texture = a_texture;
    }

    private void OnCompleteTownFloorImageLoad(Texture a_texture)
    {
        TownFloor.texture = a_texture;
    }

    private void UnloadAssetBundle()
    {
        // Hides every character slot before the skeleton bundles are unloaded with Unload(true),
        // which also destroys the assets loaded from them.
        for (int i = 0; i < Characters.Length; i++)
        {
            Characters[i].gameObject.SetActive(false);
        }

        if (ArtistAssetBundles != null)
        {
            foreach(var Pair in ArtistAssetBundles)
            {
                ArtistAssetBundles[Pair.Key].Unload(true);
            }
            // Setting the dictionary to null makes a later call skip this block.
            ArtistAssetBundles = null;
        }

        if (ThemeBGMAssetBundle != null)
        {
            ThemeBGMAssetBundle.Unload(true);
        }

        // The foreground and floor textures loaded for this story are destroyed immediately.
        if (TownForeground.texture != null)
        {
            GameObject.DestroyImmediate(TownForeground.texture);
        }

        if (TownFloor.texture != null)
        {
            GameObject.DestroyImmediate(TownFloor.texture);
        }
    }

    private void LoadArtistAssetBundle()
    {
        // Loads one bundle per call. CompleteArtistAssetBundle advances StepLoadArtistAsset and
        // calls back here, so the bundles load strictly in order. With an empty list it goes
        // straight to the title panel.
        if (StepLoadArtistAsset < LoadAssetList.Count)
        {
            Public_Control.m_AssetBundle.GetSingleAssetBundle(LoadAssetList[StepLoadArtistAsset] + ".unity3d", CompleteArtistAssetBundle);
        }
        else
        {
            UI_Public.Loading(false);
            PanelTitle.SetActive(true);
        }
    }

    private void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
    {
        var res = tmp_AssetBundle.LoadAllAssets();
        string tSDAName = string.Empty;
        for (int i = 0; i < res.Length; i++)
        {
            // The first asset whose name contains "SkeletonData" gives the skeleton asset name; if
            // none matches, the name stays empty.
            if (res[i].name.Contains("SkeletonData"))
            {
                tSDAName = res[i].name;
                break;
            }
        }

        // Both dictionaries use the current LoadAssetList entry as the key. The list holds no
        // duplicates, so Add does not collide.
        ArtistAssetBundles.Add(LoadAssetList[StepLoadArtistAsset], tmp_AssetBundle);
        SkeletonDataAsset tSDA = tmp_AssetBundle.LoadAsset<SkeletonDataAsset>(tSDAName);
        ArtistSDA.Add(LoadAssetList[StepLoadArtistAsset], tSDA);
        StepLoadArtistAsset++;
        LoadArtistAssetBundle();
    }

    //아티스트 관련 세팅을 완료했으니 게임 스타트
    private void StartStory()
    {
        // A StoryStep past the last row ends the story; OnClick_NextTalk moves it forward one row
        // at a time.
        if (StoryStep >= StoryDetailDB.Count)
        {
            OnCompleteStory();
        }
        else
        {
            //텍스트박스 생성
            GenTalkSlot(StoryDetailDB[StoryStep]["type"]);
            //캐릭터 세팅 (캐릭터 그림, 감정표현)
            for (int i = 1; i <= 4; i++)
            {
                // Column numbers 1 to 4 map to character slots 0 to 3.
                int j = i - 1;
                //캐릭터 그림
                //캐릭터가 들어가는 자리가 없다면 숨김
                if (StoryDetailDB[StoryStep]["chara_spine_" + i] == "-")
                {
                    Characters[j].HideCharacter();
                }
                else
                {
                    string tSC = StoryDetailDB[StoryStep]["chara_spine_" + i];
                    // With "=", the second part is passed to ShowCharacter; without it, "stand" is
                    // passed. For example, "Xy=run" passes "Xy" and "run" with the skeleton data
                    // of "artist_xy".
                    if (tSC.Contains("="))
                    {
                        string[] tArray = tSC.Split('=');
                        string tAssetName = "artist_" + tArray[0].ToLower();

                        Characters[j].ShowCharacter(ArtistSDA[tAssetName], tArray[0], tArray[1], i);
                    }
                    else
                    {
                        string tAssetName = "artist_" + tSC.ToLower();
                        Characters[j].ShowCharacter(ArtistSDA[tAssetName], tSC, "stand", i);
                    }
                }

                //감정표현
                if (StoryDetailDB[StoryStep]["emotion_" + i] == "-")
                {
                    Characters[j].HideEmotion();
                }
                else
                {
                    Characters[j].ShowEmoticon(StoryDetailDB[StoryStep]["emotion_" + i]);
                }
            }

            //말하는 캐릭터 표시 및 말안하는 캐릭터 투명하게
            if (StoryDetailDB[StoryStep]["talker"] != "-")
            {
                // All four slots are made non-talkers, then each listed 1-based slot number is
                // made a talker. For example, talker "2" marks Characters[1]; numbers outside 1 to
                // 4 are ignored. When talker is "-", the talker states of the previous step are
                // left as they are.
                for (int i = 0; i < 4; i++)
                {
                    Characters[i].NoTalker();
                }

                List<string> tCharacter = MainSystem.Instance.SplitStringForList(StoryDetailDB[StoryStep]["talker"]);
                for (int i = 0; i < tCharacter.Count; i++)
                {
                    int j  = DataUtil.ToInt(tCharacter[i]) - 1;
                    if (j >= 0 && j < 4)
                    {
                        Characters[j].SetTalker();
                    }
                }
            }

            // Next is shown only after the step is built and is hidden again on click, so one
            // click moves forward one row.
            ButtonNext.SetActive(true);
        }
    }
    
    private void GenTalkSlot(string a_Type)
    {
        // The previous box's Animator gets Mode 2 before the new box appears.
        if (isPrevSlot != null)
        {
            isPrevSlot.GetComponent<Animator>().SetInteger("Mode", 2);
            isPrevSlot = null;
        }
        Transform tTF = null;
        if (a_Type == "Left")
        {
            tTF = GameObject.Instantiate(StoryTextBoxSlot_Left).GetComponent<Transform>();
        }
        else if (a_Type == "Right")
        {
            tTF = GameObject.Instantiate(StoryTextBoxSlot_Right).GetComponent<Transform>();
        }
        else if (a_Type == "Center")
        {
            tTF = GameObject.Instantiate(StoryTextBoxSlot_Center).GetComponent<Transform>();
        }
        else
        {
            // Any type other than Left, Right or Center uses the narration box.
            tTF = GameObject.Instantiate(StoryTextBoxSlot_Narration).GetComponent<Transform>();
        }

        tTF.SetParent(TextBoxContent);
        tTF.localScale = Vector3.one;
        // Each box is placed at the origin of TextBoxContent.
        tTF.localPosition = Vector3.zero;
        UI_Comp_Story_Detail_TextBox tBox = tTF.GetComponent<UI_Comp_Story_Detail_TextBox>();
        tBox.ShowText(StoryDetailDB[StoryStep]);

        isPrevSlot = tTF;
        
    }

    private void OnCompleteStory()
    {
        ButtonNext.SetActive(false);
        ButtonSkip.SetActive(false);

        PanelContent.SetActive(false);

        UnloadAssetBundle();

        // Only a story not yet completed requests its reward; a replay goes straight to the finish
        // panel.
        if (!MainSystem.Instance.CheckCompleteStory(StoryDB["id"]))
        {
            UI_Public.Loading(true);
            this.GetComponent<ajax_CollectionReward>().GetStoryRewardItem(StoryDB, ResultGetReward);
        }
        else
        {
            PanelFinish.SetActive(true);
        }
    }

    private void ResultGetReward(bool Result)
    {
        UI_Public.Loading(false);

        // On success the story data and the bottom bar's story alert are refreshed before the
        // finish panel shows. On failure an alert is shown and the window closes through
        // OnClick_Close.
        if (Result)
        {
            MainSystem.Instance.SetStoryDataWithDisable();
            UI_Main.m_Bottom.StoryAlert.SetActive(MainSystem.Instance.CheckStoryListEnable());
            PanelFinish.SetActive(true);
        }
        else
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            OnClick_Close();
        }
    }

    //버튼 이벤트
    public void OnClick_Start()
    {
        SoundSystem.PlaySE("SE_Touch");
        // The theme clip found in ShowStoryDetail plays if there is one; otherwise the "BGM_Story"
        // track plays.
        if (ThemeBGMClip != null)
        {
            SoundSystem.PlayBGM_Sub(ThemeBGMClip);
        }
        else
        {
            SoundSystem.PlayBGM_Sub("BGM_Story");
        }
        
        PanelTitle.SetActive(false);
        PanelContent.SetActive(true);
        // StoryStep is reset, so starting again replays from the first row.
        StoryStep = 0;
        StartStory();
    }

    public void OnClick_Skip()
    {
        SoundSystem.PlaySE("SE_Touch");
        // Skipping takes the same end path as reaching the last row, including the reward request.
        OnCompleteStory();
    }

    public void OnClick_NextTalk()
    {
        ButtonNext.SetActive(false);
        SoundSystem.PlaySE("SE_Touch");
        StoryStep++;
        StartStory();
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        // Stops the sub BGM started in OnClick_Start before unloading and destroying. The caller's
        // method is then sent by name, and DontRequireReceiver keeps a missing method from raising
        // an error.
        SoundSystem.StopBGM_Sub(1);
        UnloadAssetBundle();

        Destroy(gameObject);

        if (m_target != null)
        {
            m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
        }
    }
}
