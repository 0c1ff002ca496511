/*
 * One story list row; a click passes its DataIndex to the panel's OnClick_Slot, which decides
 * whether the story opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_CollectionStory_Slot : MonoBehaviour
{
    public UI_Comp_CollectionStory MainPanel;
    public int DataIndex;
    public GameObject LockImage;
    public Text ItemChapter;
    public Text ItemName;

    public void OnClick_Slot()
    {
        MainPanel.OnClick_Slot(DataIndex);
    }
}
