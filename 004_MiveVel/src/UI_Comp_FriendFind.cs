/*
 * Lists other players for the friend-search screen, and lets the player send a friend request from
 * a slot. The list is either a server recommendation on open or the paged results of a nickname
 * search. Every reply goes through UpdateFriendList, which clears the old slots and collects the
 * distinct artist asset bundles the listed avatars need. LoadArtistAssetBundle and
 * CompleteArtistAssetBundle then load those bundles one at a time. The slots are built only after
 * the last bundle is registered in Scene_Friend, because each slot reads its Spine data from there
 * by bundle name. LoadArtistId is raised on each reload, so a bundle that arrives for an older
 * list is unloaded instead of used.
 */
using UnityEngine;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;
using UnityEngine.UI;
using Spine.Unity;

public class UI_Comp_FriendFind : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ListContent;
    public GameObject GenSlot;

    public GameObject PageGroup;
    public GameObject PangeGroup_Left;
    public GameObject PangeGroup_Right;

    /// <summary>
    /// One-based page of the search results; the recommendation request does not use it.
    /// </summary>
    private int NowLoadPage = 1;
    /// <summary>
    /// Updated on every edit of the input field, so it can differ from the nickname used by the
    /// last search that ran.
    /// </summary>
    private string m_SearchNick;
    private int TotalPageCount;
    private List<OpenUserPublicData> GetFriendListData = new List<OpenUserPublicData> ();
    /// <summary>
    /// Distinct bundle names needed by the listed avatars, in load order; StepLoadArtistAsset
    /// indexes it.
    /// </summary>
    private List<string> LoadAssetList = new List<string> ();
    private List<string> LoadCompleteAssetList = new List<string> ();

    private Scene_Friend SceneFriend;
    /// <summary>
    /// Position in LoadAssetList of the bundle currently being loaded.
    /// </summary>
    private int StepLoadArtistAsset;
    /// <summary>
    /// Generation counter for list reloads; each load callback compares its captured copy with this
    /// to tell whether its list is still current.
    /// </summary>
    private int LoadArtistId;

    // Use this for initialization
    void Start ()
    {
        // These components must exist before any later GetComponent call that sends a request.
        gameObject.AddComponent<ajax_FriendFind> ();	
        gameObject.AddComponent<ajax_FriendManagement> ();

        SceneFriend = GameObject.FindObjectOfType<Scene_Friend> ();

        UI_Main.ShowTopUI (ClientConsts.TopUIType.HideAll);
        UI_Main.ShowBottomMenu (ClientConsts.BottomUIType.FriendFind);

        // The bottom bar's close button and its friend menu both route back into this component.
        UI_Main.m_Bottom.SetResultHander (OnClick_Close);
        UI_Main.m_Bottom.SetResultHanderFriend (OnClick_FriendMenu);
        // The page arrows stay hidden until a nickname search succeeds, since only
        // CompleteFindFriend computes a page count.
        PageGroup.SetActive (false);

        GetRecommendFriend ();
    }

    private void OnClick_Close ()
    {
        // Destroy is deferred to the end of the frame, so the two Scene_Friend calls after it
        // still run.
        GameObject.Destroy (gameObject);
        SceneFriend.UnloadFriendArtistAssetbundles ();
        SceneFriend.ShowFriendMainPanel ();
    }

    private void OnClick_FriendMenu (string MenuName)
    {
        // Only this menu entry is handled; any other name is ignored.
        if (MenuName == "FriendGetRecommand") {
            GetRecommendFriend ();
        }
    }

    private void GetRecommendFriend ()
    {
        UI_Public.Loading (true);
        GetComponent<ajax_FriendFind> ().GetRecommendFriendList (CompleteRecommendFriend, 5);
    }

    private void CompleteRecommendFriend (bool Result, Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<OpenUserPublicData> FriendList)
    {
        UI_Public.Loading (false);
        UpdateFriendList (arg_FriendCount, FriendList);
    }

    private void GetFindFriend ()
    {
        UI_Public.Loading (true);
        GetComponent<ajax_FriendFind> ().FindFriendList (m_SearchNick, NowLoadPage, CompleteFindFriend);
    }

    private void CompleteFindFriend (bool Result, Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<OpenUserPublicData> FriendList)
    {
        UI_Public.Loading (false);
        // On failure the alert is shown, and the previous list and page arrows are left as they
        // were.
        if (Result == false) {
            SoundSystem.PlaySE ("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [210], null, false);
            return;
        }

        UpdateFriendList (arg_FriendCount, FriendList);

        // The page count is the server's total match count over its page size. With 23 matches
        // and 5 per page the result is ceil(23 / 5.0) = 5 pages.
        TotalPageCount = Mathf.CeilToInt (arg_FriendCount [ClientConsts.FriendCount.MaxCount] / (float)arg_FriendCount [ClientConsts.FriendCount.CountPerPage]);

        PageGroup.SetActive (true);
        UdpatePageUI ();
    }

    /// <summary>
    /// Shows both arrows, then hides each one at its edge. With 5 pages, page 1 hides the left
    /// arrow, page 5 hides the right one and page 3 shows both. With 0 pages both are hidden,
    /// because page 1 is already &gt;= 0.
    /// </summary>
    private void UdpatePageUI ()
    {
        PangeGroup_Left.SetActive (true);
        PangeGroup_Right.SetActive (true);

        if (NowLoadPage <= 1) {
            PangeGroup_Left.SetActive (false);
        }

        if (NowLoadPage >= TotalPageCount) {
            PangeGroup_Right.SetActive (false);
        }
    }

    private void UpdateFriendList (Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<OpenUserPublicData> FriendList)
    {
        // Bundles from the previous list are released first; UpdateFriendSlot later reads
        // SceneFriend.ArtistSDA, which then holds only what this reload registers.
        SceneFriend.UnloadFriendArtistAssetbundles ();
        GetFriendListData = FriendList;
        // Any load still in flight for the earlier list will now see a different id and discard
        // its bundle.
        LoadArtistId++;

        // Destroy only marks the children, so childCount stays fixed during this loop and i still
        // walks every old slot.
        for (int i=0; i<ListContent.childCount; i++) {
            GameObject.Destroy (ListContent.GetChild (i).gameObject);
        }

        // A null list leaves the content empty and starts no loads.
        if (GetFriendListData == null) {
            return;
        }

        string AssetBundleName;
        for (int i=0; i<GetFriendListData.Count; i++) {
            // Avatars with no leader (id 0) need no bundle, and several friends with the same
            // artist share one entry.
            if (GetFriendListData [i].AvataLeaderId > 0) {
                AssetBundleName = MainSystem.Instance.ArtistDB [GetFriendListData [i].AvataLeaderId.ToString ()] ["asset_artist"];

                if (!LoadAssetList.Contains (AssetBundleName)) {
                    LoadAssetList.Add (AssetBundleName);
                }
            }
        }

        StepLoadArtistAsset = 0;
        LoadArtistAssetBundle ();
    }

    private void LoadArtistAssetBundle ()
    {
        if (StepLoadArtistAsset >= LoadAssetList.Count) {
            for (int i=0; i<GetFriendListData.Count; i++) {
                UpdateFriendSlot (i);
            }
        }
        else {
            // Captured per request. Suppose id 3 was captured but a page change raised
            // LoadArtistId to 4 before the callback. The bundle is then unloaded and this chain
            // ends, leaving the newer chain to build the slots.
            int TmpLoadId = LoadArtistId;
            Public_Control.m_AssetBundle.GetSingleAssetBundle (string.Format ("{0}.unity3d", LoadAssetList [StepLoadArtistAsset]), (AssetBundle tmp_AssetBundle) => {
                if (TmpLoadId != LoadArtistId) {
                    if (tmp_AssetBundle != null) {
                        tmp_AssetBundle.Unload (true);
                    }
                    return;
                }
                CompleteArtistAssetBundle (tmp_AssetBundle);
            });
        }
    }

    private void CompleteArtistAssetBundle (AssetBundle tmp_AssetBundle)
    {
        string TargetAssetName = string.Empty;
        object[] arr = tmp_AssetBundle.LoadAllAssets ();

        // The first asset whose name contains "SkeletonData" is taken as the Spine data, which is
        // then loaded by that name.
        foreach (UnityEngine.Object ar in arr) {
            if (ar.name.Contains ("SkeletonData")) {
                TargetAssetName = ar.name;
                break;
            }
        }

        // Both dictionaries are keyed by bundle name, the same key UpdateFriendSlot derives from
        // the artist's asset_artist entry. Scene_Friend holds the bundle until
        // UnloadFriendArtistAssetbundles.
        SceneFriend.ArtistAssetBundles.Add (LoadAssetList [StepLoadArtistAsset], tmp_AssetBundle);
        SkeletonDataAsset TmpSDA = tmp_AssetBundle.LoadAsset<SkeletonDataAsset> (TargetAssetName);
        SceneFriend.ArtistSDA.Add (LoadAssetList [StepLoadArtistAsset], TmpSDA);

        // Advancing and calling back in keeps the loads strictly one after another; the slots are
        // built once the step passes the last name.
        StepLoadArtistAsset++;
        LoadArtistAssetBundle ();
    }

    private void UpdateFriendSlot (int i)
    {
        Transform TargetGen = ((GameObject)GameObject.Instantiate (GenSlot)).GetComponent<Transform> ();
        // SetParent keeps the world transform by default, so local scale is reset afterwards to
        // undo any scaling from the parent.
        TargetGen.SetParent (ListContent);
        TargetGen.name = string.Format ("{0}", i);
        TargetGen.localScale = Vector3.one;

        UI_Comp_Friend_Slot TmpSlot = TargetGen.GetComponent<UI_Comp_Friend_Slot> ();

        TmpSlot.isPlayer = false;

        TmpSlot.MainPanelFind = this;
        // A position in GetFriendListData, the same kind of index OnClick_SendRequset takes.
        TmpSlot.DataIndex = i;
        TmpSlot.ButtonVisit.SetActive (false);

        // The visit button appears only once tutorial flag 2 is complete.
        if (MainSystem.Instance.TutorialComplete [2]) {
            TmpSlot.ButtonVisit.SetActive (true);
        }

        TmpSlot.FriendDress = GetFriendListData [i].CreateAvataLeaderDressEnableStore ();
        TmpSlot.IsRecommendFriend = true;
        TmpSlot.UserKey = GetFriendListData [i].UserKey;
        TmpSlot.FriendLevel = GetFriendListData [i].Level;
        TmpSlot.AvataLv.text = string.Format (MainSystem.Instance.StringDB [1153], GetFriendListData [i].Level);
        TmpSlot.ArtistCount.text = GetFriendListData [i].MandrakeCount.ToString ();
        TmpSlot.IllustCount.text = GetFriendListData [i].IllustCount.ToString ();
        TmpSlot.AvataName.text = GetFriendListData [i].NickName;
        TmpSlot.LoginTime.text = MainSystem.Instance.Get_BeforeTime (GetFriendListData [i].LastLoginIntervalSecond, 7);
        TmpSlot.AvataComment.text = GetFriendListData [i].Comment;

        // Falls back to the default illustration when no illustration is set (0) and also when the
        // id is missing from IllustDB.
        if (GetFriendListData [i].AvataIllustId == 0) {
            TmpSlot.IllustFileName = MainSystem.Instance.SettingDB ["default_illust_filename"];
        }
        else if (!MainSystem.Instance.IllustDB.ContainsKey (GetFriendListData [i].AvataIllustId.ToString ())) {
            TmpSlot.IllustFileName = MainSystem.Instance.SettingDB ["default_illust_filename"];
        }
        else {
            TmpSlot.IllustFileName = MainSystem.Instance.IllustDB [GetFriendListData [i].AvataIllustId.ToString ()] ["avata_friend"];
        }

        TmpSlot.LoadTextureIllust ();

        // With a leader, the Spine view is shown at 0.6 scale using data loaded earlier; with
        // none, it is scaled to zero so nothing is visible.
        if (GetFriendListData [i].AvataLeaderId != 0) {
            TmpSlot.FriendSpine.transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
            TmpSlot.SetArtistSpine (SceneFriend.ArtistSDA [MainSystem.Instance.ArtistDB [GetFriendListData [i].AvataLeaderId.ToString ()] ["asset_artist"]], MainSystem.Instance.ArtistDB [GetFriendListData [i].AvataLeaderId.ToString ()] ["spine"]);
        }
        else {
            TmpSlot.FriendSpine.transform.localScale = Vector3.zero;
        }

        // Exactly one of the two shadow images is active, chosen by whether the leader is a
        // master.
        TmpSlot.ShadowImage.SetActive (!GetFriendListData [i].AvataLeaderIsMaster);
        TmpSlot.MasterShadowImage.SetActive (GetFriendListData [i].AvataLeaderIsMaster);
    }

    // Change Input Text Field
    public void OnChange_Input (string a_name)
    {
        m_SearchNick = a_name;
    }

    // Find Friend Button
    public void OnClick_FindFriend ()
    {
        // Empty text and words rejected by IsApprovedWord both stop the search with an alert.
        if (string.IsNullOrEmpty (m_SearchNick)) {
            SoundSystem.PlaySE ("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [209], null, false);
            return;
        }

        if (!MainSystem.Instance.IsApprovedWord (m_SearchNick)) {
            SoundSystem.PlaySE ("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [163], null, false);
            return;
        }

        SoundSystem.PlaySE ("SE_Touch");
        // A new search always starts from page 1.
        NowLoadPage = 1;
        GetFindFriend ();
    }

    // Send Request Friend
    public void OnClick_SendRequset (int a_index)
    {
        SoundSystem.PlaySE ("SE_Touch");
        UI_Public.Loading (true);
        GetComponent<ajax_FriendManagement> ().RequestFriend_SendRequset (GetFriendListData [a_index].UserKey, ResultRequset);
    }

    private void ResultRequset (bool result)
    {
        UI_Public.Loading (false);
        if (result) {
            // After a successful request the same view is refreshed. If a nickname is entered, the
            // search is rerun on its current page; otherwise recommendations are fetched again. On
            // failure only the loading overlay is cleared.
            if (!string.IsNullOrEmpty (m_SearchNick)) {
                GetFindFriend ();
            }
            else {
                GetRecommendFriend ();
            }
        }
    }

    // Change Page
    public void OnClick_PagePrev ()
    {
        // These bounds match the arrows UdpatePageUI hides; outside them the click does nothing.
        if (NowLoadPage <= 1) {
            return;
        }

        SoundSystem.PlaySE ("SE_Touch");
        NowLoadPage--;
        GetFindFriend ();
    }

    public void OnClick_PageNext ()
    {
        // TotalPageCount comes from the last successful search.
        if (NowLoadPage >= TotalPageCount) {
            return;
        }

        SoundSystem.PlaySE ("SE_Touch");
        NowLoadPage++;
        GetFindFriend ();
    }
}
