/*
 * Loads asset bundles for a list of harvest results in two sequential passes, first the skeleton
 * bundles keyed by ArtistAsset and then the voice bundles keyed by ArtistAssetVoice. Each pass is
 * a callback chain that shares loadStep. A key that is already loaded is skipped, so rows that
 * share an asset load it once. When both passes finish, the handler receives the skeleton and
 * voice dictionaries. UnloadAsset releases everything and should run only once the results are no
 * longer shown.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

public class UI_Comp_HarvestResult_Asset : MonoBehaviour
{
	public delegate void delegate_ResultHandler(Dictionary<string, SkeletonDataAsset> ArtistSDA, Dictionary<string, Dictionary<string, AudioClip>> HarvestVoice);

	private delegate_ResultHandler m_ResultHandler;

	private List<Dictionary<ClientConsts.HarvestResult, string>> LoadArtistIds;

	/// <summary>
	/// Index of the row being loaded in the current pass; reset to 0 between passes.
	/// </summary>
	private int loadStep;

	/// <summary>
	/// Also serves as the record of which keys are already loaded, used to skip duplicates.
	/// </summary>
	private Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();

	private Dictionary<string, AssetBundle> ArtistVoiceAssetBundles = new Dictionary<string, AssetBundle>();

	private Dictionary<string, SkeletonDataAsset> ArtistSDA = new Dictionary<string, SkeletonDataAsset>();

	private Dictionary<string, Dictionary<string, AudioClip>> HarvestVoice = new Dictionary<string, Dictionary<string, AudioClip>>();

	public void LoadHarvestAsset(List<Dictionary<ClientConsts.HarvestResult, string>> a_LoadArtistIds, delegate_ResultHandler a_ResultHandler)
	{
		LoadArtistIds = a_LoadArtistIds;
		m_ResultHandler = a_ResultHandler;
		loadStep = 0;
		Debug.Log("load ArtistAsset Result");
		LoadArtistAsset();
	}

	/// <summary>
	/// Either requests the bundle for row loadStep and waits for CompleteArtistAssetBundle, or
	/// skips a loaded key by recursing with the next index.
	/// </summary>
	private void LoadArtistAsset()
	{
		if (loadStep < LoadArtistIds.Count)
		{
			if (!ArtistAssetBundles.ContainsKey(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset]))
			{
				Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset]), CompleteArtistAssetBundle);
			}
			else
			{
				loadStep++;
				LoadArtistAsset();
			}
		}
		else
		{
			loadStep = 0;
			LoadArtistVoiceAsset();
		}
	}

	/// <summary>
	/// Keeps the first asset whose name contains "SkeletonData", then loads it by that name.
	/// </summary>
	private void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
	{
		string text = string.Empty;
		Object[] array = tmp_AssetBundle.LoadAllAssets();
		foreach (Object obj in array)
		{
			if (obj.name.Contains("SkeletonData"))
			{
				text = obj.name;
				break;
			}
		}
		SkeletonDataAsset value = tmp_AssetBundle.LoadAsset<SkeletonDataAsset>(text);
		ArtistSDA.Add(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset], value);
		ArtistAssetBundles.Add(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAsset], tmp_AssetBundle);
		loadStep++;
		LoadArtistAsset();
	}

	/// <summary>
	/// Same chain as the skeleton pass, but for voice bundles.
	/// </summary>
	private void LoadArtistVoiceAsset()
	{
		if (loadStep < LoadArtistIds.Count)
		{
			if (!ArtistVoiceAssetBundles.ContainsKey(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice]))
			{
				Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice]), CompleteArtistVoiceAssetBundle);
			}
			else
			{
				loadStep++;
				LoadArtistVoiceAsset();
			}
		}
		else
		{
			// Both passes are done; the dictionaries are handed over, not copied.
			m_ResultHandler(ArtistSDA, HarvestVoice);
		}
	}

	/// <summary>
	/// Maps each clip's name to the clip, so the UI can look voices up by the names stored in
	/// ArtistDB.
	/// </summary>
	private void CompleteArtistVoiceAssetBundle(AssetBundle tmp_AssetBundle)
	{
		Dictionary<string, AudioClip> dictionary = new Dictionary<string, AudioClip>();
		AudioClip[] array = tmp_AssetBundle.LoadAllAssets<AudioClip>();
		dictionary.Clear();
		for (int i = 0; i < array.Length; i++)
		{
			dictionary.Add(array[i].name, array[i]);
		}
		HarvestVoice.Add(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice], dictionary);
		ArtistVoiceAssetBundles.Add(LoadArtistIds[loadStep][ClientConsts.HarvestResult.ArtistAssetVoice], tmp_AssetBundle);
		loadStep++;
		LoadArtistVoiceAsset();
	}

	/// <summary>
	/// Unload(true) also destroys the objects loaded from the bundles, so skeletons and clips
	/// handed out earlier stop working after this call.
	/// </summary>
	public void UnloadAsset()
	{
		Debug.Log("Unload ArtistAsset Result");
		foreach (KeyValuePair<string, AssetBundle> artistAssetBundle in ArtistAssetBundles)
		{
			artistAssetBundle.Value.Unload(true);
		}
		ArtistAssetBundles.Clear();
		ArtistSDA.Clear();
		foreach (KeyValuePair<string, AssetBundle> artistVoiceAssetBundle in ArtistVoiceAssetBundles)
		{
			artistVoiceAssetBundle.Value.Unload(true);
		}
		ArtistVoiceAssetBundles.Clear();
		HarvestVoice.Clear();
		LoadArtistIds = null;
	}
}
