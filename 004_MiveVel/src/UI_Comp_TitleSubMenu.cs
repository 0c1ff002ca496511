/*
 * Title-screen sub-menu with the entries Notice, Contact and Help.
 */
using UnityEngine;
using UnityEngine.UI;


public class UI_Comp_TitleSubMenu : MonoBehaviour
{
	public Transform PanelMenuList;
	
	string[] MenuName = new string[]
	{
		"Notice",
		"Contact",
		"Help",
	};
	
	int[] MenuStringKey = new int[]
	{
		6,
		7,
		9,
	};

	void Start()
	{
		// Each child is renamed by position to match the click switch below, and its label is
		// filled from StringDB. The child order must match MenuName.
		for( int i = 0; i < PanelMenuList.transform.childCount; i++ )
		{
			PanelMenuList.transform.GetChild(i).name = MenuName[i];
			PanelMenuList.transform.GetChild(i).transform.GetComponentInChildren<Text>().text = MainSystem.Instance.StringDB[ MenuStringKey[i] ];
		}
	}
	
	public void OnClick_TitleSubMenu(GameObject a_btn)
	{
		Debug.Log(a_btn.name);
		
		SoundSystem.PlaySE("SE_Touch");
		
		switch( a_btn.name )
		{
		case "Notice":
			UI_Public.m_Notice.ShowNotice();
			break;
		
		case "Contact":
			UI_Public.ShowContact();
			break;
		
		case "Help":
			UI_Game.OpenHelp();
			break;
		}
	}
}
