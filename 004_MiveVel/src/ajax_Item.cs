/*
 * Sends four kinds of exchange requests to the game server (currency for items, cash for an item
 * chain, items for items, and items for currency) and applies each successful reply to the
 * player's cached balances and inventory. Each public request method returns at once while
 * m_running is set. Otherwise it clears both stored callbacks, keeps the caller's callback and
 * fills a request packet. It hands the packet to Public_Control.HttpGameRequster.RequestUser along
 * with the Succ_Connection overload whose parameter types match that packet, plus the shared
 * Fail_Connection. Because handlers are cleared before each request, at most one stored callback
 * is set when a reply or failure arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlLibForUnity;
using ToServer = SM_Share.ClientServerPacket.ToServer;
using ToClient = SM_Share.ClientServerPacket.ToClient;
using ShareFormat = SM_Share.ClientServerPacket.ShareFormat;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;


//--------------------------------------------------
// [SystemName|시스템명] Ajax 아이템
//==================================================
public class ajax_Item : MonoBehaviour{
	//Delegate :
	public delegate void delegate_ResultHandler(bool arg_connection, List<ShareFormat.CountableItemData> result_item);
	/// <summary>
	/// Used only by GetCurrency. It reports which currency was received and how much, and passes
	/// COIN and 0 whenever the request fails.
	/// </summary>
	public delegate void delegate_ResultHandler_GetCurrency(bool arg_connection, GlobalConsts.CurrencyTypes arg_CurrencyType, int arg_ResultCount);

	//RequestUser
	private delegate_ResultHandler m_ResultHandler;
	private delegate_ResultHandler_GetCurrency m_ResultHandlerGetCurrency;
	/// <summary>
	/// Set once a request has been handed to RequestUser and cleared when its reply or failure
	/// comes back. While it is true, every public request method returns without sending anything
	/// and without calling its callback.
	/// </summary>
	private bool m_running;

#region || Base 기본 ||

	//--------------------------------------------------
	// 접속 실패시 통지
	// Param[1] OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state
	// Param[2] string message
	// Return   void
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message) {    
		// Clears the busy flag first, then reports failure to whichever callback the pending
		// request stored. Each callback is nulled after it runs, so it is never told twice. The
		// currency callback gets COIN and 0, the same values Succ_Connection passes for a rejected
		// result.
		m_running = false;

		if (m_ResultHandler != null) {
			m_ResultHandler.Invoke(false, null);
			m_ResultHandler = null;
		} //if..

		if( m_ResultHandlerGetCurrency != null ){
			m_ResultHandlerGetCurrency.Invoke(false, GlobalConsts.CurrencyTypes.COIN, 0);
			m_ResultHandlerGetCurrency = null;
		}
	}

	/// <summary>
	/// Called at the start of every request so that a callback left from an earlier request cannot
	/// be invoked for the new one.
	/// </summary>
	private void ClearResultHandlers() {
		m_ResultHandler = null;
		m_ResultHandlerGetCurrency = null;
	}

#endregion ------------------------------------------------------------------ Base 기본 --



#region || 재화로 구매해서 아이템 받기 ||

	//--------------------------------------------------
	// 재화로 구매해서 아이템 받기 요청
	//	Param[1] GlobalConsts.CurrencyTypes UseCurrencyType
	//	Param[2] int UseCount
	//	Param[3] List<ShareFormat.CountableItemData> GetItemList
	//	Param[4] delegate_ResultHandler a_ResultHandler
	//	Return   void
	public void GetItem(GlobalConsts.CurrencyTypes UseCurrencyType, int UseCount, List<ShareFormat.CountableItemData> GetItemList, delegate_ResultHandler a_ResultHandler){
		if(m_running) return;
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

		ToServer.AcquireInventoryItemForCurrencyRequest send_packet = new ToServer.AcquireInventoryItemForCurrencyRequest();

		// The current Cash and Coin balances travel with the spend. Throughout this class Cash is
		// carried in the Star fields and Coin in the Money fields.
		send_packet.CurrentStar = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash];
		send_packet.CurrentMoney = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin];
		// Only CASH and COIN fill a spend field. For example, CASH with UseCount 50 sets UseStar
		// to 50 and leaves UseMoney at its default, while any other currency type sends no spend
		// at all.
		if( UseCurrencyType == GlobalConsts.CurrencyTypes.CASH ){
			send_packet.UseStar = UseCount;
		}//if..
		else if( UseCurrencyType == GlobalConsts.CurrencyTypes.COIN ){
			send_packet.UseMoney = UseCount;
		}//else if..
		send_packet.AcquireItemList = GetItemList;

		Public_Control.HttpGameRequster.RequestUser<ToServer.AcquireInventoryItemForCurrencyRequest, ToClient.AcquireInventoryItemForCurrencyResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 재화로 구매해서 아이템 받기 요청 성공
	//	Param[1] ToClient.AcquireInventoryItemForCurrencyResponse result
	//	Param[2] ToServer.AcquireInventoryItemForCurrencyRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.AcquireInventoryItemForCurrencyResponse result, ToServer.AcquireInventoryItemForCurrencyRequest delivery)
	{
		// If PublicResultConnect returns false, the method returns before m_running is cleared and
		// without invoking the stored callback. Later requests on this component are then refused
		// by the guard.
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		// ResultNumber 0 is the only success. Balances are lowered by the amounts the server
		// reports, not the amounts requested. For example, Coin 1000 with UseMoney 300 becomes
		// 700, and an amount of zero leaves its balance untouched.
		if (result.ResultNumber == 0) {
			//정보 업데이트
			if(result.UseMoney > 0 ){
				MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin]-=result.UseMoney;
			}
			if( result.UseStar > 0 ){
				MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash]-=result.UseStar;
			}
			//아이템 업데이트
			for(int i=0;i<result.AcquireItemList.Count;i++){
				// Each acquired item is added to the INVENTORY data with the flag false; the
				// item-for-item reply passes true only for the item it consumes.
				MainSystem.Instance.SetUpdateData(GlobalConsts.ItemTypes.INVENTORY, result.AcquireItemList[i].ItemId, result.AcquireItemList[i].ItemCount ,false);
			}
			
			// The top UI is refreshed after balances and inventory change and before the callback
			// runs.
			UI_Main.m_Top.Update_UI_Top();
			m_ResultHandler.Invoke(true , result.AcquireItemList);
		}//if..
		else{ m_ResultHandler.Invoke (false, null); }
	}//Succ_Connection..

#endregion ------------------------------------------------------ 재화로 구매해서 아이템 받기 --


#region || 캐쉬로 모든 요청 하기 ||

	//--------------------------------------------------
	// 캐쉬로 모든 요청 하기 요청
	//	Param[1] int UseCount
	//	Param[2] List<ShareFormat.CountableItemData> GetItemList
	//	Param[3] delegate_ResultHandler a_ResultHandler
	//	Return   void
	public void GetItem(int UseCount, List<ShareFormat.CountableItemData> GetItemList, delegate_ResultHandler a_ResultHandler){
		if(m_running) return;
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

		ToServer.AcquireInventoryItemChainForCurrencyRequest send_packet = new ToServer.AcquireInventoryItemChainForCurrencyRequest();

		send_packet.CurrentStar = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash];
		send_packet.CurrentMoney = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin];
		// Chain purchases fill only UseStar, so the cost is always charged in Cash. The Coin
		// balance is still sent in CurrentMoney.
		send_packet.UseStar = UseCount;
		send_packet.AcquireItemList = GetItemList;

		Public_Control.HttpGameRequster.RequestUser<ToServer.AcquireInventoryItemChainForCurrencyRequest, ToClient.AcquireInventoryItemChainForCurrencyResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 캐쉬로 모든 요청 하기 요청 성공
	//	Param[1] ToClient.AcquireInventoryItemChainForCurrencyResponse result
	//	Param[2] ToServer.AcquireInventoryItemChainForCurrencyRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.AcquireInventoryItemChainForCurrencyResponse result, ToServer.AcquireInventoryItemChainForCurrencyRequest delivery)
	{
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		// Same flow as the currency reply above, except that only Cash is lowered, because this
		// reply is read for UseStar alone.
		if (result.ResultNumber == 0) {
			//정보 업데이트
			if( result.UseStar > 0 ){
				MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash]-=result.UseStar;
			}//if..
			//아이템 업데이트
			for(int i=0;i<result.AcquireItemList.Count;i++){
				MainSystem.Instance.SetUpdateData(GlobalConsts.ItemTypes.INVENTORY, result.AcquireItemList[i].ItemId, result.AcquireItemList[i].ItemCount ,false);
			}//for..
			UI_Main.m_Top.Update_UI_Top();
			m_ResultHandler.Invoke(true , result.AcquireItemList);
		}//if..
		else{ m_ResultHandler.Invoke (false, null); }
	}//Succ_Connection..

#endregion ------------------------------------------------------------ 캐쉬로 모든 요청하기 --


#region || 아이템으로 아이템 받기 ||

	//--------------------------------------------------
	// 아이템으로 아이템 받기 요청
	//	Param[1] int UseItemID
	//	Param[2] int UseItemCount
	//	Param[3] List<ShareFormat.CountableItemData> GetItemList
	//	Param[4] delegate_ResultHandler a_ResultHandler
	//	Return   void
	public void GetItem(int UseItemID, int UseItemCount, List<ShareFormat.CountableItemData> GetItemList, delegate_ResultHandler a_ResultHandler){
		if(m_running) return;
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

		ToServer.AcquireInventoryItemForItemRequest send_packet = new ToServer.AcquireInventoryItemForItemRequest();

		send_packet.UseItemId = UseItemID;
		send_packet.UseItemCount = UseItemCount;
		// Sends the item count held locally in the Items slot list next to the requested spend
		// count for the same item id.
		send_packet.CurrentUseItemCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(UseItemID );
		send_packet.AcquireItemList = GetItemList;

		Public_Control.HttpGameRequster.RequestUser<ToServer.AcquireInventoryItemForItemRequest, ToClient.AcquireInventoryItemForItemResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 아이템으로 아이템 받기 요청 성공
	//	Param[1] ToClient.AcquireInventoryItemForItemResponse result
	//	Param[2] ToServer.AcquireInventoryItemForItemRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.AcquireInventoryItemForItemResponse result, ToServer.AcquireInventoryItemForItemRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		// The spent item goes through SetUpdateData with true and each gained item with false.
		// Unlike the currency handlers, this branch makes no top UI refresh.
		if (result.ResultNumber == 0) {
			//사용한아이템 업데이트
			MainSystem.Instance.SetUpdateData(GlobalConsts.ItemTypes.INVENTORY, result.UseItemId , result.UseItemCount ,true);

			//획득한 아이템 업데이트
			for(int i=0;i<result.AcquireItemList.Count;i++){
				MainSystem.Instance.SetUpdateData(GlobalConsts.ItemTypes.INVENTORY, result.AcquireItemList[i].ItemId, result.AcquireItemList[i].ItemCount ,false);
			}//for..
			m_ResultHandler.Invoke(true , result.AcquireItemList);
		}
		else{ m_ResultHandler.Invoke (false, null); }
	}//Succ_Connection..

#endregion ---------------------------------------------------------- 아이템으로 아이템 받기 --



#region || 아이템으로 재화 받기 ||

	//--------------------------------------------------
	// 아이템으로 재화 받기 요청
	//	Param[1] int UseItemID
	//	Param[2] int UseItemCount
	//	Param[3] GlobalConsts.CurrencyTypes GetCurrencyType
	//	Param[4] int GetCount
	//	Param[5] delegate_ResultHandler_GetCurrency a_ResultHandlerGetCurrency
	//	Return   void
	public void GetCurrency(int UseItemID, int UseItemCount, GlobalConsts.CurrencyTypes GetCurrencyType, int GetCount, delegate_ResultHandler_GetCurrency a_ResultHandlerGetCurrency){
		if(m_running) return;
		ClearResultHandlers();
		m_ResultHandlerGetCurrency = a_ResultHandlerGetCurrency;

		ToServer.AcquireCurrencyForItemRequest send_packet = new ToServer.AcquireCurrencyForItemRequest();

		send_packet.UseItemId = UseItemID;
		send_packet.UseItemCount = UseItemCount;
		send_packet.UseItemCurrentCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(UseItemID );
		// COIN fills AcquireMoney and CASH fills AcquireStar; any other type requests no currency.
		if( GetCurrencyType == GlobalConsts.CurrencyTypes.COIN ){
			send_packet.AcquireMoney = GetCount;
		}//if..
		else if( GetCurrencyType == GlobalConsts.CurrencyTypes.CASH ){
			send_packet.AcquireStar = GetCount;
		}//else if..

		Public_Control.HttpGameRequster.RequestUser<ToServer.AcquireCurrencyForItemRequest, ToClient.AcquireCurrencyForItemResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 아이템으로 재화 받기 요청 성공
	//	Param[1] ToClient.AcquireCurrencyForItemResponse result
	//	Param[2] ToServer.AcquireCurrencyForItemRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.AcquireCurrencyForItemResponse result, ToServer.AcquireCurrencyForItemRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		// The spent item is removed with the Items slot list's Decrease rather than SetUpdateData,
		// before any currency is credited.
		if (result.ResultNumber == 0) {
			// get_type and cnt start as COIN and 0. If both amounts are positive, both are
			// credited but the star branch runs last and decides the report. For example,
			// AcquireMoney 100 with AcquireStar 20 reports CASH and 20.
			GlobalConsts.CurrencyTypes get_type = GlobalConsts.CurrencyTypes.COIN;
			int cnt = 0;
			//사용한 아이템 업데이트
			MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].Decrease(result.UseItemId, result.UseItemCount);
			//획득한 재화 업데이트
			if( result.AcquireMoney > 0 ){
				MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin]+=result.AcquireMoney;
				cnt = result.AcquireMoney;
			}//if..
			if( result.AcquireStar > 0 ){
				MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash]+=result.AcquireStar;
				get_type = GlobalConsts.CurrencyTypes.CASH;
				cnt = result.AcquireStar;
			}//if..
			UI_Main.m_Top.Update_UI_Top();
			m_ResultHandlerGetCurrency.Invoke(true , get_type, cnt);
		}
		else{ m_ResultHandlerGetCurrency.Invoke (false, GlobalConsts.CurrencyTypes.COIN, 0); }
	}//Succ_Connection..

#endregion ------------------------------------------------------------- 아이템으로 재화 받기 --


}//>>-------
