/*
 * Holds one avatar icon entry's UI parts and forwards a click with its DataIndex to the owning
 * picker.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_SelectAvataIcon_Slot : MonoBehaviour
{
    public UI_Comp_SelectAvataIcon MainPanel;
    public int DataIndex;

    public Image ItemIcon;
    public Text ItemName;
    public GameObject LockIcon;
    
    public void OnClick_Slot()
    {
        MainPanel.OnClick_Slot(DataIndex);
    }
}
