/*
 * Holds the icon and label of one combine result slot, filled by UI_Comp_ItemCombine.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_ItemCombine_Slot : MonoBehaviour 
{
	public Image ItemIcon;
	public Text ItemText;
}
