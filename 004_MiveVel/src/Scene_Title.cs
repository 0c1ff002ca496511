/*
 * Runs the title screen: Awake sets the title art, version text and language image and starts the
 * title music loop, and Start waits one second before stepping through the terms checks. TermsStep
 * moves through the service terms, then the privacy terms, and each is shown only when its saved
 * version differs from a configured version that is not "0". The notice follows. After the notice,
 * a stored UUID triggers an account fetch that is retried through a message box on failure, and
 * finally the first-login or already-logged-in panel appears.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class Scene_Title : MonoBehaviour
{
    public Image TitleImage;
    public GameObject PanelFirstLogin;
    public GameObject PanelAleadyLogin;
    public Text TextVersion;
    public Text TextBGMTitle;
    public Image TitleLangImage;
    public Sprite[] TitleLangSprite = new Sprite[2];

    private List<Dictionary<string,string>> TalkDB = new List<Dictionary<string, string>>();
    private int TermsStep;
    private string LoadAvata1;

    private float TitleBGMFadeOutTime = 5.0f;
    private float TitleBGMrepeatTime;

    void Awake()
    {
        TitleImage.sprite = MainSystem.Instance.UIImage[MainSystem.Instance.SettingDB["title_image"]];
        TitleImage.SetNativeSize();

		gameObject.AddComponent<ajax_Account>();

        TitleBGMPlay();

        PanelFirstLogin.SetActive(false);
        PanelAleadyLogin.SetActive(false);

        TextVersion.text = string.Format("Client Version {0}.{1}", Application.version, MainSystem.Instance.IsMode.ToString());

        if(MainSystem.Instance.SettingDB["title_bgm_name"] == "-")
        {
            TextBGMTitle.text = string.Empty;
        }
        else
        {
            TextBGMTitle.text = string.Format(MainSystem.Instance.StringDB[3], MainSystem.Instance.SettingDB["title_bgm_name"]);
        }
        // Index 0 is used only for the "kor" language; every other language uses index 1.
        TitleLangImage.sprite = TitleLangSprite[MainSystem.Instance.Lang == "kor" ? 0 : 1];
    }

    void TitleBGMPlay()
    {
        if (MainSystem.Instance.TitleBGM != null)
        {
            TitleBGMrepeatTime = MainSystem.Instance.SettingDB["title_bgm_playtime"].ToSingle();
            if (MainSystem.Instance.TitleBGM.length < TitleBGMrepeatTime)
            {
                TitleBGMrepeatTime = MainSystem.Instance.TitleBGM.length;
            }

            // The fade time is subtracted from the capped play time so the fade ends at that
            // point: a 120 s clip with title_bgm_playtime 90 schedules the fade at 85 s, then
            // TitleBGMFadeout fades for 5 s and replays the track after those 5 s, repeating the
            // loop.
            TitleBGMrepeatTime -= TitleBGMFadeOutTime;

            SoundSystem.PlayBGM_Main(MainSystem.Instance.TitleBGM);
            Invoke("TitleBGMFadeout", TitleBGMrepeatTime);
        }
        else
        {
            SoundSystem.PlayBGM_Main("BGM_Title", true);
        }
    }

    void TitleBGMFadeout()
    {
        SoundSystem.StopBGM_Main(TitleBGMFadeOutTime);
        Invoke("TitleBGMPlay", TitleBGMFadeOutTime);
    }

    public void StopTitleBGM()
    {
        // Both pending invokes are cancelled so the fade and replay loop cannot start again after
        // the stop.
        CancelInvoke("TitleBGMFadeout");
        CancelInvoke("TitleBGMPlay");
        SoundSystem.StopBGM_Main(0);
    }

    void Start()
    {
        TermsStep = 0;

        // 잠시 기다린 후 약관체크 시작
        LeanTween.value(0, 1, 1.0f).setOnComplete(ShowTemrs);
    }

    void ShowTemrs()
    {
        switch (TermsStep)
        {
            case 0:
                // Shows the service terms only when the saved version differs from terms1_ver and
                // terms1_ver is not "0": a saved "0" with a configured "3" shows them, while a
                // configured "0" skips to OnCompleteAgreeTerms, which advances TermsStep.
                if(MainSystem.Instance.LoadLocal_String(ClientConsts.TermsType.TermsOfService.ToString(), "0") != MainSystem.Instance.SettingDB["terms1_ver"] &&
                    MainSystem.Instance.SettingDB["terms1_ver"] != "0")
                    Public_Control.m_HttpDataLoader.GetTermsText(ClientConsts.TermsType.TermsOfService, ShowTermsAgree);
                else
                    OnCompleteAgreeTerms();
                break;
            case 1:
                if (MainSystem.Instance.LoadLocal_String(ClientConsts.TermsType.TermsOfPrivacy.ToString(), "0") != MainSystem.Instance.SettingDB["terms2_ver"] &&
                    MainSystem.Instance.SettingDB["terms2_ver"] != "0")
                    Public_Control.m_HttpDataLoader.GetTermsText(ClientConsts.TermsType.TermsOfPrivacy, ShowTermsAgree);
                else
                    OnCompleteAgreeTerms();
                break;
            // Any step past 1 ends the terms checks and moves on to the notice.
            default:
                ShowNotice();
                break;
        }
    }

    void ShowTermsAgree(bool result, ClientConsts.TermsType TermType, string TermsText)
    {
        SoundSystem.PlaySE("SE_WindowOpen", false);
        UI_Game.OpenTerms(TermType, TermsText, this.gameObject, "OnCompleteAgreeTerms", true);
    }

    void OnCompleteAgreeTerms()
    {
        TermsStep ++;
        ShowTemrs();
    }

    void ShowNotice()
    {
        UI_Public.m_Notice.ShowNotice(CheckPlayerUUID, false);
    }

    void CheckPlayerUUID()
    {
        if(MainSystem.Instance.SettingDB["url_notice"] != "-")
        {
            MainSystem.Instance.ShowWebView(MainSystem.Instance.SettingDB["url_notice"], null);
        }

        // A stored UUID means an existing account, so its data is fetched before a panel is shown.
        if (!string.IsNullOrEmpty(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID]))
        {
            GetComponent<ajax_Account>().GetAccount(ResultAccountInfo);
        }
        else
        {
            UpdateTitleScene();
        }
    }

    void ResultAccountInfo(bool result)
    {
        if(result)
            UpdateTitleScene();
        else
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201],CheckPlayerUUID);
    }

    void RestartGame()
    {
        UI_Public.ResetPublicUI();
        MainSystem.Instance.isResetRestart = false;
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Reset, true);
    }

    void UpdateTitleScene()
    {
        if (string.IsNullOrEmpty(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID]))
        {
            PanelFirstLogin.SetActive(true);
        }
        else
        {
            PanelAleadyLogin.SetActive(true);
        }
    }
}
