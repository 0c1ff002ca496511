/*
 * Shows the player's level, experience bar, name, coin and cash balances in a top bar, and turns
 * top-bar clicks into store, mail, inventory, profile and event panels. Start fills every label
 * from MainSystem.Instance state, and the public Update_UI_* methods let other code refresh parts
 * after that state changes. The mail alert is set on Start and refreshed through an ajax_Mail
 * callback, which also refreshes the menu's alert icon. Each OnClick_Button click also starts a
 * content-version check that can send the player to the Update scene.
 */
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_MainTop : MonoBehaviour
{
	public Text		lbl_Lv;
	public Text		lbl_Exp;
	public Text		lbl_Name;
	public Slider	slider_Exp;
	
	public Image	spr_Coin;
	public Text		lbl_Coin;

	public Image	spr_Star;
	public Text		lbl_Star;

	public GameObject	Alert_Mail;
	public GameObject	Alert_InteriorShop;

	public UI_Util_CooltimeCheck	ButtonInteriorShop;
	public UI_Util_DailyCheck		ButtonEvent;

	/// <summary>
	/// Fetched from this same GameObject in Awake; Update_MailCount uses it to ask the server for
	/// counts.
	/// </summary>
	ajax_Mail		MailConnect;
	bool			isInteriorShopCooltime;
	System.TimeSpan	SetCooltime;

	void Awake()
	{
		this.MailConnect	=	GetComponent<ajax_Mail>();

		this.ButtonEvent.gameObject.SetActive(false);
	}

	void Start()
	{
		this.Update_UI_Lv();
		this.Update_UI_Top();
		this.Update_UI_Info();

		spr_Coin.sprite	=	MainSystem.Instance.PublicIcon["icon_Coin"];
		spr_Star.sprite	=	MainSystem.Instance.PublicIcon["icon_Cash"];

		Alert_Mail.SetActive(MainSystem.Instance.MailNoReadCount > 0 ? true : false);

	}

	public void Update_UI_Lv()
	{
		if(lbl_Lv != null) 
		{
			// At or past level_limit the cap is shown and the exp label and slider are left as
			// they were, e.g. limit 50 and level 52 shows "050".
			if(MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] >= MainSystem.Instance.SettingDB["level_limit"].ToInt())
			{
				lbl_Lv.text		=	string.Format("{0:D3}", MainSystem.Instance.SettingDB["level_limit"].ToInt());
			}
			else
			{
				// D3 zero-pads the level to three digits, so level 7 shows "007".
				lbl_Lv.text		=	string.Format("{0:D3}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]);
				lbl_Exp.text	=	string.Format("{0}/{1}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Exp],
												 MainSystem.Instance.ExpDB[MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]]);

				// ExpDB indexed by the current level gives the exp needed for it; the float casts
				// avoid integer division, so 150 of 200 gives 0.75 rather than 0.
				float	value	=	(float)MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Exp] /
									(float)MainSystem.Instance.ExpDB[MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]];

				// Exp above the requirement would overfill the bar, e.g. 250/200 = 1.25 is clamped
				// to 1.
				if(value > 1.0f)
					value	=	1.0f;

				slider_Exp.value	=	value;
			}
		}
	}

	public void Update_UI_Top()
	{
		// Groups thousands with at least one digit, so 1234567 shows "1,234,567" and 0 shows "0".
		lbl_Coin.text	=	string.Format("{0:#,##0}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin]);
		lbl_Star.text	=	string.Format("{0:#,##0}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash]);
	}

	public void Update_UI_Info()
	{
		lbl_Name.text	=	MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick];
	}

	public void Update_MailCount(int arg_Count = 0)
	{
		// A positive count turns the alert on with no request; zero or a negative count asks the
		// server instead.
		if(arg_Count > 0)
		{
			Alert_Mail.SetActive(true);
		}
		else
		{
			MailConnect.GetMailCount(ResultMailCount);
		}
	}

	void ResultMailCount(bool result, int NoReadCount, int TotalCount)
	{
		// Reads the unread count from MainSystem rather than the callback's NoReadCount argument.
		Alert_Mail.SetActive(MainSystem.Instance.MailNoReadCount > 0 ? true : false);
		
		UI_Comp_Menu	Menu	=	FindObjectOfType<UI_Comp_Menu>();

		if(Menu != null)
		{
			Menu.UpdateAlertIcon();
		}

	}

	#region Store
	public void OnClick_OpenStore(GameObject a_btn)
	{
		SoundSystem.PlaySE("SE_Touch", false);

		// The clicked button's GameObject name picks the store type; any other name only plays the
		// sound.
		if(a_btn.name == "Coin")
			UI_Game.OpenStore(ClientConsts.StoreType.Coin);
		else if(a_btn.name == "Cash")
			UI_Game.OpenStore(ClientConsts.StoreType.STORE_FLOWER);
        else if(a_btn.name == "Store")
            UI_Game.OpenStore(ClientConsts.StoreType.SPECIAL_EVENT);
            
	}
	#endregion

	#region My Info
	public void OnClick_OpenMyInfo()
	{
		SoundSystem.PlaySE("SE_Touch", false);

		// Before the profile opens, the current scene's own panel is destroyed or hidden; if no
		// scene matches or no panel is found, it opens anyway.
		if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Game.ToString())
		{
			UI_Comp_Garden Panel = FindObjectOfType<UI_Comp_Garden>();

			if(Panel != null)
			{
				Panel.DestroyGardenAvata();
			}
		}
		else if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Town.ToString())
		{
			Scene_Town Panel = FindObjectOfType<Scene_Town>();

			if(Panel != null)
				Panel.DestoryPanel();
		}
		else if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.TownArtistSetting.ToString())
		{
			Scene_TownArtistSetting Panel = FindObjectOfType<Scene_TownArtistSetting>();

			if(Panel != null)
				Panel.DestoryPanel();
		}
		else if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Concert.ToString())
		{
			Scene_Concert Panel = FindObjectOfType<Scene_Concert>();

			if(Panel != null)
				Panel.DestroyPlayPanel();
		}
		else if(MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Friend.ToString())
		{
			Scene_Friend Panel = FindObjectOfType<Scene_Friend>();

			if(Panel != null)
				Panel.HideFriendMainPanel();
		}
        
		// ChangeMyAvataInfo is named here as a string, so renaming that method means changing this
		// string too.
		UI_Game.OpenMyInfo(this.gameObject, "ChangeMyAvataInfo");
	}

	void ChangeMyAvataInfo()
	{
		this.Update_UI_Info();
	}
	#endregion

    public void CheckContentVersion()
    {
        Public_Control.m_VersionChecker.IsCheckClientVersion(ResultCheckContentVersion);
    }

    void ResultCheckContentVersion(ClientConsts.ServerState Result, string a_ContentVer)
    {
        // Any mismatch with the local content version shows the alert and, once it is dismissed,
        // sends the player to the Update scene. "-1" is a failed fetch, not a version.
        if(a_ContentVer != "-1" && a_ContentVer != MainSystem.Instance.SettingDB["content_ver"])
        {
            SoundSystem.PlaySE("SE_Alert", false);
	        UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.PublicString["t1004"], delegate()
            {
                ContentVersionIsWrongAndMoveTitle();
            });
            return;
        }
    }

    void ContentVersionIsWrongAndMoveTitle()
    {
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Update, true);
    }
    
	public void OnClick_Button(GameObject a_btn)
	{
        // The requested panel opens whatever the check returns; the Update scene is loaded only
        // after the mismatch alert is dismissed.
        CheckContentVersion();

		SoundSystem.PlaySE("SE_Touch", false);

		switch(a_btn.name)
		{
			// 우편함
			case "TopMail":	UI_Game.OpenMail();				break;

			// 인벤토리
			case "TopBag":	UI_Game.OpenInvenItem();		break;
				
			// 인테리어 샵
			case "InteriorShop":UI_Game.OpenInteriorShop();		break;

			// 오늘의 이벤트
			case "ButtonEvent":	UI_Game.OpenDailyLimitLogin();	break;
		}
	}

	public void CheckEventButton()
	{
		this.ButtonEvent.CheckCooltime();
	}
}
