/*
 * Shows a popup for either the terms of service or the other terms type. OpenTerms sets the title,
 * label and text, optionally shows an agreement toggle, and slides the panel in. Closing is
 * blocked while the toggle is shown but unchecked. Otherwise the current version from SettingDB is
 * saved locally under the terms type's name. After the slide-out, the popup is destroyed and the
 * target's method is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Terms : MonoBehaviour
{
	public GameObject MainPanel;

	public Text TermsTitle;
	public Text TermsText;
    public Text AgreeLabel;

    public Toggle CheckAgree;

	private ClientConsts.TermsType TermsType;
	private GameObject Target;
	private string Method;

	private float OriginalPosY;
	#region 약관 상세
	public void OpenTerms(ClientConsts.TermsType a_TermsType, string a_TermsText, GameObject a_target, string a_method, bool isCheckShow )
	{
		TermsType = a_TermsType;
		Target = a_target;
		Method = a_method;
        CheckAgree.gameObject.SetActive(isCheckShow);

        if (a_TermsType == ClientConsts.TermsType.TermsOfService)
        {
            TermsTitle.text = MainSystem.Instance.StringDB[401];
            AgreeLabel.text = MainSystem.Instance.StringDB[127];
        }
        else
        {
            TermsTitle.text = MainSystem.Instance.StringDB[421];
            AgreeLabel.text = MainSystem.Instance.StringDB[128];
        }

		TermsText.text = a_TermsText;
        TermsText.Reset_Height();

        // The toggle starts off on every open, so agreement must be given again each time.
        CheckAgree.isOn = false;
        OriginalPosY = MainPanel.transform.localPosition.y;

        SoundSystem.PlaySE("SE_windowopen");
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
	}

	/// <summary>
	/// Only plays a sound. OnClick_Close reads the toggle state directly.
	/// </summary>
	public void OnClick_AgreeCheck( bool value )
	{
		SoundSystem.PlaySE("SE_Touch");
	}

	public void OnClick_Close()
	{
        if (CheckAgree.gameObject.activeSelf && !CheckAgree.isOn)
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[295], null, false);
            return;
        }

        SoundSystem.PlaySE("SE_Touch");

		// TermsOfService saves terms1_ver, and any other type saves terms2_ver.
		if( TermsType == ClientConsts.TermsType.TermsOfService )
			MainSystem.Instance.SaveLocal_String(TermsType.ToString(), MainSystem.Instance.SettingDB["terms1_ver"]);
		else
			MainSystem.Instance.SaveLocal_String(TermsType.ToString(), MainSystem.Instance.SettingDB["terms2_ver"]);

        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
	}

	private void OnComplete_CloseWin()
	{
		// Destroy takes effect only at the end of the frame, so the SendMessage below still runs.
		// The call is skipped when Method is null.
		Destroy(this.gameObject);

		if( Method != null )
		{
			Target.SendMessage(Method, SendMessageOptions.DontRequireReceiver);
		}
	}
	#endregion

}
