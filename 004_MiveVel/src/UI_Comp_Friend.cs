/*
 * Runs the friend list screen. It fetches the pending request count and the friend list from the
 * server, loads one artist asset bundle per distinct leader, then builds a slot for the player
 * followed by one slot per friend. Each server reply arrives through a callback that starts the
 * next step, so LoadFriendList, ResultGetRequestCount, ResultGetFriendList, LoadArtistAssetBundle
 * and ShowFriendList run in that order, and the loading overlay stays up until the last of them.
 * The bottom menu forwards its buttons into OnClick_FriendMenu, and slot buttons call the public
 * present handlers with a friend index. Sending or taking presents for everyone walks a list built
 * in ShowFriendList one request at a time, then shows a summary of the nicknames that succeeded
 * and rebuilds the whole list.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;
using OwlCodeExtensions;

public class UI_Comp_Friend : MonoBehaviour
{
    public Transform ListContent;
    public GameObject GenSlot;
    /// <summary>
    /// Friend cap shown in the friend counter. ShowFriendList sets it to the stored maximum plus
    /// one.
    /// </summary>
    private int FriendMaxCount;
    /// <summary>
    /// Added to the held present count before the take-all limit check in OnClick_PresentTakeAll.
    /// </summary>
    private int TotalTakePresent;
    /// <summary>
    /// Index of the next entry in TakePresentList during the take-all chain.
    /// </summary>
    private int TakeStep;
    /// <summary>
    /// Index of the next entry in SendPresentList during the send-all chain.
    /// </summary>
    private int SendStep;
    private bool isSpineLoadComplete;
    /// <summary>
    /// Friends whose present can be taken or sent. Both lists are filled from the FriendList flags
    /// in ShowFriendList, and a friend can appear in both.
    /// </summary>
    private List<FriendUserData> TakePresentList = new List<FriendUserData>();
    private List<FriendUserData> SendPresentList = new List<FriendUserData>();
    /// <summary>
    /// Nicknames of friends whose take or send request succeeded in the current all-at-once run.
    /// InitObjects clears them on every reload.
    /// </summary>
    private List<string> TakePresentAllNames = new List<string>();
    private List<string> SendPresentAllNames = new List<string>();
    /// <summary>
    /// Read by InitSubMenus to show only the delete sub-menu on friend slots. Change_DeleteMode
    /// flips it.
    /// </summary>
    private bool isDeleteMode;
    private Scene_Friend SceneFriend;
    /// <summary>
    /// Position in LoadAssetList of the bundle currently being loaded.
    /// </summary>
    private int StepLoadArtistAsset;
    /// <summary>
    /// Distinct artist asset keys to load. Keys are only ever appended, so each reload walks every
    /// key gathered so far.
    /// </summary>
    private List<string> LoadAssetList = new List<string>();
    private List<string> LoadCompleteAssetList = new List<string>();

    /// <summary>
    /// Installs the bottom menu callbacks and hides the three alert badges before any data arrives.
    /// ResultGetRequestCount and ShowFriendList turn the badges back on from fresh server data.
    /// </summary>
    private void Start()
    {
        Debug.Log("Show Friend List");

        // Every later step dereferences SceneFriend (bundle storage, panel switching), so a
        // Scene_Friend must exist in the scene.
        SceneFriend = FindObjectOfType<Scene_Friend>();

        UI_Main.ShowTopUI(ClientConsts.TopUIType.MyInfo);
        UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.Friend);
        UI_Main.m_Bottom.SetResultHander(OnClick_Close);
        UI_Main.m_Bottom.SetResultHanderFriend(OnClick_FriendMenu);
        UI_Main.m_Bottom.FriendReqestAlert.SetActive(false);
        UI_Main.m_Bottom.FriendPresentTakeAlert.SetActive(false);
        UI_Main.m_Bottom.FriendPresentSendAlert.SetActive(false);


        LoadFriendList();
    }

    void OnClick_Close()
    {
        // Leaves the friend screen by loading the Game scene.
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Game, true);
    }

    void OnClick_FriendMenu(string MenuName)
    {
        // Menu names with no matching case fall through and do nothing. Find, request and delete
        // open other panels through Scene_Friend, while the two present cases start the sequential
        // chains in this class.
        switch (MenuName)
        {
            case "FriendFind":
                SceneFriend.OpenFriendFind();
                break;
            case "FriendRequest":
                SceneFriend.OpenFriendRequest();
                break;
            case "FriendDel":
                SceneFriend.OpenFriendDelete();
                break;

            case "FriendPresentSendAll":
                OnClick_PresentSendAll();
                break;
            case "FriendPresentReciveAll":
                OnClick_PresentTakeAll();
                break;
        }
    }

    /// <summary>
    /// Clears state before a rebuild. The bundles are unloaded before the slots that display them
    /// are destroyed.
    /// </summary>
    private void InitObjects()
    {
        SceneFriend.UnloadFriendArtistAssetbundles();

        // Destroy takes effect at the end of the frame, so childCount and GetChild(i) stay stable
        // while this loop runs over every child.
        for (int i = 0; i < ListContent.childCount; i++)
        {
            Destroy(ListContent.GetChild(i).gameObject);
        }

        // Emptying these lists here means a rebuild and any later all-at-once summary start from
        // nothing.
        TakePresentList.Clear();
        SendPresentList.Clear();
        TakePresentAllNames.Clear();
        SendPresentAllNames.Clear();
    }

    /// <summary>
    /// Starts the load chain and is the single refresh point: every successful present action and
    /// the my-info editor come back through it. The overlay turned on here is turned off only in
    /// ShowFriendList.
    /// </summary>
    public void LoadFriendList()
    {
        UI_Public.Loading(true);
        InitObjects();

        GetComponent<ajax_FriendManagement>().GetRequestFriendCount(ResultGetRequestCount);

    }

    void ResultGetRequestCount(int result)
    {
        // A badge shows whenever at least one friend request is pending. The friend list is
        // fetched only after this count arrives.
        UI_Main.m_Bottom.FriendReqestAlert.SetActive((result > 0) ? true : false);

        GetComponent<ajax_FriendList>().GetFriendList(ResultGetFriendList);
    }

    void ResultGetFriendList(bool result)
    {
        //Get AssetList;
        // A player without a leader ("0") needs no bundle for it.
        string key = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] == "0" ? null : MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["asset_artist"];
        // Contains keeps each key once, so a leader shared by the player and several friends is
        // loaded once, and the dictionary Add calls in CompleteArtistAssetBundle see each key once
        // per pass.
        if (key != null && LoadAssetList.Contains(key) == false)
            LoadAssetList.Add(key);

        // Only friends with a leader ID above 0 add a key. For example, two friends with leader 12
        // and one with leader 0 yield a single key.
        for (int i = 0; i < MainSystem.Instance.FriendList.Count; i++)
        {
            if (MainSystem.Instance.FriendList[i].AvataLeaderId > 0)
            {
                key = MainSystem.Instance.ArtistDB[MainSystem.Instance.FriendList[i].AvataLeaderId.ToString()]["asset_artist"];

                if (LoadAssetList.Contains(key) == false)
                    LoadAssetList.Add(key);
            }
        }

        // Restarts the bundle chain from the first key.
        StepLoadArtistAsset = 0;
        LoadArtistAssetBundle();
    }

    /// <summary>
    /// Loads one bundle at a time. The completion callback advances StepLoadArtistAsset and calls
    /// back in here, and once the index reaches the count the list is drawn. With three keys it
    /// loads indexes 0, 1 and 2, then at 3 calls ShowFriendList.
    /// </summary>
    void LoadArtistAssetBundle()
    {
        if (StepLoadArtistAsset >= LoadAssetList.Count)
        {
            ShowFriendList();
            return;
        }

        // The bundle file name is the asset key followed by ".unity3d".
        Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadAssetList[StepLoadArtistAsset]), CompleteArtistAssetBundle);
    }

    /// <summary>
    /// Stores the loaded bundle and its Spine skeleton data under the key of the current step. The
    /// key comes from LoadAssetList[StepLoadArtistAsset], which matches because only one request is
    /// outstanding at a time.
    /// </summary>
    void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
    {
        string SpineName = string.Empty;
        var AssetArray = tmp_AssetBundle.LoadAllAssets();
        foreach (var obj in AssetArray)
        {
            // The first asset whose name contains "SkeletonData" is the one loaded as the
            // skeleton. If none matches, SpineName stays empty.
            if (obj.name.Contains("SkeletonData"))
            {
                SpineName = obj.name;
                break;
            }
        }

        // Dictionary.Add throws if the key is already present, so these entries must not survive
        // from a previous pass.
        SceneFriend.ArtistAssetBundles.Add(LoadAssetList[StepLoadArtistAsset], tmp_AssetBundle);
        Spine.Unity.SkeletonDataAsset Sda = tmp_AssetBundle.LoadAsset<Spine.Unity.SkeletonDataAsset>(SpineName);
        SceneFriend.ArtistSDA.Add(LoadAssetList[StepLoadArtistAsset], Sda);
        // The index advances before the recursive call, otherwise the same bundle would be
        // requested again.
        StepLoadArtistAsset++;
        LoadArtistAssetBundle();
    }


    void ShowFriendList()
    {
        UI_Public.Loading(false);

        // The stored maximum is raised by one for display. For example, a stored 30 with 12
        // friends shows "12/31".
        FriendMaxCount = MainSystem.Instance.FriendCount[ClientConsts.FriendCount.MaxCount] + 1;

        // The player's own slot goes first. DataIndex -1 marks it as outside FriendList, and the
        // visit button is hidden for it.
        Transform TempSlot = ((GameObject)Instantiate(GenSlot)).GetComponent<Transform>();
        TempSlot.SetParent(ListContent);
        TempSlot.name = "Player";
        TempSlot.localScale = Vector3.one;

        UI_Comp_Friend_Slot FriendSlot = TempSlot.GetComponent<UI_Comp_Friend_Slot>();
        FriendSlot.isPlayer = true;
        FriendSlot.MainPanel = this;
        FriendSlot.DataIndex = -1;
        FriendSlot.ButtonVisit.SetActive(false);

        FriendSlot.FriendDress = MainSystem.Instance.AvataDress;

        FriendSlot.AvataLv.text = string.Format(MainSystem.Instance.StringDB[1153], MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]);
        FriendSlot.ArtistCount.text = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Count1].ToString();
        FriendSlot.IllustCount.text = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Count2].ToString();
        FriendSlot.LoginTime.gameObject.SetActive(false);
        FriendSlot.AvataName.text = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick];
        FriendSlot.AvataComment.text = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Comment];

        // The default illustration is used when the ID is "0" or when IllustDB has no entry for
        // it.
        if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.IllustID] == "0")
            FriendSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"]; 
        else
        {
            if (MainSystem.Instance.IllustDB.ContainsKey(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.IllustID]) == false)
                FriendSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
            else
                FriendSlot.IllustFileName = MainSystem.Instance.IllustDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.IllustID]]["avata_friend"];
        }
        
        FriendSlot.LoadTextureIllust();

        string NowSelectArtistID = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID];
        // With a leader, the Spine view is scaled to 0.6 and its skeleton is looked up in
        // ArtistSDA by the leader's asset key, which the bundle chain loaded earlier. Without one,
        // the view is scaled to zero so nothing shows.
        if (NowSelectArtistID != "0")      //장착 아티스트 없을 시에는 비우기
        {
            FriendSlot.FriendSpine.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            FriendSlot.SetArtistSpine(SceneFriend.ArtistSDA[MainSystem.Instance.ArtistDB[NowSelectArtistID]["asset_artist"]], MainSystem.Instance.ArtistDB[NowSelectArtistID]["spine"]);
        }
        else
            FriendSlot.FriendSpine.transform.localScale = Vector3.zero;

        // Exactly one of the two shadow images is active, chosen by whether the leader counts as a
        // master.
        bool FriendIsMaster = MainSystem.Instance.CheckArtistMaster(NowSelectArtistID);
        FriendSlot.ShadowImage.SetActive(!FriendIsMaster);
        FriendSlot.MasterShadowImage.SetActive(FriendIsMaster);

        InitSubMenus(FriendSlot, null);

        // One slot per friend. Both the slot name and DataIndex are i, which ties the slot to
        // FriendList[i]; the present handlers later receive that index.
        for (int i = 0; i < MainSystem.Instance.FriendList.Count; i++)
        {
            Transform NewSlot = ((GameObject)Instantiate(GenSlot)).GetComponent<Transform>();
            NewSlot.SetParent(ListContent);
            NewSlot.name = String.Format("{0}", i);
            NewSlot.localScale = Vector3.one;

            UI_Comp_Friend_Slot NewFriendSlot = NewSlot.GetComponent<UI_Comp_Friend_Slot>();
            NewFriendSlot.isPlayer = false;
            NewFriendSlot.MainPanel = this;
            NewFriendSlot.DataIndex = i;
            NewFriendSlot.ButtonVisit.SetActive(false);

            // The visit button appears only once TutorialComplete[2] is true.
            if (MainSystem.Instance.TutorialComplete[2])
                NewFriendSlot.ButtonVisit.SetActive(true);

            NewFriendSlot.IsRecommendFriend = false;
            NewFriendSlot.UserKey = MainSystem.Instance.FriendList[i].UserKey;
            NewFriendSlot.FriendLevel = MainSystem.Instance.FriendList[i].Level;
            NewFriendSlot.FriendDress = MainSystem.Instance.FriendList[i].CreateAvataLeaderDressEnableStore();

            NewFriendSlot.AvataLv.text = string.Format(MainSystem.Instance.StringDB[1153], MainSystem.Instance.FriendList[i].Level);
            NewFriendSlot.ArtistCount.text = MainSystem.Instance.FriendList[i].MandrakeCount.ToString();
            NewFriendSlot.IllustCount.text = MainSystem.Instance.FriendList[i].IllustCount.ToString();
            NewFriendSlot.AvataName.text = MainSystem.Instance.FriendList[i].NickName;
            NewFriendSlot.LoginTime.text = MainSystem.Instance.Get_BeforeTime(MainSystem.Instance.FriendList[i].LastLoginIntervalSecond, 7);
            NewFriendSlot.AvataComment.text = MainSystem.Instance.FriendList[i].Comment;

            if (MainSystem.Instance.FriendList[i].AvataIllustId == 0)
                NewFriendSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
            else
            {
                // As for the player, an unknown illustration ID falls back to the default file
                // name.
                if (MainSystem.Instance.IllustDB.ContainsKey(MainSystem.Instance.FriendList[i].AvataIllustId.ToString()) == false)
                    NewFriendSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
                else
                    NewFriendSlot.IllustFileName = MainSystem.Instance.IllustDB[MainSystem.Instance.FriendList[i].AvataIllustId.ToString()]["avata_friend"];
            }

            NewFriendSlot.LoadTextureIllust();

            // Same scaling rule as the player slot. A leader ID of 0 hides the Spine view.
            if (MainSystem.Instance.FriendList[i].AvataLeaderId != 0)
            {
                NewFriendSlot.FriendSpine.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
                NewFriendSlot.SetArtistSpine(SceneFriend.ArtistSDA[MainSystem.Instance.ArtistDB[MainSystem.Instance.FriendList[i].AvataLeaderId.ToString()]["asset_artist"]], MainSystem.Instance.ArtistDB[MainSystem.Instance.FriendList[i].AvataLeaderId.ToString()]["spine"]);
            }
            else
                NewFriendSlot.FriendSpine.transform.localScale = Vector3.zero;

            NewFriendSlot.ShadowImage.SetActive(!MainSystem.Instance.FriendList[i].AvataLeaderIsMaster);
            NewFriendSlot.MasterShadowImage.SetActive(MainSystem.Instance.FriendList[i].AvataLeaderIsMaster);

            InitSubMenus(NewFriendSlot, MainSystem.Instance.FriendList[i]);

            // These flags fill the lists that the take-all and send-all chains walk, and they
            // drive the badges below.
            if (MainSystem.Instance.FriendList[i].IsRecvablePresent)
                TakePresentList.Add(MainSystem.Instance.FriendList[i]);
            if (MainSystem.Instance.FriendList[i].IsSendablePresent)
                SendPresentList.Add(MainSystem.Instance.FriendList[i]);
        }

        // Each badge is on when its list has at least one friend.
        UI_Main.m_Bottom.FriendPresentSendAlert.SetActive((SendPresentList.Count > 0) ? true : false);
        UI_Main.m_Bottom.FriendPresentTakeAlert.SetActive((TakePresentList.Count > 0) ? true : false);

        UI_Main.m_Bottom.IconPresent.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.INVENTORY, (int)ClientConsts.ItemIDCommon.FriendPresent);
        // Shows the presents held against the friend_present_limit setting, for example "3/30".
        UI_Main.m_Bottom.TextPresentCount.text = String.Format("{0}/{1}", MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount((int)ClientConsts.ItemIDCommon.FriendPresent), MainSystem.Instance.SettingDB["friend_present_limit"]);
        UI_Main.m_Bottom.TextFriendCount.text = String.Format("{0}/{1}", MainSystem.Instance.FriendList.Count, FriendMaxCount);

    }

    /// <summary>
    /// Resets all five sub-menus, then turns on the right ones. The player slot gets only Edit,
    /// delete mode gives friends only Del, and otherwise a friend gets either Take or Aleady, plus
    /// Send when sendable. a_FriendData is read only on the last path, so null is accepted only for
    /// the player slot.
    /// </summary>
    void InitSubMenus(UI_Comp_Friend_Slot slot, FriendUserData a_FriendData)
    {
        slot.SubMenu_Edit.SetActive(false);
        slot.SubMenu_Del.SetActive(false);
        slot.SubMenu_Take.SetActive(false);
        slot.SubMenu_Aleady.SetActive(false);
        slot.SubMenu_Send.SetActive(false);

        if (slot.isPlayer)
        {
            slot.SubMenu_Edit.SetActive(true);
            return;
        }

        if (isDeleteMode)
        {
            slot.SubMenu_Del.SetActive(true);
            return;
        }

        slot.SubMenu_Take.SetActive(a_FriendData.IsRecvablePresent);
        slot.SubMenu_Aleady.SetActive(!a_FriendData.IsRecvablePresent);
        slot.SubMenu_Send.SetActive(a_FriendData.IsSendablePresent);
    }

    /// <summary>
    /// Hides the main panel and opens the my-info editor. This object and the name "LoadFriendList"
    /// are passed to it, which is why that method is public.
    /// </summary>
    public void OnClick_MyInfoEdit()
    {
        Debug.Log("OnClick_MyInfoEdit");

        if (SceneFriend != null)
            SceneFriend.HideFriendMainPanel();
        
        SoundSystem.PlaySE("SE_Touch");
        UI_Game.OpenMyInfo(gameObject, "LoadFriendList");
    }







    #region 친구 선물
    /// <summary>
    /// a_Index comes from a slot's DataIndex and indexes FriendList, so it only matches if the list
    /// has not changed since the slots were built.
    /// </summary>
    public void OnClick_Friend_PresentSend(int a_Index)
    {
        Debug.Log("OnClick_Friend_PresentSend");
        UI_Public.Loading(true);

        GetComponent<ajax_FriendPresent>().SendPresent(MainSystem.Instance.FriendList[a_Index], ResultPresentSend);
    }

    /// <summary>
    /// On success, shows the message at StringDB[222] with the friend's nickname and rebuilds the
    /// list. On failure, only the overlay is removed.
    /// </summary>
    void ResultPresentSend(bool result, FriendUserData a_Friend)
    {
        UI_Public.Loading(false);

        if (result)
        {
            SoundSystem.PlaySE("SE_Good");
            UI_Public.m_MsgBox.ShowMsgBox(String.Format(MainSystem.Instance.StringDB[222], a_Friend.NickName), null, false);

            LoadFriendList();

            return;
        }


    }

    /// <summary>
    /// Refuses once the held count reaches the limit. For example, with a limit of 30, holding 30
    /// blocks the request while holding 29 lets it through.
    /// </summary>
    public void OnClick_Friend_PresentTake(int a_Index)
    {
        int PresentItemCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount((int)ClientConsts.ItemIDCommon.FriendPresent);
        if (PresentItemCount >= MainSystem.Instance.SettingDB["friend_present_limit"].ToInt())
        {
            SoundSystem.PlaySE("SE_alert");
            string ErrStr = string.Format(MainSystem.Instance.StringDB[230], MainSystem.Instance.ItemDB[((int)ClientConsts.ItemIDCommon.FriendPresent).ToString()]["name"], MainSystem.Instance.SettingDB["friend_present_limit"]);
            UI_Public.m_MsgBox.ShowMsgBox(ErrStr, null, false);
            return;
        }


        Debug.Log("OnClick_Friend_PresentTake");
        UI_Public.Loading(true);

        GetComponent<ajax_FriendPresent>().TakePresent(MainSystem.Instance.FriendList[a_Index], ResultPresentTake);
    }

    /// <summary>
    /// Same pattern as ResultPresentSend, using the message at StringDB[226].
    /// </summary>
    void ResultPresentTake(bool result, FriendUserData a_Friend)
    {
        UI_Public.Loading(false);

        if (result)
        {
            SoundSystem.PlaySE("SE_Good");
            UI_Public.m_MsgBox.ShowMsgBox(String.Format(MainSystem.Instance.StringDB[226], a_Friend.NickName), null, false);
            LoadFriendList();
            return;
        }


    }

    #endregion


    #region 친구 관리

    /// <summary>
    /// Flips delete mode and reapplies InitSubMenus to every existing slot. Each friend's data is
    /// found through its DataIndex, and the player slot passes null.
    /// </summary>
    void Change_DeleteMode()
    {
        isDeleteMode = !isDeleteMode;
        for (int i = 0; i < ListContent.transform.childCount; i++)
        {
            UI_Comp_Friend_Slot FriendSlot = ListContent.transform.GetChild(i).GetComponent<UI_Comp_Friend_Slot>();

            if (FriendSlot.isPlayer)
            {
                InitSubMenus(FriendSlot, null);
                continue;
            }
    
            InitSubMenus(FriendSlot, MainSystem.Instance.FriendList[FriendSlot.DataIndex]);
        }
    }
    #endregion

    /// <summary>
    /// With no sendable friends, shows an alert and never starts the chain or the overlay.
    /// </summary>
    void OnClick_PresentSendAll()
    {
        if (SendPresentList.Count == 0)
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[225], null, false);
            return;
        }

        Debug.Log("Send Present All");
        SendStep = 0;
        UI_Public.Loading(true);
        PresentSendAll();
    }

    /// <summary>
    /// Sends to one friend per call. ResultSendPresentAll re-enters this method, and when SendStep
    /// passes the end the summary runs.
    /// </summary>
    void PresentSendAll()
    {
        if (SendStep >= SendPresentList.Count)
        {
            FinishPresentSendAll();
            return;
        }

        GetComponent<ajax_FriendPresent>().SendPresent(SendPresentList[SendStep], ResultSendPresentAll);
    }

    /// <summary>
    /// A failed send only skips the nickname. The step advances either way, so one failure does not
    /// stop the rest.
    /// </summary>
    void ResultSendPresentAll(bool result, FriendUserData a_Friend)
    {
        if (result)
            SendPresentAllNames.Add(a_Friend.NickName);

        SendStep += 1;
        PresentSendAll();
    }

    /// <summary>
    /// When nothing succeeded, it just reloads. Otherwise it shows a summary, then always rebuilds
    /// the list.
    /// </summary>
    void FinishPresentSendAll()
    {
        UI_Public.Loading(false);

        if (SendPresentAllNames.Count == 0)
        {
            LoadFriendList();
            return;
        }

        SoundSystem.PlaySE("SE_Good");

        string ListTalk = string.Empty;
        if(SendPresentAllNames.Count <= 5)
        {
            for (int i = 0; i < SendPresentAllNames.Count; i++)
            {
                ListTalk += string.Format("{0}, ", SendPresentAllNames[i]);
            }
            // Removes the trailing ", ". For example, "A, B, " becomes "A, B".
            ListTalk = ListTalk.Substring(0, ListTalk.Length - 2);
            ListTalk += System.Environment.NewLine;
            ListTalk += System.Environment.NewLine;

            string Result = string.Format(MainSystem.Instance.StringDB[222], ListTalk);
            UI_Public.m_MsgBox.ShowMsgBox(Result, null, false);
        }
        else
        {
            // Lists only the first five names (indexes 0 to 4). With 7 successes, the message at
            // StringDB[223] receives those five, 3 (Count - 4) and 7.
            for (int i = 0; i <= 4; i++)
            {
                ListTalk += string.Format("{0}, ", SendPresentAllNames[i]);
            }
            ListTalk = ListTalk.Substring(0, ListTalk.Length - 2);
            ListTalk += System.Environment.NewLine;
            ListTalk += System.Environment.NewLine;

            string Result = string.Format(MainSystem.Instance.StringDB[223], ListTalk, SendPresentAllNames.Count - 4, SendPresentAllNames.Count);
            UI_Public.m_MsgBox.ShowMsgBox(Result, null, false);
        }


        LoadFriendList();
    }

    /// <summary>
    /// The limit is checked before the emptiness check, and it blocks only when held plus
    /// TotalTakePresent exceeds the limit. For example, with a limit of 30, holding 30 passes and
    /// holding 31 is refused.
    /// </summary>
    void OnClick_PresentTakeAll()
    {
        int PresentItemCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount((int)ClientConsts.ItemIDCommon.FriendPresent);
        PresentItemCount += TotalTakePresent;
        if (PresentItemCount > MainSystem.Instance.SettingDB["friend_present_limit"].ToInt())
        {
            SoundSystem.PlaySE("SE_alert");
            string ErrStr = string.Format(MainSystem.Instance.StringDB[230], MainSystem.Instance.ItemDB[((int)ClientConsts.ItemIDCommon.FriendPresent).ToString()]["name"], MainSystem.Instance.SettingDB["friend_present_limit"]);
            UI_Public.m_MsgBox.ShowMsgBox(ErrStr, null, false);
            return;
        }

        if (TakePresentList.Count == 0)
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[229], null, false);
            return;
        }
        Debug.Log("Talke Present All");
        TakeStep = 0;
        UI_Public.Loading(true);
        PresentTakeAll();
    }

    /// <summary>
    /// Takes one present per call and re-enters through ResultTakePresentAll until TakeStep reaches
    /// the end of TakePresentList.
    /// </summary>
    void PresentTakeAll()
    {
        if (TakeStep >= TakePresentList.Count)
        {
            FinishPresentTakeAll();
            return;
        }
            

        GetComponent<ajax_FriendPresent>().TakePresent(TakePresentList[TakeStep], ResultTakePresentAll);
    }

    /// <summary>
    /// As with sending, failures are skipped without stopping the chain.
    /// </summary>
    void ResultTakePresentAll(bool result, FriendUserData a_Friend)
    {
        if (result)
            TakePresentAllNames.Add(a_Friend.NickName);

        TakeStep += 1;
        PresentTakeAll();
    }

    /// <summary>
    /// Takes no summary path when no take succeeded. Every path ends by rebuilding the list.
    /// </summary>
    void FinishPresentTakeAll()
    {
        UI_Public.Loading(false);

        if (TakePresentAllNames.Count == 0)
        {
            LoadFriendList();
            return;
        }

        SoundSystem.PlaySE("SE_Good");

        string ListTalk = string.Empty;

        if (TakePresentAllNames.Count <= 5)
        {
            for (int i = 0; i < TakePresentAllNames.Count; i++)
            {
                ListTalk += string.Format("{0}, ", TakePresentAllNames[i]);
            }

            ListTalk = ListTalk.Substring(0, ListTalk.Length - 2);
            ListTalk += System.Environment.NewLine;
            ListTalk += System.Environment.NewLine;

            // Adds a third line break and the success count. For "A" and "B" this gives "A, B",
            // two line breaks, another line break and "2".
            string ListTalk2 = string.Format("{0}{1}{2}", ListTalk, System.Environment.NewLine, TakePresentAllNames.Count);
            string Result = string.Format(MainSystem.Instance.StringDB[228], ListTalk2);
            UI_Public.m_MsgBox.ShowMsgBox(Result, null, false);
        }
        else
        {
            // Beyond five names, the first five are listed. For 8 successes, the message at
            // StringDB[227] gets those five, 4 (Count - 4) and 8.
            for(int i = 0; i <= 4; i++)
            {
                ListTalk += string.Format("{0}, ", TakePresentAllNames[i]);
            }
            ListTalk = ListTalk.Substring(0, ListTalk.Length - 2);
            ListTalk += System.Environment.NewLine;
            ListTalk += System.Environment.NewLine;

            string Result = string.Format(MainSystem.Instance.StringDB[227], ListTalk, TakePresentAllNames.Count - 4, TakePresentAllNames.Count);
            UI_Public.m_MsgBox.ShowMsgBox(Result, null, false);
        }


        LoadFriendList();
    }
}
