/*
 * Builds the main menu grid in Start. Each child of MenuGrid gets its icon, StringDB label, alert
 * object and lock object from the matching index of MenuName and MenuImage. Features switched off
 * in settings are hidden, and neighbouring buttons shift to close the gap. UpdateAlertIcon
 * refreshes the badges at the end of Start and on every later enable. A click maps the button's
 * sibling index back to MenuName and opens a popup or loads the Collection scene, with the
 * illustration, story and furniture books gated by the same conditions that drive their lock
 * icons.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_Menu : MonoBehaviour
{
    /// <summary>
    /// Indexed by child position in MenuGrid, so its order must match the grid's children. Start
    /// and OnClick_Button both read it by that index and need at least childCount entries.
    /// </summary>
    public ClientConsts.Menu[] MenuName = new ClientConsts.Menu[0];
    public Sprite[] MenuImage = new Sprite[0];

    public Transform MenuGrid;
    /// <summary>
    /// Both arrays are replaced in Start with objects found under each grid child, so values set in
    /// the Inspector are discarded.
    /// </summary>
    public GameObject[] MenuAlert;
	public GameObject[] LockIcon;

	//남은 자리 줄이기
	List<Transform> AdjustPositionMenusLine2 = new List<Transform>();
	public List<Transform> AdjustPositionMenusLine3_Left = new List<Transform>();
	public List<Transform> AdjustPositionMenusLine3_Right = new List<Transform>();

	/// <summary>
	/// Guards OnEnable, which Unity runs before Start on first activation, from reading MenuAlert
	/// and LockIcon before Start has built them.
	/// </summary>
	bool isInit = false;

	/// <summary>
	/// Maps each menu to a StringDB index for its label; a MenuName entry missing here makes Start
	/// throw KeyNotFoundException.
	/// </summary>
	Dictionary<ClientConsts.Menu, int> MenuText = new Dictionary<ClientConsts.Menu, int>();

	void Start()
	{
		MenuText.Add(ClientConsts.Menu.Account, 33);;
		MenuText.Add(ClientConsts.Menu.CollectionArtist, 45);
		MenuText.Add(ClientConsts.Menu.CollectionIllust, 46);
		MenuText.Add(ClientConsts.Menu.CollectionStory, 44);
		MenuText.Add(ClientConsts.Menu.CollectionFurniture, 59);
		MenuText.Add(ClientConsts.Menu.Help, 9);
		MenuText.Add(ClientConsts.Menu.Mail, 10);
		MenuText.Add(ClientConsts.Menu.Notice, 6);
		MenuText.Add(ClientConsts.Menu.Option, 32);
        MenuText.Add(ClientConsts.Menu.Reward, 34);	
        MenuText.Add(ClientConsts.Menu.Store, 15);
        MenuText.Add(ClientConsts.Menu.Bag, 11);
        MenuText.Add(ClientConsts.Menu.RecommendUser, 58);
		MenuText.Add(ClientConsts.Menu.Event, 60);

        MenuAlert = new GameObject[MenuGrid.childCount];
        LockIcon = new GameObject[MenuGrid.childCount];

		bool isUseInteriorShop = MainSystem.Instance.InteriorShopSettingDB["use_shop"]["value"].ToBoolean();
		bool isUseRecommendUser = MainSystem.Instance.SettingDB["recommend_system_use"].ToBoolean();

        for (int i = 0; i < MenuGrid.childCount; i++)
        {
            // Each child needs Icon, a Frame whose first child carries a Text, ImageAlert and
            // LockIcon. Find returns null for a missing one, and the chained call then throws.
            MenuGrid.GetChild(i).transform.Find("Icon").GetComponent<Image>().sprite = MenuImage[i];
            MenuGrid.GetChild(i).transform.Find("Frame").GetChild(0).GetComponent<Text>().text = MainSystem.Instance.StringDB[MenuText[MenuName[i]]];

			MenuAlert[i] = MenuGrid.GetChild(i).transform.Find("ImageAlert").gameObject;
			LockIcon[i] = MenuGrid.GetChild(i).transform.Find("LockIcon").gameObject;
			
			// Substring(0,3) requires every child name to be at least three characters long.
			if( MenuGrid.GetChild(i).name.Substring(0,3) == "2nd" )
			{
				AdjustPositionMenusLine2.Add(MenuGrid.GetChild(i).transform);			
			}
			
			if( MenuName[i] == ClientConsts.Menu.CollectionFurniture )//가구모으기
			{
				// Hidden buttons keep their sibling index, so the index mapping in OnClick_Button
				// is unaffected.
				MenuGrid.GetChild(i).gameObject.SetActive(isUseInteriorShop);	
			}
            if (MenuName[i] == ClientConsts.Menu.RecommendUser)//추천친구
            {
                MenuGrid.GetChild(i).gameObject.SetActive(isUseRecommendUser);
            }
		}

		//남은자리 줄이기 (2줄)
		if (isUseInteriorShop == false)//상점 비활성화
		{
			// With the furniture button hidden, each 2nd-row button moves 90 units right; for
			// example, one at x = -180 ends at x = -90.
			for (int i = 0; i < AdjustPositionMenusLine2.Count; i++) 
			{
				Vector2 pos = AdjustPositionMenusLine2[i].localPosition;
				pos.x += 90;//버튼 크기 정도 
				AdjustPositionMenusLine2[i].localPosition = pos;
			}
			
		}

		//남은자리 줄이기 (3줄)
		if (isUseRecommendUser == false)
		{
			// When the recommend button is hidden, left-side buttons move 90 right and right-side
			// buttons move 90 left, pulling the third row toward its centre.
			for (int i = 0; i < AdjustPositionMenusLine3_Left.Count; i++) 
			{			
				Vector2 pos = AdjustPositionMenusLine3_Left[i].localPosition;
				pos.x += 90;//버튼 크기 정도 
				AdjustPositionMenusLine3_Left[i].localPosition = pos;			
			}
			
			for (int i = 0; i < AdjustPositionMenusLine3_Right.Count; i++) 
			{			
				Vector2 pos = AdjustPositionMenusLine3_Right[i].localPosition;
				pos.x -= 90;//버튼 크기 정도 
				AdjustPositionMenusLine3_Right[i].localPosition = pos;			
			}
		}
		
		isInit = true;
		// Called here because the first OnEnable skipped it while isInit was false.
		UpdateAlertIcon();
	}

	public void UpdateAlertIcon()
	{
		// Every badge is switched off first, so a menu without a rule below ends with neither
		// alert nor lock shown.
		for (int i = 0; i < MenuGrid.childCount; i++)
		{
			LockIcon[i].SetActive(false);
			MenuAlert[i].SetActive(false);

			if (MenuName[i] == ClientConsts.Menu.Mail)
			{
				// Copies the top bar's mail alert state, so it is only as current as that object
				// when this runs.
				MenuAlert[i].SetActive(UI_Main.m_Top.Alert_Mail.activeSelf);
			}
			else if (MenuName[i] == ClientConsts.Menu.Reward)
			{
				MenuAlert[i].SetActive(MainSystem.Instance.CheckCollectionRewardEnable());
			}
            else if (MenuName[i] == ClientConsts.Menu.CollectionIllust)
            {
				// The lock shows when the condition fails, matching the OnClick_Button branch that
				// shows a message instead of opening the book. Story and furniture both use the
				// town condition.
				LockIcon[i].SetActive(!ConditionManager.Instance.CheckCondition(MainSystem.Instance.SettingDB["concert_condition_type"],
                                              MainSystem.Instance.SettingDB["concert_condition_value"]));
            }
            else if (MenuName[i] == ClientConsts.Menu.CollectionStory)
            {
				LockIcon[i].SetActive(!ConditionManager.Instance.CheckCondition(MainSystem.Instance.SettingDB["town_condition_type"],
                                              MainSystem.Instance.SettingDB["town_condition_value"]));
            }
            else if (MenuName[i] == ClientConsts.Menu.CollectionFurniture)
            {
				LockIcon[i].SetActive(!ConditionManager.Instance.CheckCondition(MainSystem.Instance.SettingDB["town_condition_type"],
                                              MainSystem.Instance.SettingDB["town_condition_value"]));
            }
		}
	}

	void OnEnable()
	{
		UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.Public);
		// Replaces whatever Back handler the bottom bar held, so Back returns to the garden while
		// this menu is enabled.
		UI_Main.m_Bottom.SetResultHander( OnClick_Close );

		if (isInit == true)
			UpdateAlertIcon();
	}

	void OnClick_Close()
	{
		FindObjectOfType<Scene_Game>().ShowScene(ClientConsts.GameScene.Garden);
	}



	public void OnClick_Button(GameObject a_button)
	{
		SoundSystem.PlaySE("SE_Touch");

        // The button's position among its siblings selects the menu, so reordering grid children
        // without reordering MenuName changes what each button opens.
        ClientConsts.Menu a_menu = MenuName[a_button.transform.GetSiblingIndex()];

		if (a_menu == ClientConsts.Menu.Notice)
		{
			UI_Public.m_Notice.ShowNotice();
		}
		else if (a_menu == ClientConsts.Menu.Mail)
		{
			UI_Game.OpenMail();
		}
        else if (a_menu == ClientConsts.Menu.Help)
        {
            UI_Game.OpenHelp();
        }
		else if (a_menu == ClientConsts.Menu.Event)
		{
			UI_Game.OpenEventList();
		}
		else if (a_menu == ClientConsts.Menu.Store)
		{
			UI_Game.OpenStore(ClientConsts.StoreType.SPECIAL_EVENT);
		}
		else if (a_menu == ClientConsts.Menu.CollectionArtist)
		{
			// StartGardenScene is Menu for every collection book opened from here.
			MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Menu;
			MainSystem.Instance.LoadCollectionBook = ClientConsts.CollectionBook.Artist;
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Collection);
		}
		else if (a_menu == ClientConsts.Menu.CollectionIllust)
		{
	        if (ConditionManager.Instance.CheckCondition(
	            MainSystem.Instance.SettingDB["concert_condition_type"],
	            MainSystem.Instance.SettingDB["concert_condition_value"]))            
	        {
		    	MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Menu;
		    	MainSystem.Instance.LoadCollectionBook = ClientConsts.CollectionBook.Illust;
		    	MainSystem.Instance.LoadScene(ClientConsts.Scene.Collection);
	        }
	        else
	        {
	            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[321],
	                                                        ConditionManager.Instance.StringCondition(MainSystem.Instance.SettingDB["concert_condition_type"], 
																                                  MainSystem.Instance.SettingDB["concert_condition_value"])));
	        }
		}
		else if (a_menu == ClientConsts.Menu.CollectionStory)
		{
	        // Uses the town condition with StringDB 156 for the message; the furniture branch
	        // checks the same condition but uses a different template.
	        if (ConditionManager.Instance.CheckCondition(
	            MainSystem.Instance.SettingDB["town_condition_type"],
	            MainSystem.Instance.SettingDB["town_condition_value"]))
	        {
				MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Menu;
				MainSystem.Instance.LoadCollectionBook = ClientConsts.CollectionBook.Story;
				MainSystem.Instance.LoadScene(ClientConsts.Scene.Collection);
	        }
	        else
	        {
	            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[156],
	                                                        ConditionManager.Instance.StringCondition(MainSystem.Instance.SettingDB["town_condition_type"], 
	                                                                                                  MainSystem.Instance.SettingDB["town_condition_value"])));
	        }
		}
		else if (a_menu == ClientConsts.Menu.CollectionFurniture)
		{
		    if (ConditionManager.Instance.CheckCondition(
		            MainSystem.Instance.SettingDB["town_condition_type"],
		            MainSystem.Instance.SettingDB["town_condition_value"]))
			{
				MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Menu;
				MainSystem.Instance.LoadCollectionBook = ClientConsts.CollectionBook.Furniture;
				MainSystem.Instance.LoadScene(ClientConsts.Scene.Collection);
			}
			else
			{
				UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[168],
				                                            ConditionManager.Instance.StringCondition(MainSystem.Instance.SettingDB["town_condition_type"], 
				                                                                                      MainSystem.Instance.SettingDB["town_condition_value"])));
			}
		}
		else if (a_menu == ClientConsts.Menu.Option)
		{
			UI_Game.OpenOption();
		}
		else if (a_menu == ClientConsts.Menu.Account)
		{
			UI_Game.OpenAccountInfo();
		}
        else if (a_menu == ClientConsts.Menu.Reward)
        {
            UI_Game.OpenCollectionReward();
        }
        else if (a_menu == ClientConsts.Menu.Bag)
        {
            UI_Game.OpenInvenItem();
        }
        else if (a_menu == ClientConsts.Menu.RecommendUser)
        {
            UI_Game.OpenRecommendUser();
        }
	}
}
