/*
 * Builds the concert world map. It loads planet Spine assets from the "planet.unity3d" bundle,
 * turns the "worldmap" data into per-language rows, and places one slot for each row whose
 * condition passes. Start shows the loading overlay and requests the bundle. CompleteAssetLoad
 * indexes the skeletons by name prefix and builds WorldMapDB, then ShowWorldMap places the slots
 * and hides the overlay. Slots report clicks back with their row index, which opens that hall's
 * concert list.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Spine.Unity;
using OwlCodeExtensions;

public class UI_Concert_WorldMap : MonoBehaviour {
	public Transform ListContent;
	public GameObject Slot;
	public ScrollRect Parallex1, Parallex2;

	/// <summary>
	/// Kept so OnDestroy can unload the bundle; Unload(true) also unloads assets loaded from it.
	/// </summary>
	AssetBundle icon_assetbundle;

	/// <summary>
	/// Keyed by row index in data order, starting at 0.
	/// </summary>
	Dictionary<int, Dictionary<string, string>> WorldMapDB			= new Dictionary<int, Dictionary<string, string>>();
	/// <summary>
	/// Keyed by the part of the asset name before the first underscore.
	/// </summary>
	Dictionary<string, SkeletonDataAsset> PlanetSDA					= new Dictionary<string, SkeletonDataAsset>();
	

	void Start(){
		UI_Public.Loading(true);
		Fx_Manager.ShowParticleFx(false, true);
		Public_Control.m_AssetBundle.GetSingleAssetBundle("planet.unity3d", CompleteAssetLoad);
	}
	
	void CompleteAssetLoad(AssetBundle tmp_assetbundle ){
		icon_assetbundle    = tmp_assetbundle;
		SkeletonDataAsset[] tmpArray = tmp_assetbundle.LoadAllAssets<SkeletonDataAsset>();
        PlanetSDA.Clear();
		for (int i = 0; i < tmpArray.Length; i++) {
			// For example, "moon_SkeletonData" is stored under "moon"; the first asset with a
			// given prefix is kept and later ones are skipped.
			string[] tmpArray2      = tmpArray[i].name.Split('_');
			if (!PlanetSDA.ContainsKey(tmpArray2[0]) ) {
				PlanetSDA.Add(tmpArray2[0], tmpArray[i]);
			}
		}
		
		char[] SplitChar       = new char[]{'='};
		string[] SplitText;
		var tmpData				= OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("worldmap");
		Dictionary<int, Dictionary<string, string>> tmpWorldMapDB			= new Dictionary<int, Dictionary<string, string>>();
        for (int i = 0; i < tmpData.Count; i++) {
			Dictionary<string, string> tmpDic = new Dictionary<string, string>();
			foreach(KeyValuePair<string, string> tmp in tmpData[i]){
				if(tmp.Key == "id"){
					// Every row with an "id" also gets a "concert_count" entry for that id.
					tmpDic.Add("concert_count", MainSystem.Instance.GetConcertCountWithEnableCheck(tmp.Value).ToString());
				}
				// Keys containing "=" are localized: "name=en" is kept as "name" only when Lang is
				// "en", and other languages are dropped. Add throws if a row yields the same key
				// twice.
				if(tmp.Key.Contains("=")){
					SplitText       = tmp.Key.Split(SplitChar);
					if (SplitText[1] == MainSystem.Instance.Lang) {
						tmpDic.Add(SplitText[0], tmp.Value );
					}
				}else{
					tmpDic.Add(tmp.Key, tmp.Value );
				}
			}
			tmpWorldMapDB.Add(i, tmpDic);
		}
		for (int i = 0; i < tmpWorldMapDB.Count ; i++) {
			WorldMapDB.Add(i, tmpWorldMapDB[i]);
		}
		ShowWorldMap();
	}

    private void OnDestroy() {
        if (icon_assetbundle != null) {
            icon_assetbundle.Unload(true);
        }
        PlanetSDA.Clear();
        WorldMapDB.Clear();
    }

    void ShowWorldMap(){
		bool isPreOpen  =false;
		string PreOpenText	=string.Empty;
		for (int i = 0; i < WorldMapDB.Count; i++) {
			if (ConditionManager.Instance.CheckCondition( WorldMapDB[i]["condition_type"], WorldMapDB[i]["condition_value"]) ){
				Transform tmp		= Instantiate(Slot).GetComponent<Transform>();
				tmp.SetParent(ListContent);
				// The slot is named after its row index.
				tmp.name			= string.Format("{0}", i);
				tmp.localScale		= Vector3.one;
				
				float tmp_X			= WorldMapDB[i]["pos_x"].ToSingle();
				float tmp_Y			= WorldMapDB[i]["pos_y"].ToSingle();
				// pos_y is negated, so a larger value places the slot lower.
				tmp.localPosition   = new Vector2(tmp_X, -tmp_Y);
				UI_Concert_WorldMap_Slot tmpScript	= tmp.GetComponent<UI_Concert_WorldMap_Slot>();
				tmpScript.MainPanel					= this;
				tmpScript.DataIndex					= i;
				// "planet_name" must match a bundle prefix, and "planet_type" is used as the
				// looping animation name.
				tmpScript.SetPlanetSpine(PlanetSDA[WorldMapDB[i]["planet_name"]], WorldMapDB[i]["planet_type"]);
				tmpScript.ItemName.text				= WorldMapDB[i]["name"];
				int tmpCountValue                   = WorldMapDB[i]["concert_count"].ToInt();
				tmpScript.ItemCount.text			= string.Format("{0}", tmpCountValue);
				// The count badge is hidden when the count is zero.
				tmpScript.ItemCountPanel.gameObject.SetActive( tmpCountValue > 0?true:false);
				
				// Rows whose condition_type is "-" are never announced. Other rows are announced
				// once per device through the SPACE_OPEN flag, and if several open at once, the
				// message names the last one in row order.
				if(WorldMapDB[i]["condition_type"] != "-" && MainSystem.Instance.LoadLocal_String(string.Format("SPACE_OPEN_{0}",WorldMapDB[i]["id"]), "0" ) == "0" ){
					MainSystem.Instance.SaveLocal_String(string.Format("SPACE_OPEN_{0}",WorldMapDB[i]["id"]), "1" );
					PreOpenText				= WorldMapDB[i]["name"];
					isPreOpen				= true;
				}
			}
		}
		if (isPreOpen) {
			SoundSystem.PlaySE("SE_Good", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[137],PreOpenText), null);
		}
		UI_Public.Loading(false);
	}
	
	public void OnClick_HallIcon( int a_Index ){
		UI_Game.OpenConcertList(WorldMapDB[a_Index]["id"],WorldMapDB[a_Index]["name"] );
	}

	/// <summary>
	/// Copies the map's normalized scroll position to both background layers so they scroll
	/// together with it.
	/// </summary>
	public void OnChange_WorldMapScroll( Vector2 ScrollValue ){
		Parallex1.verticalNormalizedPosition			= ScrollValue.y;
		Parallex1.horizontalNormalizedPosition			= ScrollValue.x;
		Parallex2.verticalNormalizedPosition			= ScrollValue.y;
		Parallex2.horizontalNormalizedPosition			= ScrollValue.x;
	}
}
