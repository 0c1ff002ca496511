/*
 * Shows the friend requests the player has received, a page at a time, and lets the player answer
 * each one. Each reply clears the slots and collects the distinct artist bundles the avatars need.
 * The bundles are loaded one after another and registered in Scene_Friend. Only then are the slots
 * built, since they read their Spine data from there. LoadArtistId discards bundles that arrive
 * for a list that has since been replaced. After any answer to a request, the current page is
 * fetched again.
 */
using UnityEngine;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;
using UnityEngine.UI;
using Spine.Unity;

public class UI_Comp_FriendRequest : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ListContent;
    public GameObject GenSlot;

    public GameObject PageGroup;
    public GameObject PangeGroup_Left;
    public GameObject PangeGroup_Right;

    /// <summary>
    /// One-based page sent with each request; the page buttons change it before the fetch.
    /// </summary>
    private int NowLoadPage = 1;
    private int TotalPageCount;
    private List<OpenUserPublicData> GetFriendListData = new List<OpenUserPublicData> ();
    /// <summary>
    /// Distinct bundle names, loaded in order; StepLoadArtistAsset indexes it.
    /// </summary>
    private List<string> LoadAssetList = new List<string> ();

    private Scene_Friend SceneFriend;
    private int StepLoadArtistAsset;
    /// <summary>
    /// Raised on each list reload; load callbacks compare their captured copy with it to drop stale
    /// bundles.
    /// </summary>
    private int LoadArtistId;

    // Use this for initialization
    void Awake ()
    {
        // Hidden until the first successful reply has set TotalPageCount.
        PageGroup.SetActive (false);

        gameObject.AddComponent<ajax_FriendManagement> ();	
        SceneFriend = GameObject.FindObjectOfType<Scene_Friend> ();

        UI_Main.ShowTopUI (ClientConsts.TopUIType.HideAll);
        UI_Main.ShowBottomMenu (ClientConsts.BottomUIType.Public);
        UI_Main.m_Bottom.SetResultHander (OnClick_Close);

        GetRequestFriendList ();
    }

    private void OnClick_Close ()
    {
        // Destroy is deferred to the end of the frame, so Scene_Friend still unloads the bundles
        // and shows its main panel.
        GameObject.Destroy (gameObject);
        SceneFriend.UnloadFriendArtistAssetbundles ();
        SceneFriend.ShowFriendMainPanel ();
    }

    private void GetRequestFriendList ()
    {
        UI_Public.Loading (true);
        GetComponent<ajax_FriendManagement> ().GetRequestFriendList (CompleteRequestFriend, NowLoadPage);
    }

    private void CompleteRequestFriend (bool Result, Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<OpenUserPublicData> FriendList)
    {
        UI_Public.Loading (false);

        // On failure the list and arrows keep their previous state.
        if (Result == false) {
            SoundSystem.PlaySE ("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [210], null, false);
            return;
        }

        UpdateFriendList (arg_FriendCount, FriendList);

        // The total is MainSystem's RequestFriendCount, which ajax_FriendManagement has just set
        // from this reply. It is divided by the reply's page size. For example, 12 requests at 5
        // per page gives 3 pages.
        TotalPageCount = Mathf.CeilToInt (MainSystem.Instance.RequestFriendCount / (float)arg_FriendCount [ClientConsts.FriendCount.CountPerPage]);

        PageGroup.SetActive (true);
        UdpatePageUI ();
    }

    /// <summary>
    /// Both arrows are shown first. With fewer than one page the method stops there, so both stay
    /// visible. Otherwise each arrow at its edge is hidden; for example, page 3 of 3 hides only the
    /// right one.
    /// </summary>
    private void UdpatePageUI ()
    {
        PangeGroup_Left.SetActive (true);
        PangeGroup_Right.SetActive (true);

        if (TotalPageCount < 1) {
            return;
        }

        if (NowLoadPage <= 1) {
            PangeGroup_Left.SetActive (false);
        }

        if (NowLoadPage >= TotalPageCount) {
            PangeGroup_Right.SetActive (false);
        }
    }

    private void UpdateFriendList (Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<OpenUserPublicData> FriendList)
    {
        GetFriendListData = FriendList;
        // Raised before any new load, so an earlier chain's callback sees a mismatch and unloads
        // its bundle.
        LoadArtistId++;

        SceneFriend.UnloadFriendArtistAssetbundles ();

        // Destroy is deferred, so childCount does not shrink inside this loop.
        for (int i=0; i<ListContent.childCount; i++) {
            GameObject.Destroy (ListContent.GetChild (i).gameObject);
        }

        if (GetFriendListData == null) {
            return;
        }

        string AssetBundleName;
        for (int i=0; i<GetFriendListData.Count; i++) {
            // Leaders with id 0 need no bundle, and a repeated artist adds only one name.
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
            int TmpLoadId = LoadArtistId;
            // Requests one bundle. If the list was reloaded meanwhile, for example captured id 2
            // against a current 3, the bundle is unloaded and this chain stops.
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

        foreach (UnityEngine.Object ar in arr) {
            // The first asset whose name contains "SkeletonData" is the Spine data loaded by name
            // below.
            if (ar.name.Contains ("SkeletonData")) {
                TargetAssetName = ar.name;
                break;
            }
        }

        // Keyed by bundle name, which UpdateFriendSlot rebuilds from ArtistDB to find the Spine
        // data.
        SceneFriend.ArtistAssetBundles.Add (LoadAssetList [StepLoadArtistAsset], tmp_AssetBundle);
        SkeletonDataAsset TmpSDA = tmp_AssetBundle.LoadAsset<SkeletonDataAsset> (TargetAssetName);
        SceneFriend.ArtistSDA.Add (LoadAssetList [StepLoadArtistAsset], TmpSDA);

        // Moves to the next name; once past the end, the slots are built.
        StepLoadArtistAsset++;
        LoadArtistAssetBundle ();
    }

    private void UpdateFriendSlot (int i)
    {
        Transform TargetGen = ((GameObject)GameObject.Instantiate (GenSlot)).GetComponent<Transform> ();
        // SetParent keeps the world transform by default, so local scale is reset afterwards.
        TargetGen.SetParent (ListContent);
        TargetGen.name = string.Format ("{0}", i);
        TargetGen.localScale = Vector3.one;

        UI_Comp_Friend_Slot TmpSlot = TargetGen.GetComponent<UI_Comp_Friend_Slot> ();

        // Marks the slot as a received request rather than a recommendation; MainPanelRequest
        // below hands it this panel.
        TmpSlot.IsRecommendFriend = false;
        TmpSlot.UserKey = GetFriendListData [i].UserKey;
        TmpSlot.FriendLevel = GetFriendListData [i].Level;
        TmpSlot.isPlayer = false;

        TmpSlot.MainPanelRequest = this;
        // Index into GetFriendListData, the same kind of index OnClick_RequestConfirm takes.
        TmpSlot.DataIndex = i;
        TmpSlot.ButtonVisit.SetActive (false);

        if (MainSystem.Instance.TutorialComplete [2]) {
            TmpSlot.ButtonVisit.SetActive (true);
        }

        TmpSlot.FriendDress = GetFriendListData [i].CreateAvataLeaderDressEnableStore ();
        TmpSlot.AvataLv.text = string.Format (MainSystem.Instance.StringDB [1153], GetFriendListData [i].Level);
        TmpSlot.ArtistCount.text = GetFriendListData [i].MandrakeCount.ToString ();
        TmpSlot.IllustCount.text = GetFriendListData [i].IllustCount.ToString ();
        TmpSlot.AvataName.text = GetFriendListData [i].NickName;
        TmpSlot.AvataComment.text = GetFriendListData [i].Comment;

        // The default illustration is used both for id 0 and for an id missing from IllustDB.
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

        // With a leader, the Spine view is shown at 0.6 scale from the loaded data; with none, it
        // is scaled to zero.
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

    // Change Page
    public void OnClick_PagePrev ()
    {
        if (NowLoadPage <= 1) {
            return;
        }

        SoundSystem.PlaySE ("SE_Touch");

        NowLoadPage--;
        GetRequestFriendList ();
    }

    public void OnClick_PageNext ()
    {
        // TotalPageCount comes from the last successful reply; until one arrives it is 0 and Next
        // does nothing.
        if (NowLoadPage >= TotalPageCount) {
            return;
        }

        SoundSystem.PlaySE ("SE_Touch");

        NowLoadPage++;
        GetRequestFriendList ();
    }

    // ReceiveRequest
    public void OnClick_RequestConfirm (int a_index, ClientConsts.Confirm a_confim)
    {
        SoundSystem.PlaySE ("SE_Touch");
        UI_Public.Loading (true);
        // The player's answer is sent with the requester's key, taken from the current list by
        // slot index.
        GetComponent<ajax_FriendManagement> ().RequestFriend_Confirm (a_confim, GetFriendListData [a_index].UserKey, ResultRequset);
    }

    private void ResultRequset (bool result)
    {
        // Refetches the current page whether or not the answer succeeded. The loading overlay
        // turned on by OnClick_RequestConfirm stays up until that fetch completes.
        GetRequestFriendList ();
    }
}
