/*
 * Sends the town requests for the player's own town, a friend's town, avatar slots and
 * decorations, and writes successful replies into the shared state on MainSystem.Instance. Each
 * public method returns at once if a request is in flight, clears all handler slots, stores the
 * caller's handler, builds a packet, passes it to RequestUser with a success method and
 * Fail_Connection, then sets m_running. The success method clears m_running, updates cached state
 * when ResultNumber is 0, and calls the stored handler. One flag and one set of slots mean only
 * one request per instance is outstanding at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using SM_Share.ClientServerPacket;
using ShareUserGameDataFormat;
using OwlCodeExtensions;

public class ajax_Town : MonoBehaviour {

	/// <summary>
	/// Handler slots: a request stores its callback in exactly one of these four, chosen by the
	/// shape of data it returns; the others stay null because each public method clears all four
	/// first.
	/// </summary>
	private delegate_ResultHandler m_ResultHandler = null;
	private delegate_ResultHandler_GetFriendData m_ResultHandler_GetFriendData = null;
	private delegate_ResultHandler_GetDecoList m_ResultHandler_GetDecoList = null;
	private delegate_ResultHandler_SetDecoData m_ResultHandler_SetDecoData = null;
	/// <summary>
	/// True from the moment a request is issued until its reply or failure arrives; while true,
	/// every public method returns at once without calling the handler it was given.
	/// </summary>
	private bool m_running = false;
	/// <summary>
	/// Position in MyTownAvataList that ChangeTownAvata's reply overwrites; kept in a field because
	/// the success method only receives the packets.
	/// </summary>
	private int m_SetIndex;
	
	/// <summary>
	/// Shared failure path for every request in this class. It calls each stored handler with false
	/// and clears it.
	/// </summary>
	private void Fail_Connection( OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state, string message )
	{
		m_running = false;
		// The handlers are copied to locals and the fields cleared before any is called, so a
		// handler that starts a new request (m_running is already false) keeps the handler it
		// registers. Since each request leaves only one slot non-null, in practice one callback
		// runs.
		delegate_ResultHandler rHandler = m_ResultHandler;
		delegate_ResultHandler_GetFriendData rHandler_GetFriendData = m_ResultHandler_GetFriendData;
		delegate_ResultHandler_GetDecoList rHandler_GetDecoList = m_ResultHandler_GetDecoList;
		delegate_ResultHandler_SetDecoData rHandler_SetDecoData = m_ResultHandler_SetDecoData;
		ClearResultHandlers();
		if( rHandler != null )
		{
			rHandler(false);
		}
		if( rHandler_GetFriendData != null )
		{
			rHandler_GetFriendData(false, null, null);
		}
		if( rHandler_GetDecoList != null )
		{
			rHandler_GetDecoList(false, null);
		}
		if( rHandler_SetDecoData != null )
		{
			rHandler_SetDecoData(false, null);
		}
	}
	
	/// <summary>
	/// Each public method calls this before storing its own handler, so a callback left from an
	/// earlier request of another type cannot fire for the new one.
	/// </summary>
	private void ClearResultHandlers()
	{
		m_ResultHandler = null;
		m_ResultHandler_GetFriendData = null;
		m_ResultHandler_GetDecoList = null;
		m_ResultHandler_SetDecoData = null;
	}
	
	
	
	#region GetTownInfo_Player
	public void GetTownInfo_Player( delegate_ResultHandler a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		SM_Share.ClientServerPacket.ToServer.GetTownDataRequest rRequest = new SM_Share.ClientServerPacket.ToServer.GetTownDataRequest();
		
		// long.Parse throws on a key that is null or not a whole number; that happens before
		// m_running is set, so the instance stays usable but the handler stored above stays in its
		// slot.
		rRequest.TargetUserKey	 =		long.Parse(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey]);
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetTownDataRequest,SM_Share.ClientServerPacket.ToClient.GetTownDataResponse>(
			rRequest, Succ_GetTownInfo_Player, Fail_Connection );
		
		m_running = true;
	}
	
	private void Succ_GetTownInfo_Player( SM_Share.ClientServerPacket.ToClient.GetTownDataResponse result, 
	                        	 SM_Share.ClientServerPacket.ToServer.GetTownDataRequest delivery )
	{
		// When PublicResultConnect returns false the method ends here, before m_running is reset
		// or any handler is called; every success method in this class starts the same way.
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if (result.ResultNumber == 0) 
		{
			
			// Slot 1 holds the leader: its avatar id is written to PlayerData, saved locally, and
			// its dress state copied to AvataDress. If more than one entry had slot 1, the last
			// one in the list would win.
			for(int n = 0;n < result.GetTownAvataDataList().Count; ++n)
			{
				if(result.GetTownAvataDataList()[n].TownAvataSlot == 1)
				{
					MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] = result.GetTownAvataDataList()[n].TownAvataId.ToString() ;
					MainSystem.Instance.SaveLocal_String( ClientConsts.PlayerData.LeaderID.ToString() , MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] );
					MainSystem.Instance.AvataDress = result.GetTownAvataDataList()[n].TownAvataDressState;
				}
			}
			
			// The whole list and town data are cached after the leader pass; the unlock,
			// layout-change and avatar-change replies later patch these cached values.
			MainSystem.Instance.MyTownAvataList = result.GetTownAvataDataList();
			MainSystem.Instance.MyTownUserData = result.TownUserData;
			
			m_ResultHandler(true);
		}
		else
		{
			m_ResultHandler(false);
		}
	}
	#endregion
	
	#region GetTownInfo_Friend
	public void GetTownInfo_Friend( string arg_GetUserKey, delegate_ResultHandler_GetFriendData a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler_GetFriendData = a_ResultHandler;
		
		SM_Share.ClientServerPacket.ToServer.GetTownDataRequest rRequest = new SM_Share.ClientServerPacket.ToServer.GetTownDataRequest();
		
		// Same request packet as the player's own town, with the target key taken from the
		// argument; the reply is handed to the caller instead of being cached in MainSystem.
		rRequest.TargetUserKey	 =		long.Parse(arg_GetUserKey);
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetTownDataRequest,SM_Share.ClientServerPacket.ToClient.GetTownDataResponse>(
			rRequest, Succ_GetTownInfo_Friend, Fail_Connection );
		
		m_running = true;
	}
	
	private void Succ_GetTownInfo_Friend( SM_Share.ClientServerPacket.ToClient.GetTownDataResponse result, 
	                        	 SM_Share.ClientServerPacket.ToServer.GetTownDataRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if (result.ResultNumber == 0) 
		{
			m_ResultHandler_GetFriendData(true, result.GetTownAvataDataList(), result.TownUserData);
			
		}
		else
		{
			// On a non-zero result the handler still receives whatever list and town data the
			// reply carries, unlike the player's own lookup, which passes only false.
			m_ResultHandler_GetFriendData(false, result.GetTownAvataDataList(), result.TownUserData);
		}
	}
	#endregion
	
	#region UnlockArtistSlot
	public void UnlockArtistSlot( short SlotID, Dictionary<string, string> townDB,  delegate_ResultHandler a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest rRequest = new SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest();
		// Current balances are sent along with the cost; the reply's UseStar and UseMoney, not
		// these values, are what the success method deducts.
		rRequest.CurrentMoney = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin];
		rRequest.CurrentStar = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash];
		
		// price_type is mapped to an item type: 2 charges stars (Cash), 1 charges coins. Any other
		// type leaves UseStar and UseMoney at the packet's defaults. Both dictionary keys must be
		// present or the indexer throws.
		if( MainSystem.Instance.Get_ItemTypeStringToInt( townDB["price_type"] ) == 2 )			//// star
		{
			rRequest.UseStar = townDB["price_value"].ToInt();
			rRequest.UseMoney = 0;
		}
		else if( MainSystem.Instance.Get_ItemTypeStringToInt( townDB["price_type"] ) == 1 )		//// money
		{
			rRequest.UseStar = 0;
			rRequest.UseMoney = townDB["price_value"].ToInt();
		}
		
		
		rRequest.TownAvataSlot =	SlotID;
		
		// Three Succ_Connection overloads exist; the one bound here is the one whose packet types
		// match this RequestUser call.
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest,SM_Share.ClientServerPacket.ToClient.UnlockTownAvataSlotResponse>(
			rRequest, Succ_Connection, Fail_Connection );
		
		m_running = true;
	}
	
	
	private void Succ_Connection(	SM_Share.ClientServerPacket.ToClient.UnlockTownAvataSlotResponse result, 
	                         	 SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if( result.ResultNumber == 0 )															//// 정상 받아오는게 있으면
		{
			// Balances drop by the amounts the server reports, e.g. Coin 500 with UseMoney 200
			// becomes 300, and the top bar is redrawn to show them.
			MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash] -= result.UseStar;
			MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin] -= result.UseMoney;
			
			UI_Main.m_Top.Update_UI_Top( );
			
			
			// Every cached avatar entry whose slot matches the unlocked slot is marked unlocked;
			// if none matches, the cache is left as is.
			for(int n=0; n< MainSystem.Instance.MyTownAvataList.Count; ++n)
			{
				if( MainSystem.Instance.MyTownAvataList[n].TownAvataSlot == result.TownAvataSlot )
				{
					MainSystem.Instance.MyTownAvataList[n].IsUnlock = true;
				}
			}
			
			
			m_ResultHandler(true);
		}
		else
		{
			m_ResultHandler(false);
		}
	}
	#endregion
	
	
	#region ChangeTownData
	public void ChangeTownDataSet( string a_BG, string a_FG, string a_Tile, delegate_ResultHandler a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		SM_Share.ClientServerPacket.ToServer.ChangeTownRequest rRequest = new SM_Share.ClientServerPacket.ToServer.ChangeTownRequest();
		
		// Starts from the cached town layout so parts the caller does not change are resent with
		// their current ids.
		rRequest.TownBackgoundId	=	MainSystem.Instance.MyTownUserData.TownBackgroundId;
		rRequest.TownForegoundId	=	MainSystem.Instance.MyTownUserData.TownForegroundId;
		rRequest.TownTileId				=	MainSystem.Instance.MyTownUserData.TownTileId;
		
		// Only non-empty strings override: with a_BG null, a_FG "12" and a_Tile "", just the
		// foreground becomes 12.
		if( string.IsNullOrEmpty(a_BG) == false )			{		rRequest.TownBackgoundId	= a_BG.ToInt();			}
		if( string.IsNullOrEmpty(a_FG) == false )			{		rRequest.TownForegoundId	= a_FG.ToInt();			}
		if( string.IsNullOrEmpty(a_Tile) == false )		{		rRequest.TownTileId				= a_Tile.ToInt();		}
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.ChangeTownRequest,SM_Share.ClientServerPacket.ToClient.ChangeTownResponse>(
			rRequest, Succ_Connection, Fail_Connection );
		
		m_running = true;
	}
	
	
	public void ChangeTownData( string a_Type, int arg_UID, delegate_ResultHandler a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		SM_Share.ClientServerPacket.ToServer.ChangeTownRequest rRequest = new SM_Share.ClientServerPacket.ToServer.ChangeTownRequest();
		
		rRequest.TownBackgoundId	=	MainSystem.Instance.MyTownUserData.TownBackgroundId;
		rRequest.TownForegoundId	=	MainSystem.Instance.MyTownUserData.TownForegroundId;
		rRequest.TownTileId				=	MainSystem.Instance.MyTownUserData.TownTileId;
		
		// a_Type is compared with the InteriorType names; a type matching none of the three sends
		// the current layout unchanged.
		if( a_Type == ClientConsts.InteriorType.Background.ToString() )		{			rRequest.TownBackgoundId		= arg_UID;			}
		else if( a_Type == ClientConsts.InteriorType.Foreground.ToString() )	{			rRequest.TownForegoundId	= arg_UID;		}
		else if( a_Type == ClientConsts.InteriorType.Floor.ToString() )		{			rRequest.TownTileId				= arg_UID;		}
		
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.ChangeTownRequest,SM_Share.ClientServerPacket.ToClient.ChangeTownResponse>(
			rRequest, Succ_Connection, Fail_Connection );
		
		m_running = true;
	}
	
	
	
	private void Succ_Connection(	SM_Share.ClientServerPacket.ToClient.ChangeTownResponse result, 
	                         	 SM_Share.ClientServerPacket.ToServer.ChangeTownRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if( result.ResultNumber == 0 )															//// 정상 받아오는게 있으면
		{
			// The cache takes the ids from the reply, not from the request, so it follows what the
			// server accepted.
			MainSystem.Instance.MyTownUserData.TownBackgroundId	=	result.TownBackgoundId	;
			MainSystem.Instance.MyTownUserData.TownForegroundId	=	result.TownForegoundId;
			MainSystem.Instance.MyTownUserData.TownTileId				=	result.TownTileId			;
			
			m_ResultHandler(true);
		}
		else
		{
			m_ResultHandler(false);
		}
	}
	#endregion
	
	
	#region ChangeTownAvata
	public void ChangeTownAvata( TownUserAvataData a_TownAvataData, int a_SetIndex, delegate_ResultHandler a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		// Stored only after the guard, so a call rejected while another request runs does not move
		// the index that pending reply will use.
		m_SetIndex = a_SetIndex;
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest rRequest = new SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest();
		// IsMasterAvata is set on the caller's own object before conversion: ids above 0 are
		// checked with CheckArtistMaster, while 0 or below count as not master.
		if( a_TownAvataData.TownAvataId > 0 )
		{
			a_TownAvataData.IsMasterAvata = MainSystem.Instance.CheckArtistMaster( a_TownAvataData.TownAvataId.ToString() );
		}
		else
		{
			a_TownAvataData.IsMasterAvata = false;
		}
		
		rRequest.ChangeTownUserAvata = SM_Share.ClientServerPacket.ShareFormat.TownAvataData.FromShareUserDataFormat( a_TownAvataData );
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest,SM_Share.ClientServerPacket.ToClient.ChangeTownAvataResponse>(
			rRequest, Succ_Connection, Fail_Connection );
		
		m_running = true;
	}
	
	
	private void Succ_Connection(	SM_Share.ClientServerPacket.ToClient.ChangeTownAvataResponse result, 
	                         	 SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if( result.ResultNumber == 0 )															//// 정상 받아오는게 있으면
		{
			// A changed slot 1 updates the leader id, its local save and AvataDress, the same as
			// the player's town lookup does.
			if( result.ChangedTownUserAvata.TownAvataSlot == 1 )
			{
				MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] = result.ChangedTownUserAvata.TownAvataId.ToString() ;
				MainSystem.Instance.SaveLocal_String( ClientConsts.PlayerData.LeaderID.ToString() , MainSystem.Instance.PlayerData[ClientConsts.PlayerData.LeaderID] );
				MainSystem.Instance.AvataDress = result.ChangedTownUserAvata.ToShareUserDataFormat().TownAvataDressState;
			}
			
			// The reply replaces the cache entry at the index given to ChangeTownAvata, so that
			// index must be a valid position in MyTownAvataList.
			MainSystem.Instance.MyTownAvataList[m_SetIndex] = result.ChangedTownUserAvata.ToShareUserDataFormat();
			
			m_ResultHandler(true);
		}
		else
		{
			m_ResultHandler(false);
		}
	}
	#endregion
	
	
	#region GetTownDecoList
	public void GetTownDecoList( string arg_GetUserKey, delegate_ResultHandler_GetDecoList a_ResultHandler_GetDecoList )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler_GetDecoList = a_ResultHandler_GetDecoList;
		
		SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest rRequest = new SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest();
		
		rRequest.TargetUserKey	 =		long.Parse(arg_GetUserKey);
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest,SM_Share.ClientServerPacket.ToClient.GetTownObjectListResponse>(
			rRequest, Succ_GetTownDecoList, Fail_Connection );
		
		m_running = true;
	}
	
	private void Succ_GetTownDecoList( SM_Share.ClientServerPacket.ToClient.GetTownObjectListResponse result, 
	                        	 SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if (result.ResultNumber == 0) 
		{
			// On success the handler gets the reply's slot list; on failure it gets null, so
			// callers must check the flag before using the list.
			m_ResultHandler_GetDecoList(true, result.TownObjectSlotList);
		}
		else
		{
			m_ResultHandler_GetDecoList(false, null);
		}
	}
	#endregion

	#region SetTownDeco
	public void SetTownDeco( SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot arg_DecoSlot, int arg_SetItemID,
	                         delegate_ResultHandler_SetDecoData a_ResultHandler_SetDecoData )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler_SetDecoData = a_ResultHandler_SetDecoData;
		
		SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest rRequest = new SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest();
		
		// The slot being changed and the inventory item to put in it; the reply carries the
		// resulting slot, which goes to the handler.
		rRequest.CurrentTownObjectSlot	 =		arg_DecoSlot;
		rRequest.InventoryItemId			 =		arg_SetItemID;
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest,SM_Share.ClientServerPacket.ToClient.EquipTownObjectResponse>(
			rRequest, Succ_SetTownDeco, Fail_Connection );
		
		m_running = true;
	}
	
	private void Succ_SetTownDeco( SM_Share.ClientServerPacket.ToClient.EquipTownObjectResponse result, 
	                        	 SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if (result.ResultNumber == 0) 
		{
			// The two inventory updates are independent: the acquired item is applied with count 1
			// and false, the used item with count 1 and true, and each is skipped when the reply
			// reports it empty.
			if( result.IsEmptyAcquireInventoryItem() == false )
			{		MainSystem.Instance.SetUpdateData( GlobalConsts.ItemTypes.INVENTORY, result.AcquireInventoryItemId, 1 , false);			}
			
			if( result.IsEmptyUseInventoryItemId() == false )
			{		MainSystem.Instance.SetUpdateData( GlobalConsts.ItemTypes.INVENTORY, result.UseInventoryItemId, 1 , true);			}
			
			m_ResultHandler_SetDecoData(true, result.ChangeTownObjectSlot);
		}
		else
		{
			m_ResultHandler_SetDecoData(false, null);
		}
	}
	#endregion

	#region SetTownDecoPosition
	public void SetTownDecoPosition( List<SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot> arg_DecoList,
	                         										delegate_ResultHandler_GetDecoList a_ResultHandler_GetDecoList )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		// Reuses the deco-list handler type and slot: success passes the reply's moved slot list,
		// failure passes null.
		m_ResultHandler_GetDecoList = a_ResultHandler_GetDecoList;
		
		SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest rRequest = new SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest();
		
		rRequest.MoveObjectList	=		arg_DecoList;
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest,SM_Share.ClientServerPacket.ToClient.MoveTownObjectResponse>(
			rRequest, Succ_SetTownDecoPosition, Fail_Connection );
		
		m_running = true;
	}
	
	private void Succ_SetTownDecoPosition( SM_Share.ClientServerPacket.ToClient.MoveTownObjectResponse result, 
	                        	 SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if (result.ResultNumber == 0) 
		{
			m_ResultHandler_GetDecoList(true, result.MoveObjectSlotList);
		}
		else
		{
			m_ResultHandler_GetDecoList(false, null);
		}
	}
	#endregion
	/// <summary>
	/// arg_connection is true only when the reply's ResultNumber is 0; connection failures and
	/// non-zero results both give false.
	/// </summary>
	public delegate void delegate_ResultHandler( bool arg_connection );
	public delegate void delegate_ResultHandler_GetFriendData( bool arg_connection, 
																														List<TownUserAvataData> arg_List,
																														SM_Share.ClientServerPacket.ShareFormat.TownData arg_TownUserData );

	public delegate void delegate_ResultHandler_GetDecoList( bool arg_connection, List<SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot> arg_List );
	public delegate void delegate_ResultHandler_SetDecoData( bool arg_connection, SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot arg_Data );
}
