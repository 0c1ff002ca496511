/*
 * Starts a looping alpha animation, down to zero, on the sky ring image once the background
 * starts, and stops it whenever the object is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_GardenBG : MonoBehaviour {
    public Image SkyRing;
    UI_Logic_ImageAlphaAnime ImageAlphaAnime;
	// Use this for initialization
	void Start () {
        ImageAlphaAnime = new UI_Logic_ImageAlphaAnime();
        ImageAlphaAnime.AnimationImage = SkyRing;
        ImageAlphaAnime.AlphaMin = 0;
        ImageAlphaAnime.AnimationStart(3,3,true);
	}
	
	void OnDisable () {
        ImageAlphaAnime.StopAnimation();
    }
}
