/*
 * Holds one illustration slot's references; on click it passes its DataIndex, an index into the
 * panel's m_ListData, back to the panel.
 */
using UnityEngine;
using UnityEngine.UI;

using ClientConsts;
using OwlCodeExtensions;


public class UI_Comp_CollectionIllust_Slot : MonoBehaviour
{
    public UI_Comp_CollectionIllust MainPanel;

    public int DataIndex;

    public Image ItemIcon;
    public Text ItemName;
    public Text ItemCount;

    public void OnClick_Slot()
    {
        this.MainPanel.OnClick_Slot(this.DataIndex);
    }
}
