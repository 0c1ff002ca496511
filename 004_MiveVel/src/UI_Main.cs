/*
 * Caches the main screen's top bar, friend top bar and bottom bar in static fields so other code
 * can show, hide or rescale them with static calls. Awake gives the canvas the main camera, fills
 * the statics and turns the loading indicator off. ShowBottomMenu first turns off all five button
 * groups, then enables the group for the requested type, and finally calls CheckUnlockMenu to
 * reapply the lock overlays and the interior-shop button from the setting conditions.
 */
using UnityEngine;

public class UI_Main : MonoBehaviour
{
    public GameObject UI_Top;
    public static UI_Comp_MainTop m_Top;
    public GameObject UI_Top_Friend;
    public static UI_Comp_MainTop_Friend m_Top_Friend;
    public GameObject UI_Bottom;
    public static UI_Comp_MainBottom m_Bottom;
    
    void Awake()
    {
        // Camera.main is the first enabled camera tagged MainCamera, or null if there is none.
        GetComponent<UnityEngine.Canvas>().worldCamera = Camera.main;

        m_Top = UI_Top.GetComponent<UI_Comp_MainTop>();
        m_Top_Friend = UI_Top_Friend.GetComponent<UI_Comp_MainTop_Friend>();
        m_Bottom = UI_Bottom.GetComponent<UI_Comp_MainBottom>();

        UI_Public.Loading(false);
    }

    /// <summary>
    /// Hides the bars by scaling them to zero, which keeps them active, unlike ShowTopUI, which
    /// deactivates them. Assigning a Vector2 to localScale sets z to 0, so Vector2.one becomes (1,
    /// 1, 0).
    /// </summary>
    public static void MainUIScaleDown()
    {
        m_Top.transform.localScale = Vector2.zero;
        m_Top_Friend.transform.localScale = Vector2.zero;
        m_Bottom.transform.localScale = Vector2.zero;
    }

    public static void MainUIScaleUp()
    {
        m_Top.transform.localScale = Vector2.one;
        m_Top_Friend.transform.localScale = Vector2.one;
        m_Bottom.transform.localScale = Vector2.one;
    }

    public static void ShowTopUI(ClientConsts.TopUIType a_type)
    {
        // Both top bars are switched off first, so a TopUIType other than MyInfo or FriendInfo
        // leaves no top bar shown.
        m_Top.gameObject.SetActive(false);
        m_Top_Friend.gameObject.SetActive(false);

        if (a_type == ClientConsts.TopUIType.MyInfo)
        {
            m_Top.gameObject.SetActive(true);
        }
        else if (a_type == ClientConsts.TopUIType.FriendInfo)
        {
            m_Top_Friend.gameObject.SetActive(true);
        }
    }

	/// <summary>
	/// The concert condition controls both the concert lock and the collection-illustration lock.
	/// The town condition controls the town lock and, unless the shop is switched off, the
	/// interior-shop button.
	/// </summary>
	public static void CheckUnlockMenu()
	{
		// concert
		bool isConcertOpen = ConditionManager.Instance.CheckCondition(MainSystem.Instance.SettingDB["concert_condition_type"], MainSystem.Instance.SettingDB["concert_condition_value"]);

		m_Bottom.ConcertLock.SetActive(!isConcertOpen);
        m_Bottom.CollectionIllustLock.SetActive(!isConcertOpen);

        // town
        bool isTownOpen = ConditionManager.Instance.CheckCondition(MainSystem.Instance.SettingDB["town_condition_type"], MainSystem.Instance.SettingDB["town_condition_value"]);
		
		m_Bottom.TownLock.SetActive(!isTownOpen);
		
        // The comparison is an exact, case-sensitive match, so only the value "FALSE" hides the
        // button, and "false" does not.
        if (MainSystem.Instance.InteriorShopSettingDB["use_shop"]["value"] == "FALSE")
        {
            m_Top.ButtonInteriorShop.gameObject.SetActive(false);
        }
        else
        {
		    m_Top.ButtonInteriorShop.gameObject.SetActive(isTownOpen);
        }
    }

    /// <summary>
    /// Public shows only the back button, Garden shows its group with the back button hidden, and
    /// every other handled type shows its group together with the back button. An unhandled type
    /// leaves all groups off and the back button in whatever state it already had.
    /// </summary>
    public static void ShowBottomMenu(ClientConsts.BottomUIType a_type)
    {
		m_Bottom.SetButtons(m_Bottom.GardenGroup,false);
        m_Bottom.SetButtons(m_Bottom.FriendGroup,false);
        m_Bottom.SetButtons(m_Bottom.FriendFind,false);
        m_Bottom.SetButtons(m_Bottom.TownGroup,false);
        m_Bottom.SetButtons(m_Bottom.TownFriendGroup,false);

		if (a_type == ClientConsts.BottomUIType.Public)
		{
            m_Bottom.PublicBackButton.SetActive(true);
        }
		else if (a_type == ClientConsts.BottomUIType.Garden)
		{
			m_Bottom.SetButtons(m_Bottom.GardenGroup, true);
            m_Bottom.PublicBackButton.SetActive(false);
        }
        else if (a_type == ClientConsts.BottomUIType.Town)
		{
			m_Bottom.SetButtons(m_Bottom.TownGroup, true);
            m_Bottom.PublicBackButton.SetActive (true);

		    if(MainSystem.Instance.InteriorShopSettingDB["use_shop"]["value"] == "FALSE")
		    {
                m_Bottom.InteriorShop.SetActive(false);
		    }
		}
        else if (a_type == ClientConsts.BottomUIType.TownFriend)
        {		
            m_Bottom.SetButtons(m_Bottom.TownFriendGroup, true);
            m_Bottom.PublicBackButton.SetActive(true);
            m_Bottom.CheckVisitFriendButton();
        }
        else if (a_type == ClientConsts.BottomUIType.Friend)
		{
			m_Bottom.SetButtons (m_Bottom.FriendGroup, true);
            m_Bottom.PublicBackButton.SetActive(true);
        }
        else if (a_type == ClientConsts.BottomUIType.FriendFind)
        {
            m_Bottom.SetButtons(m_Bottom.FriendFind, true);
            m_Bottom.PublicBackButton.SetActive(true);
        }

		// Runs for every type, so the lock overlays and the shop button are re-evaluated after
		// each menu change.
		CheckUnlockMenu ();
    }
}
