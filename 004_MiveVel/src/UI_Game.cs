/*
 * Keeps popup prefabs in static fields so any code can open a popup through a static call without
 * holding a reference to this component. Awake copies each inspector-assigned prefab into its
 * static twin, stores its own transform in ParentPanel and keeps the object alive across scene
 * loads. Each Open method then instantiates the stored prefab with no parent, fetches the popup's
 * controller component and forwards the caller's data, often with a target GameObject and a
 * method-name string passed along unchanged. The statics are filled only in Awake, so an Open call
 * made before this component has awakened passes a null prefab to Instantiate. isGameUIEnable
 * searches tagged objects for the highest-step popup currently present.
 */
using UnityEngine;
using System.Collections.Generic;
public class UI_Game : MonoBehaviour
{
    static Transform ParentPanel;
    /// <summary>
    /// Each public field is the prefab assigned in the inspector. The static field below it gets
    /// the same reference in Awake, so the static Open methods can reach it without an instance.
    /// </summary>
    public GameObject UI_Terms;
    static GameObject m_Set_Terms;
    public GameObject UI_Mail;
    static GameObject m_Set_Mail;
    public GameObject UI_GetItem;
    static GameObject m_Set_GetItem;
    public GameObject UI_Option;
    static GameObject m_Set_Option;
    public GameObject UI_InvenItem;
    static GameObject m_Set_InvenItem;
    public GameObject UI_InteriorItemInfo;
    static GameObject m_Set_InteriorItemInfo;
    public GameObject UI_InteriorItemSell;
    static GameObject m_Set_InteriorItemSell;
    public GameObject UI_InvenSeed;
    static GameObject m_Set_InvenSeed;
    public GameObject UI_ArtistInfo;
    static GameObject m_Set_ArtistInfo;
    public GameObject UI_IllustInfo;
    static GameObject m_Set_IllustInfo;
    public GameObject UI_FlowerInfo;
    static GameObject m_Set_FlowerInfo;
    public GameObject UI_ItemCombine;
    static GameObject m_Set_ItemCombine;
    public GameObject UI_TownFriendList;
    static GameObject m_Set_TownFriendList;
    public GameObject UI_Store;
    static GameObject m_Set_Store;
    public GameObject UI_SelectArtist;
    static GameObject m_Set_SelectArtist;
    public GameObject UI_SelectIllust;
    static GameObject m_Set_SelectIllust;
    public GameObject UI_SelectAvataIcon;
    static GameObject m_Set_SelectAvataIcon;
    public GameObject UI_TownArtistSetting;
    static GameObject m_Set_TownArtistSetting;
    public GameObject UI_TownArtistDetail;
    static GameObject m_Set_TownArtistDetail;
    public GameObject UI_SeedInfo;
    static GameObject m_Set_SeedInfo;
    public GameObject UI_MyInfo;
    static GameObject m_Set_MyInfo;
    public GameObject UI_ConcertList;
    static GameObject m_Set_ConcertList;
    public GameObject UI_ConcertInfo;
    static GameObject m_Set_ConcertInfo;
    public GameObject UI_RewardPreview;
    static GameObject m_Set_RewardPreview;
    public GameObject UI_DailyLogin;
    static GameObject m_Set_DailyLogin;
    public GameObject UI_DailyLimitLogin;
    static GameObject m_Set_DailyLimitLogin;
    public GameObject UI_CollectionReward;
    static GameObject m_Set_CollectionReward;
    public GameObject UI_AccountInfo;
    static GameObject m_Set_AccountInfo;
    public GameObject UI_Interior;
    static GameObject m_Set_Interior;
    public GameObject UI_InteriorInfo;
    static GameObject m_Set_InteriorInfo;
    public GameObject UI_InteriorShop;
    static GameObject m_Set_InteriorShop;
    public GameObject UI_Story;
    static GameObject m_Set_Story;
    public GameObject UI_Meteor;
    static GameObject m_Set_Meteor;
    public GameObject UI_Cutin;
    static GameObject m_Set_Cutin;
    public GameObject UI_Novel;
    static GameObject m_Set_Novel;
    public GameObject UI_Focus;
    static GameObject m_Set_Focus;
    public GameObject UI_StoryDetail;
    static GameObject m_Set_StoryDetail;
    public GameObject UI_RecommendUser;
    static GameObject m_Set_RecommendUser;
    public GameObject UI_Help;
    static GameObject m_Set_Help;
    public GameObject UI_HelpContent;
    /// <summary>
    /// Unlike the other prefab statics, this one is public, so other classes can read or reassign
    /// the help-content prefab directly.
    /// </summary>
    public static GameObject m_Set_HelpContent;
    public GameObject UI_EventList;
    static GameObject m_Set_EventList;
    public GameObject UI_ProbInfo;
    static GameObject m_Set_ProbInfo;
    /// <summary>
    /// Copies every inspector prefab into its static field. If a second UI_Game awakens later, for
    /// example from a scene that contains another one, it overwrites all the statics with its own
    /// inspector values.
    /// </summary>
    void Awake()
    {
        ParentPanel = gameObject.transform;
        m_Set_Terms = UI_Terms;
        m_Set_Mail = UI_Mail;
        m_Set_GetItem = UI_GetItem;
        m_Set_Option = UI_Option;
        m_Set_InvenItem = UI_InvenItem;
        m_Set_InvenSeed = UI_InvenSeed;
        m_Set_ArtistInfo = UI_ArtistInfo;
        m_Set_IllustInfo = UI_IllustInfo;
        m_Set_FlowerInfo = UI_FlowerInfo;
        m_Set_ItemCombine = UI_ItemCombine;
        m_Set_TownFriendList = UI_TownFriendList;
        m_Set_Store = UI_Store;
        m_Set_SelectArtist = UI_SelectArtist;
        m_Set_SelectIllust = UI_SelectIllust;
        m_Set_SelectAvataIcon = UI_SelectAvataIcon;
        m_Set_TownArtistSetting = UI_TownArtistSetting;
        m_Set_TownArtistDetail = UI_TownArtistDetail;
        m_Set_SeedInfo = UI_SeedInfo;
        m_Set_MyInfo = UI_MyInfo;
        m_Set_ConcertList = UI_ConcertList;
        m_Set_ConcertInfo = UI_ConcertInfo;
        m_Set_RewardPreview = UI_RewardPreview;
        m_Set_DailyLogin = UI_DailyLogin;
        m_Set_DailyLimitLogin = UI_DailyLimitLogin;
        m_Set_CollectionReward = UI_CollectionReward;
        m_Set_AccountInfo = UI_AccountInfo;
        m_Set_Interior =UI_Interior;
        m_Set_InteriorInfo = UI_InteriorInfo;
        m_Set_InteriorItemInfo = UI_InteriorItemInfo;
        m_Set_InteriorItemSell = UI_InteriorItemSell;
        m_Set_InteriorShop = UI_InteriorShop;
        m_Set_Story =  UI_Story;
        m_Set_Meteor = UI_Meteor;
        m_Set_Cutin = UI_Cutin;
        m_Set_Novel = UI_Novel;
        m_Set_Focus = UI_Focus;
        m_Set_StoryDetail = UI_StoryDetail;
        m_Set_RecommendUser = UI_RecommendUser;
        m_Set_Help = UI_Help;
        m_Set_HelpContent = UI_HelpContent;
        m_Set_EventList = UI_EventList;
        m_Set_ProbInfo = UI_ProbInfo;

        // Keeps this object, and the transform stored in ParentPanel, alive when a new scene is
        // loaded instead of being destroyed with the old scene.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Looks for the topmost object tagged esc_step_3, then esc_step_2, then esc_step_1, and
    /// returns the first one that passes both name filters, or null if none do. For example, if the
    /// step-3 object is named "Mail" and a_CheckObjectName is "Mail", it is skipped and the step-2
    /// object is returned if one exists. FindWithTag returns only one active object per tag, and it
    /// throws if a tag is not defined in the project.
    /// </summary>
    public static GameObject isGameUIEnable(string a_CheckObjectName = null,string a_Exclude = null)
    {
        // Counting down makes a higher step take priority, so a step-3 popup is reported before
        // any step-2 or step-1 popup.
        for (int i = 3; i >= 1; i--)
        {
            GameObject o = GameObject.FindWithTag(string.Format("esc_step_{0}", i));
            // With a_Exclude left null no object is excluded, because an object's name is never
            // compared equal to null.
            if (o != null
                && o.name != a_Exclude)
            {
                // A null or empty a_CheckObjectName means any name is accepted. Otherwise, an
                // object whose name matches is skipped so the search can continue at a lower step.
                if(string.IsNullOrEmpty(a_CheckObjectName))
                {
                    return o;
                }
                else
                {
                    if (a_CheckObjectName != o.name)
                        return o;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// These plain openers instantiate the prefab at the scene root and pass it no data. Each call
    /// creates a new copy even if the same popup is already open.
    /// </summary>
    public static void OpenMail()
    {
        Instantiate(m_Set_Mail);
    }

    public static void OpenOption()
    {
        Instantiate(m_Set_Option);
    }

    public static void OpenInvenItem()
    {
        Instantiate(m_Set_InvenItem);
    }

    public static void OpenArtistSetting()
    {
        Instantiate(m_Set_TownArtistSetting);
    }
    
    public static void OpenTownFriendList()
    {
        Instantiate(m_Set_TownFriendList);
    }

    public static void OpenCollectionReward()
    {
        Instantiate(m_Set_CollectionReward);
    }
   
    public static void OpenAccountInfo()
    {
        Instantiate(m_Set_AccountInfo);
    }
    
    public static void OpenInteriorShop()
    {
        Instantiate(m_Set_InteriorShop);
    }

    public static void OpenStoryList()
    {
        Instantiate(m_Set_Story);
    }

    public static void OpenRecommendUser()
    {
        Instantiate(m_Set_RecommendUser);
    }

    public static void OpenHelp()
    {
        Instantiate(m_Set_Help);
    }

    public static void OpenEventList()
    {
        Instantiate(m_Set_EventList);
    }

    public static void OpenDailyLimitLogin()
    {
        Instantiate(m_Set_DailyLimitLogin);
    }

    /// <summary>
    /// Instantiates the popup and immediately calls its Show method, passing the target and method
    /// name through unchanged. If the prefab lacks the expected component, GetComponent returns
    /// null and the next line throws a NullReferenceException.
    /// </summary>
    public static void OpenDailyLoginReward(GameObject a_target,string a_method)
    {
        UI_Comp_DailyLogin a = Instantiate(m_Set_DailyLogin).GetComponent<UI_Comp_DailyLogin>();
        a.ShowDailyLogin(a_target, a_method);
    }

    public static void OpenInteriorList(UI_Comp_Interior.IntenType a_Type)
    {
        UI_Comp_Interior a = Instantiate(m_Set_Interior).GetComponent<UI_Comp_Interior>();
        a.ShowInteriorInven(a_Type);
    }

    public static void OpenHelpContent(string help_id)
    {


        // Uses the public m_Set_HelpContent, so whatever prefab is currently assigned there is the
        // one instantiated.
        UI_Comp_HelpContents a = Instantiate(m_Set_HelpContent).GetComponent<UI_Comp_HelpContents>();
        a.ShowHelpContents(help_id);
    }

    public static void OpenProbInfo(ClientConsts.ProbInfoType a_ProbType, int a_SlotNumber)
    {
        UI_Comp_ProbInfo a = Instantiate(m_Set_ProbInfo).GetComponent<UI_Comp_ProbInfo>();
        a.ShowProbInfo(a_ProbType, a_SlotNumber);
    }

    public static void OpenInteriorInfo(Dictionary<string, string> a_SetData, Dictionary<string, Sprite> a_InteriorIcon, UI_Comp_Interior a_InteriorPanel)
    {
        UI_Comp_InteriorInfo a = Instantiate(m_Set_InteriorInfo).GetComponent<UI_Comp_InteriorInfo>();
        a.ShowInteriorSetInfo(a_SetData, a_InteriorIcon, a_InteriorPanel);
    }

    /// <summary>
    /// Reuses an existing store rather than opening a second one. If an active UI_Comp_Store is
    /// found, only its category is switched. Otherwise a new store is instantiated and initialised
    /// with the requested category. FindObjectOfType does not return inactive objects, so a
    /// disabled store is not found.
    /// </summary>
    public static void OpenStore(ClientConsts.StoreType a_InitCategoryType)
    {
        UI_Comp_Store a = FindObjectOfType<UI_Comp_Store>();

        if (a == null)
        {
            a = Instantiate(m_Set_Store).GetComponent<UI_Comp_Store>();
            a.OpenStore(a_InitCategoryType);
        }
        else
        {
            // The category is passed as the enum's underlying integer, so the store's category
            // index must match the StoreType values.
            a.OnClick_Category((int)a_InitCategoryType);
        }
    }

    public static void OpenStoryDetail(Dictionary<string, string> StoryDB, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_Story_Detail a = Instantiate(m_Set_StoryDetail).GetComponent<UI_Comp_Story_Detail>();
        a.ShowStoryDetail(StoryDB, a_target, a_method);
    }

    public static void OpenTerms(ClientConsts.TermsType a_TermsType, string TermsText, GameObject a_target, string a_method, bool isCheckShow)
    {
        UI_Comp_Terms a = Instantiate(m_Set_Terms).GetComponent<UI_Comp_Terms>();
        a.OpenTerms(a_TermsType, TermsText, a_target, a_method, isCheckShow);
    }

    public static void OpenMyInfo(GameObject a_target, string a_method,int a_DefaultIndex = 0)
    {
        UI_Comp_MyInfo a = Instantiate(m_Set_MyInfo).GetComponent<UI_Comp_MyInfo>();
        a.ShowInfo(a_target, a_method, a_DefaultIndex);
    }

    /// <summary>
    /// Typed overload. The next overload takes the item type as a raw int, and each one calls the
    /// matching ShowGetItem overload.
    /// </summary>
    public static void OpenGetItem(string a_txt, GlobalConsts.ItemTypes ItemType, int ItemID, int ItemCount, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_GetItem a = Instantiate(m_Set_GetItem).GetComponent<UI_Comp_GetItem>();
        a.ShowGetItem(a_txt, ItemType, ItemID, ItemCount, a_target, a_method);
    }

    public static void OpenGetItem(string a_txt, int ItemType, int ItemID, int ItemCount, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_GetItem a = Instantiate(m_Set_GetItem).GetComponent<UI_Comp_GetItem>();
        a.ShowGetItem(a_txt, ItemType, ItemID, ItemCount, a_target, a_method);
    }

    /// <summary>
    /// Reuses the GetItem prefab but calls ShowImage to display a sprite instead of an item.
    /// Leaving a_Scale at its default of 1.0 passes an unscaled size.
    /// </summary>
    public static void OpenShowImage(string a_txt, Sprite a_Sprite, float a_Scale = 1.0f, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_GetItem a = Instantiate(m_Set_GetItem).GetComponent<UI_Comp_GetItem>();
        a.ShowImage(a_txt, a_Sprite, a_Scale, a_target, a_method);
    }

    public static void OpenFlowerInfo(UI_Comp_Garden_PotSlot a_PotSlot, GameObject a_target, string a_method, bool isTuto = false)
    {
        UI_Comp_FlowerInfo a = Instantiate(m_Set_FlowerInfo).GetComponent<UI_Comp_FlowerInfo>();
        a.ShowFlowerInfo(a_PotSlot, a_target, a_method, isTuto);
    }

    public static void OpenInvenSeed(UI_Comp_Garden_PotSlot a_Pot = null)
    {
        UI_Comp_InvenSeed a = Instantiate(m_Set_InvenSeed).GetComponent<UI_Comp_InvenSeed>();
        a.ShowInvenSeed(a_Pot);
    }

    public static void OpenItemCombine(Dictionary<string, string> a_db, GameObject a_target, string a_method)
    {
        UI_Comp_ItemCombine a = Instantiate(m_Set_ItemCombine).GetComponent<UI_Comp_ItemCombine>();
        a.ShowCombine(a_db, a_target, a_method);
    }

    public static void OpenInteriorItemInfo(Dictionary<string, string> a_db)
    {
        UI_Comp_InteriorItemInfo a = Instantiate(m_Set_InteriorItemInfo).GetComponent<UI_Comp_InteriorItemInfo>();
        a.ShowInfo(a_db);
    }

    public static void OpenInteriorItemSell(Dictionary<string, string> a_db, Sprite a_icon, GameObject a_target, string a_method)
    {
        UI_Comp_InteriorItemSell a = Instantiate(m_Set_InteriorItemSell).GetComponent<UI_Comp_InteriorItemSell>();
        a.ShowSell(a_db, a_icon, a_target, a_method);
    }

    /// <summary>
    /// One prefab serves three views, and a_Type selects which Show method runs. A type other than
    /// the three tested here leaves the instantiated popup without any Show call.
    /// </summary>
    public static void OpenArtistInfo(ClientConsts.ArtistInfoType a_Type, string a_ArtistID, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_ArtistInfo a = Instantiate(m_Set_ArtistInfo).GetComponent<UI_Comp_ArtistInfo>();

        if (a_Type == ClientConsts.ArtistInfoType.ArtistInfo)
        {
            a.ShowArtistInfo(a_ArtistID, a_target, a_method);
        }
        else if (a_Type == ClientConsts.ArtistInfoType.SeedInven)
        {
            a.ShowSeedInfo(a_ArtistID, a_target, a_method);
        }
        else if (a_Type == ClientConsts.ArtistInfoType.PlantSeed)
        {
            a.ShowSeedInfoForPlant(a_ArtistID, a_target, a_method);
        }
    }

    /// <summary>
    /// The illustration popup and the poster popup, opened by the next method, share the same
    /// prefab and component and differ only in the Show method called.
    /// </summary>
    public static void OpenIllustInfo(string a_IllustID, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_IllustInfo a = Instantiate(m_Set_IllustInfo).GetComponent<UI_Comp_IllustInfo>();
        a.ShowIllustInfo(a_IllustID, a_target, a_method);
    }

    public static void OpenPosterInfo(Dictionary<string, string> a_InteriorItemData , GameObject a_target = null, string a_method = null)
    {
        UI_Comp_IllustInfo a = Instantiate(m_Set_IllustInfo).GetComponent<UI_Comp_IllustInfo>();
        a.ShowPosterInfo(a_InteriorItemData,a_target, a_method);
    }

    public static void OpenSelectArtist(GameObject a_target, string a_method, int a_Slot)
    {
        UI_Comp_SelectArtist a = Instantiate(m_Set_SelectArtist).GetComponent<UI_Comp_SelectArtist>();
        a.ShowSelectArtist(a_target, a_method, a_Slot);
    }

    public static void OpenSelectIllust(GameObject a_target, string a_method)
    {
        UI_Comp_SelectIllust a = Instantiate(m_Set_SelectIllust).GetComponent<UI_Comp_SelectIllust>();
        a.ShowSelectIllust(a_target, a_method);
    }

    public static void OpenSelectAvataIcon(GameObject a_target, string a_method)
    {
        UI_Comp_SelectAvataIcon a = Instantiate(m_Set_SelectAvataIcon).GetComponent<UI_Comp_SelectAvataIcon>();
        a.ShowSelectAvataIcon(a_target, a_method);
    }

    /// <summary>
    /// The TownArtistDetail prefab is driven through its UI_Comp_TownArtistChange component. The
    /// Spine SkeletonGraphic is forwarded as is.
    /// </summary>
    public static void OpenTownArtistDetail(GameObject a_target, string a_method, int a_ArtistDataIndex, Spine.Unity.SkeletonGraphic a_SD)
    {
        UI_Comp_TownArtistChange a = Instantiate(m_Set_TownArtistDetail).GetComponent<UI_Comp_TownArtistChange>();
        a.ShowTownArtistChange(a_target, a_method, a_ArtistDataIndex, a_SD);
    }

    public static void OpenConcertList(string HallID, string HallName)
    {
        UI_Concert_List a = Instantiate(m_Set_ConcertList).GetComponent<UI_Concert_List>();
        a.ShowConcertList(HallID, HallName);
    }

    public static void OpenConcertInfo(System.Collections.Generic.Dictionary<string, string> ConcertDB, string HallID, string HallName)
    {
        UI_Concert_Info a = Instantiate(m_Set_ConcertInfo).GetComponent<UI_Concert_Info>();
        a.ShowConcertInfo(ConcertDB, HallID, HallName);
    }

    public static void OpenRewardPreview(string a_ConcertID)
    {
        UI_Comp_RewardPreview a = Instantiate(m_Set_RewardPreview).GetComponent<UI_Comp_RewardPreview>();
        a.ShowRewardPreview(a_ConcertID);
    }

    public static void OpenMeteor(int a_FlowerSlotID)
    {
        UI_Comp_Meteor a = Instantiate(m_Set_Meteor).GetComponent<UI_Comp_Meteor>();
        a.ShowMeteorInfo(a_FlowerSlotID);
    }

    /// <summary>
    /// Gets the artist ID from local storage under the LeaderID key and falls back to "0" when
    /// nothing is stored. It then shows the same cut-in that OpenCutinWithArtist would show for
    /// that ID.
    /// </summary>
    public static void OpenCutinWithAvata(ClientConsts.TalkType a_TalkType, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_Cutin a = Instantiate(m_Set_Cutin).GetComponent<UI_Comp_Cutin>();
        a.ShowCutinAritst(MainSystem.Instance.LoadLocal_String(ClientConsts.PlayerData.LeaderID.ToString(), "0"), a_TalkType, a_target, a_method);
    }

    public static void OpenCutinWithArtist(string ArtistID, ClientConsts.TalkType a_TalkType, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_Cutin a = Instantiate(m_Set_Cutin).GetComponent<UI_Comp_Cutin>();
        a.ShowCutinAritst(ArtistID, a_TalkType, a_target, a_method);
    }

    public static void OpenNovel(Dictionary<int, Dictionary<string, string>> NovelData, string a_ReplaceString, GameObject a_target = null, string a_method = null)
    {
        UI_Comp_Novel a = Instantiate(m_Set_Novel).GetComponent<UI_Comp_Novel>();
        a.ShowNovel(NovelData, a_ReplaceString, a_target, a_method);
    }

    /// <summary>
    /// Focus with separate horizontal and vertical scales. The overload below takes one scale and
    /// forwards it to the single-scale ShowFocus.
    /// </summary>
    public static void OpenFocus(Vector2 a_pos, float a_scale_x,float a_scale_y, GameObject a_target = null, string a_method = null)
    {
        fx_Focus a = Instantiate(m_Set_Focus).GetComponent<fx_Focus>();
        a.ShowFocus(a_pos, a_scale_x, a_scale_y, a_target, a_method);
    }
    public static void OpenFocus(Vector2 a_pos, float a_scale, GameObject a_target = null, string a_method = null)
    {
        fx_Focus a = Instantiate(m_Set_Focus).GetComponent<fx_Focus>();
        a.ShowFocus(a_pos, a_scale, a_target, a_method);
    }
}
