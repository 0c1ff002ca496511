using UnityEngine;
using UnityEngine.UI;

/**
 * @brief 보유 아이템 버튼
*/

// 보유 아이템 목록 - 슬롯 정보
public class UI_Comp_InvenItem_Slot : MonoBehaviour
{	
	public UI_Comp_InvenItem MainPanel;	// 메인 패널
	public int DataIndex;               // 데이터 인덱스

	public Image ItemIcon; 				// 재료 아이템 아이콘 이미지
	public Text ItemName; 				// 재료 아이템 이름 이미지
	public Text ItemCount;				// 재료 아이템 개수

    //=====================================================================
    //
    // Event Function
    //
    //=====================================================================

    public void OnClick_Slot()
	{
		// Set by UI_Comp_InvenItem when the slot is created.
		MainPanel.OnClick_Item(DataIndex);
	}
}
