/*
 * Controls the friend screen: on start it refreshes user data and creates the main friend panel,
 * and each Open method destroys that panel before creating the find, request or delete panel in
 * its place. Artist asset bundles and skeleton data, held in two public dictionaries, are unloaded
 * and cleared whenever the main panel is hidden or the component is disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;
using UnityEngine.EventSystems;

public class Scene_Friend : MonoBehaviour
{
    public GameObject FriendMainPanel;
    public GameObject FriendFindPanel;
    public GameObject FriendRequestPanel;
    public GameObject FriendDeletePanel;

    GameObject m_FriendMainPanel;
    GameObject m_FriendFindPanel;
    GameObject m_FriendRequestPanel;
    GameObject m_FriendDeletePanel;

    public EventSystem eventSystem;
    private const float inchToCm = 2.54f;
    public Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();
    public Dictionary<string, Spine.Unity.SkeletonDataAsset> ArtistSDA = new Dictionary<string, Spine.Unity.SkeletonDataAsset>();

    private float dragThresholdCM = 0.5f;

    void SetDragThreshold()
    {
        if (eventSystem != null)
        {
            // Converts a half-centimetre drag distance to pixels using the screen DPI: at 326 dpi,
            // 0.5 * 326 / 2.54 ≈ 64.2, which truncates to 64 pixels. Screen.dpi is 0 when the
            // device does not report it, and the threshold then becomes 0.
            eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }
    }

    void Awake()
    {
        Fx_Manager.ResetFx();

        SetDragThreshold();
    }

    void Start()
    {
        GetComponent<ajax_UserData>().UpdateUserData();
        ShowFriendMainPanel();
    }

    void OnDisable()
    {
        UnloadFriendArtistAssetbundles();
    }

    public void UnloadFriendArtistAssetbundles()
    {
        if(ArtistAssetBundles != null && ArtistAssetBundles.Count > 0)
        {
            foreach(var arti in ArtistAssetBundles)
            {
                // Unload(true) also destroys objects loaded from each bundle, so both dictionaries
                // are cleared afterwards; ArtistSDA is cleared only when at least one bundle was
                // present.
                arti.Value.Unload(true);
            }
            Debug.Log("UnloadFriendArtistAssetbundles");
            ArtistAssetBundles.Clear();
            ArtistSDA.Clear();
        }
    }

    public void ShowFriendMainPanel()
    {
        m_FriendMainPanel = Instantiate(FriendMainPanel);
    }

    public void HideFriendMainPanel()
    {
        if(m_FriendMainPanel != null)
        {
            Destroy(m_FriendMainPanel);
            // Nulling the reference makes a repeated call a no-op, so the bundles are not unloaded
            // twice through this path.
            m_FriendMainPanel = null;

            UnloadFriendArtistAssetbundles();
        }
    }

    public void OpenFriendFind()
    {
        HideFriendMainPanel();
        m_FriendFindPanel = Instantiate(FriendFindPanel);
    }

    public void OpenFriendRequest()
    {
        HideFriendMainPanel();
        m_FriendRequestPanel = Instantiate(FriendRequestPanel);
    }

    public void OpenFriendDelete()
    {
        HideFriendMainPanel();
        m_FriendDeletePanel = Instantiate(FriendDeletePanel);
    }
}
