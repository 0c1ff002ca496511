/*
 * A single seed entry holding references to its visual parts, which
 * UI_Comp_InvenSeed_ContentGroup.InitData fills in. A click forwards its DataIndex to the owning
 * content group, which maps it back to the artist row.
 */
using UnityEngine;

using UnityEngine.UI;

public class UI_Comp_InvenSeed_Slot : MonoBehaviour
{
    public UI_Comp_InvenSeed_ContentGroup ContentPanel;
    public int DataIndex;

    public Image ItemBG;
    public Image ItemIcon;
    public Text ItemGemName;

    public GameObject IconPot;
    public GameObject Blind;
    public GameObject IconStar;

    public GameObject IconLock;
    public GameObject RateUI;
    public Image RateBar;
    public Text RateText;

    public GameObject GraySlot;
    public GameObject IconWhite;

    public GameObject PriceSlot;
    public Image PriceIcon;
    public Text PriceText;

    public void OnClick_Slot()
    {
        ContentPanel.OnClick_Item(DataIndex);
    }
}
