/*
 * Copies inspector settings into MainSystem once in Awake. It picks the test or release game and
 * resource servers by Test_Mode and builds the resource folder URLs from the chosen resource
 * server. The store and device type are set to Google Play and Android here.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SystemConfig : MonoBehaviour
{
    public ClientConsts.Mode Test_Mode;

    public string GameServer_T;
    public string GameServer_R;

    public string ResServer_T;
    public string ResServer_R;

    public string LanguageOnlyTest;

    public string PublicFolder;
    public string NoticeFolder;
    public string ResourceFolder;

    public int Client_Ver;

    public string UpdateCheck_Path;
    public string Content_Path;
    public string URL_Appstore;
    public string URL_Googleplay;
    public string URL_AppstoreReview;
    public string URL_GoogleplayReview;

    public bool isAllContent;

    public int MarketVersion;

    void Awake()
    {
        // Unity honors targetFrameRate only when vSyncCount is 0, so these two lines together cap
        // rendering at 30 frames per second.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30;

        MainSystem.Instance.StoreType = GlobalConsts.MarketTypes.Google;
        MainSystem.Instance.DeviceType = GlobalConsts.DeviceTypes.ANDROID;

        MainSystem.Instance.URL_Store = URL_Googleplay;
        MainSystem.Instance.URL_Review = URL_GoogleplayReview;

        // A fresh dictionary on each Awake keeps the four Add calls below from hitting keys that
        // already exist.
        MainSystem.Instance.ResFolder = new Dictionary<ClientConsts.ServerURL, string>();

        MainSystem.Instance.IsMode = Test_Mode;

        string TempURL_resource = string.Empty;

        // Only test mode sets Lang and passes isAllContent through; release mode forces AllContent
        // off and leaves Lang unchanged.
        if (MainSystem.Instance.IsMode == ClientConsts.Mode.Test)
        {
            MainSystem.Instance.Lang = LanguageOnlyTest;

            MainSystem.Instance.URL_Server = GameServer_T;
            TempURL_resource = ResServer_T;

            MainSystem.Instance.AllContent = isAllContent;
        } else
        {
            MainSystem.Instance.URL_Server = GameServer_R;
            TempURL_resource = ResServer_R;

            MainSystem.Instance.AllContent = false;
        }

        // Each entry is the resource server, a "/" and a subfolder; asset bundles use the device
        // type name, so resource server R gives "R/ANDROID".
        MainSystem.Instance.ResFolder.Add(ClientConsts.ServerURL.Assetbundle, string.Format("{0}/{1}", TempURL_resource, MainSystem.Instance.DeviceType.ToString()));
        MainSystem.Instance.ResFolder.Add(ClientConsts.ServerURL.Public, string.Format("{0}/{1}", TempURL_resource, PublicFolder));
        MainSystem.Instance.ResFolder.Add(ClientConsts.ServerURL.Notice, string.Format("{0}/{1}", TempURL_resource, NoticeFolder));
        MainSystem.Instance.ResFolder.Add(ClientConsts.ServerURL.Resource, string.Format("{0}/{1}", TempURL_resource, ResourceFolder));

        MainSystem.Instance.Client_Ver = Client_Ver;

        MainSystem.Instance.CheckClientUpdate = UpdateCheck_Path;
        MainSystem.Instance.Content_Path = Content_Path;

        MainSystem.Instance.MarketVersion = MarketVersion;
    }    
}
