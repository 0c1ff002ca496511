using UnityEngine;

public class UI_Comp_Option : MonoBehaviour
{
	public GameObject MainPanel;
    /// <summary>
    /// Holds the panel's Y position from before the opening slide, so that OnClick_Close can tween
    /// the panel back to that position before destroying the window.
    /// </summary>
    private float OriginalPosY;
	public UnityEngine.UI.Slider SliderBGM;
	public UnityEngine.UI.Slider SliderSE;
	public UnityEngine.UI.Slider SliderVOICE;
	public CheckBox CheckPush;
	public UnityEngine.UI.Text GameInfo;
	public GameObject ButtonExit;
	public GameObject ButtonTerms1;
	public GameObject ButtonTerms2;
	public GameObject ButtonSerialkey;
	
	private void Awake()
	{
		// OnClick_PushState later fetches this component with GetComponent, so it must be added
		// here, before any click can happen.
		gameObject.AddComponent<ajax_UserData>();
		// On iOS the Exit button is hidden and a setting decides the serial key button. On Android
		// only the setting decides it. Any other device type always shows the serial key button.
		if(MainSystem.Instance.DeviceType == GlobalConsts.DeviceTypes.IOS)
		{
			ButtonExit.SetActive(false);
			ButtonSerialkey.SetActive(MainSystem.Instance.SettingDB["serial_button_show_ios"].ToBoolean());
		}
		else if(MainSystem.Instance.DeviceType == GlobalConsts.DeviceTypes.ANDROID)
		{
			ButtonSerialkey.SetActive(MainSystem.Instance.SettingDB["serial_button_show_aos"].ToBoolean());
		}
		else
			ButtonSerialkey.SetActive(true);

		// A terms version of "0" hides that button. Any other value leaves the button as the scene
		// set it.
		if(MainSystem.Instance.SettingDB["terms1_ver"] == "0")
		{
			ButtonTerms1.SetActive(false);
		}
		if(MainSystem.Instance.SettingDB["terms2_ver"] == "0")
		{
			ButtonTerms2.SetActive(false);
		}
		// For example, an app version of 1.2.0 gives "1.2.0." followed by the mode's ToString
		// text.
		string pinfo = string.Format("{0}.{1}", Application.version, MainSystem.Instance.IsMode.ToString());
        GameInfo.text = string.Format(MainSystem.Instance.StringDB[108], pinfo, MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey]);
		SliderBGM.value = MainSystem.Instance.SoundVolume_BGM;
		SliderSE.value = MainSystem.Instance.SoundVolume_SE;
		SliderVOICE.value = MainSystem.Instance.SoundVolume_VOICE;
		// The checkbox shows the inverse of the stored opt-out flag.
		CheckPush.SetValue(!MainSystem.Instance.Info_NoUsePush);
	}
	
	private void Start()
	{
        OriginalPosY = MainPanel.transform.localPosition.y;
        SoundSystem.PlaySE("SE_windowopen");
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
	}
	
	private void OnDisable()
	{
		// Runs each time the component is disabled, including when the window is destroyed on
		// close. It stores all three volumes as strings.
		MainSystem.Instance.SaveLocal_String("OPTION_BGM", string.Format("{0}", MainSystem.Instance.SoundVolume_BGM.ToString()));
		MainSystem.Instance.SaveLocal_String("OPTION_SE", string.Format("{0}", MainSystem.Instance.SoundVolume_SE.ToString()));
		MainSystem.Instance.SaveLocal_String("OPTION_VOICE", string.Format("{0}", MainSystem.Instance.SoundVolume_VOICE.ToString()));
	}

	public void OnClick_Close()
	{
        SoundSystem.PlaySE("SE_Touch");
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}

    void OnComplete_CloseWin()
    {
        Destroy(gameObject);
    }

    public void OnChange_VolumeBGM(float value)
	{
		// BGM volume is kept above zero, so a value of 0 or lower is stored as 0.0001. It is then
		// applied at once. SE and VOICE are only stored.
		if (value <= 0f)
			MainSystem.Instance.SoundVolume_BGM = 0.0001f;
		else
			MainSystem.Instance.SoundVolume_BGM = value;
        SoundSystem.SetVolume(15, MainSystem.Instance.SoundVolume_BGM, 0f);
	}

	public void OnChange_VolumeSE(float value)
	{
		MainSystem.Instance.SoundVolume_SE = value;
	}

	public void OnChange_VolumeVOICE(float value)
	{
		MainSystem.Instance.SoundVolume_VOICE = value;
	}

	public void OnClick_PushState(object isOn)
	{
        SoundSystem.PlaySE("SE_Touch");
		// The new setting goes into the request only; the stored flag changes when the server accepts it.
		bool OldNoUsePush = MainSystem.Instance.Info_NoUsePush;
		MainSystem.Instance.Info_NoUsePush = !(bool)isOn;

		UI_Public.Loading(true);
		this.GetComponent<ajax_UserData>().UpdateDeviceUpdate(ResultDeviceInfo);
		// The old value returns as soon as the call comes back, so the new value exists only while
		// UpdateDeviceUpdate runs.
		MainSystem.Instance.Info_NoUsePush = OldNoUsePush;
	}

	void ResultDeviceInfo(bool Result)
	{
		// The checkbox is reset from the stored flag in every case, so after a failed request it
		// snaps back to the old state. Local pushes for both types are then set up again.
		UI_Public.Loading(false);

		if(!Result)
		{
            SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[232], null);
		}

		CheckPush.SetValue(!MainSystem.Instance.Info_NoUsePush);
        PushNotificationManager.SetLocalPush(ClientConsts.PushType.Meteor);
        PushNotificationManager.SetLocalPush(ClientConsts.PushType.Concert);
	}
	
	public void OnClick_OptionMenu(GameObject a_btn)
	{
        SoundSystem.PlaySE("SE_Touch");
        // Dispatches on the clicked button's GameObject name. Staff, MoreGames and unknown names
        // only play the touch sound.
        switch(a_btn.name)
		{
		case "Contact":
			UI_Public.ShowContact();
			break;
		case "Staff":
			break;
		case "MoreGames":
			break;
		case "Serialkey":
			UI_Public.ShowSerialInput();
			break;
		case "Terms1":
			UI_Public.Loading(true);
			Public_Control.m_HttpDataLoader.GetTermsText(ClientConsts.TermsType.TermsOfService, ShowTermsOfService);
			break;
		case "Terms2":
			UI_Public.Loading(true);
			Public_Control.m_HttpDataLoader.GetTermsText(ClientConsts.TermsType.TermsOfPrivacy, ShowTermsOfService);
			break;
		case "GoTitle":
			// The method name is passed as a string matching GoTitle or QuitGame below.
			UI_Game.OpenCutinWithAvata(ClientConsts.TalkType.Finish, gameObject, "GoTitle");
			break;
		case "ExitGame":
			UI_Game.OpenCutinWithAvata(ClientConsts.TalkType.Finish, gameObject, "QuitGame");
			break;
		}
	}

	void QuitGame()
	{
        Application.Quit();
	}

	void GoTitle()
	{
		MainSystem.Instance.LoadScene(ClientConsts.Scene.Update, true);
	}

	void ShowTermsOfService(bool result, ClientConsts.TermsType a_TermsType, string terms_text)
	{
		// Both terms buttons lead here. The type passed back picks the document, and the loading
		// overlay set in OnClick_OptionMenu is cleared.
		UI_Public.Loading(false);
        SoundSystem.PlaySE("SE_WindowOpen");
		UI_Game.OpenTerms(a_TermsType, terms_text, null, null, false);
	}
}
