/*
 * Holds the references of one artist slot. On click it passes its DataIndex, the record's position
 * in the group's list, to the owning content group, which decides whether to open the artist or
 * show an alert.
 */
using UnityEngine;
using UnityEngine.UI;

using ClientConsts;
using OwlCodeExtensions;


public class UI_Comp_CollectionArtist_Slot : MonoBehaviour
{
    public UI_Comp_CollectionArtist_ContentGroup ContentPanel;

    public int DataIndex;

    public Image ItemBG;
    public Image ItemIcon;
    public Text ItemName;
    public GameObject ItemIconBlind;
    public GameObject IconStar;
    public GameObject IconLock;

    public GameObject RateUI;
    public Image RateBar;
    public Text RateText;

    public GameObject GraySlot;
    public GameObject IconWhite;

    public void OnClick_Slot()
    {
        this.ContentPanel.OnClick_Slot(this.DataIndex);
    }
}
