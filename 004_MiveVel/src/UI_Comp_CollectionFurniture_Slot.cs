/*
 * Holds one furniture slot's references; on click it passes its DataIndex, an index into the
 * panel's m_ListData, back to the panel.
 */
using UnityEngine;
using UnityEngine.UI;

using ClientConsts;
using OwlCodeExtensions;


public class UI_Comp_CollectionFurniture_Slot : MonoBehaviour
{
    public UI_Comp_CollectionFurniture MainPanel;

    public int DataIndex;

    public Image ItemIcon;
    public GameObject LockImage;
    public Text ItemName;

    public void OnClick_Slot()
    {
        this.MainPanel.OnClick_Slot(this.DataIndex);
    }
}
