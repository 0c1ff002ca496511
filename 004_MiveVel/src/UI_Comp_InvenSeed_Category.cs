/*
 * A category button in the seed panel. It keeps its group key, forwards clicks to the owning
 * panel's OnClick_Category, and toggles its check mark. The alert image is hidden on Awake.
 */
using UnityEngine;

using UnityEngine.UI;

public class UI_Comp_InvenSeed_Category : MonoBehaviour
{
    public UI_Comp_InvenSeed MainPanel;
    public string DataIndex;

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
        MainPanel.OnClick_Category(DataIndex);
    }

    public void SetCheck(bool a_show)
    {
        CheckImage.SetActive(a_show);
    }
}
