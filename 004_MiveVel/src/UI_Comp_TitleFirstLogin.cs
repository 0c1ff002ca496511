/*
 * Runs account setup for a first login. NewGame opens a connect-account panel. The chosen link
 * type then either asks for a nickname, asks for a login token, or asks the server whether a
 * linked account exists. An existing account logs in. A new one goes through nickname validation,
 * account creation and the second tutorial novel before the shared login sequence starts.
 * isTempAccountType carries the link type from one callback to the next.
 */
using UnityEngine;
using UnityEngine.UI;


public class UI_Comp_TitleFirstLogin : MonoBehaviour
{
	public GameObject PanelNewGame;
	public Image ButtonImage;

	private GlobalConsts.AcccountLinkBenderType isTempAccountType;
	
	private UI_Logic_ImageAlphaAnime ImageAlphaAnime;
	
	private bool isFirstTuto = false;
	
	void Start()
	{
		gameObject.AddComponent<ajax_Account>();
		
		ImageAlphaAnime = new UI_Logic_ImageAlphaAnime();
		ImageAlphaAnime.AnimationImage = ButtonImage;
		ImageAlphaAnime.AnimationStart();
	}
	
	void OnDisable()
	{
		ImageAlphaAnime.StopAnimation();
	}
	
	public void OnClick_Button(GameObject a_btn)
	{
		// Only a button named "NewGame" does anything here.
		switch( a_btn.name )
		{
		case "NewGame":
			SoundSystem.PlaySE("SE_WindowOpen");

			GameObject tPanelNewgame = Instantiate( PanelNewGame, new Vector2(0f, 0f), Quaternion.identity ) as GameObject;
			tPanelNewgame.GetComponent<UI_Comp_ConnectAccount>().ShowPanel(ResultConnectAccount);

			break;
		}
	}
	
	void ResultConnectAccount(GlobalConsts.AcccountLinkBenderType AccountType)
	{
		isTempAccountType = AccountType;
		
		// NONE means no external link, so it goes straight to creating a new account under a
		// nickname.
		if( isTempAccountType == GlobalConsts.AcccountLinkBenderType.NONE )
		{
			ShowInputNickname();
		}
		else if( isTempAccountType == GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET )
		{
			ShowInputLoginToken();
		}
		else
		{
			UI_Public.Loading(true);
			GetComponent<ajax_Account>().CheckAccountBender(isTempAccountType, ResultCheckAccountBender);
		}
	}
	
	void ShowInputLoginToken()
	{
		UI_Public.m_Input.ShowInput(MainSystem.Instance.StringDB[139], MainSystem.Instance.StringDB[140], MainSystem.Instance.StringDB[501], ResultLoginTokenInput, 10, 20);
	}
	
	void ResultLoginTokenInput(ClientConsts.Confirm a_confirm, string a_logintoken)
	{
		if( a_confirm == ClientConsts.Confirm.Cancel )
			return;
		
		UI_Public.Loading(true);
		
		MainSystem.Instance.LoginToken = a_logintoken;
		GetComponent<ajax_Account>().LoginWithBender(GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET, ResultLoginWithBender);
	}
	
	void ResultCheckAccountBender(bool Result, GlobalConsts.AcccountLinkBenderType AccountType)
	{
		// A failed connection reports type NONE (0): stop here instead of creating an account.
		if( Result == false && AccountType == GlobalConsts.AcccountLinkBenderType.NONE )
		{
			UI_Public.Loading(false);
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null);
			return;
		}

		isTempAccountType = AccountType;
		
		if( Result )
		{	// 존재하면
			GetComponent<ajax_Account>().LoginWithBender(isTempAccountType, ResultLoginWithBender);
		}
		else
		{	// 존재하지 않으면
			UI_Public.Loading(false);
			
			ShowInputNickname();
		}
	}
	
	void ResultLoginWithBender(bool Result, GlobalConsts.AcccountLinkBenderType AccountType)
	{
		isTempAccountType = AccountType;
		
		// The failure message is formatted with the account type's numeric value.
		if( Result == false )
		{
			UI_Public.Loading(false);
			
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[288], (int)isTempAccountType), null);
		}
		else
		{
			GameObject.FindObjectOfType<UI_Comp_TitleGameStart>().LoginGameStart();
		}
	}
	
	//튜토리얼 이후 첫 로그인시 닉네임 입력처리 진행
	void ShowInputNickname()
	{
		// Tutorial step 1 plays only the first time. A nickname that is rejected later reopens the
		// input directly.
		if( isFirstTuto == true )
		{
			ShowNickNameInput();
		}
		else
		{
			isFirstTuto = true;
			
			// The string "ShowNickNameInput" matches this class's method name, so rename them
			// together.
			UI_Game.OpenNovel( OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("tutorial", "step", "1"), null, gameObject, "ShowNickNameInput");
		}
	}

	void ShowNickNameInput()
	{
		UI_Public.m_Input.ShowInput(MainSystem.Instance.StringDB[106], MainSystem.Instance.StringDB[105], MainSystem.Instance.StringDB[501], ResultNameInput, 2, 10);
	}
	
	void ResultNameInput(ClientConsts.Confirm a_confirm, string a_name)
	{
		if( a_confirm == ClientConsts.Confirm.Cancel )
			return;
		
		// Words that fail the local check are rejected before any server request.
		if( MainSystem.Instance.IsApprovedWord(a_name) == false )
		{
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[163], null);
			return;
		}
		
		UI_Public.Loading(true);
		GetComponent<ajax_Account>().CheckNickname(a_name, ResultCheckNickname);
	}

	void ResultCheckNickname(bool result, string nickname)
	{
		if( result == false )
		{
			UI_Public.Loading(false);
			// A nickname the server rejects brings the input back for another try.
			ShowInputNickname();
			return;
		}

		GetComponent<ajax_Account>().AccountCreate(isTempAccountType, nickname, ResultCreateAccount);
	}
	
	void ResultCreateAccount(bool result, GlobalConsts.AcccountLinkBenderType account_type)
	{
		if( result == false )
		{
			// When account creation fails, the game returns to the Update scene instead of
			// retrying here.
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Update);
			return;
		}
		else
		{
			UI_Public.Loading(false);
			// The tutorial is given the new nickname, and "CreateCompleteGameStart" matches the
			// method below.
			UI_Game.OpenNovel( OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("tutorial", "step", "2"), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick], gameObject, "CreateCompleteGameStart");
		}
	}
	
	void CreateCompleteGameStart()
	{
		UI_Public.Loading(true);
		GameObject.FindObjectOfType<UI_Comp_TitleGameStart>().LoginGameStart();
	}
}
