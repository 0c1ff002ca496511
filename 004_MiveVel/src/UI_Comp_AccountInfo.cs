/*
 * Drives the account management window. Start attaches an ajax_Account component and asks it for
 * the player's linked accounts. ResultGetAccountList turns MainSystem.Instance.Player_AccountList
 * into four link flags plus the recovery ticket's id and remaining time, and ShowConnectionInfo
 * draws the panel from them. Linking, unlinking and ticket requests all end in that same
 * fetch-and-redraw path, so the flags are rebuilt from the server list rather than patched
 * locally. Linking first runs an external login (FaceBook_Manager or GameServies_Manager), whose
 * callback stores the returned credentials on MainSystem before RegistAccount is called. Deleting
 * the account takes a confirm dialog and then a typed four-digit code.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class UI_Comp_AccountInfo : MonoBehaviour
{
	public GameObject       MainPanel;
	/// <summary>
	/// Local Y of the panel, saved just before the slide-in tween so that OnClick_Close can tween
	/// the panel back there before the window is destroyed.
	/// </summary>
	private float           OriginalPosY;

	public GameObject       ButtonCopyClipboard;
	public Text             RecoverCode;

	/// <summary>
	/// Id of the SYDEREX_LOGIN_TICKET entry, shown as the recovery code and copied to the
	/// clipboard. UpdateAccountInfo does not clear it, so it keeps its last value when a later
	/// fetch has no ticket entry.
	/// </summary>
	private string          TicketID;
	/// <summary>
	/// Time left on the ticket. OnClick_GetRecoverCode refuses a new ticket while this is above
	/// zero. The default TimeSpan is zero, so a request is allowed before any ticket has been seen.
	/// </summary>
	private TimeSpan        TicketExpireTime;

	public CheckBox         ConnectButton_FB;
	public Text             ConnectButton_FB_State;
	public CheckBox         ConnectButton_GPGS;
	public Text             ConnectButton_GPGS_State;
	public CheckBox         ConnectButton_GC;
	public Text             ConnectButton_GC_State;

	/// <summary>
	/// There is one flag per link type. UpdateAccountInfo clears them, ResultGetAccountList sets
	/// them, and ShowConnectionInfo reads them.
	/// </summary>
	private bool            isTicket = false;
	private bool            isFB = false;
	private bool            isGPGS = false;
	private bool            isGC = false;

	/// <summary>
	/// Four-digit code the player must type back before the account is deleted; a new one is drawn
	/// each time the first confirm is accepted.
	/// </summary>
	private string          DeleteCode;

	//--------------------------------------------------------------------------------
	void Start()
	{
		// Every later GetComponent<ajax_Account>() call depends on this component, so it has to be
		// added before UpdateAccountInfo runs.
		this.gameObject.AddComponent<ajax_Account>();
		UpdateAccountInfo();
	}

	//--------------------------------------------------------------------------------
	void UpdateAccountInfo()
	{
		// Both platform toggles stay hidden until the list arrives; ShowConnectionInfo then turns
		// the GPGS toggle back on and keeps the GC toggle off.
		ConnectButton_GPGS.gameObject.SetActive(false);
		ConnectButton_GC.gameObject.SetActive(false);

		// The flags are cleared before each fetch so that a link removed on the server is not
		// still shown as connected.
		isTicket = false;
		isFB = false;
		isGPGS = false;
		isGC = false;

		UI_Public.Loading(true);
		// The fetch answers through ResultGetAccountList, which also ends the loading overlay.
		GetComponent<ajax_Account>().GetAccount(ResultGetAccountList);
	}

	//--------------------------------------------------------------------------------
	void ResultGetAccountList(bool Result)
	{
		// The panel is built from MainSystem.Instance.Player_AccountList as it stands, without
		// reading Result.
		UI_Public.Loading(false);

		// Each entry sets the flag for its link type, and types the switch does not list are
		// skipped. If the list holds several ticket entries, the id and time of the last one are
		// kept.
		for (int i=0; i<MainSystem.Instance.Player_AccountList.Count; i++)
		{
			switch (MainSystem.Instance.Player_AccountList[i].LinkBenderType)
			{
				case GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET:
					isTicket = true;
					TicketID = MainSystem.Instance.Player_AccountList[i].LinkBenderId;
					TicketExpireTime = MainSystem.Instance.Player_AccountList[i].ExpireLeftTime;
					break;
				case GlobalConsts.AcccountLinkBenderType.FACEBOOK:
					isFB = true;
					break;
				case GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY:
					isGPGS = true;
					break;
				case GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER:
					isGC = true;
					break;
			}
		}

		ShowConnectionInfo();

		SoundSystem.PlaySE("SE_WindowOpen");
		// The current Y is saved just before the panel slides to a local Y of -15 over 0.3 s with
		// a quadratic ease.
		OriginalPosY = MainPanel.transform.localPosition.y;
		LeanTween.moveLocalY(MainPanel, -15.0f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
	}

	//--------------------------------------------------------------------------------
	void ShowConnectionInfo()
	{
		if (isTicket == true)
		{
			// The remaining time is formatted by Get_LeftTime and placed into a localized
			// template. The id is wrapped in a size-24 tag, and the whole string, including the
			// "//" between the id and the time, is passed through ToReplaceNewline.
			string a_TimeMsg = string.Format(MainSystem.Instance.StringDB[1176], MainSystem.Instance.Get_LeftTime(TicketExpireTime));
			RecoverCode.text = ("<size=24>" + TicketID + "</size>" + "//" + a_TimeMsg).ToReplaceNewline();
			ButtonCopyClipboard.SetActive(true);
		}
		else
		{
			// Without a ticket, a fixed localized message replaces the code and the copy button is
			// hidden, since there is no id to copy.
			RecoverCode.text = MainSystem.Instance.StringDB[1177];
			ButtonCopyClipboard.SetActive(false);
		}

		// Each toggle mirrors its flag, and its state label uses string 166 when linked and 167
		// when not.
		ConnectButton_FB.SetValue((isFB == true));
		ConnectButton_FB_State.text = MainSystem.Instance.StringDB[((isFB == true) ? 166 : 167)];

		// This method always shows the GPGS toggle and always hides the GC toggle, whatever isGC
		// holds.
		ConnectButton_GPGS.gameObject.SetActive(true);
		ConnectButton_GC.gameObject.SetActive(false);

		ConnectButton_GPGS.SetValue((isGPGS == true));
		ConnectButton_GPGS_State.text = MainSystem.Instance.StringDB[((isGPGS == true) ? 166 : 167)];
	}

	//--------------------------------------------------------------------------------
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		// The window is destroyed only when the 0.3 s slide back to the saved Y completes.
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
	}

	//--------------------------------------------------------------------------------
	void OnComplete_CloseWin()
	{
		Destroy(this.gameObject);
	}

	//--------------------------------------------------------------------------------
	public void OnClick_CopyClipboardTicket()
	{
		// Copies the id from the last fetch; ShowConnectionInfo shows this button only when a
		// ticket was found.
		UniClipboard.SetText(TicketID);

		SoundSystem.PlaySE("SE_Touch");
		UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[123], null);
	}

	//--------------------------------------------------------------------------------
	public void OnClick_GetRecoverCode()
	{
		// A ticket that has not yet run out blocks a new request with an alert. For example, 90
		// seconds left gives TotalSeconds 90 > 0, so the method returns early; zero or negative
		// time lets the request through.
		if (TicketExpireTime.TotalSeconds > 0)
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[155], null);
			return;
		}

		SoundSystem.PlaySE("SE_Touch");
		UI_Public.Loading(true);
		GetComponent<ajax_Account>().GetTicket(ResultGetTicket);
	}

	void ResultGetTicket(bool result)
	{
		// A new ticket is handled like a fresh account list: the panel is redrawn from
		// Player_AccountList as it stands after GetTicket.
		ResultGetAccountList(result);
	}

	//--------------------------------------------------------------------------------
	public void OnClick_DeleteAccount()
	{
		SoundSystem.PlaySE("SE_Alert");
		// This is the first of two steps: Confirmed_DeleteAccount moves on to the code prompt only
		// when the dialog returns Confirm.
		UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[124], MainSystem.Instance.StringDB[507], Confirmed_DeleteAccount, true);
	}

	//--------------------------------------------------------------------------------
	void Confirmed_DeleteAccount(ClientConsts.Confirm Result)
	{
		if (Result == ClientConsts.Confirm.Confirm)
		{
			// Random.Range with int bounds excludes the upper bound, so the code runs from 1000 to
			// 9999 and always has four digits. It is inserted into the prompt text.
			DeleteCode = UnityEngine.Random.Range(1000, 10000).ToString();
			string a_msg = string.Format(MainSystem.Instance.StringDB[135], DeleteCode);
			UI_Public.m_Input.ShowInput(a_msg, string.Empty, MainSystem.Instance.StringDB[533], Confirmed_DeleteCode, 4, 4);
		}
	}

	//--------------------------------------------------------------------------------
	void Confirmed_DeleteCode(ClientConsts.Confirm Result, string ResultText)
	{
		if (Result == ClientConsts.Confirm.Confirm)
		{
			// The typed text must match the code string exactly. On a match the loading overlay is
			// shown and DeleteAccount is called without a callback; any other text plays an alert
			// and shows a message.
			if (DeleteCode == ResultText)
			{
				UI_Public.Loading(true);
				GetComponent<ajax_Account>().DeleteAccount();
			}
			else
			{
				SoundSystem.PlaySE("SE_Alert");
				UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[284], null);
			}
		}
	}

	//--------------------------------------------------------------------------------
	void OnClick_CheckAccountFacebook(bool isCheck)
	{
		// Toggle handler: checked starts linking and unchecked starts unlinking. The Google and
		// Apple handlers below follow the same pattern.
		if (isCheck == true)
		{
			OnClick_RegistAccount(GlobalConsts.AcccountLinkBenderType.FACEBOOK);
		}
		else
		{
			OnClick_UnRegistAccount(GlobalConsts.AcccountLinkBenderType.FACEBOOK);
		}
	}

	//--------------------------------------------------------------------------------
	void OnClick_CheckAccountGoogle(bool isCheck)
	{
		if (isCheck == true)
		{
			OnClick_RegistAccount(GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY);
		}
		else
		{
			OnClick_UnRegistAccount(GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY);
		}
	}

	//--------------------------------------------------------------------------------
	void OnClick_CheckAccountApple(bool isCheck)
	{
		if (isCheck == true)
		{
			OnClick_RegistAccount(GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER);
		}
		else
		{
			OnClick_UnRegistAccount(GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER);
		}
	}

	//--------------------------------------------------------------------------------
	public void OnClick_UnRegistAccount(GlobalConsts.AcccountLinkBenderType a_Type)
	{
		SoundSystem.PlaySE("SE_Touch");

		UI_Public.Loading(true);
		// Unlinking reuses ResultRegistAccount, which hides loading and refetches the whole list.
		GetComponent<ajax_Account>().UnRegistAccount(a_Type, ResultRegistAccount);
	}

	//--------------------------------------------------------------------------------
	public void OnClick_RegistAccount(GlobalConsts.AcccountLinkBenderType a_Type)
	{
		SoundSystem.PlaySE("SE_Touch");

		// Facebook logs in through FaceBook_Manager. Google Play and Game Center both use
		// GameServies_Manager.ConnectGameService, and ResultGameService tells the two apart by the
		// returned "type" entry.
		switch (a_Type)
		{
			case GlobalConsts.AcccountLinkBenderType.FACEBOOK:
				UI_Public.Loading(true);
				// The static result handler is set before Login so that the outcome reaches this
				// window.
				FaceBook_Manager.m_eventhandler_Result = ResultFaceBook;
				FaceBook_Manager.Login();
				break;
			case GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY:
				// Google Play needs the GET_ACCOUNTS permission first. Without it, a message is
				// shown whose callback ShowGetAccountPermission starts the request, and this call
				// returns before any loading is shown.
				bool isPermission = PermissionsManager.IsPermissionGranted(AN_Permission.GET_ACCOUNTS);
				if (! isPermission)
				{
					UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[172], ShowGetAccountPermission);
					return;
				}

				UI_Public.Loading(true);
				GameServies_Manager.Instance.ConnectGameService(ResultGameService);
				break;
			case GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER:
				UI_Public.Loading(true);
				GameServies_Manager.Instance.ConnectGameService(ResultGameService);
				break;
		}
	}

	//--------------------------------------------------------------------------------
	void ShowGetAccountPermission()
	{
		// The handler is subscribed before the request is sent so that the result is not missed,
		// and the handler unsubscribes itself.
		PermissionsManager.ActionPermissionsRequestCompleted += HandleActionPermissionsRequestCompleted;
		PermissionsManager.Instance.RequestPermissions(new AN_Permission[] { AN_Permission.GET_ACCOUNTS });
	}

	//--------------------------------------------------------------------------------
	void HandleActionPermissionsRequestCompleted (AN_GrantPermissionsResult res)
	{
		PermissionsManager.ActionPermissionsRequestCompleted -= HandleActionPermissionsRequestCompleted;

		// Connection goes on only if GET_ACCOUNTS appears as granted; otherwise nothing more
		// happens here.
		foreach (KeyValuePair<AN_Permission, AN_PermissionState> pair in res.RequestedPermissionsState)
		{
			if (pair.Key == AN_Permission.GET_ACCOUNTS && pair.Value == AN_PermissionState.PERMISSION_GRANTED)
			{
				UI_Public.Loading(true);
				GameServies_Manager.Instance.ConnectGameService(ResultGameService);
				break;
			}
		}
	}

	//--------------------------------------------------------------------------------
	void ResultFaceBook(ClientConsts.FacebookResult Result, Dictionary<ClientConsts.FacebookData, string> a_FBData)
	{
		if (Result == ClientConsts.FacebookResult.LoginSuccess)
		{
			SoundSystem.PlaySE("SE_good");
			// The login data is stored on MainSystem for RegistAccount to use. Loading stays on
			// until ResultRegistAccount.
			MainSystem.Instance.FBData = a_FBData;
			GetComponent<ajax_Account>().RegistAccount(GlobalConsts.AcccountLinkBenderType.FACEBOOK, ResultRegistAccount);
		}
		else
		{
			// On failure the Facebook toggle is unchecked again, an alert is shown and loading
			// ends.
			ConnectButton_FB.SetValue(false);

			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[286], null);
			UI_Public.Loading(false);
		}
	}

	//--------------------------------------------------------------------------------
	void ResultGameService(bool Result, Dictionary<string, string> ResultDic)
	{
		Debug.Log("ResultGameServices");
		// The game service is disconnected first in both outcomes; after that, only values copied
		// out of ResultDic are used.
		GameServies_Manager.Instance.DisconnectGameService();

		if (Result == true)
		{
			SoundSystem.PlaySE("SE_good");

			// The "type" entry, compared with the enum name, decides which credential set is
			// built. The dictionary indexer throws if any key read here is missing.
			if (ResultDic["type"] == GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY.ToString())
			{
				MainSystem.Instance.GPData = new Dictionary<ClientConsts.GPGSData, string>();
				MainSystem.Instance.GPData.Add(ClientConsts.GPGSData.ID, ResultDic["id"]);
				MainSystem.Instance.GPData.Add(ClientConsts.GPGSData.Name, ResultDic["name"]);
				MainSystem.Instance.GPData.Add(ClientConsts.GPGSData.Token, ResultDic["token"]);
				GetComponent<ajax_Account>().RegistAccount(GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY, ResultRegistAccount);
			}
			else if (ResultDic["type"] == GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER.ToString())
			{
				MainSystem.Instance.GCData = new Dictionary<ClientConsts.GameCenterData, string>();
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Name, ResultDic["name"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.ID, ResultDic["link_bender_account_id"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.PublicKeyURL, ResultDic["apple_public_key_url"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Signature, ResultDic["apple_signature"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Salt, ResultDic["apple_salt"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Timestamp, ResultDic["apple_time_stamp"]);
				GetComponent<ajax_Account>().RegistAccount(GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER, ResultRegistAccount);
			}
		}
		else
		{
			// On failure the GPGS toggle is unchecked, an alert is shown and loading ends.
			ConnectButton_GPGS.SetValue(false);

			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[286], null);
			UI_Public.Loading(false);
		}
	}

	//--------------------------------------------------------------------------------
	void ResultRegistAccount(bool Result)
	{
		// Loading is hidden and then the list is fetched again; UpdateAccountInfo turns loading
		// back on until the list arrives.
		UI_Public.Loading(false);
		UpdateAccountInfo();
	}

}
