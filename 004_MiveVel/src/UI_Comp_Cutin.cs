/*
 * Shows an artist cut-in popup with a Spine character, a name and a line of talk, then reports
 * back to a caller through SendMessage when it ends. ShowCutinAritst gets the skeleton bundle from
 * the leader avatar bundle, from another open screen's cache, or by loading it asynchronously, and
 * CompleteAvataAssetBundle continues the chain. CheckVoiceAssetBundle resolves the voice bundle
 * the same way and fills VoiceList, and SetData then fills the panel and tweens it open.
 * StartAnimationComplete picks a random talk line and plays its voice. OnClick_Close tweens the
 * panel shut, and CloseAnimationComplete unloads only the bundles this component loaded itself
 * before notifying the target.
 */
using UnityEngine;
using System.Collections.Generic;

using Spine;

public class UI_Comp_Cutin : MonoBehaviour
{
	public GameObject BGCloseButton;				// 버튼

	public Spine.Unity.SkeletonGraphic SpineArtist;					// 스파인 객체

    public UnityEngine.UI.Text TextName;            // 이름

    public UnityEngine.UI.Text TextContent;         // 컨텐츠

    public GameObject PanelContent;                 // 팝업 
    /// <summary>
    /// X stays 1 and Y is 0, so applying this scale collapses the panel vertically; both the open
    /// and close tweens start from or return to it.
    /// </summary>
    private Vector2 PanelDefaultScale = new Vector2(1f, 0f);

    /// <summary>
    /// Selects which talk lines GetTalkDBWithType returns and, when none exist, which fallback
    /// public string is shown.
    /// </summary>
    ClientConsts.TalkType m_TalkType;
    private string LoadArtistID;
    private Spine.Unity.SkeletonDataAsset m_SDA;

    /// <summary>
    /// Set only when this component loaded the bundle itself, so UnloadAssets never unloads bundles
    /// borrowed from MainSystem or other screens.
    /// </summary>
    private AssetBundle m_AB;                       // 스파인 번들
    /// <summary>
    /// Owned under the same rule as m_AB: only voice bundles loaded by this component are stored
    /// here and later unloaded.
    /// </summary>
    private AssetBundle m_VAB;                      // 보이스 번들

    private string AssetVoiceFileName;              // 보이스 파일 이름

    private List<Dictionary<string, string>> TalkDB = new List<Dictionary<string, string>>();               // 대사 목록
    private Dictionary<string, AudioClip> VoiceList = new Dictionary<string, AudioClip>();                  // 보이스 목록

    private LTDescr LTText;
    /// <summary>
    /// Gates OnClick_Close: while false, a tap only reveals the full text, and once true the next
    /// tap closes the popup.
    /// </summary>
    private bool isTypingFinish;

    //콜백
    private string m_set_talk;                      // 결정된 대사
    private string m_set_animation;                 // 결정된 표정

    /// <summary>
    /// Object and method name notified through SendMessage, either when the cut-in is skipped or
    /// after it has fully closed.
    /// </summary>
    private GameObject m_target;   
    private string m_method;        
    
    #region Open
    public void ShowCutinAritst(string ArtistID, ClientConsts.TalkType a_TalkType, GameObject a_target, string a_method)
    {
        BGCloseButton.SetActive(false);                                                             // 닫기 방지 
        
        this.m_target = a_target;
        this.m_method = a_method;

        this.m_TalkType = a_TalkType;
        this.LoadArtistID = ArtistID;

        // 처음 시작할 때 말걸기는 없다.
        bool isShow = true;
        if (MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Title.ToString())      
        {
            // In the title scene only the Start talk type may show a cut-in, and every other type
            // is suppressed.
            isShow = false;

            if (a_TalkType == ClientConsts.TalkType.Start)                      
                isShow = true;
        }

        // 대사가 없어요
        if(LoadArtistID == "0" || isShow == false)                                                            
        {
            // 육성동안은 메시지가 호출이란 콜백이 없다
            if (m_target != null)
                m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);     // 재화부족 메시지 팝업 호출

            // Artist "0" or a suppressed talk never opens the popup, but the target is still
            // notified at once, so callers always get their callback.
            return;
        }

        AssetVoiceFileName = MainSystem.Instance.ArtistDB[LoadArtistID]["asset_voice"];      // 보이스

        this.gameObject.SetActive(true);

        // The player's leader reuses the avatar bundle already held by MainSystem, and m_AB stays
        // null so this bundle is not unloaded on close.
        if (LoadArtistID == MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] && MainSystem.Instance.GardenAvataAssetbundle != null)
        {
            this.LoadArtistID = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID];
            CompleteAvataAssetBundle(MainSystem.Instance.GardenAvataAssetbundle);
        }
        else
        {
            string tmpAssetString = MainSystem.Instance.ArtistDB[LoadArtistID]["asset_artist"];
            if (!CheckAleadyArtistAssetLoaded())
            {
                // Asynchronous load; its callback stores the bundle in m_AB, which marks it as
                // owned here and due for unloading.
                Public_Control.m_AssetBundle.GetSingleAssetBundle(tmpAssetString + ".unity3d", new AssetBundleLoader.dlg_LoadAB(CompleteArtistAssetBundle));
            }
        }
    }

    // 중복로딩 방지
    private bool CheckAleadyArtistAssetLoaded()
    {
        // Checks three scene screens' bundle caches, keyed by the artist's asset name, in a fixed
        // order. On the first hit it continues the load chain synchronously without setting m_AB
        // and returns true, so the caller must not also start a download.
        UI_Comp_Town tmpObj = Object.FindObjectOfType<UI_Comp_Town>();

        if (tmpObj && tmpObj.ArtistAssetBundles.ContainsKey(MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_artist"]))
        {
            this.CompleteAvataAssetBundle(tmpObj.ArtistAssetBundles[MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_artist"]]);
            return true;
        }

        UI_Comp_TownArtistSetting tmpObj1 = GameObject.FindObjectOfType<UI_Comp_TownArtistSetting>();

        if (tmpObj1 && tmpObj1.ArtistAssetBundles.ContainsKey(MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_artist"]))
        {
            this.CompleteAvataAssetBundle(tmpObj1.ArtistAssetBundles[MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_artist"]]);
            return true;
        }

        UI_Concert_Playing tmpObj2 = GameObject.FindObjectOfType<UI_Concert_Playing>();

        if (tmpObj2 && tmpObj2.ArtistAssetBundles.ContainsKey(MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_artist"]))
        {
            this.CompleteAvataAssetBundle(tmpObj2.ArtistAssetBundles[MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_artist"]]);
            return true;
        }

        return false;
    }

    private void CompleteAvataAssetBundle(AssetBundle tmp_AssetBundle)
    {
        string SDName = string.Empty;
        // Every asset is loaded just to find a name, and the first object whose name contains
        // "SkeletonData" wins, in the bundle's asset order.
        Object[] temp = tmp_AssetBundle.LoadAllAssets();

        foreach (Object obj in temp)
        {
            if (obj.name.Contains("SkeletonData"))
            {
                SDName = obj.name;
                break;
            }
        }

        this.m_SDA = tmp_AssetBundle.LoadAsset<Spine.Unity.SkeletonDataAsset>(SDName);
        // The voice step starts only after the skeleton asset is assigned, so SetData at the end
        // of the chain can rely on both being ready.
        CheckVoiceAssetBundle();
    }

    private void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
    {
        this.m_AB = tmp_AssetBundle;
        this.CompleteAvataAssetBundle(this.m_AB);
    }

    private void CheckVoiceAssetBundle()
    {
        // Same ownership split as the skeleton: the leader's voice bundle comes from MainSystem
        // and is never stored in m_VAB.
        if (LoadArtistID == MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] && MainSystem.Instance.GardenAvataVoiceAssetbundle != null)
        {
            CompleteAvataVoiceAssetBundle(MainSystem.Instance.GardenAvataVoiceAssetbundle);
        }
        else
        {
            // A true result means a cached voice bundle was found and the chain has already
            // continued inside the check.
            if (!CheckAleadyArtistVoiceAssetLoaded())
            {
                Public_Control.m_AssetBundle.GetSingleAssetBundle(MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_voice"] + ".unity3d", new AssetBundleLoader.dlg_LoadAB(CompleteArtistVoiceAssetBundle));
            }
        }
    }

    // 중복로딩 방지
    private bool CheckAleadyArtistVoiceAssetLoaded()
    {
        UI_Comp_Town tmpObj = Object.FindObjectOfType<UI_Comp_Town>();

        if (tmpObj && tmpObj.ArtistVoiceAssetBundles.ContainsKey(MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_voice"]))
        {
            this.CompleteAvataVoiceAssetBundle(tmpObj.ArtistVoiceAssetBundles[MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_voice"]]);
            return true;
        }

        UI_Concert_Playing tmpObj2 = GameObject.FindObjectOfType<UI_Concert_Playing>();

        if (tmpObj2 && tmpObj2.ArtistVoiceAssetBundles.ContainsKey(MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_voice"]))
        {
            this.CompleteAvataVoiceAssetBundle(tmpObj2.ArtistVoiceAssetBundles[MainSystem.Instance.ArtistDB[this.LoadArtistID]["asset_voice"]]);
            return true;
        }

        return false;
    }

    private void CompleteArtistVoiceAssetBundle(AssetBundle tmp_AssetBundle)
    {
        this.m_VAB = tmp_AssetBundle;
        this.CompleteAvataVoiceAssetBundle(this.m_VAB);
    }

    private void CompleteAvataVoiceAssetBundle(AssetBundle tmp_AssetBundle)
    {
        AudioClip[] aud = tmp_AssetBundle.LoadAllAssets<AudioClip>();

        // Clearing first means only the current artist's clips can match a talk line's "se" key.
        VoiceList.Clear();

        for (int k = 0; k < aud.Length; k++)
        {
            // Keys are clip names, so two clips with the same name in one bundle would make Add
            // throw.
            VoiceList.Add((aud[k] as AudioClip).name, aud[k]);
        }

        this.SetData();
    }

    private void SetData()
    {
        // Replaces the list with the lines for this talk type and artist, and
        // StartAnimationComplete draws from it.
        this.TalkDB = MainSystem.Instance.GetTalkDBWithType(m_TalkType, LoadArtistID);                                     // 대사 리스트    

        // The skeleton asset and skin must be set before ChangeAnimation, because Initialize(true)
        // rebuilds the skeleton from them.
        this.SpineArtist.skeletonDataAsset = this.m_SDA;
        this.SpineArtist.initialSkinName = MainSystem.Instance.ArtistDB[this.LoadArtistID]["spine"]; 

        this.ChangeAnimation(ClientConsts.ArtistAnimationName.stand.ToString(), true);
        this.SpineArtist.gameObject.SetActive(true);

        SpineSlotManager.Instance.SetArtistDress(this.SpineArtist.Skeleton, this.LoadArtistID);        // 스킨 + 의상

        this.TextName.text = MainSystem.Instance.ArtistDB[this.LoadArtistID]["concept_name"];         // 이름

        this.TextContent.text = string.Empty;

        this.isTypingFinish = false;

        // The panel restarts collapsed, and the tween grows Y from 0 to 1 over 0.3 s before
        // StartAnimationComplete runs.
        this.PanelContent.transform.localScale = this.PanelDefaultScale;

        // 컬럼 팝업
        LeanTween.scaleY(this.PanelContent, 1f, 0.3f).setEaseInOutQuad().setOnComplete(this.StartAnimationComplete);
    }

    // 캐릭터 애니메이션 변경
    private void ChangeAnimation(string a_Anime, bool isLoop = true)
    {
        // Initialize(true) rebuilds the skeleton, which resets its slots, so the dress has to be
        // applied again afterwards.
        this.SpineArtist.startingLoop = isLoop;
        this.SpineArtist.startingAnimation = a_Anime;
        this.SpineArtist.Initialize(true);
        SpineSlotManager.Instance.SetArtistDress(this.SpineArtist.Skeleton, this.LoadArtistID);       // 동상 재연출시엔 복장 변경이 되면 안됨
    }

    private void StartAnimationComplete()
    {
        // The close button stays hidden until the open tween ends, so a tap cannot close a
        // half-opened popup.
        this.BGCloseButton.SetActive(true);

        // 대화가 있으면
        if (TalkDB.Count > 0)
        {
            // 대사 결정 및 보이스 출력
            int i = UnityEngine.Random.Range(0, TalkDB.Count);

            // Voice plays only when a loaded clip's name equals the line's "se" value; otherwise
            // the text shows silently.
            if (VoiceList.ContainsKey(this.TalkDB[i]["se"]))
            {
                SoundSystem.PlayVoice(this.VoiceList[this.TalkDB[i]["se"]]);
            }

            m_set_talk = this.TalkDB[i]["text"];                                      // 한글          
            m_set_animation = this.TalkDB[i]["animation"];                            // 애니메이션
        }
        // 대화가 없으면
        else
        {
            // The fallback key is built from the enum name; for example, TalkType.Start looks up
            // "talk_Start".
            m_set_talk = MainSystem.Instance.PublicString[string.Format("talk_{0}", m_TalkType.ToString())];           // 한글          
            m_set_animation = ClientConsts.ArtistAnimationName.hi.ToString();                                               // 애니메이션
        }

        this.ChangeAnimation(m_set_animation, true);
        this.TextContent.text = m_set_talk;
        // The full text is set at once, so the popup is immediately closable.
        this.isTypingFinish = true;
    }

    #endregion
    #region Close
    // 터치하면 Cutin화면이 끝나게 한다.
    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch", false, 0);

        // 텍스트 다 칠때까지 창 잠시 대기
        if (this.isTypingFinish)
        {
            this.isTypingFinish = false;

            this.SpineArtist.gameObject.SetActive(false);
            this.BGCloseButton.SetActive(false);

            // The Spine object and close button are hidden first, so nothing stays visible or
            // tappable while the panel shrinks over 0.3 s.
            LeanTween.scaleY(this.PanelContent, 0f, 0.3f).setEaseInOutQuad().setOnComplete(this.CloseAnimationComplete);
        }
        else
        {
            // A tap before the text is final reveals the whole line instead of closing.
            this.TextContent.text = m_set_talk;
            this.isTypingFinish = true;
        }
      
    }

    // 창 닫기
    private void CloseAnimationComplete()
    {
        // Restores the collapsed scale so the next open tween starts from Y 0.
        this.PanelContent.transform.localScale = this.PanelDefaultScale;
        this.gameObject.SetActive(false);
        // Unloading happens before the target is notified, so the callback never sees this
        // cut-in's bundles.
        this.UnloadAssets();
        
        if(m_target != null)
            m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);     // 재화부족 메시지 팝업 호출
    }
    #endregion
    #region UnloadAssets();
    private void UnloadAssets()
    {
        if (this.m_AB != null)
        {
            // Unload(true) also destroys objects loaded from the bundle, which is why m_SDA and
            // the voice clips are dropped below.
            this.m_AB.Unload(true);
            this.m_AB = null;
        }

        if (this.m_VAB != null)
        {
            this.m_VAB.Unload(true);
            this.m_VAB = null;
        }
        
        this.m_SDA = null;
        this.VoiceList.Clear();

        this.TalkDB.Clear();
    }
    #endregion

}
