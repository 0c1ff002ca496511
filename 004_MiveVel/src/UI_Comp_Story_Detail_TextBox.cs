/*
 * Fills a dialogue box from one story row. The icon column "-" hides the portrait slot. The name
 * and line are read from language-suffixed keys, and each is used as a format string with the
 * player's nickname as {0}.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;


public class UI_Comp_Story_Detail_TextBox : MonoBehaviour
{
	public GameObject ArtistIconSlot;
	public Image ArtistIcon;
	public Text TextName;
	public Text TextTalk;
	
	public void ShowText(Dictionary<string, string> a_DetailData)
	{
		if( ArtistIconSlot != null )
		{
			if( a_DetailData["icon"] == "-" )
			{
				ArtistIconSlot.SetActive(false);
			}
			else
			{
				// Icon keys are uppercased before lookup, so the row may use any case.
				ArtistIcon.sprite = MainSystem.Instance.ArtistIcon[ a_DetailData["icon"].ToUpper() ];
			}
		}
		
		if( TextName != null )
		{
			TextName.text = string.Format( a_DetailData[string.Format("name={0}", MainSystem.Instance.Lang)], MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick] );
		}
		
		// TextTalk is required, while the icon slot and the name field are optional.
		TextTalk.text = string.Format( a_DetailData[string.Format("talk={0}", MainSystem.Instance.Lang)].ToReplaceNewline(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick] );
	}

	void OnCompleteHide()
	{
		Destroy(this.gameObject);
	}
}
