/*
 * Runs a popup for one owned item. ShowCombine looks up combine recipes whose parent_id is the
 * item's id. If any exist, it builds one slot per possible result and uses the combine panel;
 * otherwise it uses the info panel. UpdateItemInfo fills both panels and slides the chosen one in.
 * The combine button draws one recipe row by probability and asks the server through ajax_Item to
 * spend the item and grant a currency or an inventory item. On success it shows the reward and
 * refreshes the owned count. Closing sends m_method to m_target only after at least one successful
 * combine.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_ItemCombine : MonoBehaviour 
{
	enum PanelType
	{
		Info,
		Combine
	}
	
	public GameObject CombinePanel;
	public GameObject InfoPanel;
	private GameObject MainPanel;
	
	public Transform ListContent;
	
	public GameObject GenSlot;
	
	public Image ItemIcon_Info;
	public Text ItemName_Info;
	public Text ItemText_Info;
	public Text ItemCount_Info;
	public Image ItemIcon_Combine;
	public Text ItemName_Combine;
	public Text ItemText_Combine;
	public Text ItemCount_Combine;
	public Text UseCount_Combine;
	
	PanelType m_PType;
	float OriginalPosY;
	Dictionary<string, string> m_ItemData;
	GameObject m_target;
	/// <summary>
	/// Message name sent to m_target on close when isChangeState is set.
	/// </summary>
	string m_method;
	int m_HaveItemCount;	
	Dictionary<int, Dictionary<string, string>> m_CombineDB;
	
	/// <summary>
	/// Set only by the two success handlers; read in OnComplete_CloseWin.
	/// </summary>
	bool isChangeState = false;
	
	public void ShowCombine(Dictionary<string, string> a_db, GameObject a_target, string a_method)
	{
		// OnClick_ItemCombine fetches this component with GetComponent, so ShowCombine must run
		// before any combine click.
		this.gameObject.AddComponent<ajax_Item>();
		
		m_ItemData = a_db;
		m_target = a_target;
		m_method = a_method;
		
		// Must run before MainPanel is chosen, because its return value picks the panel.
		m_PType = InitCombineList();
		
		if(m_PType == PanelType.Combine)
			MainPanel = CombinePanel;
		else
			MainPanel = InfoPanel;

		OriginalPosY = MainPanel.transform.localPosition.y;

		UpdateItemInfo();
	}
	
	PanelType InitCombineList()
	{
		// Destroy is deferred to the end of the frame, so childCount does not shrink inside this
		// loop and every old slot is removed.
		for(int i = 0 ; i < ListContent.childCount ; i++)
		{
			Destroy(ListContent.GetChild(i).gameObject);
		}
		
		// A null result means no recipe and selects Info; rows are read by index i, so keys must
		// run from 0 to Count-1. A non-null empty result still selects Combine with no slots.
		m_CombineDB = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("combine", "parent_id", m_ItemData["id"]);
		
		if(m_CombineDB == null)
			return PanelType.Info;
		
		for(int i = 0 ; i < m_CombineDB.Count ; i++)
		{
			Transform tmpTrans = (Instantiate(GenSlot) as GameObject).GetComponent<Transform>();
			tmpTrans.SetParent(ListContent);
			tmpTrans.name = string.Format("{0}", i);
			tmpTrans.localScale = Vector3.one;
			
			UI_Comp_ItemCombine_Slot tmpSlot = tmpTrans.GetComponent<UI_Comp_ItemCombine_Slot>();
			
			// "coin" and "cash" are result ids with fixed public icons; any other result_id is
			// looked up in ItemDB for its icon and name.
			if(m_CombineDB[i]["result_id"] == "coin")
			{
				tmpSlot.ItemIcon.sprite = MainSystem.Instance.PublicIcon["icon_Coin"];
				tmpSlot.ItemText.text = string.Format("{0} x{1}", MainSystem.Instance.StringDB[1112], m_CombineDB[i]["result_count"]);
			}
			else if(m_CombineDB[i]["result_id"] == "cash")
			{
				tmpSlot.ItemIcon.sprite = MainSystem.Instance.PublicIcon["icon_Cash"];
				tmpSlot.ItemText.text = string.Format("{0} x{1}", MainSystem.Instance.StringDB[1113], m_CombineDB[i]["result_count"]);
			}
			else
			{
				tmpSlot.ItemIcon.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ItemDB[m_CombineDB[i]["result_id"]]["icon"]];
				tmpSlot.ItemText.text = string.Format("{0} x{1}", MainSystem.Instance.ItemDB[m_CombineDB[i]["result_id"]]["name"], m_CombineDB[i]["result_count"]);
			}
		}
		
		return PanelType.Combine;
	}
	
	void UpdateItemInfo()
	{
		// Re-read on every call, so after a combine the shown count reflects the inventory data
		// held by MainSystem.
		m_HaveItemCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(m_ItemData["id"].ToInt());
		
		ItemIcon_Combine.sprite = MainSystem.Instance.PublicIcon[m_ItemData["icon"]];
		ItemName_Combine.text = m_ItemData["name"];
		ItemText_Combine.text = m_ItemData["text"].ToReplaceNewline();
		ItemCount_Combine.text = string.Format(MainSystem.Instance.StringDB[1111], m_HaveItemCount);
		// "use" is the amount spent per combine; OnClick_ItemCombine sends it to the server with
		// ToInt.
		UseCount_Combine.text = m_ItemData["use"];
		
		// The info panel mirrors the combine panel's values instead of reading m_ItemData again.
		ItemIcon_Info.sprite = ItemIcon_Combine.sprite;
		ItemName_Info.text = ItemName_Combine.text;
		ItemText_Info.text = ItemText_Combine.text;
		ItemCount_Info.text = ItemCount_Combine.text;
		
		SoundSystem.PlaySE("SE_WindowOpen");
		// -20 is the open position; OriginalPosY is the closed one.
		LeanTween.moveLocalY(MainPanel, -20f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
	}
	
	#region - 버튼 입력 처리 -
	
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
	}
	
	void OnComplete_CloseWin()
	{
		Destroy(this.gameObject);
		
		// Destroy is deferred, so this notification still runs within the same call.
		if(isChangeState && m_target != null)
			m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
	}
	
	public void OnClick_ItemCombine()
	{
		SoundSystem.PlaySE("SE_Touch");
		// Get_ProbValue picks an id from m_CombineDB using its "id" and "prob" columns, and the
		// whole combine row for that id is fetched.
		Dictionary<string, string> tmpCombineResult = OwlDataAssetComponent.OwlDataAssetManager.Instance.GetDataRow("combine", MainSystem.Instance.Get_ProbValue(m_CombineDB, "id", "prob"));
		tmpCombineResult.Add("use_item_id", m_ItemData["id"]);
		tmpCombineResult.Add("use_item_count", m_ItemData["use"]);
		
		UI_Public.Loading(true);
		
		// A CURRENCY result goes through GetCurrency; any other result is sent as one INVENTORY
		// entry through GetItem.
		if(MainSystem.Instance.Get_ItemTypeStringToKey(tmpCombineResult["result_id"]) == GlobalConsts.ItemTypes.CURRENCY)
		{
			this.GetComponent<ajax_Item>().GetCurrency(m_ItemData["id"].ToInt(), m_ItemData["use"].ToInt(), MainSystem.Instance.Get_CurrencyType(tmpCombineResult["result_id"]), tmpCombineResult["result_count"].ToInt(), ResultCombineGetCurrency);
		}
		else
		{
			List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> tmpResultData = new List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>();
			tmpResultData.Add(new SM_Share.ClientServerPacket.ShareFormat.CountableItemData(GlobalConsts.ItemTypes.INVENTORY, tmpCombineResult["result_id"].ToInt(), tmpCombineResult["result_count"].ToInt()));
			this.GetComponent<ajax_Item>().GetItem(m_ItemData["id"].ToInt(), m_ItemData["use"].ToInt(), tmpResultData, ResultCombineGetItem);
		}
	}
	
	/// <summary>
	/// On failure shows StringDB[201] and leaves isChangeState and the shown info unchanged.
	/// </summary>
	void ResultCombineGetCurrency(bool result, GlobalConsts.CurrencyTypes currencyType, int currencyCount)
	{
		UI_Public.Loading(false);
		if(result == false)
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			return;
		}
		SoundSystem.PlaySE("SE_Success");
		
		UI_Game.OpenGetItem(MainSystem.Instance.StringDB[279], GlobalConsts.ItemTypes.CURRENCY,(int)currencyType, currencyCount);

		isChangeState = true;
		UpdateItemInfo();
	}
	
	void ResultCombineGetItem(bool result, List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> ResultData)
	{
		UI_Public.Loading(false);
		if(result == false)
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			return;
		}
		SoundSystem.PlaySE("SE_Success");
		
		// Only the first returned entry is shown, matching the single entry sent in
		// OnClick_ItemCombine.
		UI_Game.OpenGetItem(MainSystem.Instance.StringDB[279], GlobalConsts.ItemTypes.INVENTORY, ResultData[0].ItemId, ResultData[0].ItemCount);

		isChangeState = true;
		UpdateItemInfo();
	}

	#endregion
}
