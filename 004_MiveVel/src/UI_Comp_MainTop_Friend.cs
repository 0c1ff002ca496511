/*
 * Shows a friend's level zero-padded to three digits (a level string "7" becomes "007") and the
 * friend's name.
 */
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_MainTop_Friend : MonoBehaviour
{
	public UnityEngine.UI.Text lbl_Lv;
	public UnityEngine.UI.Text lbl_Name;

	public void Update_Friend_Info(string Friend_Lv , string Friend_Name)
	{
		lbl_Lv.text = string.Format("{0:D3}", Friend_Lv.ToInt());
		lbl_Name.text = Friend_Name;
	}
}
