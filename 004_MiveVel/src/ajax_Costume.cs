/*
 * Buys a costume with a coupon item whose id comes from SettingDB, and hands the caller a result
 * dictionary for display. BuyCostume keeps the costume row in CosData and sends the request.
 * Succ_Connection applies the item and currency changes, unlocks the costume, and builds the
 * dictionary with SetHarvestResultData. That method reads CosData again, so the row must still
 * belong to the request being answered.
 */
using UnityEngine;
using System.Collections.Generic;

using static Public_Control;
using OwlCodeExtensions;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using OwlLibForUnity.Network.Http;

// ------------------------------------------------------ 의상 구매 ------------------------------------------------------
public class ajax_Costume : MonoBehaviour {
	
	/// <summary> ResultHandler </summary>
	public delegate void delegate_ResultHandler( bool arg_connection, Dictionary<ClientConsts.HarvestResult, string> arg_Result );
	/// <summary>
	/// Set by BuyCostume and called once per server answer, or with false and null on connection
	/// failure.
	/// </summary>
	delegate_ResultHandler m_ResultHandler;
	
	/// <summary>
	/// Row of the last costume passed to BuyCostume, read again when the response arrives.
	/// </summary>
	Dictionary<string, string> CosData;
	
	/// <summary> Connection running </summary>
	bool m_running;
	
	
	/// <summary> Connection Fail </summary>
	void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		// The running flag is cleared and failure is reported with a null result; the handler is
		// then dropped.
		m_running = false;
		
		if (m_ResultHandler != null) {
			m_ResultHandler(false, null);
			m_ResultHandler = null;
		}
	}
	
	public void BuyCostume( Dictionary<string, string> a_CosData, delegate_ResultHandler a_ResultHandler ) {
		
		CosData = a_CosData;
		
		// A row with buy_item_count "0" fails immediately through the callback, without a request
		// and before the running check.
		if( CosData[ "buy_item_count" ] == "0" ) {
			a_ResultHandler( false, null );
			return;
		}
		if( m_running ) return;
		
		m_ResultHandler = a_ResultHandler;
		
        AcquireRandomTalkCollectionRequest delivery = new AcquireRandomTalkCollectionRequest(); 
        
        delivery.TalkCollectionId = CosData[ "id" ].ToInt();
        // Current coin and star balances are sent, but their usage is zero: the coupon item is the
        // only payment.
        delivery.CurrentMoney = MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ];
        delivery.CurrentStar = MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ];
        delivery.UseMoney = 0;
        delivery.UseStar = 0;
		
		int Use_ITEM_ID = MainSystem.Instance.SettingDB[ "costume_coupon_item_id" ].ToInt();
		// The coupon count owned is read from the Items slot data.
		delivery.CurrentItemCount = MainSystem.Instance.DataList_SlotType[ ClientConsts.GameData.Items ].GetItemCount( Use_ITEM_ID );
        delivery.UseItemId = Use_ITEM_ID;
        delivery.UseItemCount = CosData[ "buy_item_count" ].ToInt();

		HttpGameRequster.RequestUser<AcquireRandomTalkCollectionRequest, AcquireRandomTalkCollectionResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}
	
	void Succ_Connection(AcquireRandomTalkCollectionResponse result, AcquireRandomTalkCollectionRequest delivery) {
		if( !MainSystem.Instance.PublicResultConnect( delivery.PageName, (int)result.ResultNumber ) ) return;
		
        m_running = false;
		
		if( result.ResultNumber == 0 ) {
			
			// The used coupons are deducted with the server-reported id and count, and any star or
			// coin usage the server returns is subtracted too.
			MainSystem.Instance.SetUpdateData( 2, result.UseItemId, result.UseItemCount, true );
			
	        MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ] -= result.UseStar;
	        MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ] -= result.UseMoney;
			UI_Main.m_Top.Update_UI_Top();
			  
			// The costume is unlocked only when the response says the collection became enabled.
			if( result.IsEnabledTalkCollection ) {
				MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.Costume].SetEnable( result.TalkCollectionId ); 
			}
			
			// ------------- set harvest data -------------				
			m_ResultHandler(true, SetHarvestResultData( result.TalkCollectionId.ToString() ) );
		}
		else {
			m_ResultHandler(false, null);
		}
	}
	
	
	/// <summary>
	/// Artist fields are looked up in ArtistDB by the row's "artist_id", and costume fields come
	/// from CosData. Exp, Coin, GetItemID and GetItemCount are always "0". A missing key in either
	/// table throws KeyNotFoundException.
	/// </summary>
	Dictionary<ClientConsts.HarvestResult, string> SetHarvestResultData( string GetCostumeID ) { 
		Dictionary<ClientConsts.HarvestResult, string> getData = new Dictionary<ClientConsts.HarvestResult, string>();
		
		getData.Add( ClientConsts.HarvestResult.ArtistID, CosData[ "artist_id" ] );
		getData.Add( ClientConsts.HarvestResult.ArtistIcon, MainSystem.Instance.ArtistDB[ CosData[ "artist_id" ] ][ "icon" ] );
		getData.Add( ClientConsts.HarvestResult.ArtistAsset, MainSystem.Instance.ArtistDB[ CosData[ "artist_id" ] ][ "asset_artist" ] );
		getData.Add( ClientConsts.HarvestResult.ArtistAssetVoice, MainSystem.Instance.ArtistDB[ CosData[ "artist_id" ] ][ "asset_voice" ] );
		getData.Add( ClientConsts.HarvestResult.ArtistSpineSkin, MainSystem.Instance.ArtistDB[ CosData[ "artist_id" ] ][ "spine" ] );
		getData.Add( ClientConsts.HarvestResult.ArtistGem, MainSystem.Instance.ArtistDB[ CosData[ "artist_id" ] ][ "gem_icon" ] );
		
		getData.Add( ClientConsts.HarvestResult.ArtistFullName, MainSystem.Instance.ArtistDB[ CosData[ "artist_id" ] ][ "concept_name" ] );
		getData.Add( ClientConsts.HarvestResult.CostumeID, CosData[ "id" ] );
		getData.Add( ClientConsts.HarvestResult.CostumeName, CosData[ "name" ] );
		getData.Add( ClientConsts.HarvestResult.CostumeType, CosData[ "type" ] );
		
		getData.Add( ClientConsts.HarvestResult.Exp, "0" );
		getData.Add( ClientConsts.HarvestResult.Coin, "0" );
		getData.Add( ClientConsts.HarvestResult.GetItemID, "0" );
		getData.Add( ClientConsts.HarvestResult.GetItemCount, "0" );
		
		// Set through the indexer to "1", marking the costume as newly obtained for the result
		// display.
		getData[ ClientConsts.HarvestResult.New ] = string.Format( "{0}", 1 );
		
		return getData;
	}
}
