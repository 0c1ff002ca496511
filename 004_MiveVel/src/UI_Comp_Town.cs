/*
 * Builds the town screen by loading its three image layers one after another (background,
 * foreground, floor) and then every distinct skeleton and voice asset bundle the town's avatars
 * need, before creating the avatars. Each step starts an asynchronous load whose callback stores
 * the result and calls the next step. The steps share the town data, the name lists and the step
 * counters. ShowTown must be called after Awake, which looks up the editor panel that ShowTown
 * uses. Once the chain finishes, the screen may start edit mode, a review request or a tutorial.
 * The public ReLoad methods later replace a single layer, and OnDisable releases the bundles and
 * textures.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Spine.Unity;
using SM_Share.ClientServerPacket.ShareFormat;

public class UI_Comp_Town : MonoBehaviour 
{
	public Transform TownSubMenuUI;
	public Transform ArtistLayer;
	public GameObject ArtistObject;
	public RawImage TownBackground;
	public RawImage TownForeground;
	public RawImage TownFloor;

	/// <summary>
	/// These hold the interior id, as a string, of the layer last requested. Each is set right
	/// after the download starts, before its texture arrives.
	/// </summary>
	public string TownBackgroundFile;
	public string TownForegroundFile;
	public string TownFloorFile;

	/// <summary>
	/// Holds distinct "asset_artist" bundle names in the order first seen. StepLoadArtistAsset
	/// indexes the bundle being loaded, and LoadMaxArtistCount counts the names added in the
	/// current pass.
	/// </summary>
	List<string> LoadAssetList = new List<string>();
	int StepLoadArtistAsset;
	int LoadMaxArtistCount;

	public Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();

	/// <summary>
	/// Keyed by the same bundle name as ArtistAssetBundles, so GenerateArtist can find an avatar's
	/// skeleton from its ArtistDB row.
	/// </summary>
	Dictionary<string, SkeletonDataAsset> ArtistSDA = new Dictionary<string, SkeletonDataAsset>();

	List<string> LoadVoiceAssetList = new List<string>();
	int StepLoadVoiceAsset;
	int LoadMaxVoiceAssetCount;

	public Dictionary<string, AssetBundle> ArtistVoiceAssetBundles = new Dictionary<string, AssetBundle>();

	/// <summary>
	/// Maps a voice bundle name to a dictionary from clip name to clip.
	/// </summary>
	Dictionary<string, Dictionary<string, AudioClip>> VoiceList = new Dictionary<string, Dictionary<string, AudioClip>>();

	List<ShareUserGameDataFormat.TownUserAvataData> m_TownArtistList;
	TownData m_TownUserData;

	List<Logic_Artist> ArtistList;

	/// <summary>
	/// Index 0 is shown while the avatars move and index 1 while they are stopped. IsArtistMove
	/// starts true.
	/// </summary>
	public GameObject[] ArtistMoveIcon = new GameObject[0];
	bool IsArtistMove = true;

	UI_Comp_TownEditor TownEditorPanel;

	void Awake()
	{
		// The loading indicator stays up until GenerateArtist turns it off at the end of the
		// chain.
		UI_Public.Loading(true);

		ArtistMoveIcon[0].SetActive(IsArtistMove);
		ArtistMoveIcon[1].SetActive(!IsArtistMove);

		// The editor must sit on the same GameObject, because ShowTown and GenerateArtist call it.
		TownEditorPanel = (UI_Comp_TownEditor)GetComponent<UI_Comp_TownEditor>();
	}

	public void ShowTown(List<ShareUserGameDataFormat.TownUserAvataData> a_TownArtistList, TownData a_TownUserData, List<TownObjectSlot> a_TownObjectList)
	{
		// Adds the component here so that GenerateArtist can fetch it with GetComponent later.
		gameObject.AddComponent<ReviewManager>();

		m_TownArtistList = a_TownArtistList;
		m_TownUserData = a_TownUserData;

		TownEditorPanel.InitTownObjectList(a_TownObjectList);

		LoadTownBackgroundImage();
	}

	/// <summary>
	/// Each call handles only the first layer whose texture is still null. Every layer callback
	/// sets its texture and calls this method again, so the layers load strictly in order. The
	/// method moves on to the avatar bundles only when all three textures are present.
	/// </summary>
	void LoadTownBackgroundImage()
	{
		string ListItem;
		string UrlPath;
		string ImageUrl;

		if (TownBackground.texture == null)
		{
			string TBI = m_TownUserData.TownBackgroundId.ToString();

			// An id of 0, or one missing from InteriorDB, is replaced by a fixed default. The
			// default is written back into m_TownUserData so that the callback and later reloads
			// read the same id.
			if (TBI == "0" || !MainSystem.Instance.InteriorDB.ContainsKey(TBI))
			{
				m_TownUserData.TownBackgroundId = 10001;
				TBI = m_TownUserData.TownBackgroundId.ToString();
			}

			ListItem = MainSystem.Instance.InteriorDB[TBI]["image"];
			// UrlPath points to the local copy under persistentDataPath. ImageUrl adds a random
			// RKey from 0 to 99999, for example "…/img.png?RKey=4821", so repeated requests use
			// different URLs.
			UrlPath = string.Format("file://{0}/{1}", Application.persistentDataPath, ListItem);
			ImageUrl = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], ListItem, UnityEngine.Random.Range(0, 100000));

			// The callback saves InteriorDB's "ver" under this same key. A match therefore means
			// this image was already fetched at the current version, and Load_ImageFile is used;
			// otherwise Load_SaveImageFile is used.
			if (MainSystem.Instance.InteriorDB[TBI]["ver"] == Load.LoadString(string.Format("TownInteriorItemVer_{0}", TBI)))
			{
				Public_Control.m_WebDownloader.Load_ImageFile(ListItem, UrlPath, ImageUrl, OnCompleteTownBackgroundImageLoad);
			}
			else
			{
				Public_Control.m_WebDownloader.Load_SaveImageFile(ListItem, UrlPath, ImageUrl, OnCompleteTownBackgroundImageLoad);
			}

			TownBackgroundFile = TBI;
		}
		else if (TownForeground.texture == null)
		{
			string TFI = m_TownUserData.TownForegroundId.ToString();

			if (TFI == "0" || !MainSystem.Instance.InteriorDB.ContainsKey(TFI))
			{
				m_TownUserData.TownForegroundId = 10002;
				TFI = m_TownUserData.TownForegroundId.ToString();
			}

			ListItem = MainSystem.Instance.InteriorDB[TFI]["image"];
			UrlPath = string.Format("file://{0}/{1}", Application.persistentDataPath, ListItem);
			ImageUrl = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], ListItem, UnityEngine.Random.Range(0, 100000));
			
			if (MainSystem.Instance.InteriorDB[TFI]["ver"] == Load.LoadString(string.Format("TownInteriorItemVer_{0}", TFI)))
			{
				Public_Control.m_WebDownloader.Load_ImageFile(ListItem, UrlPath, ImageUrl, OnCompleteTownForegroundImageLoad);
			}
			else
			{
				Public_Control.m_WebDownloader.Load_SaveImageFile(ListItem, UrlPath, ImageUrl, OnCompleteTownForegroundImageLoad);
			}

			TownForegroundFile = TFI;
		}
		else if (TownFloor.texture == null)
		{
			string TTI = m_TownUserData.TownTileId.ToString();

			if (TTI == "0" || !MainSystem.Instance.InteriorDB.ContainsKey(TTI))
			{
				m_TownUserData.TownTileId = 10003;
				TTI = m_TownUserData.TownTileId.ToString();
			}

			ListItem = MainSystem.Instance.InteriorDB[TTI]["image"];
			UrlPath = string.Format("file://{0}/{1}", Application.persistentDataPath, ListItem);
			ImageUrl = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], ListItem, UnityEngine.Random.Range(0, 100000));

			if (MainSystem.Instance.InteriorDB[TTI]["ver"] == Load.LoadString(string.Format("TownInteriorItemVer_{0}", TTI)))
			{
				Public_Control.m_WebDownloader.Load_ImageFile(ListItem, UrlPath, ImageUrl, OnCompleteTownFloorImageLoad);
			}
			else
			{
				Public_Control.m_WebDownloader.Load_SaveImageFile(ListItem, UrlPath, ImageUrl, OnCompleteTownFloorImageLoad);
			}

			TownFloorFile = TTI;
		}
		else
		{
			LoadArtistAssets();
		}
		
	}
	
	/// <summary>
	/// Records the version under the key that LoadTownBackgroundImage compares, sets the texture,
	/// and then re-enters the chain to load the next layer.
	/// </summary>
	void OnCompleteTownBackgroundImageLoad(Texture texture)
	{
		if (m_TownUserData.TownBackgroundId != 0)
		{
			Save.SaveString(string.Format("TownInteriorItemVer_{0}", m_TownUserData.TownBackgroundId.ToString()), MainSystem.Instance.InteriorDB[m_TownUserData.TownBackgroundId.ToString()]["ver"]);
		}

		TownBackground.texture = texture;
		LoadTownBackgroundImage();
	}

	void OnCompleteTownForegroundImageLoad(Texture texture)
	{
		if (m_TownUserData.TownForegroundId != 0)
		{
			Save.SaveString(string.Format("TownInteriorItemVer_{0}", m_TownUserData.TownForegroundId.ToString()), MainSystem.Instance.InteriorDB[m_TownUserData.TownForegroundId.ToString()]["ver"]);
		}

		TownForeground.texture = texture;
		LoadTownBackgroundImage();
	}

	void OnCompleteTownFloorImageLoad(Texture texture)
	{
		if (m_TownUserData.TownTileId != 0)
		{
			Save.SaveString(string.Format("TownInteriorItemVer_{0}", m_TownUserData.TownTileId.ToString()), MainSystem.Instance.InteriorDB[m_TownUserData.TownTileId.ToString()]["ver"]);
		}

		TownFloor.texture = texture;
		LoadTownBackgroundImage();
	}

	/// <summary>
	/// Resets the counters and collects bundle names from the non-empty slots, counting each name
	/// once. For example, three avatars where two share an "asset_artist" and all share one
	/// "asset_voice" give LoadMaxArtistCount 2 and LoadMaxVoiceAssetCount 1.
	/// </summary>
	void LoadArtistAssets()
	{
		StepLoadArtistAsset = 0;
		LoadMaxArtistCount = 0;

		StepLoadVoiceAsset = 0;
		LoadMaxVoiceAssetCount = 0;
	
		for (int i = 0; i < m_TownArtistList.Count; i++)
		{
			if (!m_TownArtistList[i].IsEmpty())
			{
				string SDAFileName = MainSystem.Instance.ArtistDB[m_TownArtistList[i].TownAvataId.ToString()]["asset_artist"];
				if (!LoadAssetList.Contains(SDAFileName))
				{
					LoadAssetList.Add(SDAFileName);
					LoadMaxArtistCount++;
				}

				string VoiceFileName = MainSystem.Instance.ArtistDB[m_TownArtistList[i].TownAvataId.ToString()]["asset_voice"];
				if (!LoadVoiceAssetList.Contains(VoiceFileName))
				{
					LoadVoiceAssetList.Add(VoiceFileName);
					LoadMaxVoiceAssetCount++;
				}
			}
		}
		
		// Skeleton bundles load first; the voice bundles follow when that loop ends.
		LoadArtistAssetBundle();
	}

	void UnloadAssetBundle()
	{
		foreach(KeyValuePair<string, AssetBundle> kvp in ArtistAssetBundles)
		{
			// Unload(true) also unloads the objects loaded from each bundle, so skeletons and
			// clips held by avatars stop being usable.
			kvp.Value.Unload(true);
		}

		foreach(KeyValuePair<string, AssetBundle> kvp in ArtistVoiceAssetBundles)
		{
			kvp.Value.Unload(true);
		}

		DestroyImmediate(TownBackground.texture);
		DestroyImmediate(TownForeground.texture);
		DestroyImmediate(TownFloor.texture);

	}

	void OnDisable()
	{
		// Runs on every disable, not only on destroy.
		UnloadAssetBundle();
	}
	
	void LoadArtistAssetBundle()
	{
		// Requests one bundle at a time, appending ".unity3d" to the name. The next request is
		// made only from the completion callback.
		if (StepLoadArtistAsset < LoadMaxArtistCount)
		{
			Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadAssetList[StepLoadArtistAsset]), CompleteArtistAssetBundle);
		}
		else
		{
			LoadVoiceAssetBundle();
		}
	}
	
	void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
	{
		// The first asset whose name contains "SkeletonData" is picked. If no asset matches,
		// AssetName stays empty.
		string AssetName = string.Empty;

		UnityEngine.Object[] Names = tmp_AssetBundle.LoadAllAssets();
		foreach(UnityEngine.Object Name in Names)
		{
			if(Name.name.Contains("SkeletonData"))
			{
				AssetName = Name.name;
				break;
			}
		}

		// The key is taken from LoadAssetList at the current step. This relies on each callback
		// arriving before the step counter advances.
		ArtistAssetBundles.Add(LoadAssetList[StepLoadArtistAsset], tmp_AssetBundle);
		
		SkeletonDataAsset sData = (SkeletonDataAsset)tmp_AssetBundle.LoadAsset(AssetName, typeof(SkeletonDataAsset));
		ArtistSDA.Add(LoadAssetList[StepLoadArtistAsset], sData);

		StepLoadArtistAsset++;
		LoadArtistAssetBundle();
	}

	void LoadVoiceAssetBundle()
	{
		if (StepLoadVoiceAsset < LoadMaxVoiceAssetCount)
		{
			Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadVoiceAssetList[StepLoadVoiceAsset]), CompleteArtistVoiceAssetBundle);
		}
		else
		{
			GenerateArtist();
		}
	}

	void CompleteArtistVoiceAssetBundle(AssetBundle tmp_AssetBundle)
	{
		// Clip names in one bundle must be unique, because Dictionary.Add throws on a repeated
		// key.
		Dictionary<string, AudioClip> Clip = new Dictionary<string, AudioClip>();
		AudioClip[] Load = tmp_AssetBundle.LoadAllAssets<AudioClip>();

		Clip.Clear();
		for (int i = 0; i < Load.Length; i++)
		{
			Clip.Add(Load[i].name, Load[i]);
		}

		// Keyed by the voice bundle name at the current step, the same way the skeleton bundles
		// are keyed.
		ArtistVoiceAssetBundles.Add(LoadVoiceAssetList[StepLoadVoiceAsset], tmp_AssetBundle);
		VoiceList.Add(LoadVoiceAssetList[StepLoadVoiceAsset], Clip);

		StepLoadVoiceAsset++;
		LoadVoiceAssetBundle();
	}

	void GenerateArtist()
	{
		// Creates one avatar for each non-empty slot and keeps them in ArtistList for
		// OnClick_StopArtist.
		ArtistList = new List<Logic_Artist>();

		for (int i = 0; i < m_TownArtistList.Count; i++)
		{
			if (!m_TownArtistList[i].IsEmpty())
			{
				var Artist = ((GameObject)Instantiate(ArtistObject)).GetComponent<Transform>();
				Artist.SetParent(ArtistLayer);
				// Each object is named after its slot index; slot 3, for example, becomes "3".
				Artist.name = string.Format("{0}", i);
				// SetParent keeps world position by default and adjusts local scale, so the scale
				// is reset to one afterward.
				Artist.localScale = Vector3.one;
				Logic_Artist Logic_Artist = Artist.GetComponent<Logic_Artist>();

				ArtistList.Add(Logic_Artist);

				Logic_Artist.SetArtistData = m_TownArtistList[i];

				// The lookups use the same ArtistDB fields that LoadArtistAssets collected, so
				// each key was loaded earlier in this pass.
				Logic_Artist.VoiceList = VoiceList[MainSystem.Instance.ArtistDB[m_TownArtistList[i].TownAvataId.ToString()]["asset_voice"]];
				Logic_Artist.PlayArtist(ArtistSDA[MainSystem.Instance.ArtistDB[m_TownArtistList[i].TownAvataId.ToString()]["asset_artist"]], 
				                        MainSystem.Instance.ArtistDB[m_TownArtistList[i].TownAvataId.ToString()]["spine"]);

				// Applies the current move state. The second argument is true here and false in
				// OnClick_StopArtist.
				Logic_Artist.ArtistMoveState(IsArtistMove, true);
			}
		}

		UI_Public.Loading(false);

		// The follow-up runs only in the player's own town. If TutorialComplete[2] is false,
		// tutorial 3 starts. Otherwise the screen either enters edit mode once, clearing the flag,
		// or checks for a review request.
		if (!MainSystem.Instance.IsVisitFriend)
		{
			if (MainSystem.Instance.TutorialComplete[2])
			{
				if (MainSystem.Instance.IsAutoStartEditMode)
				{
					UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[170], null, false);
					TownEditorPanel.OnClick_StartEditMode();

					MainSystem.Instance.IsAutoStartEditMode = false;
				}
				else
				{
					GetComponent<ReviewManager>().CheckReviewRequest();
				}
			}
			else
			{
				transform.GetComponentInChildren<TutorialManager>().StartTutorial3();
			}
		}
	}

	/// <summary>
	/// Replaces the background after its id has changed. The old texture is destroyed first. This
	/// path does not re-enter the loading chain.
	/// </summary>
	public void ReLoadTownBackgroundImage()
	{
		DestroyImmediate(TownBackground.texture);

		string ListItem = MainSystem.Instance.InteriorDB[m_TownUserData.TownBackgroundId.ToString()]["image"];
		string UrlPath = string.Format("file://{0}/{1}", Application.persistentDataPath, ListItem);
		string ImageUrl = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], ListItem, UnityEngine.Random.Range(0, 100000));

		// The version key uses the "TownBGVer_" prefix, so this path tracks versions apart from
		// the "TownInteriorItemVer_" keys used during the first load.
		if (MainSystem.Instance.InteriorDB[m_TownUserData.TownBackgroundId.ToString()]["ver"] == Load.LoadString(string.Format("TownBGVer_{0}", m_TownUserData.TownBackgroundId.ToString())))
		{
			Public_Control.m_WebDownloader.Load_ImageFile(ListItem, UrlPath, ImageUrl, ResultTownBackgroundImageLoad);
		}
		else
		{
			Public_Control.m_WebDownloader.Load_SaveImageFile(ListItem, UrlPath, ImageUrl, ResultTownBackgroundImageLoad);
		}

		TownBackgroundFile = m_TownUserData.TownBackgroundId.ToString();
	}

	void ResultTownBackgroundImageLoad(Texture texture)
	{
		// Saves the version under the "TownBGVer_" key and sets the texture; the next reload of
		// the same id compares against it.
		Save.SaveString(string.Format("TownBGVer_{0}", m_TownUserData.TownBackgroundId.ToString()), MainSystem.Instance.InteriorDB[m_TownUserData.TownBackgroundId.ToString()]["ver"]);
		TownBackground.texture = texture;
	}

	/// <summary>
	/// Same steps as the background reload, but for the foreground, with the "TownFGVer_" key
	/// prefix.
	/// </summary>
	public void ReLoadTownForegroundImage()
	{
		DestroyImmediate(TownForeground.texture);
		
		string ListItem = MainSystem.Instance.InteriorDB[m_TownUserData.TownForegroundId.ToString()]["image"];
		string UrlPath = string.Format("file://{0}/{1}", Application.persistentDataPath, ListItem);
		string ImageUrl = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], ListItem, UnityEngine.Random.Range(0, 100000));
		
		if (MainSystem.Instance.InteriorDB[m_TownUserData.TownForegroundId.ToString()]["ver"] == Load.LoadString(string.Format("TownFGVer_{0}", m_TownUserData.TownForegroundId.ToString())))
		{
			Public_Control.m_WebDownloader.Load_ImageFile(ListItem, UrlPath, ImageUrl, ResultTownForegroundImageLoad);
		}
		else
		{
			Public_Control.m_WebDownloader.Load_SaveImageFile(ListItem, UrlPath, ImageUrl, ResultTownForegroundImageLoad);
		}

		TownForegroundFile = m_TownUserData.TownForegroundId.ToString();
	}

	void ResultTownForegroundImageLoad(Texture texture)
	{
		Save.SaveString(string.Format("TownFGVer_{0}", m_TownUserData.TownForegroundId.ToString()), MainSystem.Instance.InteriorDB[m_TownUserData.TownForegroundId.ToString()]["ver"]);
		TownForeground.texture = texture;
	}
	
	/// <summary>
	/// Same steps as the background reload, but for the floor, using TownTileId and the
	/// "TownFLVer_" key prefix.
	/// </summary>
	public void ReLoadTownFloorImage()
	{
		DestroyImmediate(TownFloor.texture);
		
		string ListItem = MainSystem.Instance.InteriorDB[m_TownUserData.TownTileId.ToString()]["image"];
		string UrlPath = string.Format("file://{0}/{1}", Application.persistentDataPath, ListItem);
		string ImageUrl = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], ListItem, UnityEngine.Random.Range(0, 100000));
		
		if (MainSystem.Instance.InteriorDB[m_TownUserData.TownTileId.ToString()]["ver"] == Load.LoadString(string.Format("TownFLVer_{0}", m_TownUserData.TownTileId.ToString())))
		{
			Public_Control.m_WebDownloader.Load_ImageFile(ListItem, UrlPath, ImageUrl, ResultTownFloorImageLoad);
		}
		else
		{
			Public_Control.m_WebDownloader.Load_SaveImageFile(ListItem, UrlPath, ImageUrl, ResultTownFloorImageLoad);
		}

		TownFloorFile = m_TownUserData.TownTileId.ToString();
	}
	
	void ResultTownFloorImageLoad(Texture texture)
	{
		Save.SaveString(string.Format("TownFLVer_{0}", m_TownUserData.TownTileId.ToString()), MainSystem.Instance.InteriorDB[m_TownUserData.TownTileId.ToString()]["ver"]);
		TownFloor.texture = texture;
	}

	/// <summary>
	/// Toggles the move state, swaps the two icons, plays the whistle sound and applies the new
	/// state to every avatar. ArtistList is filled only in GenerateArtist, so this needs the load
	/// chain to have finished.
	/// </summary>
	public void OnClick_StopArtist()
	{
		IsArtistMove = !IsArtistMove;
		
		ArtistMoveIcon[0].SetActive(IsArtistMove);
		ArtistMoveIcon[1].SetActive(!IsArtistMove);

		SoundSystem.PlaySE("SE_Whistle", false, 0);

		for (int i = 0; i < ArtistList.Count; i++)
		{
			ArtistList[i].ArtistMoveState(IsArtistMove, false);
		}

	}
}
