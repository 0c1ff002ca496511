/*
 * Plays a scripted dialogue sequence. ShowNovel first scans the rows for the artist and voice
 * bundles they need. A callback-driven chain then loads each artist bundle in turn, then each
 * voice bundle, and only after that starts showing rows. Bundles already held by MainSystem's
 * garden avatar slots, or by other components found in the scene, are reused instead of loaded.
 * Each tap advances one row and swaps the Spine pose, voice clip, name and text. After the last
 * row the object is destroyed, the bundles it loaded itself are unloaded, and the caller is
 * notified by message.
 */
using UnityEngine;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_Novel : MonoBehaviour
{
	public GameObject MainPanel;
	public GameObject BGCloseButton;
	public SkeletonGraphic SpineArtist;
	public Text TextName;
	public Text TextContent;
	
	//===============================================================

	int NovelStep;
	/// <summary>
	/// Formatted text of the current row, kept so that OnClick_Close can show it in full.
	/// </summary>
	string m_set_talk;
	LTDescr LTText;

	/// <summary>
	/// True once the current row's text is fully shown. OnClick_Close advances only while it is
	/// set.
	/// </summary>
	bool isTypingFinish = false;

	//===============================================================


	// Spine Load
	List<string> LoadAssetList = new List<string>();
	/// <summary>
	/// Index into LoadAssetList of the entry being handled. The callbacks and SetArtistAssetBundle
	/// all key their dictionaries with this index, so only one load may be in flight at a time.
	/// </summary>
	int StepLoadArtistAsset;
	/// <summary>
	/// Holds only bundles this component loaded itself, keyed by lowercase asset name. This way
	/// UnloadAssetBundle leaves borrowed bundles alone.
	/// </summary>
	public Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();
	/// <summary>
	/// Skeleton data per asset_artist key, read by ShowNextNovel for each row.
	/// </summary>
	Dictionary<string, SkeletonDataAsset> ArtistSDA = new Dictionary<string, SkeletonDataAsset>();

	/// <summary>
	/// Last pose applied. ShowNextNovel compares against it to skip re-initializing an unchanged
	/// pose.
	/// </summary>
	string PrevAnimation = string.Empty;
	string PrevArtistSkin = string.Empty;

	// Voice Load
	List<string> LoadVoiceAssetList = new List<string>();
	int StepLoadVoiceAsset;
	public Dictionary<string, AssetBundle> ArtistVoiceAssetBundles = new Dictionary<string, AssetBundle>();
	/// <summary>
	/// Maps a voice bundle name to a second map from clip name to clip. ShowNextNovel looks up a
	/// row's se column here.
	/// </summary>
	Dictionary<string, Dictionary<string, AudioClip>> VoiceList = new Dictionary<string, Dictionary<string, AudioClip>>();

	/// <summary>
	/// Rows keyed 0..Count-1, each mapping column names to values. ShowNovel adds an asset_artist
	/// column to every row.
	/// </summary>
	Dictionary<int, Dictionary<string, string>> NovelData;
	string ReplaceString;

	/// <summary>
	/// FinishNovel sends a message to this object, calling the method named in m_method, when the
	/// sequence ends.
	/// </summary>
	GameObject m_target;
	string m_method;

	/// <summary>
	/// Rows must use consecutive keys from 0 and carry spine, asset_name and asset_voice columns.
	/// They must not yet hold asset_artist, since Dictionary.Add throws on a duplicate key. Nothing
	/// is shown until every queued bundle has been handled.
	/// </summary>
	public void ShowNovel(Dictionary<int, Dictionary<string, string>> a_NovelData, string a_ReplaceString, GameObject a_target, string a_method){

		NovelData = a_NovelData;

		ReplaceString = a_ReplaceString;
		m_target = a_target;
		m_method = a_method;

		// Example: a row with spine 'skinA' and asset_name 'Artist01' gets asset_artist 'artist01'
		// and queues 'artist01'. A row with spine '-' gets '-' and queues no artist bundle.
		for(int i = 0; i < NovelData.Count; i++){
			if(NovelData[i]["spine"] != "-"){
				NovelData[i].Add("asset_artist", NovelData[i]["asset_name"].ToLower());
			}
			else {
				NovelData[i].Add("asset_artist", "-");
			}

			// Duplicates and '-' are skipped, so each bundle is handled at most once.
			if(!LoadAssetList.Contains(NovelData[i]["asset_artist"]) && NovelData[i]["asset_artist"] != "-"){
				LoadAssetList.Add(NovelData[i]["asset_artist"]);
			}

			if(!LoadVoiceAssetList.Contains(NovelData[i]["asset_voice"]) && NovelData[i]["asset_voice"] != "-"){
				LoadVoiceAssetList.Add(NovelData[i]["asset_voice"]);
			}
		}

		StepLoadArtistAsset = 0;
		StepLoadVoiceAsset = 0;

		LoadArtistAssetBundle();

	}


	/// <summary>
	/// Handles one list entry per call. Every path that finishes an entry goes through
	/// SetArtistAssetBundle, which advances the index and calls back here. The list is therefore
	/// walked in order until it falls through to voice loading; with an empty list, voice loading
	/// starts at once.
	/// </summary>
	void LoadArtistAssetBundle(){
		if(StepLoadArtistAsset < LoadAssetList.Count){

			// For example, 'artist01' becomes 'artist01.unity3d'. The same string is compared
			// against the garden bundle's name.
			string a_avg_asset = string.Format("{0}.unity3d", LoadAssetList[StepLoadArtistAsset]);

			/* アバター情報があった場合読み込みの必要がない */
			if(MainSystem.Instance.GardenAvataAssetbundle != null && a_avg_asset == MainSystem.Instance.GardenAvataAssetbundle.name ){
				SetArtistAssetBundle( MainSystem.Instance.GardenAvataAssetbundle );
				return;
			}

			if( CheckAleadyArtistAssetLoaded() ){ return; }
			
			// Asynchronous path: CompleteArtistAssetBundle continues the chain when the bundle
			// arrives.
			Public_Control.m_AssetBundle.GetSingleAssetBundle(a_avg_asset, CompleteArtistAssetBundle);
		}else{
			LoadVoiceAssetBundle();	
		}
	}

	/// <summary>
	/// The scene components' dictionaries are keyed by the same lowercase name. The first match is
	/// handed to SetArtistAssetBundle, which also continues the chain, so on true the caller must
	/// return without loading.
	/// </summary>
	bool CheckAleadyArtistAssetLoaded(){
		/* タウン画面で同一アバターがあった場合読み込みの必要がない */
		UI_Comp_Town component_town = FindObjectOfType(typeof(UI_Comp_Town)) as UI_Comp_Town;
		if( component_town && component_town.ArtistAssetBundles.ContainsKey( LoadAssetList[StepLoadArtistAsset] ) ){
			SetArtistAssetBundle( component_town.ArtistAssetBundles[ LoadAssetList[StepLoadArtistAsset] ] );
			return true;
		}

		/* モデルビューワーで同一アバターがあった場合読み込みの必要がない */
		UI_Comp_TownArtistSetting compoent_artist = FindObjectOfType(typeof(UI_Comp_TownArtistSetting)) as UI_Comp_TownArtistSetting;
		if( compoent_artist && compoent_artist.ArtistAssetBundles.ContainsKey( LoadAssetList[StepLoadArtistAsset] ) ){
			SetArtistAssetBundle( compoent_artist.ArtistAssetBundles[ LoadAssetList[StepLoadArtistAsset] ] );
			return true;
		}

		/* コンサートで同一アバターがあった場合読み込みの必要がない */
		UI_Concert_Playing component_concert = FindObjectOfType(typeof(UI_Concert_Playing)) as UI_Concert_Playing;
		if( component_concert && component_concert.ArtistAssetBundles.ContainsKey( LoadAssetList[StepLoadArtistAsset] ) ){
			SetArtistAssetBundle( component_concert.ArtistAssetBundles[ LoadAssetList[StepLoadArtistAsset] ] );
			return true;
		}

		return false;
	}

	/// <summary>
	/// Registers the first asset whose name contains 'SkeletonData' under the current list entry.
	/// ArtistSDA.Add throws if that key is already present.
	/// </summary>
	void SetArtistAssetBundle( AssetBundle tmp_AssetBundle ){
		string SDAname = string.Empty;
		
		UnityEngine.Object[] loadedobject = tmp_AssetBundle.LoadAllAssets();
		foreach (UnityEngine.Object name in loadedobject) {
			if (name.name.Contains("SkeletonData")){
				SDAname = name.name;
				break;
			}
		}
		
		SkeletonDataAsset sda = tmp_AssetBundle.LoadAsset<SkeletonDataAsset>(SDAname);
		ArtistSDA.Add(LoadAssetList[StepLoadArtistAsset], sda);
		
		// Advancing and then recursing drives the next entry, so the synchronous reuse paths
		// recurse once per reused bundle.
		StepLoadArtistAsset++;
		LoadArtistAssetBundle();
	}

	void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle){
		// Recorded before registering, because SetArtistAssetBundle advances StepLoadArtistAsset
		// and the key would then point at the next entry.
		ArtistAssetBundles.Add(LoadAssetList[StepLoadArtistAsset], tmp_AssetBundle);

		SetArtistAssetBundle( tmp_AssetBundle );
	}


	/// <summary>
	/// Same one-entry-per-call chain as the artist loader. It walks LoadVoiceAssetList and calls
	/// StartNovel when the list runs out.
	/// </summary>
	void LoadVoiceAssetBundle(){
		if(StepLoadVoiceAsset < LoadVoiceAssetList.Count){
			
			/* アバター情報があった場合読み込みの必要がない */
			string a_voice_asset = string.Format("{0}.unity3d", LoadVoiceAssetList[StepLoadVoiceAsset]);
			if(MainSystem.Instance.GardenAvataVoiceAssetbundle != null &&  a_voice_asset == MainSystem.Instance.GardenAvataVoiceAssetbundle.name ){
				SetVoiceAssetBundle( MainSystem.Instance.GardenAvataVoiceAssetbundle );
				return;
			}

			if( CheckAleadyArtistVoiceAssetLoaded() ){ return; }

			Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadVoiceAssetList[StepLoadVoiceAsset]), CompleteVoiceAssetBundle);
		}else{
			StartNovel();
		}
	}

	bool CheckAleadyArtistVoiceAssetLoaded(){
		
		/* タウン画面で同一アバターがあった場合読み込みの必要がない */
		UI_Comp_Town component_town = FindObjectOfType(typeof(UI_Comp_Town)) as UI_Comp_Town;
		if( component_town && component_town.ArtistVoiceAssetBundles.ContainsKey( LoadVoiceAssetList[StepLoadVoiceAsset] ) ){
			SetVoiceAssetBundle( component_town.ArtistVoiceAssetBundles[ LoadVoiceAssetList[StepLoadVoiceAsset] ] );
			return true;
		}
		
		/* コンサートで同一アバターがあった場合読み込みの必要がない */
		UI_Concert_Playing compoent_concert = FindObjectOfType(typeof(UI_Concert_Playing)) as UI_Concert_Playing;
		if( compoent_concert && compoent_concert.ArtistVoiceAssetBundles.ContainsKey( LoadVoiceAssetList[StepLoadVoiceAsset] ) ){
			SetVoiceAssetBundle( compoent_concert.ArtistVoiceAssetBundles[ LoadVoiceAssetList[StepLoadVoiceAsset] ] );
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Indexes every AudioClip in the bundle by its asset name. Two clips with the same name make
	/// Add throw.
	/// </summary>
	void SetVoiceAssetBundle( AssetBundle tmp_AssetBundle ){
		Dictionary<string, AudioClip> Voice_Clips = new Dictionary<string, AudioClip>();

		AudioClip[] MP = tmp_AssetBundle.LoadAllAssets<AudioClip>();
		Voice_Clips.Clear();
		for(int j = 0; j < MP.Length; j++){
			Voice_Clips.Add(MP[j].name, MP[j]);
		}
		VoiceList.Add(LoadVoiceAssetList[StepLoadVoiceAsset], Voice_Clips);
		
		StepLoadVoiceAsset++;
		LoadVoiceAssetBundle();
	}

	void CompleteVoiceAssetBundle(AssetBundle tmp_AssetBundle){
		// Stored before SetVoiceAssetBundle advances the index, for the same reason as in
		// CompleteArtistAssetBundle.
		ArtistVoiceAssetBundles.Add(LoadVoiceAssetList[StepLoadVoiceAsset], tmp_AssetBundle);

		SetVoiceAssetBundle( tmp_AssetBundle );
	}

	void UnloadAssetBundle(){
		foreach(KeyValuePair<string, AssetBundle> _AsBInfo in ArtistAssetBundles){
			// Unload(true) also destroys objects loaded from the bundle, including the skeleton
			// data and clips used here.
			_AsBInfo.Value.Unload(true);
		}

		foreach(KeyValuePair<string, AssetBundle> _AsBInfo in ArtistVoiceAssetBundles){
			_AsBInfo.Value.Unload(true);
		}
	}

	void FinishNovel(){
		// Destroy takes effect at the end of the frame, so the unloading and the message below
		// still run.
		Destroy(this.gameObject);
		UnloadAssetBundle();

		if (m_target != null) {
			// DontRequireReceiver keeps a missing method from raising an error.
			m_target.SendMessage (m_method, SendMessageOptions.DontRequireReceiver);
		}
	}

	void StartNovel(){
		MainPanel.SetActive(true);
		NovelStep = 0;

		ShowNextNovel();
	}

	/// <summary>
	/// Shows row NovelStep, or ends the sequence once the index passes the last row.
	/// </summary>
	void ShowNextNovel(){
		if(NovelStep >= NovelData.Count){
			FinishNovel();
			return;
		}

		isTypingFinish = false;
		BGCloseButton.SetActive(true);

		// The voice plays only when the row's asset_voice bundle was loaded and holds a clip named
		// by the row's se column. Otherwise the row is silent.
		if(VoiceList.ContainsKey(NovelData[NovelStep]["asset_voice"]) &&
		   VoiceList[NovelData[NovelStep]["asset_voice"]].ContainsKey(NovelData[NovelStep ]["se"]))
		{
			SoundSystem.PlayVoice(VoiceList[NovelData[NovelStep]["asset_voice"]][NovelData[NovelStep]["se"]]);
		}

		if(NovelData[NovelStep]["asset_artist"] == "-"){
			SpineArtist.gameObject.SetActive(false);
		}else{
			// The spine column names the skin. The animation column both names the animation and
			// selects its loop flag in SpineAnimationDB.
			SpineArtist.skeletonDataAsset = ArtistSDA[NovelData[NovelStep]["asset_artist"]];
			SpineArtist.initialSkinName = NovelData[NovelStep]["spine"];

			SpineArtist.startingLoop = MainSystem.Instance.SpineAnimationDB[NovelData[NovelStep]["animation"]]["loop"].ToBoolean();
			SpineArtist.startingAnimation = NovelData[NovelStep]["animation"];

			// Reinitializing only on a changed artist, skin or animation keeps a repeated pose from
			// restarting between lines.
			string a_artist_skin = NovelData[NovelStep]["asset_artist"] + "\n" + SpineArtist.initialSkinName;
			if(PrevAnimation != SpineArtist.startingAnimation || PrevArtistSkin != a_artist_skin)
			{
				PrevAnimation = SpineArtist.startingAnimation;
				PrevArtistSkin = a_artist_skin;

				SpineArtist.Initialize(true);
				SpineSlotManager.Instance.SetArtistSpineAll(SpineArtist.Skeleton,true);
			}

			SpineArtist.gameObject.SetActive(true);
		}
		
		// The column is picked by language, for example 'name=' followed by
		// MainSystem.Instance.Lang. Any {0} in it is filled with ReplaceString, and a name of '-'
		// leaves the speaker blank.
		string a_name = string.Format(NovelData[NovelStep][string.Format("name={0}", MainSystem.Instance.Lang)], ReplaceString);
		if(a_name == "-"){ a_name = string.Empty; }
		TextName.text = a_name;

		// Newline markers are converted before formatting, so ReplaceString is inserted into the
		// final text.
		m_set_talk = string.Format(NovelData[NovelStep][string.Format("text={0}", MainSystem.Instance.Lang)].ToReplaceNewline(), ReplaceString);
		TextContent.text = m_set_talk;
		// The whole text is set in one step, so the row counts as fully shown right away.
		isTypingFinish = true;

	}

	/// <summary>
	/// Advances when the current row is fully shown. Otherwise it shows the whole text and sets the
	/// flag, so the next tap advances.
	/// </summary>
	public void OnClick_Close (){
		SoundSystem.PlaySE ("SE_Touch");

		if(isTypingFinish){
			// Hidden before the next row, so it only reappears if that row has an artist.
			SpineArtist.gameObject.SetActive(false);
			BGCloseButton.SetActive(false);
			NovelStep++;
			ShowNextNovel();
		}else{
			TextContent.text = m_set_talk;
			isTypingFinish = true;
		}

	}

}
