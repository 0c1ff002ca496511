/*
 * Category button for the illustration screen: on click it forwards its DataIndex to the owning
 * UI_Comp_CollectionIllust, and it shows or hides its check mark when asked.
 */
using UnityEngine;
using UnityEngine.UI;

using ClientConsts;
using OwlCodeExtensions;


public class UI_Comp_CollectionIllust_Category : MonoBehaviour
{
    public UI_Comp_CollectionIllust MainPanel;
    public string DataIndex;

    public Text ButtonName;
    public Text GroupCount;

    public GameObject CheckImage;
    public GameObject AlertImage;

    void Awake()
    {
        this.AlertImage.SetActive(false);
    }

    public void OnClick_Slot()
    {
        this.MainPanel.OnClick_Category(this.DataIndex);
    }

    public void SetCheck(bool a_show)
    {
        this.CheckImage.SetActive(a_show);
    }
}
