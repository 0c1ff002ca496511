/*
 * Tab button for the collection reward panel: it holds the category key, label and count texts,
 * toggles its check mark when asked, and passes clicks to OnClick_Category; its alert starts
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_CollectionReward_Category : MonoBehaviour
{
    public UI_Comp_CollectionReward MainPanel;
    public string CategoryIndex;
    public Text ButtonName;
    public Text GroupCount;
    public GameObject CheckImage;
    public GameObject AlertImage;

    void Awake()
    {
        AlertImage.SetActive(false);
    }

    public void OnClick_Slot()
    {
        MainPanel.OnClick_Category(CategoryIndex);
    }

    public void SetCheck(bool a_show)
    {
        CheckImage.SetActive(a_show);
    }
}
