/*
 * A category button for the illustration picker: it hides its alert image on Awake, sends its
 * DataIndex key to UI_Comp_SelectIllust when clicked, and toggles its check mark.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_SelectIllust_Category : MonoBehaviour
{
    public UI_Comp_SelectIllust MainPanel;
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
