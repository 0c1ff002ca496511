/*
 * Shows a sell dialog for one inventory item. A slider chooses how many owned items to give up,
 * and the result slot shows the sell_id item at sell_count per unit sold. Selling sends the count
 * and the expected reward through ajax_Item. On success the dialog re-reads the owned count and
 * stays open, closing itself once none remain. If any sale succeeded, closing sends m_method to
 * m_target.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using SM_Share.ClientServerPacket.ShareFormat;
using OwlCodeExtensions;

public class UI_Comp_InteriorItemSell : MonoBehaviour {
	public GameObject MainPanel;
	
	public UI_Comp_Public_Slot SlotSellItem;
	public UI_Comp_Public_Slot SlotResultItem;
	
	public Slider SliderItemCount;
	public Text TextSliderCount;
	
	private float OriginalPosY;
	
	private Dictionary<string, string> m_ItemData;
	
	private int m_HaveItemCount;
	private GameObject m_target;
	private string m_method;
	
	private Dictionary<int, Dictionary<string, string>> m_CombineDB;
	private bool isChangeState;
	
	private int SellCount;
	private int ResultItemCount;
	
	/// <summary>
	/// OriginalPosY is taken before UpdateItemInfo, which may already close the dialog when nothing
	/// is owned.
	/// </summary>
	public void ShowSell(Dictionary<string, string> a_db, Sprite a_icon, GameObject a_target, string a_method)
	{
		gameObject.AddComponent<ajax_Item>();
		
		this.m_ItemData = a_db;
		this.m_target = a_target;
		this.m_method = a_method;
		
		SlotSellItem.MainIcon.sprite = a_icon;
		SlotSellItem.MainIcon.SetNativeSize();
		
		OriginalPosY = MainPanel.transform.localPosition.y;
		UpdateItemInfo();
		
		SoundSystem.PlaySE("SE_WindowOpen", false, 0);
		LeanTween.moveLocalY(MainPanel, -20, 0.3f).setEaseInOutQuad();
	}

	private void InitCombineList()
	{
		// The reward scales with the slider: sell_count 3 and a slider at 4 give 12.
		ResultItemCount = m_ItemData["sell_count"].ToInt() * SellCount;
		SlotResultItem.MainIcon.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ItemDB[m_ItemData["sell_id"]]["icon"]];
		SlotResultItem.MainText.text = string.Format("{0} x{1}", MainSystem.Instance.ItemDB[m_ItemData["sell_id"]]["name"], ResultItemCount);
	}
	
	private void UpdateItemInfo()
	{
		m_HaveItemCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(m_ItemData["save_id"].ToInt());
		
		// With none owned the dialog is destroyed without the close tween; after an earlier sale,
		// isChangeState is true and the target is still notified.
		if(m_HaveItemCount == 0)
		{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			OnComplete_CloseWin();
			return;
		}

		SlotSellItem.MainText.text = string.Format("{0}//x{1}", m_ItemData["name"], m_HaveItemCount).ToReplaceNewline();
		
		// The slider range follows the owned count and resets to 1 on each refresh;
		// UpdateSellCount is called directly so the labels match the reset value.
		SliderItemCount.maxValue = m_HaveItemCount;
		SliderItemCount.value = 1;
		UpdateSellCount();
	}

	public void OnChange_ItemCount(float a_Value)
	{
		SoundSystem.PlaySE("SE_Set", false, 0);
		
		UpdateSellCount();
	}
	
	private void UpdateSellCount()
	{
		TextSliderCount.text = SliderItemCount.value.ToString();
		// The float slider value is truncated to a whole count.
		SellCount = (int)SliderItemCount.value;
		
		InitCombineList();
	}
	
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch", false, 0);

		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the message below is still sent.
	/// </summary>
	private void OnComplete_CloseWin()
	{
		Destroy(this.gameObject);
		
		if(isChangeState && m_target != null)
		{
			m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void OnClick_ItemSell()
	{
		SoundSystem.PlaySE("SE_Touch", false, 0);

		UI_Public.Loading(true);

		List<CountableItemData> GetItemData = new List<CountableItemData>();
		// The expected reward uses ResultItemCount from the last slider update, so it matches the
		// SellCount sent alongside it.
		GetItemData.Add(new CountableItemData(GlobalConsts.ItemTypes.INVENTORY, m_ItemData["sell_id"].ToInt(), ResultItemCount));
		
		GetComponent<ajax_Item>().GetItem(m_ItemData["save_id"].ToInt(), SellCount, GetItemData, ResultCombineGetItem);
	}
	
	private void ResultCombineGetCurrency(bool result, GlobalConsts.CurrencyTypes currencyType, int currencyCount)
	{
		UI_Public.Loading(false);

		if(!result)
		{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			return;
		}

		SoundSystem.PlaySE("SE_Success", false, 0);
		UI_Game.OpenGetItem(MainSystem.Instance.StringDB[279], GlobalConsts.ItemTypes.CURRENCY, (int)currencyType, currencyCount);
		
		isChangeState = true;
		UpdateItemInfo();
	}

	/// <summary>
	/// Only the first returned entry is shown to the player; the refresh then re-reads the owned
	/// count and may close the dialog.
	/// </summary>
	private void ResultCombineGetItem(bool result, List<CountableItemData> ResultData)
	{
		UI_Public.Loading(false);
		
		if(!result)
		{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			return;
		}
		
		SoundSystem.PlaySE("SE_Success", false, 0);
		UI_Game.OpenGetItem(MainSystem.Instance.StringDB[279], GlobalConsts.ItemTypes.INVENTORY, ResultData[0].ItemId, ResultData[0].ItemCount);
		
		isChangeState = true;
		UpdateItemInfo();
	}
}
