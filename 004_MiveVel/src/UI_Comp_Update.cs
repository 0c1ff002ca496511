/*
 * Runs the startup update sequence as a chain of callbacks, where each result handler starts the
 * next asynchronous request. It resets sound and shared UI state, then fetches the language, push
 * token, advertising ID and public strings. It then checks the server and client version, confirms
 * the download path, and loads the database bundle, an optional title BGM bundle and seven sprite
 * bundles in a fixed order before showing the title. Failed network or path checks show a message
 * box whose callback retries an earlier step, while failed bundle downloads go to the reset scene.
 * m_Version_Content and AssetLoadStep carry state between callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using OwlCodeExtensions;
using OwlLibForUnity;
using OwlDataAssetComponent;

public class UI_Comp_Update : MonoBehaviour {
	private string m_Version_Content;
	private bool MainAssetBundleDownloadStart;

	/// <summary>
	/// This is also the retry callback when the public strings fail to load, so the whole chain
	/// restarts here, including the sound stops and list clears.
	/// </summary>
	void Start () {
		Debug.Log("UI_Comp_Update Start");
		UI_Public.Loading(false);

		SoundSystem.StopSound(ClientConsts.SoundChanel.MainBGM);
		SoundSystem.StopSound(ClientConsts.SoundChanel.SubBGM);
		SoundSystem.StopSound(ClientConsts.SoundChanel.PublicSE);
		SoundSystem.StopSound(ClientConsts.SoundChanel.SubSE);
		SoundSystem.StopSound(ClientConsts.SoundChanel.Voice);
		
		MainSystem.Instance.Unload_Purblic_AB();
		MainSystem.Instance.StackList_Alarms.Clear();
		MainSystem.Instance.StackList_UI.Clear();
		MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Garden;

		
		Public_Control.m_HttpDataLoader.GetLanguage(ResultLoadLanguage);
	}

	private void ResultLoadLanguage(string a_lang){
		Debug.Log("ResultLoadLanguage " + a_lang);
		MainSystem.Instance.Lang = a_lang;

		Public_Control.m_PushManager.GetPushtoken(ResultPushToken);
	}

	private void ResultPushToken(bool result){
		Debug.Log("ResultPushToken " + result);
		Public_Control.m_PushManager.Get_AdvertisingID(ResultADID);		
	}

	private void ResultADID(string arg_ADID){
		Debug.Log("ResultADID " + arg_ADID);
		MainSystem.Instance.ADID = arg_ADID;
		Public_Control.m_HttpDataLoader.GetPublicStringData(ResultLoadPublicStringAsset);
	}

	private void ResultLoadPublicStringAsset(bool result){
		// 데이터 불러오기가 실패하면
		if (result == false) {
			// 네트워크 확인 메세지
			UI_Public.m_MsgBox.ShowMsgBox("You need a network connection.", Start, true);
			// The chain stops here; nothing further runs until the message box callback restarts
			// from Start.
			return;
		}
		
		CheckAssetbundlePath();
	}
	
	private void CheckAssetbundlePath(){
		Public_Control.m_VersionChecker.IsCheckClientVersion(ServerStateResult);
	}
	
	/// <summary>
	/// a_ContentVer is kept for the download warning check. In the Check_ServerState case the same
	/// string is shown as the message, and closing it reruns the version check. Any other state
	/// value makes no further call.
	/// </summary>
	private void ServerStateResult(ClientConsts.ServerState Result, string a_ContentVer){
		m_Version_Content = a_ContentVer;
		if (Result == ClientConsts.ServerState.Check_ServerState) {
			SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(a_ContentVer, CheckAssetbundlePath, false);
		} else if (Result == ClientConsts.ServerState.Download_NewVersion) {
			MainSystem.Instance.GoStoreForClientUpdate();
		} else if (Result == ClientConsts.ServerState.isSuccess) {
			CheckDownloadWarning();
		}
	}
	
	private void CheckDownloadWarning(){
		// The warning appears only when the locally saved content version differs from the
		// server's. The saved value is written only after the database loads, so an update that
		// fails before then shows the warning again; with nothing saved, the default "0" is
		// compared.
		if(MainSystem.Instance.LoadLocal_String("DownloadWarning", "0") != m_Version_Content){
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.PublicString["t1002"], CheckDownloadAssetPath, false);
		}else{
			CheckDownloadAssetPath();
		}
	}
	
	private void CheckDownloadAssetPath(){
		Public_Control.m_VersionChecker.IsCheckPath(Complete_CheckPath);
	}
	
	private void Complete_CheckPath(bool a_result, string a_folder){
		if (a_result == false) {
			// On failure the message box goes back to the version check, not only to the path
			// check.
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.PublicString["t1000"], CheckAssetbundlePath, false);
		} else {
			MainSystem.Instance.AssetbundleFolder = a_folder;
			MainAssetDownloadStart();
		}
	}
	
	private void MainAssetDownloadStart(){
		GetComponent<AssetbundleDownloadControl>().AssetDownloadStart("update.cfg", ResultAssetBundleDownload);
	}

	private void ResultAssetBundleDownload(bool Result){
		if (Result == false) {
			// A download failure leaves the update flow: the public UI is reset and the reset
			// scene is loaded with isResetRestart cleared.
			UI_Public.ResetPublicUI();
			MainSystem.Instance.isResetRestart = false;
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Reset, true);
		} else {
			Public_Control.m_AssetBundle.GetSingleAssetBundle("db.unity3d", UpdateDatabaseList);
		}
	}

	private void UpdateDatabaseList(AssetBundle result_assetbundle){

		OwlDataAssetManager db_manager = OwlDataAssetManager.Instance;

		// db 데이타 베이스 업데이트. (common, table)
		db_manager.UpdateDB(result_assetbundle, "db");
		List<string> db_names = OwlDataAssetManager.Instance.GetStringDataAll("db", "db_name");

		// 실제존재하는 db만 리스트 업에 올리기.
		foreach (string db_name in db_names)
		{
			db_manager.UpdateDB(result_assetbundle, db_name);
		}

		// The bundle is kept in AB_List, and InitDatabase runs only after every listed table has
		// been updated.
		MainSystem.Instance.AB_List.Add(result_assetbundle);
		MainSystem.Instance.InitDatabase();
		// Saving content_ver here skips the download warning on a later run if the server reports
		// the same version string.
		MainSystem.Instance.SaveLocal_String("DownloadWarning", MainSystem.Instance.SettingDB["content_ver"]);


		// A title_bgm name is lower-cased and used for both the .cfg download and the .unity3d
		// bundle name; without one, TitleBGM is cleared and the BGM steps are skipped.
		if(MainSystem.Instance.SettingDB["title_bgm"] != null){
			GetComponent<AssetbundleDownloadControl>().AssetDownloadStart(string.Format("{0}.cfg", MainSystem.Instance.SettingDB["title_bgm"].ToLower()), ResultTitleBGMAssetBundleDownload);
		}else{
			MainSystem.Instance.TitleBGM = null;
			SettingPublicGameVariable();
		}
	}

	// 3. 다운로드 결과
	private void ResultTitleBGMAssetBundleDownload(bool Result){
		if (Result == false) {
			UI_Public.ResetPublicUI();
			MainSystem.Instance.isResetRestart = false;
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Reset, true);
		} else {
			Public_Control.m_AssetBundle.GetSingleAssetBundle(MainSystem.Instance.SettingDB["title_bgm"].ToLower() + ".unity3d", LoadTitleBGM);
		}
	}

	// 4. 로드
	private void LoadTitleBGM(AssetBundle result_assetbundle){
		MainSystem.Instance.TitleBGMAssetbundle = result_assetbundle;
		AudioClip[] tempObj = result_assetbundle.LoadAllAssets<AudioClip>();
		
		// Only the first AudioClip returned is used as TitleBGM, so the bundle is expected to hold
		// at least one clip.
		MainSystem.Instance.TitleBGM = tempObj[0];
		
		// Final. 마지막 단계. 
		SettingPublicGameVariable();
	}


	private void SettingPublicGameVariable(){
		MainSystem.Instance.ResetPlayerData();
		// The UUID, user key and server key are reread from local storage after ResetPlayerData,
		// and are null when nothing is saved.
		MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID] = MainSystem.Instance.LoadLocal_String(ClientConsts.PlayerData.UUID.ToString(), null);
		MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey] = MainSystem.Instance.LoadLocal_String(ClientConsts.PlayerData.UserKey.ToString(), null);
		MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey] = MainSystem.Instance.LoadLocal_String(ClientConsts.PlayerData.SVKey.ToString(), null);

		// Access info is set only when a user key is stored. The key must parse as a long: "12345"
		// gives 12345, while non-numeric text makes long.Parse throw.
		if (!string.IsNullOrEmpty(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey]))
		{
			Public_Control.CSWorker.HttpGameRequster.SetUserAccessInfo(long.Parse(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey]), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID]);
		}

		OwlLibForUnity.Network.Http.HttpsCertificateSupport.IsUseCustomCertificateValidationCallback = MainSystem.Instance.SettingDB["IsUseCustomCertificate"].ToBoolean();

		AssetLoadStep = 0;
		AssetLoadStart();
	}


	// 3. 에셋 로드. UI.
	private int AssetLoadStep;
	/// <summary>
	/// Each call requests one bundle for the current step. CompleteAssetLoad then increments the
	/// step and calls back here, so steps 0 to 6 run one after another and any step from 7 on shows
	/// the title.
	/// </summary>
	private void AssetLoadStart(){
		switch (AssetLoadStep) {
		case 0:
			Public_Control.m_AssetBundle.GetSingleAssetBundle("ui_icon.unity3d", CompleteAssetLoad);
			break;
		case 1:
			Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_artist.unity3d", CompleteAssetLoad);
			break;
		case 2:
			Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_name.unity3d", CompleteAssetLoad);
			break;
		case 3:
			Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_gem.unity3d", CompleteAssetLoad);
			break;
		case 4:
			Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_illust.unity3d", CompleteAssetLoad);
			break;
		case 5:
			Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_avata.unity3d", CompleteAssetLoad);
			break;
        case 6:
            Public_Control.m_AssetBundle.GetSingleAssetBundle("ui_image.unity3d", CompleteAssetLoad);
            break;
        default:
			LoadTitle();
			break;
		}
	}

	// 3. 로드
	private void CompleteAssetLoad(AssetBundle result_assetbundle){
		// Every sprite bundle is kept in AB_List. Each case clears its dictionary and then adds
		// sprites by name, keeping the first sprite when names repeat.
		MainSystem.Instance.AB_List.Add(result_assetbundle);
		switch (AssetLoadStep) {
		case 0:
			Sprite[] tempObj = result_assetbundle.LoadAllAssets<Sprite>();
			MainSystem.Instance.PublicIcon.Clear();
			for(int i = 0; i < tempObj.Length; i++){
				if(!MainSystem.Instance.PublicIcon.ContainsKey(tempObj[i].name)){
					MainSystem.Instance.PublicIcon.Add(tempObj[i].name, tempObj[i]);	
				}
			}
			break;
		case 1:
			Sprite[] tempObj1 = result_assetbundle.LoadAllAssets<Sprite>();
			MainSystem.Instance.ArtistIcon.Clear();
			for(int i = 0; i < tempObj1.Length; i++){
				if(!MainSystem.Instance.ArtistIcon.ContainsKey(tempObj1[i].name.ToUpper())){
					// Artist and name icons are keyed by the upper-cased sprite name, so "abc" and
					// "ABC" both map to "ABC" and the first one is kept. The other dictionaries
					// keep names as they are.
					MainSystem.Instance.ArtistIcon.Add(tempObj1[i].name.ToUpper(), tempObj1[i]);	
				}
			}
			break;
		case 2:
			Sprite[] tempObj2 = result_assetbundle.LoadAllAssets<Sprite>();
			MainSystem.Instance.NameIcon.Clear();
			for(int i = 0; i < tempObj2.Length; i++){
				if(!MainSystem.Instance.NameIcon.ContainsKey(tempObj2[i].name.ToUpper())){
					MainSystem.Instance.NameIcon.Add(tempObj2[i].name.ToUpper(), tempObj2[i]);	
				}
			}
			break;
		case 3:
			Sprite[] tempObj3 = result_assetbundle.LoadAllAssets<Sprite>();
			MainSystem.Instance.GemIcon.Clear();
			for(int i = 0; i < tempObj3.Length; i++){
				if(!MainSystem.Instance.GemIcon.ContainsKey(tempObj3[i].name)){
					MainSystem.Instance.GemIcon.Add(tempObj3[i].name, tempObj3[i]);	
				}
			}
			break;
		case 4:
			Sprite[] tempObj4 = result_assetbundle.LoadAllAssets<Sprite>();
			MainSystem.Instance.IllustIcon.Clear();
			for(int i = 0; i < tempObj4.Length; i++){
				if(!MainSystem.Instance.IllustIcon.ContainsKey(tempObj4[i].name)){
					MainSystem.Instance.IllustIcon.Add(tempObj4[i].name, tempObj4[i]);	
				}
			}
			break;
		case 5:
			Sprite[] tempObj5 = result_assetbundle.LoadAllAssets<Sprite>();
			MainSystem.Instance.AvataIcon.Clear();
			for(int i = 0; i < tempObj5.Length; i++){
				if(!MainSystem.Instance.AvataIcon.ContainsKey(tempObj5[i].name)){
					MainSystem.Instance.AvataIcon.Add(tempObj5[i].name, tempObj5[i]);	
				}
			}
			break;
        case 6:
            Sprite[] tempObj6 = result_assetbundle.LoadAllAssets<Sprite>();
            MainSystem.Instance.UIImage.Clear();
            for (int i = 0; i < tempObj6.Length; i++)
            {
                if(!MainSystem.Instance.UIImage.ContainsKey(tempObj6[i].name))
                {
                    MainSystem.Instance.UIImage.Add(tempObj6[i].name, tempObj6[i]);	
                }
            }
            break;
        }

		// 다음 단계를 실행
		AssetLoadStep++;
		AssetLoadStart();
	}

	// Final. 마지막 단계. 
	private void LoadTitle(){
		// Hands control to the Scene_Update object found in the scene; the update flow ends here.
		FindObjectOfType<Scene_Update>().ShowTitle();
	}
}
