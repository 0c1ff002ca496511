/*
 * Lists the items the player owns so one can be picked for the combine window. Start shows the
 * loading indicator, records the panel's resting Y and calls ShowList. ShowList rebuilds
 * m_ListData from ItemDB, keeping items with a positive owned count, and recreates one slot per
 * entry before sliding the panel up. Each slot reports its DataIndex through OnClick_Item, which
 * looks up m_ListData by that index. Closing slides the panel back to the recorded Y and destroys
 * the object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_InvenItem : MonoBehaviour
{
	public GameObject MainPanel;						// 조합재료 패널
	public Transform ListContent;						// ListContent
	public GameObject GenSlot;							// 일반인벤사용슬롯

	/// <summary>
	/// Recorded in Start before the open slide moves the panel to -15, so the close slide can
	/// return it to this height.
	/// </summary>
	private float OriginalPosY;

	private List<Dictionary<string, string>> m_ListData;	// 재료 아이템 리스트
	
	//=====================================================================
	//
	// Private Function
	//
	//=====================================================================

	// 보유한 아이템만 표시
	private List<Dictionary<string, string>> InitData()
	{
		List<Dictionary<string, string>> _out = new List<Dictionary<string, string>>();
		
		// List order follows ItemDB enumeration, and items with an owned count of zero are left
		// out.
		foreach(KeyValuePair<string, Dictionary<string, string>> _item in MainSystem.Instance.ItemDB)
		{
			// 보유 개수 체크
			if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(_item.Value["id"].ToInt()) > 0)
				_out.Add(_item.Value);
		}

		return _out;
	}

	//=====================================================================
	//
	// Event Function
	//
	//=====================================================================

	void Start()
	{
		UI_Public.Loading(true);
		OriginalPosY = MainPanel.transform.localPosition.y;
		ShowList();
	}
	
	// 보유 아이템 표시
	private void ShowList()
	{
		m_ListData = InitData();
		
		// Destroy takes effect at the end of the frame, so childCount stays fixed while this loop
		// runs.
		for (int i = 0; i < ListContent.childCount; i++)
			Destroy(ListContent.GetChild(i).gameObject);

		for (int i = 0; i < m_ListData.Count; i++)
		{
			Transform _tmp_Slot = Instantiate(GenSlot).GetComponent<Transform>();
			_tmp_Slot.SetParent(ListContent);
			// The name and DataIndex both equal the position in m_ListData, which stays valid only
			// until the next ShowList rebuild.
			_tmp_Slot.name = string.Format("{0}", i);
			_tmp_Slot.localScale = Vector3.one;

			UI_Comp_InvenItem_Slot _tmp_script = _tmp_Slot.GetComponent<UI_Comp_InvenItem_Slot>();

			_tmp_script.MainPanel = this;
			_tmp_script.DataIndex = i;
			
			_tmp_script.ItemIcon.sprite = MainSystem.Instance.PublicIcon[m_ListData[i]["icon"]];
			_tmp_script.ItemCount.text = string.Format("{0}", MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(m_ListData[i]["id"].ToInt()));
			_tmp_script.ItemName.text = string.Format("{0}", m_ListData[i]["name"]);
		}

		UI_Public.Loading(false);

		SoundSystem.PlaySE("SE_WindowOpen");

		// 위로 커지는 애니메이션 효과
		LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
	}

	// 창 닫기
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		
		// 원래 시작 위치로 애니메이션 끝나면 Destroy
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}

	private void OnComplete_CloseWin()
	{
		Destroy(gameObject);
	}

	// 아이템 사용창 열기
	public void OnClick_Item(int a_index)
	{
		SoundSystem.PlaySE("SE_Touch");
		// a_index must be a position in the current m_ListData, as set on the slot by ShowList.
		Debug.Log("OnClick_Item " + m_ListData[a_index]["name"]);
		UI_Game.OpenItemCombine(m_ListData[a_index], gameObject, "ShowList");
	}
}
