/*
 * Drives the bottom button bar. Every click arrives at OnClick_Button and is dispatched by the
 * clicked GameObject's name to a scene load, a popup, a feature-gate message or one of the two
 * registered callbacks. Other code registers a back callback and a friend-menu callback through
 * the two setters; only one of each is kept, and the latest registration replaces the earlier one.
 * SetButtons shows or hides whole button groups. CheckVisitFriendButton and the friend-request
 * callback toggle the visit request button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UI_Comp_MainBottom : MonoBehaviour 
{
    /// <summary>
    /// Invoked by the Back button when set; while it is null a Back click does nothing.
    /// </summary>
    private delegate_ResultHandler m_ResultHandler;
    /// <summary>
    /// Receives the button name for the six friend-menu buttons. It is called without a null check,
    /// so it must be registered before any of those buttons is clicked.
    /// </summary>
    private delegate_ResultHandler_Friend m_ResultHandlerFriend;

	public void SetResultHander(delegate_ResultHandler a_Handler)
	{
		m_ResultHandler = a_Handler;
	}

	public void SetResultHanderFriend(delegate_ResultHandler_Friend a_Handler)
	{
		m_ResultHandlerFriend = a_Handler;
	}

    public delegate void delegate_ResultHandler();
	public delegate void delegate_ResultHandler_Friend(string MenuName);
    //=====================================================
    public UnityEngine.UI.Image IconPresent;
	public UnityEngine.UI.Text TextFriendCount;
	public UnityEngine.UI.Text TextPresentCount;


	public GameObject FriendReqestAlert;
	public GameObject FriendPresentTakeAlert;
	public GameObject FriendPresentSendAlert;
	public GameObject ConcertAlert;
    public GameObject RewardAlert;
    public GameObject TownAlert;
    public GameObject StoryAlert;
    public GameObject VisitFriendSendRequest;
    public GameObject ConcertLock;
    public GameObject CollectionIllustLock;
    public GameObject TownLock;
	public GameObject InteriorShop;

	public GameObject PublicBackButton;

	public GameObject[] GardenGroup = new GameObject[0];//시작화면 이동 버튼
	public GameObject[] FriendGroup = new GameObject[0];//친구 내 정원 
	public GameObject[] FriendFind = new GameObject[0];
	public GameObject[] TownGroup = new GameObject[0];
	public GameObject[] TownFriendGroup = new GameObject[0];


	static Dictionary<string, int> gm;

	/// <summary>
	/// Sets every object in the group to isShow, except a member named TownStory, which stays
	/// hidden whenever StoryDB is empty, whatever isShow is. Each element must be non-null, since
	/// its name is read.
	/// </summary>
	public void SetButtons(GameObject[] a_Group , bool isShow)
	{		
		for (int i = 0; i < a_Group.Length; i++) 
		{			
			if(a_Group[i].name == "TownStory")
			{			
				if (MainSystem.Instance.StoryDB.Count == 0)
				{
					a_Group[i].SetActive(false);
				}
				else
				{
					a_Group[i].SetActive(isShow);
				}

			}
			else
			{
				a_Group[i].SetActive(isShow);
			}
		}           
	}
    public void CheckVisitFriendButton()
    {
        // Mirrors MainSystem's IsVisitRecommendFriend flag onto the request button; ResultRequset
        // hides it again after a request returns true.
        VisitFriendSendRequest.SetActive(MainSystem.Instance.IsVisitRecommendFriend);
    }
	/// <summary>
	/// Dispatch depends on exact GameObject names, and the switch has no default branch, so a
	/// renamed button in the scene loses its action without any error.
	/// </summary>
	public void OnClick_Button(GameObject a_btn)
	{
		// Runs before the click sound and the switch, so every click, even one with an unmatched
		// name, triggers the content version check.
		UI_Main.m_Top.CheckContentVersion();

		SoundSystem.PlaySE("SE_Touch");

		switch (a_btn.name)
		{
		case "GardenMenu":
			// Switches to the Menu game scene through the Scene_Game found in the hierarchy rather
			// than through LoadScene.
			FindObjectOfType<Scene_Game>().ShowScene(ClientConsts.GameScene.Menu);
			break;
		case "GardenFriend":
			MainSystem.Instance.ReturnScene = ClientConsts.Scene.Friend;
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Friend);
			break;
		case "GardenArtistCollection":
			// StartGardenScene is Garden here, while UI_Comp_Menu sets Menu for the same
			// collection books, so the value records which screen opened the collection.
			MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Garden;
			MainSystem.Instance.LoadCollectionBook = ClientConsts.CollectionBook.Artist;
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Collection);
			break;
		case "GardenIllustCollection":
            // The illustration collection is gated by the concert_condition settings, the same
            // pair used by the concert button. On failure, the StringDB template is filled with
            // the condition text from StringCondition.
            if (ConditionManager.Instance.CheckCondition(
                MainSystem.Instance.SettingDB["concert_condition_type"],
                MainSystem.Instance.SettingDB["concert_condition_value"]))            
            {
			    MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Garden;
			    MainSystem.Instance.LoadCollectionBook = ClientConsts.CollectionBook.Illust;
			    MainSystem.Instance.LoadScene(ClientConsts.Scene.Collection);					
            }
            else
            {
                UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[321],
                                                            ConditionManager.Instance.StringCondition(MainSystem.Instance.SettingDB["concert_condition_type"], 
                                                                                                      MainSystem.Instance.SettingDB["concert_condition_value"])));
            }
			break;
		case "GardenSeedShop":
			// Until the flag at index 1 is set, the seed shop does not open and the second
			// tutorial starts instead.
			if (MainSystem.Instance.TutorialComplete[1])
			{
				UI_Game.OpenInvenSeed();
			}
			else
			{
				FindObjectOfType<TutorialManager>().StartTutorial2();
			}
			break;
        case "GardenReward":
            UI_Game.OpenCollectionReward();
            break;
		case "GardenConcert":
            if (ConditionManager.Instance.CheckCondition(
                MainSystem.Instance.SettingDB["concert_condition_type"],
                MainSystem.Instance.SettingDB["concert_condition_value"]))
            {
			UI_Public.Loading(true);
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Concert);
            }
            else
            {
                UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[320], 
                                                            ConditionManager.Instance.StringCondition(MainSystem.Instance.SettingDB["concert_condition_type"], 
                                                                                                      MainSystem.Instance.SettingDB["concert_condition_value"])));
            }
			break;
		case "GardenTown":
            if (ConditionManager.Instance.CheckCondition(
                MainSystem.Instance.SettingDB["town_condition_type"],
                MainSystem.Instance.SettingDB["town_condition_value"]))
            {
		    	UI_Public.Loading(true);
		    	MainSystem.Instance.ReturnScene = ClientConsts.Scene.Town;
		    	MainSystem.Instance.LoadScene(ClientConsts.Scene.Town);
            }
            else
            {
                UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[328], 
                                                            ConditionManager.Instance.StringCondition(MainSystem.Instance.SettingDB["town_condition_type"], 
                                                                                                      MainSystem.Instance.SettingDB["town_condition_value"])));
            }
			break;
		case "TownInteriorShop":
			UI_Game.OpenInteriorShop();
			break;
		case "TownFriend":
		case "VisitorFriend":
			// These town buttons do nothing until TutorialComplete[2] is true, and no message is
			// shown in that case.
			if (MainSystem.Instance.TutorialComplete[2])
				UI_Game.OpenTownFriendList();
			break;
		case "TownInteriorInven":
			if (MainSystem.Instance.TutorialComplete[2])
				UI_Game.OpenInteriorList(UI_Comp_Interior.IntenType.AllItems);
			break;
		case "TownArtistSetting":
			if (MainSystem.Instance.TutorialComplete [2])
			{
				UI_Public.Loading(true);
				MainSystem.Instance.LoadScene(ClientConsts.Scene.TownArtistSetting);
			}
			break;
		case "TownStory":
			if (MainSystem.Instance.TutorialComplete [2])
				UI_Game.OpenStoryList();
			break;

		case "FriendFind":
		case "FriendRequest":
		case "FriendDel":
		case "FriendPresentSendAll":
		case "FriendPresentReciveAll":
		case "FriendGetRecommand":
			// All six friend buttons share one callback and are told apart by the name passed
			// through.
			m_ResultHandlerFriend.Invoke(a_btn.name);
			break;
        case "FriendSendRequest":
            // The loading overlay stays up until ResultRequset hides it in the request callback.
            UI_Public.Loading(true);
			// Expects an ajax_FriendManagement component on this same GameObject; the target is
			// the key stored in MainSystem's VisitFriendUserKey.
			GetComponent<ajax_FriendManagement>().RequestFriend_SendRequset(MainSystem.Instance.VisitFriendUserKey, (ResultError) =>
            {
                ResultRequset(ResultError);
            });
            break;
		case "FriendInfoUI_FriendCount":
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[136]);
			break;
		case "FriendInfoUI_PresentCount":
			UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[142], MainSystem.Instance.SettingDB["friend_present_limit"]));
			break;
		case "Back":
			if (m_ResultHandler != null)
				m_ResultHandler();
			break;
		}
	}



    /// <summary>
    /// Hides the loading overlay, then hides the request button when result is true and keeps it
    /// visible when false, so it can be pressed again.
    /// </summary>
    private void ResultRequset(bool result)
    {
        UI_Public.Loading(false);
        VisitFriendSendRequest.SetActive(result == false);
    }
}
