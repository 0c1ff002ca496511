/*
 * Holds one artist entry's UI parts, which UI_Comp_SelectArtist fills, and forwards a click with
 * the entry's DataIndex to that panel. The reset entry uses -1.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_SelectArtist_Slot : MonoBehaviour
{
    public UI_Comp_SelectArtist MainPanel;
    public int DataIndex;

    public Image ItemBG;
    public Image ItemIcon;
    public GameObject[] CheckImage;
    public GameObject IconStar;
    public Text ItemConcept;
    public Text ItemName;

    public GameObject Blind;

    public GameObject IconLock;

    public GameObject RateUI;
    public Image RateBar;
    public Text RateText;
    public GameObject IconWhite;

    public void OnClick_Slot()
    {
        Debug.Log(DataIndex);
        MainPanel.OnClick_Slot(DataIndex);
    }
}
