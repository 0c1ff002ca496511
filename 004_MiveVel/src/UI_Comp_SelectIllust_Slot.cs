/*
 * Forwards a click to its owning SelectIllust panel along with this slot's row index.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_SelectIllust_Slot : MonoBehaviour
{
    public UI_Comp_SelectIllust MainPanel;
    public int DataIndex;

    public Image ItemIcon;
    public Text ItemName;

    public void OnClick_Slot()
    {
        MainPanel.OnClick_Slot(DataIndex);
    }
}
