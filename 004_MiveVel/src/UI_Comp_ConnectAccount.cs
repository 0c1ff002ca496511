/*
 * Runs a slide-in panel where the player picks an account link type. ShowPanel stores the callback
 * and the panel's resting Y. It shows Google Play or Game Center by device type and tweens the
 * panel to Y 0. A click is dispatched on the clicked object's name. Guest and OwlToken report at
 * once; Facebook and the game services start a login whose asynchronous handler copies the
 * returned data into MainSystem.Instance and then invokes the stored callback. Except when Google
 * Play must first ask for a permission, every click also tweens the panel back and destroys it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Comp_ConnectAccount : MonoBehaviour
{
	/// <summary>
	/// Receives the chosen link type; the Guest button reports NONE.
	/// </summary>
	public delegate void delegate_ResultHandler(GlobalConsts.AcccountLinkBenderType account_type);
	private delegate_ResultHandler m_ResultHandler;

	public GameObject MainPanel;
	public GameObject FB_Button;
	public GameObject GPGS_Button;
	public GameObject AGC_Button;

	private float OriginalPosY;

	public void ShowPanel(delegate_ResultHandler a_result){
		m_ResultHandler = a_result;

		// Recorded before the opening tween, so the closing tween in OnClick_CreateUserData
		// returns the panel here.
		OriginalPosY = MainPanel.transform.localPosition.y;

		FB_Button.SetActive(true);
		// On a device that is neither Android nor iOS, both platform buttons keep whatever active
		// state the prefab gave them.
		if(MainSystem.Instance.DeviceType == GlobalConsts.DeviceTypes.ANDROID)
		{
			GPGS_Button.SetActive(true);
			AGC_Button.SetActive(false);
		}
		else if(MainSystem.Instance.DeviceType == GlobalConsts.DeviceTypes.IOS)
		{
			GPGS_Button.SetActive(false);
			AGC_Button.SetActive(true);
		}
		
		SoundSystem.PlaySE("SE_WindowOpen");
		LeanTween.moveLocalY(MainPanel, 0f, 0.3f).setEase(LeanTweenType.easeInOutQuad);	
	}

	public void OnClick_CreateUserData(GameObject a_btn){
		SoundSystem.PlaySE("SE_Touch");
		
		// Cases match the button GameObject's name, so renaming a button in the scene changes
		// which case runs; an unmatched name such as "Back" only closes.
		switch(a_btn.name){
		case "Back":
			break;
		case "Guest":
			m_ResultHandler(GlobalConsts.AcccountLinkBenderType.NONE);
			break;
		case "Facebook":
			UI_Public.Loading(true);
			// Logs out, then installs ResultFaceBook as the static result handler before Login, so
			// the login result is routed to this component.
			FaceBook_Manager.Logout();
			FaceBook_Manager.m_eventhandler_Result = new FaceBook_Manager.EventHandler(ResultFaceBook);
			FaceBook_Manager.Login();
			break;
		case "GooglePlay":
			{
				// Without GET_ACCOUNTS a message box offers the request through
				// ShowGetAccountPermission, and the return skips the closing tween, so the panel
				// stays open.
				bool tmpGranted = PermissionsManager.IsPermissionGranted(AN_Permission.GET_ACCOUNTS);
				if(!tmpGranted)
				{
					UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[172], ShowGetAccountPermission, false);
					return;
				}

				UI_Public.Loading(true);
				GameServies_Manager.Instance.ConnectGameService(new GameServies_Manager.delegate_ResultHandler(ResultGameService));
			}
			break;
		case "GameCenter":
			UI_Public.Loading(true);
			GameServies_Manager.Instance.ConnectGameService(new GameServies_Manager.delegate_ResultHandler(ResultGameService));
			break;
		case "OwlToken":
			m_ResultHandler(GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET);
			break;
		}

		// Runs right after a login is started; the result handlers fire later, after the panel may
		// already be gone.
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnCompleteClose);
	}
	
	private void ShowGetAccountPermission()
	{
		// Subscribes before requesting so the completion event is not missed; the handler
		// unsubscribes itself on its first call.
		PermissionsManager.ActionPermissionsRequestCompleted += HandleActionPermissionsRequestCompleted;
		PermissionsManager.Instance.RequestPermissions(AN_Permission.GET_ACCOUNTS);
	}

	void HandleActionPermissionsRequestCompleted (AN_GrantPermissionsResult res)
	{
		PermissionsManager.ActionPermissionsRequestCompleted -= HandleActionPermissionsRequestCompleted;
		
		// Only a granted GET_ACCOUNTS starts the connection; a denial ends here with no message.
		foreach(KeyValuePair<AN_Permission, AN_PermissionState> pair in res.RequestedPermissionsState) {
			if(pair.Key == AN_Permission.GET_ACCOUNTS &&  pair.Value == AN_PermissionState.PERMISSION_GRANTED) {
				
				UI_Public.Loading(true);
				GameServies_Manager.Instance.ConnectGameService(new GameServies_Manager.delegate_ResultHandler(ResultGameService));
				return;
			}
		}
	}

	/// <summary>
	/// On any result other than LoginSuccess it shows StringDB[286] and never calls
	/// m_ResultHandler.
	/// </summary>
	void ResultFaceBook(ClientConsts.FacebookResult Result, Dictionary<ClientConsts.FacebookData, string> a_FBData)
	{
		UI_Public.Loading(false);

		if(Result == ClientConsts.FacebookResult.LoginSuccess)
		{
			SoundSystem.PlaySE("SE_good");

			MainSystem.Instance.FBData = a_FBData;
			m_ResultHandler(GlobalConsts.AcccountLinkBenderType.FACEBOOK);
		}
		else
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[286], null, false);
		}
	}

	void ResultGameService(bool Result, Dictionary<string, string> ResultDic)
	{
		UI_Public.Loading(false);
		// Disconnects right after the result, on success or failure; the needed values are copied
		// out of ResultDic below.
		GameServies_Manager.Instance.DisconnectGameService();

		if(Result)
		{
			SoundSystem.PlaySE("SE_good");
			
			// The "type" entry selects which dictionary is filled; a type matching neither leaves
			// m_ResultHandler uncalled. Each key read below must be present in ResultDic.
			if(ResultDic["type"] == GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY.ToString())
			{	
				MainSystem.Instance.GPData = new Dictionary<ClientConsts.GPGSData, string>();
				MainSystem.Instance.GPData.Add(ClientConsts.GPGSData.ID, ResultDic["id"]);
				MainSystem.Instance.GPData.Add(ClientConsts.GPGSData.Name, ResultDic["name"]);
				MainSystem.Instance.GPData.Add(ClientConsts.GPGSData.Token, ResultDic["token"]);
				
				m_ResultHandler(GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY);
			}
			else if(ResultDic["type"] == GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER.ToString())
			{	
				MainSystem.Instance.GCData = new Dictionary<ClientConsts.GameCenterData, string>();
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Name, ResultDic["name"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.ID, ResultDic["link_bender_account_id"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.PublicKeyURL, ResultDic["apple_public_key_url"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Signature, ResultDic["apple_signature"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Salt, ResultDic["apple_salt"]);
				MainSystem.Instance.GCData.Add(ClientConsts.GameCenterData.Timestamp, ResultDic["apple_time_stamp"]);

				m_ResultHandler(GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER);
			}
		}
		else
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[286], null, false);
		}
	}

	/// <summary>
	/// End-of-tween callback of the closing move.
	/// </summary>
	void OnCompleteClose()
	{
		Destroy(this.gameObject);
	}
}
