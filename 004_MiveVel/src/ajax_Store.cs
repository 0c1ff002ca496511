using UnityEngine;
using System.Collections.Generic;

using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

/// <summary>
/// Server calls for the shop: the product lists and buying a product with in-game currency.
/// Market (in-app) purchases go through IAPManager instead. One request at a time; a call made
/// while one is in flight is dropped and its handler is never called.
/// </summary>
public class ajax_Store : MonoBehaviour
{
	public delegate void delegate_ResultHandler( bool arg_connection );
	public delegate void delegate_ResultHandler_StoreList( bool arg_connection, List<StoreDataList> arg_List );

	private delegate_ResultHandler m_ResultHandler;
	private delegate_ResultHandler_StoreList m_ResultHandler_StoreList;

	private bool m_running;
	private List<StoreDataList> m_StoreList;

	private void Fail_Connection( HttpRequesterBase.ResponseState state, string message )
	{
		m_running = false;

		if( m_ResultHandler != null )
		{
			m_ResultHandler( false );
			m_ResultHandler = null;
		}
		if( m_ResultHandler_StoreList != null )
		{
			m_ResultHandler_StoreList( false, null );
			m_ResultHandler_StoreList = null;
		}
	}

	private void ClearResultHandlers()
	{
		m_ResultHandler = null;
		m_ResultHandler_StoreList = null;
	}

	private static StoreDataList ToStoreData( IShopProductInfo a_Info, string a_MarketIapId )
	{
		StoreDataList data = new StoreDataList();
		data.shop_product_id = a_Info.ShopProductId;
		data.is_unlimited_buy = a_Info.IsUnlimitedBuy;
		data.shop_cost_type = a_Info.ShopCostType;
		data.shop_cost_amount = a_Info.ShopCostAmount;
		data.display_title = a_Info.DisplayTitle;
		data.display_dc = a_Info.DisplayDc;
		data.display_category = a_Info.DisplayCategory;
		data.market_iap_id = a_MarketIapId;
		data.reward_item_type_1 = (GlobalConsts.ItemTypes)a_Info.RewardItemType_1;
		data.reward_item_id_1 = a_Info.RewardItemId_1;
		data.reward_item_count_1 = a_Info.RewardItemCount_1;
		data.reward_item_type_2 = (GlobalConsts.ItemTypes)a_Info.RewardItemType_2;
		data.reward_item_id_2 = a_Info.RewardItemId_2;
		data.reward_item_count_2 = a_Info.RewardItemCount_2;
		data.reward_item_type_3 = (GlobalConsts.ItemTypes)a_Info.RewardItemType_3;
		data.reward_item_id_3 = a_Info.RewardItemId_3;
		data.reward_item_count_3 = a_Info.RewardItemCount_3;
		return data;
	}

	/// <summary>
	/// Fetches the currency products, then the market products of MainSystem.StoreType, and hands
	/// over both as one list (disabled products left out). The client holds no shop version of its
	/// own, so 0 is sent for it.
	/// </summary>
	public void GetStoreList( delegate_ResultHandler_StoreList a_ResultHandler )
	{
		if( m_running ) return;
		ClearResultHandlers();
		m_ResultHandler_StoreList = a_ResultHandler;
		m_StoreList = new List<StoreDataList>();

		GetNormalProductListRequest request = new GetNormalProductListRequest();
		request.ShopVersion = 0;

		Public_Control.HttpGameRequster.RequestNormal<GetNormalProductListRequest, GetNormalProductListResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( GetNormalProductListResponse result, GetNormalProductListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		if( result.ResultNumber != 0 )
		{
			m_running = false;
			m_ResultHandler_StoreList( false, null );
			return;
		}

		for( int i = 0; i < result.NormalProductList.Count; i++ )
		{
			IShopProductInfo info = result.NormalProductList[i];
			if( info.IsEnable )
				m_StoreList.Add( ToStoreData( info, "-" ) );
		}

		// m_running stays set until the second list has arrived.
		GetMarketProductListRequest request = new GetMarketProductListRequest();
		request.MarketType = MainSystem.Instance.StoreType;
		request.ShopVersion = 0;
		request.MarketVersion = MainSystem.Instance.MarketVersion;

		Public_Control.HttpGameRequster.RequestNormal<GetMarketProductListRequest, GetMarketProductListResponse>( request, Succ_Connection, Fail_Connection, true );
	}

	private void Succ_Connection( GetMarketProductListResponse result, GetMarketProductListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			for( int i = 0; i < result.MarketProductList.Count; i++ )
			{
				IShopProductInfo info = result.MarketProductList[i];
				if( info.IsEnable )
					m_StoreList.Add( ToStoreData( info, result.MarketProductList[i].MarketIapId ) );
			}
			m_ResultHandler_StoreList( true, m_StoreList );
		}
		else
		{
			m_ResultHandler_StoreList( false, null );
		}
	}

	/// <summary>
	/// Buys a_StoreData with the in-game currency its cost type names. The product's cost and
	/// rewards are sent for the server to check; once it accepts them, the same values are applied
	/// here and the product is marked as bought.
	/// </summary>
	public void StoreBuyWithNormal( delegate_ResultHandler a_ResultHandler, StoreDataList a_StoreData )
	{
		if( m_running ) return;
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

		BuyNormalProductRequest request = new BuyNormalProductRequest();
		request.ShopProductId = a_StoreData.shop_product_id;
		request.CostType = a_StoreData.shop_cost_type;
		request.CostAmount = a_StoreData.shop_cost_amount;
		request.CurrenctValueWithCostType = MainSystem.Instance.Get_ItemCount( GlobalConsts.ItemTypes.CURRENCY, (int)a_StoreData.shop_cost_type );
		request.RewardItemType_1 = a_StoreData.reward_item_type_1;
		request.RewardItemId_1 = a_StoreData.reward_item_id_1;
		request.RewardItemCount_1 = a_StoreData.reward_item_count_1;
		request.RewardItemType_2 = a_StoreData.reward_item_type_2;
		request.RewardItemId_2 = a_StoreData.reward_item_id_2;
		request.RewardItemCount_2 = a_StoreData.reward_item_count_2;
		request.RewardItemType_3 = a_StoreData.reward_item_type_3;
		request.RewardItemId_3 = a_StoreData.reward_item_id_3;
		request.RewardItemCount_3 = a_StoreData.reward_item_count_3;

		Public_Control.HttpGameRequster.RequestUser<BuyNormalProductRequest, BuyNormalProductResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( BuyNormalProductResponse result, BuyNormalProductRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.SetUpdateData( GlobalConsts.ItemTypes.CURRENCY, (int)delivery.CostType, delivery.CostAmount, true );

			// An empty reward slot has a count of 0.
			if( delivery.RewardItemCount_1 > 0 )
				MainSystem.Instance.SetUpdateData( delivery.RewardItemType_1, delivery.RewardItemId_1, delivery.RewardItemCount_1, false );
			if( delivery.RewardItemCount_2 > 0 )
				MainSystem.Instance.SetUpdateData( delivery.RewardItemType_2, delivery.RewardItemId_2, delivery.RewardItemCount_2, false );
			if( delivery.RewardItemCount_3 > 0 )
				MainSystem.Instance.SetUpdateData( delivery.RewardItemType_3, delivery.RewardItemId_3, delivery.RewardItemCount_3, false );

			// UI_Comp_Store_Normal hides a bought product unless it is unlimited.
			MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.StoreBuyList ].SetEnable( delivery.ShopProductId );

			UI_Main.m_Top.Update_UI_Top();

			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );
		}
	}
}
