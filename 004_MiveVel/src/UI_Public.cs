/*
 * Holds shared popups, a loading overlay and web-link helpers that other code reaches through
 * static fields. Awake copies the inspector-assigned objects into those statics and caches each
 * popup component, so the static calls work only after an instance has awoken. UIList collects the
 * popups that ResetPublicUI hides and isPublicUIEnable scans. The web helpers build URLs from
 * format strings in MainSystem's settings and open them.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Public : MonoBehaviour {

	public GameObject UI_Loading;
	public static GameObject m_Loading;
	public GameObject UI_MsgBox;
	public static UI_Comp_MsgBox m_MsgBox;
	public GameObject UI_Confirm;
	public static UI_Comp_Confirm m_Confirm;
	public GameObject UI_UseItemConfirm;
	public static UI_Comp_UseItemConfirm m_UseItemConfirm;
	public GameObject UI_Select;
	public static UI_Comp_Select m_Select;
	public GameObject UI_SelectButtonOnly;
	public static UI_Comp_Select m_SelectButtonOnly;
	public GameObject UI_Notice;
	public static UI_Comp_Notice m_Notice;
	public GameObject UI_InputText;
	public static UI_Comp_Input m_Input;
	public GameObject UI_InputTextMulti;
	public static UI_Comp_Input m_InputMultiLine;
	public GameObject UI_Toast;
	public static UI_Comp_Toast m_Toast;

	/// <summary>
	/// Awake fills this with seven popups; the select-button-only and toast popups are not added,
	/// so the reset and the active check skip them.
	/// </summary>
	public static List<GameObject> UIList = new List<GameObject>();
	public static bool isLoading = false;

	void Awake() {
		m_Loading = UI_Loading;

		m_MsgBox = UI_MsgBox.GetComponent<UI_Comp_MsgBox>();
		m_Confirm = UI_Confirm.GetComponent<UI_Comp_Confirm>();
		m_UseItemConfirm = UI_UseItemConfirm.GetComponent<UI_Comp_UseItemConfirm>();
		m_Select = UI_Select.GetComponent<UI_Comp_Select>();
		m_SelectButtonOnly = UI_SelectButtonOnly.GetComponent<UI_Comp_Select>();
		m_Notice = UI_Notice.GetComponent<UI_Comp_Notice>();
		m_Input = UI_InputText.GetComponent<UI_Comp_Input>();
		m_InputMultiLine = UI_InputTextMulti.GetComponent<UI_Comp_Input>();
		m_Toast = UI_Toast.GetComponent<UI_Comp_Toast>();

		UIList.Add(m_MsgBox.gameObject);
		UIList.Add(m_Confirm.gameObject);
		UIList.Add(m_UseItemConfirm.gameObject);
		UIList.Add(m_Select.gameObject);
		UIList.Add(m_Notice.gameObject);
		UIList.Add(m_Input.gameObject);
		UIList.Add(m_InputMultiLine.gameObject);

		ResetPublicUI();

		// Keeps this object across scene loads so the static references set above stay in use.
		DontDestroyOnLoad(gameObject);
	}

	public static void ResetPublicUI() {
		m_Loading.SetActive(false);
		m_MsgBox.gameObject.SetActive(false);
		for(int i = 0; i < UIList.Count; i++) {
			UIList[i].SetActive(false);
		}
	}

	/// <summary>
	/// Returns the first active popup in UIList order, so MsgBox is returned when several are open;
	/// returns null when none is.
	/// </summary>
	public static GameObject isPublicUIEnable() {
		for(int i=0; i<UIList.Count; i++) {
			if(UIList[i].activeSelf == true) {
				return UIList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// isLoading mirrors the overlay's state so callers can check it without touching the object.
	/// </summary>
	public static void Loading(bool a_show = true) {
		isLoading = a_show;
		m_Loading.SetActive(a_show);
	}

	#region 웹
	public static void ShowSerialInput() {
		string serialUrl = string.Format(MainSystem.Instance.SettingDB["serial_page_url"], WWW.EscapeURL(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick]));
		MainSystem.Instance.ShowWebView(serialUrl, MainSystem.Instance.StringDB[35]);
	}

	public static void ShowContact() {
		string strOsVersion = string.Empty;
		strOsVersion = string.Format("{0}[{1}]", SystemInfo.operatingSystem, SystemInfo.deviceModel);

		// The placeholders are {0} the server key, unescaped; {1} the escaped operating system
		// text followed by the device model in brackets; {2} the escaped app version.
		string strContactWebUrl = string.Format(MainSystem.Instance.SettingDB["url_contact"], MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey], WWW.EscapeURL(strOsVersion), WWW.EscapeURL(Application.version));
		MainSystem.Instance.ShowWebView(strContactWebUrl, MainSystem.Instance.StringDB[7]);
	}

	public static void ShowMoreGames() {
		string strMoreUrl = string.Empty;

		// Devices that are neither iOS nor Android leave the URL empty, and the empty string is
		// still passed to OpenURL.
		if(MainSystem.Instance.DeviceType == GlobalConsts.DeviceTypes.IOS) {
			strMoreUrl = MainSystem.Instance.SettingDB["moregames_ios"];
		} else if(MainSystem.Instance.DeviceType == GlobalConsts.DeviceTypes.ANDROID) {
			strMoreUrl = MainSystem.Instance.SettingDB["moregames_android"];
		}

		Application.OpenURL(strMoreUrl);
	}
	#endregion
}
