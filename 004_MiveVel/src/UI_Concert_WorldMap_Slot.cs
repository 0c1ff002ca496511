/*
 * Holds one world map entry: SetPlanetSpine rebuilds the planet skeleton from the given asset with
 * a looping animation named by a_Type, and a click plays a sound and passes DataIndex back to
 * MainPanel.
 */
using UnityEngine;
using Spine.Unity;
using UnityEngine.UI;
using Spine;

public class UI_Concert_WorldMap_Slot : MonoBehaviour {
	public UI_Concert_WorldMap MainPanel;
	public int DataIndex;
	public SkeletonGraphic PlanetSpine;
	public Text ItemName;
	public GameObject ItemCountPanel;
	public Text ItemCount;
	

	public void SetPlanetSpine( SkeletonDataAsset a_SDA, string a_Type ){
		PlanetSpine.skeletonDataAsset			= a_SDA;
		PlanetSpine.initialSkinName				= "default";
		PlanetSpine.startingAnimation			= a_Type;
		PlanetSpine.startingLoop				= true;
		// Initialize(true) forces the graphic to rebuild with the new asset and starting
		// animation.
		PlanetSpine.Initialize(true);
	}
	
	public void OnClick_Slot(){
        SoundSystem.PlaySE("SE_Touch", false, 0);
        MainPanel.OnClick_HallIcon(DataIndex);
	}
}
