using UnityEngine;
using UnityEngine.UI;

/**
 * @brief 인테리어 Pakage 슬롯 설정 관련 스크립트 입니다.
*/

/**
 * @brief 인테리어 Pakage 슬롯 프레임 - 슬롯 정보
 * - 데이터에 따른 슬롯의 정보를 변경해 줍니다.
*/
public class UI_Comp_Interior_Slot : MonoBehaviour
{
	/// <summary>
	/// Filled in by whoever creates the slot; clicks report the DataIndex and group id to this
	/// panel.
	/// </summary>
	public UI_Comp_Interior MainPanel;                   // 가차 결과창
    public string SetItemGroupId;						// 인테리어 그룹 인덱스
    public int DataIndex;								// 인덱스
	public Image ItemIcon;                               // 아이템 아이콘
	public Text ItemName;								// 아이템 이름
	public GameObject NohaveSlot;                       // 구매해야되는 슬롯
	public GameObject IconUseSlot;						// 사용중인 슬롯
	public GameObject IconUse;							// 사용 중인 체크 표시
	public GameObject IconSet;							// 획득한 페키지 체크 표시
	public GameObject PanelConditon;					// 사용 조건 표시 패널
	public GameObject PanelPrice;                       // 가격 표시 패널
	public Text TextHaved;                              // 보유 개수 표시
	public Image PriceIcon;								// 가격 아이콘
	public Text PriceText;                              // 가격 표시
	public Text ConditonText;                           // 조건 표시
	public GameObject PrevIcon;                         // 미리보기 아이콘
    /// <summary>
    /// Used to resize the slot when it shows a single interior item instead of a package.
    /// </summary>
    public RectTransform SlotInteriorItemOnly;          // 인테리어_개별 전용 슬롯 비율 조절을 위한 변수
    public Text CountInteriorItemOnly;                  // 인테리어_개별인데 획득한 인테리어 개수 표시
	
    //=====================================================================
    //
    // Event Function
    //
    //=====================================================================

    public void OnClick_Slot()
	{
		MainPanel.OnClick_Item(DataIndex, SetItemGroupId);
	}

	/// <summary>
	/// Intentionally empty handler kept for a button binding.
	/// </summary>
	public void OnClick_PreviewItem()
	{
	}
}
