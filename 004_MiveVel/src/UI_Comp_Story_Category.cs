/*
 * Category button in the story window: a click passes its CategoryIndex to the owning
 * UI_Comp_Story, which also drives its check mark and alert icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Story_Category : MonoBehaviour
{
    public UI_Comp_Story          MainPanel;
    public string                 CategoryIndex;
    public Text                   ButtonName;
    public Text                   GroupCount;
    public GameObject             CheckImage;
    public GameObject             AlertImage;

    void Awake()
    {
        // Stays hidden until SetCategory in UI_Comp_Story sets it.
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
