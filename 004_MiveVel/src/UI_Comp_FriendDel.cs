/*
 * Shows the friend list with only the delete action on every slot. It repeats the main list's load
 * chain without the request count: fetch the friend list, load one artist bundle per distinct
 * leader key one at a time, then build one slot per friend whose DataIndex points into
 * MainSystem.Instance.FriendList. A successful delete reruns the whole chain. Closing destroys
 * this panel, unloads the bundles and brings the main friend panel back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;

public class UI_Comp_FriendDel : MonoBehaviour
{
    public Transform ListContent;
    public GameObject GenSlot;
    private Scene_Friend SceneFriend;
    private int StepLoadArtistAsset;
    private List<string> LoadAssetList = new List<string>();
    private List<string> LoadCompleteAssetList = new List<string>();

    /// <summary>
    /// Hides the top bar and switches the bottom bar to the shared layout, whose close button
    /// returns to the main panel.
    /// </summary>
    private void Start()
    {
        SceneFriend = FindObjectOfType<Scene_Friend>();

        UI_Main.ShowTopUI(ClientConsts.TopUIType.HideAll);
        UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.Public);
        UI_Main.m_Bottom.SetResultHander(OnClick_Close);
        
        LoadFriendList();
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so the unload and the panel switch after it
    /// still run.
    /// </summary>
    void OnClick_Close()
    {
        Destroy(gameObject);
        SceneFriend.UnloadFriendArtistAssetbundles();
        SceneFriend.ShowFriendMainPanel();
    }

    /// <summary>
    /// Unloads the bundles before destroying the slots that use them. Deferred Destroy keeps
    /// childCount stable during the loop.
    /// </summary>
    private void InitObjects()
    {
        SceneFriend.UnloadFriendArtistAssetbundles();

        for (int i = 0; i < ListContent.childCount; i++)
        {
            Destroy(ListContent.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Entry point of the load chain. The overlay stays up until ShowFriendList.
    /// </summary>
    public void LoadFriendList()
    {
        UI_Public.Loading(true);
        InitObjects();

        GetComponent<ajax_FriendList>().GetFriendList(ResultGetFriendList);
    }

    void ResultGetFriendList(bool result)
    {
        //Get AssetList;
        // A player without a leader ("0") needs no bundle for it.
        string key = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] == "0" ? null : MainSystem.Instance.ArtistDB[MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID]]["asset_artist"];
        // Each asset key is kept once, so CompleteArtistAssetBundle adds it to the Scene_Friend
        // dictionaries once per pass. Friends whose leader ID is not above 0 add nothing.
        if(key != null && LoadAssetList.Contains(key)==false)
            LoadAssetList.Add(key);

        for (int i = 0; i < MainSystem.Instance.FriendList.Count; i++)
        {
            if (MainSystem.Instance.FriendList[i].AvataLeaderId > 0)
            {
                key = MainSystem.Instance.ArtistDB[MainSystem.Instance.FriendList[i].AvataLeaderId.ToString()]["asset_artist"];

                if (LoadAssetList.Contains(key) == false)
                    LoadAssetList.Add(key);
            }
        }

        StepLoadArtistAsset = 0;
        LoadArtistAssetBundle();
    }

    /// <summary>
    /// Requests one bundle at a time until every key has been loaded, then builds the slots.
    /// </summary>
    void LoadArtistAssetBundle()
    {
        if(StepLoadArtistAsset >= LoadAssetList.Count)
        {
            ShowFriendList();
            return;
        }

        Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadAssetList[StepLoadArtistAsset]), CompleteArtistAssetBundle);
    }

    /// <summary>
    /// Stores the bundle and the skeleton data of the first asset whose name contains
    /// "SkeletonData" under the current key, then advances to the next key.
    /// </summary>
    void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
    {
        string SpineName = string.Empty;
        var AssetArray = tmp_AssetBundle.LoadAllAssets();
        foreach (var obj in AssetArray)
        {
            if(obj.name.Contains("SkeletonData"))
            {
                SpineName = obj.name;
                break;
            }
        }

        SceneFriend.ArtistAssetBundles.Add(LoadAssetList[StepLoadArtistAsset], tmp_AssetBundle);
        Spine.Unity.SkeletonDataAsset Sda = tmp_AssetBundle.LoadAsset<Spine.Unity.SkeletonDataAsset>(SpineName);
        SceneFriend.ArtistSDA.Add(LoadAssetList[StepLoadArtistAsset], Sda);
        StepLoadArtistAsset++;
        LoadArtistAssetBundle();
    }


    /// <summary>
    /// Builds only friend slots, with no player slot. MainPanelDelete links each slot back to this
    /// panel, and DataIndex i selects FriendList[i].
    /// </summary>
    void ShowFriendList()
    {
        UI_Public.Loading(false);

        for (int i = 0; i < MainSystem.Instance.FriendList.Count; i++)
        {
            Transform NewSlot = ((GameObject)Instantiate(GenSlot)).GetComponent<Transform>();
            NewSlot.SetParent(ListContent);
            NewSlot.name = String.Format("{0}", i);
            NewSlot.localScale = Vector3.one;

            UI_Comp_Friend_Slot NewFriendSlot = NewSlot.GetComponent<UI_Comp_Friend_Slot>();
            NewFriendSlot.isPlayer = false;
            NewFriendSlot.MainPanelDelete = this;
            NewFriendSlot.DataIndex = i;
            NewFriendSlot.ButtonVisit.SetActive(false);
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
                if (MainSystem.Instance.IllustDB.ContainsKey(MainSystem.Instance.FriendList[i].AvataIllustId.ToString()) == false)
                    NewFriendSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
                else
                    NewFriendSlot.IllustFileName = MainSystem.Instance.IllustDB[MainSystem.Instance.FriendList[i].AvataIllustId.ToString()]["avata_friend"];
            }

            NewFriendSlot.LoadTextureIllust();

            // A leader ID of 0 scales the Spine view to zero. Otherwise the skeleton comes from
            // ArtistSDA, loaded earlier by the bundle chain.
            if(MainSystem.Instance.FriendList[i].AvataLeaderId != 0)
            {
                NewFriendSlot.FriendSpine.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
                NewFriendSlot.SetArtistSpine(SceneFriend.ArtistSDA[MainSystem.Instance.ArtistDB[MainSystem.Instance.FriendList[i].AvataLeaderId.ToString()]["asset_artist"]], MainSystem.Instance.ArtistDB[MainSystem.Instance.FriendList[i].AvataLeaderId.ToString()]["spine"]);
            }
            else
                NewFriendSlot.FriendSpine.transform.localScale = Vector3.zero;

            NewFriendSlot.ShadowImage.SetActive(!MainSystem.Instance.FriendList[i].AvataLeaderIsMaster);
            NewFriendSlot.MasterShadowImage.SetActive(MainSystem.Instance.FriendList[i].AvataLeaderIsMaster);

            InitSubMenus(NewFriendSlot, MainSystem.Instance.FriendList[i]);
        }
    }

    /// <summary>
    /// Shows only the delete sub-menu on every slot, whatever the friend's present flags.
    /// </summary>
    void InitSubMenus(UI_Comp_Friend_Slot slot, FriendUserData a_FriendData)
    {
        slot.SubMenu_Edit.SetActive(false);
        slot.SubMenu_Del.SetActive(true);
        slot.SubMenu_Take.SetActive(false);
        slot.SubMenu_Aleady.SetActive(false);
        slot.SubMenu_Send.SetActive(false);
    }

    #region 친구 관리
    /// <summary>
    /// Sends the UserKey of FriendList[a_Index] to the server. The index must still match the list
    /// the slots were built from.
    /// </summary>
    public void OnClick_Friend_FriendDel(int a_Index)
    {
        Debug.Log("OnClick_Friend_FriendDel");
        UI_Public.Loading(true);

        GetComponent<ajax_FriendManagement>().RequestFriend_Delete(MainSystem.Instance.FriendList[a_Index].UserKey, ResultUpdateFriendList);
    }

    /// <summary>
    /// Rebuilds the list only when the delete succeeded. A failure just removes the overlay.
    /// </summary>
    void ResultUpdateFriendList(bool result)
    {
        UI_Public.Loading(false);

        if(result)
            LoadFriendList();
    }

    #endregion
}
