using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Interior_Category : MonoBehaviour
{
	public UI_Comp_Interior MainPanel;							// 카테고리 패널
	/// <summary>
	/// Passed back to the main panel together with the index, so both fields must be set on every
	/// category button.
	/// </summary>
	public ClientConsts.InteriorCategory IsCategoryType;		// 소음 / 일반 카테고리 종류
	public string CategoryIndex;                                // 카테고리 인덱스

    public Text ButtonName;                                     // 카테고리 버튼 이름
    public Text GroupCount;                                     // 그룹 인테리어 개수
    public GameObject CheckImage;                               // 선택 이미지
    public GameObject AlertImage;                               // 알림 이미지

    //=====================================================================
    //
    // Unity Event Function
    //
    //=====================================================================

    void Awake()
    {
        AlertImage.SetActive(false);
    }

    //=====================================================================
    //
    // Event Function
    //
    //=====================================================================

    public void OnClick_Slot()
	{
		MainPanel.OnClick_Category(CategoryIndex, IsCategoryType);
	}

    public void SetCheck(bool a_show)
    {
        CheckImage.SetActive(a_show);
    }
}
