/*
 * Title-screen button shown when an account already exists. It pulses its image's alpha and, on
 * tap, starts the shared login sequence in UI_Comp_TitleGameStart while the loading overlay is up.
 */
using UnityEngine;
using UnityEngine.UI;


public class UI_Comp_TitleAleadyLogin : MonoBehaviour
{
	public Image ButtonImage;
	
	private UI_Logic_ImageAlphaAnime ImageAlphaAnime;
	
	void Start()
	{
		ImageAlphaAnime = new UI_Logic_ImageAlphaAnime();
		ImageAlphaAnime.AnimationImage = ButtonImage;
		ImageAlphaAnime.AnimationStart();
	}
	
	void OnDisable()
	{
		ImageAlphaAnime.StopAnimation();
	}
	
	public void OnClick_Button(GameObject a_btn)
	{
		SoundSystem.PlaySE("SE_Touch");
		UI_Public.Loading(true);
		
		GameObject.FindObjectOfType<UI_Comp_TitleGameStart>().LoginGameStart();
	}
}
