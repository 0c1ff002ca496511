/*
 * Forwards this slot's click to its event list, which maps DataIndex to an event type.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_EventList_Slot : MonoBehaviour
{
    public UI_Comp_EventList MainPanel;
    public int DataIndex = 0;

    public Text HelpTitle;

    public void OnClick_Slot()
    {
        MainPanel.OnClick_Item(DataIndex);
    }
}
