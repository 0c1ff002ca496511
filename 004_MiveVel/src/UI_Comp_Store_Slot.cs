using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared slot prefab for both panels. Exactly one of the two panel references is expected to be
/// non-null.
/// </summary>
public class UI_Comp_Store_Slot : MonoBehaviour
{
    public UI_Comp_Store_Normal NormalListPanel;
    public UI_Comp_Store_Point PointListPanel;
    /// <summary>
    /// Row index into the owning panel's data, not the slot's position in the list.
    /// </summary>
    public int DataIndex;

    public Image StoreItemIcon;                        // 스토어 아이템 이미지

    public Text StoreItemName;                        // 스토어 아이템 이름
	public Text StoreItemText;			                // 스토어 아이템 설명

    public Image PriceIcon;                           // 스토어 아이템 가격 표시 아이콘
    public Text PriceValue;

    public GameObject NewIcon;
    public GameObject SaleIcon;

    /// <summary>
    /// 스토어 슬롯 클릭시 호출되는 이벤트(스토어 슬롯 아이템을 구매 했을 경우)
    /// </summary>
    public void OnClick_Slot()
    {
        // 상점 구입시 효과음 출력
        SoundSystem.PlaySE("SE_Touch");

        // note : 스토어 출력시 일반 상점인지 포인트 상점인지에 따라 다른 처리를 해줍니다.
        if (NormalListPanel != null)
        {
            NormalListPanel.OnClick_Item(DataIndex);
        }
        if (PointListPanel != null)
        {
            PointListPanel.OnClick_Item(DataIndex);
        }
    }
}
