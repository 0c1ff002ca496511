/*
 * Sends the concert requests to the game server through HttpGameRequster and reports each outcome
 * to a callback supplied by the caller. The requests are state query, start, cancel, complete, two
 * kinds of reward claim, and time reduction. Each public method does nothing while m_running is
 * set. Otherwise it clears all stored callbacks, stores its own, builds the request from
 * MainSystem.Instance.ConcertData or the tables it is given, and sets m_running. The matching
 * Succ_Connection overload, chosen by the response type, clears m_running, updates MainSystem data
 * and the top UI, and calls the stored callback. Fail_Connection reports failure to whichever
 * callback is stored.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using static Public_Control;
using OwlCodeExtensions;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using OwlLibForUnity.Network.Http;

public class ajax_Concert : MonoBehaviour {

	/// <summary> ResultHandler </summary>
	public delegate void delegate_ResultHandler( bool arg_connection );
	/// <summary>
	/// Callback for cancel, start, complete and reduce time, reporting only success or failure.
	/// </summary>
	delegate_ResultHandler m_ResultHandler;

	/// <summary> ResultHandler_State </summary>
	public delegate void delegate_ResultHandler_State( ClientConsts.ConcertState arg_connection );
	/// <summary>
	/// Callback used only by GetConcertState.
	/// </summary>
	delegate_ResultHandler_State m_ResultHandler_State;
	
	
	/// <summary> ResultHandler_GetReward </summary>
	public delegate void delegate_ResultHandler_GetReward( bool arg_connection, AcquireExploreRewardResponse arg_result );
	/// <summary>
	/// Callback used by both reward methods; on a server answer it also receives the full response.
	/// </summary>
	delegate_ResultHandler_GetReward m_ResultHandler_GetReward;
	
	
	/// <summary> Connection running </summary>
	bool m_running;
	
	/// <summary>
	/// Set by ConcertStart to the row's playtime times 60, so playtime "30" gives 1800, and sent as
	/// ExploreIntervalSecond.
	/// </summary>
	int m_set_pushTime;
	
	
	/// <summary> Connection Fail </summary>
	void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		// The handlers are copied to locals and the fields cleared before any callback runs. A
		// callback can then start a new request (m_running is already false) without the handler
		// it stores being wiped here.
		m_running = false;
		delegate_ResultHandler rHandler = m_ResultHandler;
		delegate_ResultHandler_State rHandler_State = m_ResultHandler_State;
		delegate_ResultHandler_GetReward rHandler_GetReward = m_ResultHandler_GetReward;
		ClearResultHandlers();
		
		// Each public method stores only one handler, so normally just one of these three branches
		// fires.
		if (rHandler != null) {
			rHandler(false);
		}
		if (rHandler_State != null) {
			rHandler_State(ClientConsts.ConcertState.Error);
		}
		if (rHandler_GetReward != null) {
			rHandler_GetReward(false, null);
		}
	}
	
	void ClearResultHandlers()
	{
		m_ResultHandler = null;
		m_ResultHandler_State = null;
		m_ResultHandler_GetReward = null;
	}
	
	
	// ------------------------------------------------------ Get State ------------------------------------------------------
	public void GetConcertState( delegate_ResultHandler_State a_ResultHandler ) {
		// A call made while a request is in flight is dropped, and its callback is never invoked.
		if( m_running ) return;
		
		ClearResultHandlers();
		m_ResultHandler_State = a_ResultHandler;
		
		GetRunningExploreRequest delivery = new GetRunningExploreRequest( ); 
		
		HttpGameRequster.RequestUser<GetRunningExploreRequest, GetRunningExploreResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	void Succ_Connection(GetRunningExploreResponse result, GetRunningExploreRequest delivery) {
		// If PublicResultConnect rejects the page name and result number, the handler returns here
		// without calling back.
		if( !MainSystem.Instance.PublicResultConnect( delivery.PageName, (int)result.ResultNumber ) ) return;
		
		m_running = false;
		
		// The whole response is kept as ConcertData; cancel, complete, reward and reduce time read
		// ExploreId, ExplredCount and the slot list from it.
		MainSystem.Instance.ConcertData = result;
		
		// The cooldown and local push are set for any result that passed PublicResultConnect, not
		// only for 0.
		MainSystem.Instance.Setup_Cooltime( ClientConsts.CoolTimeType.Concert, result.LeftCompleteInSecond );
		PushNotificationManager.SetLocalPush( ClientConsts.PushType.Concert );
		
		// Result 0 maps to Play, 548 to Standby, and any other value to Error.
		if( result.ResultNumber == 0 ) {
			m_ResultHandler_State( ClientConsts.ConcertState.Play );
		}
		else if( result.ResultNumber == 548 ) {
			m_ResultHandler_State( ClientConsts.ConcertState.Standby );
		}
		else {
			m_ResultHandler_State( ClientConsts.ConcertState.Error );
		}
		m_ResultHandler_State = null;
	}
	
	
	
	
	// ------------------------------------------------------ Cancel ------------------------------------------------------
	public void ConcertCancel( delegate_ResultHandler a_ResultHandler ) {
		if( m_running ) return;
		
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		CancelExploreRequest delivery = new CancelExploreRequest(); 
		
		// The running concert is identified by the ExploreId and ExplredCount of the stored
		// ConcertData.
		delivery.ExploreId = MainSystem.Instance.ConcertData.ExploreId;
		delivery.ExploredCount = MainSystem.Instance.ConcertData.ExplredCount;
		
		HttpGameRequster.RequestUser<CancelExploreRequest, CancelExploreResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	void Succ_Connection(CancelExploreResponse result, CancelExploreRequest delivery) {
		if( !MainSystem.Instance.PublicResultConnect( delivery.PageName, (int)result.ResultNumber ) ) return;
		
        m_running = false;
		
		if( result.ResultNumber == 0 ) {
			// The callback gets true only for result 0.
			m_ResultHandler(true);
		}
		else {
			m_ResultHandler(false);
		}
	}
	
	
	
	
	// ------------------------------------------------------ Start ------------------------------------------------------
	public void ConcertStart( Dictionary<string, string> ConcertDB, List<int> MemberDB, delegate_ResultHandler a_ResultHandler ) {
		if( m_running ) return;
		
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		StartExploreRequest delivery = new StartExploreRequest( ); 
		
		// The row must contain "id", "use_coin", "limit_type" and "playtime", or the Dictionary
		// indexer throws KeyNotFoundException.
		delivery.ExploreId = ConcertDB["id"].ToInt();
		delivery.UseMoney = ConcertDB["use_coin"].ToInt();
		// Only the coin cost comes from the row; star and inventory item usage are always sent as
		// zero.
		delivery.UseStar = 0;
		delivery.UseInventoryItemId = 0;
		delivery.UseInventoryItemCount = 0; 
		delivery.CurrentUseInventoryItemCount = 0;
		// Only the exact string "0" marks a limited concert; any other value, including an empty
		// string, sends unlimited.
		if( ConcertDB["limit_type"] == "0" ) {
			delivery.IsUnlimitedType = false;
		}
		else {
			delivery.IsUnlimitedType = true;
		}
		m_set_pushTime = ConcertDB["playtime"].ToInt() * 60;
		delivery.ExploreIntervalSecond = m_set_pushTime;
		delivery.ExploreAvataIdList = MemberDB;
		
		delivery.RewardVersion = 1; 
		
		// The same object is added four times to HelpFriendList and is also used as HelpNonFriend.
		StartExploreRequest.ExploreHelpUser Blank = new StartExploreRequest.ExploreHelpUser(); 
		Blank.UserKey = 0;
		Blank.AvataId = 0;
		
		List<StartExploreRequest.ExploreHelpUser> Helper_friends = new List<StartExploreRequest.ExploreHelpUser>();
		
		// blank
		Helper_friends.Add( Blank );
		Helper_friends.Add( Blank );
		Helper_friends.Add( Blank );
		Helper_friends.Add( Blank );
		
		delivery.HelpFriendList = Helper_friends;
		delivery.HelpNonFriend = Blank;

		delivery.EventKey = 0;

		HttpGameRequster.RequestUser<StartExploreRequest, StartExploreResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}
	
	void Succ_Connection(StartExploreResponse result, StartExploreRequest delivery) {
		if( !MainSystem.Instance.PublicResultConnect( delivery.PageName, (int)result.ResultNumber ) ) return;
		
        m_running = false;
		
		if( result.ResultNumber == 0 ) {
			
			// The coin and star amounts reported by the server are subtracted locally, and the top
			// bar is refreshed only when either amount is positive.
			if( result.UseMoney > 0 || result.UseStar > 0 ) {
				MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ] -= result.UseMoney;
				MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ] -= result.UseStar;
				UI_Main.m_Top.Update_UI_Top();
			}
			// Items are decremented from the Items slot data only when the server reports an item
			// id above zero.
			if( result.UseInventoryItemId > 0 ) {
				MainSystem.Instance.DataList_SlotType[ ClientConsts.GameData.Items ].Decrease( result.UseInventoryItemId, result.UseInventoryItemCount );
			}
			
			m_ResultHandler(true);
		}
		else {
			m_ResultHandler(false);
		}
		m_ResultHandler = null;
	}
	
	



    // ------------------------------------------------------ Complete ------------------------------------------------------
    public void CompleteConcert( int GetEXP, delegate_ResultHandler a_ResultHandler ) {
		if( m_running ) return;
		
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		CompleteExploreRequest delivery = new CompleteExploreRequest(); 
		
		delivery.ExploreId = MainSystem.Instance.ConcertData.ExploreId;
		delivery.ExploredCount = MainSystem.Instance.ConcertData.ExplredCount;
		delivery.IsUnlimitedType = MainSystem.Instance.ConcertData.IsUnlimitedType;

		// No EXP is requested once the player's level reaches SettingDB "level_limit". For
		// example, level 50 with a limit of 50 sends 0.
		if( MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] >= MainSystem.Instance.SettingDB["level_limit"].ToInt() ) {
			delivery.AcquireExp = 0;
		}
		else {
			delivery.AcquireExp = GetEXP;
		}
		
		HttpGameRequster.RequestUser<CompleteExploreRequest, CompleteExploreResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	void Succ_Connection(CompleteExploreResponse result, CompleteExploreRequest delivery) {
		if( !MainSystem.Instance.PublicResultConnect( delivery.PageName, (int)result.ResultNumber ) ) return;
		
        m_running = false;
		
		if( result.ResultNumber == 0 ) {
			
			// On success, achievements are updated, EXP is added, the concert id is marked
			// enabled, the level and top UI are refreshed, and the concert push is removed.
			MainSystem.Instance.UpdateAchievementData( result.AchievementStatus );
			
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Exp ] += result.AcquireExp;
			
			MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.Concert].SetEnable( result.ExploreId );
			
			UI_Main.m_Top.Update_UI_Top();
			UI_Main.m_Top.Update_UI_Lv();
			
			PushNotificationManager.DelLocalPush( ClientConsts.PushType.Concert );
			
			m_ResultHandler(true);
		}
		else {
			m_ResultHandler(false);
		}
	}
	
	
	
	
    // ------------------------------------------------------ Get Reward ------------------------------------------------------
    public void GetDeleteConcertReward( RunningExploreAvataSlotInfo AvataInfo, delegate_ResultHandler_GetReward a_ResultHandler ) {
		// Builds the same reward request as GetConcertReward but with fixed reward type, id and
		// count of 1, without consulting ConcertDB.
		if( m_running ) return;
		
		ClearResultHandlers();
		m_ResultHandler_GetReward = a_ResultHandler;
		
		AcquireExploreRewardRequest delivery = new AcquireExploreRewardRequest(); 
        
        delivery.ExploreId = MainSystem.Instance.ConcertData.ExploreId;
        delivery.ExploredCount = MainSystem.Instance.ConcertData.ExplredCount;
        delivery.AvataSlotNumber = AvataInfo.SlotNumber;
		delivery.AvataId = AvataInfo.AvataId;
        delivery.RewardItemType = (GlobalConsts.ItemTypes)1;
        delivery.RewardItemId = 1;
        delivery.RewardItemCount = 1;

		HttpGameRequster.RequestUser<AcquireExploreRewardRequest, AcquireExploreRewardResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}
	
	/// <summary>
	/// Claims one avatar slot's reward; the reward item and count are computed from ConcertDB and
	/// SettingDB.
	/// </summary>
	public void GetConcertReward( RunningExploreAvataSlotInfo AvataInfo, delegate_ResultHandler_GetReward a_ResultHandler ) {
		if( m_running ) return;
		
		ClearResultHandlers();
		m_ResultHandler_GetReward = a_ResultHandler;
		
		AcquireExploreRewardRequest delivery = new AcquireExploreRewardRequest(); 
        
        delivery.ExploreId = MainSystem.Instance.ConcertData.ExploreId;
        delivery.ExploredCount = MainSystem.Instance.ConcertData.ExplredCount;
        delivery.AvataSlotNumber = AvataInfo.SlotNumber;
		delivery.AvataId = AvataInfo.AvataId;
		
		// [ 일정 개수 일치 시 추가 보상 ] , [ 부가 보상 ]
		string condition_type = MainSystem.Instance.ConcertDB[ MainSystem.Instance.ConcertData.ExploreId.ToString( ) ][ "condition_type" ];
		// addReward multiplies the reward count. It stays 1 unless the bonus condition below
		// holds.
		int addReward = 1;
		bool bonus = false;
		// A condition_type of "-" skips the check. Only "artist" and "artist_master" are tested:
		// the bonus applies when the slot's AvataId as text equals condition_value. For example,
		// value "12" with AvataId 12 uses SettingDB "concert_reward_bonus".
		if( condition_type != "-" ) {
			if( condition_type == "artist" || condition_type == "artist_master" ) {
				string condition_value = MainSystem.Instance.ConcertDB[ MainSystem.Instance.ConcertData.ExploreId.ToString( ) ][ "condition_value" ];
				if( AvataInfo.AvataId.ToString( ) == condition_value ) { // 참여 가수일 경우
					addReward = MainSystem.Instance.SettingDB["concert_reward_bonus"].ToInt();
					bonus = true;
				}
			}
		}
		
		// The number of artists listed in entry_artist is compared with the number of slots whose
		// AvataId is above zero. When they are equal, for example 3 and 3,
		// GetConcertCompleteReward is told the cast is full.
		string entry_artist = MainSystem.Instance.ConcertDB[ MainSystem.Instance.ConcertData.ExploreId.ToString( ) ][ "entry_artist" ];
		List<string> artist_All = MainSystem.Instance.SplitStringForList( entry_artist );
		float maxArtist = artist_All.Count;
		float Artist = 0;
		for(int i=0; i<MainSystem.Instance.ConcertData.ExploreAvataSlotList.Count; i ++) {
			if( MainSystem.Instance.ConcertData.ExploreAvataSlotList[i].AvataId > 0 ) Artist ++;
		}
		// ---------------
        
        Dictionary<ClientConsts.RewardItem, string> RewardData = MainSystem.Instance.GetConcertCompleteReward( bonus, MainSystem.Instance.ConcertData.ExploreId.ToString( ), MainSystem.Instance.ConcertData.RewardVersion, ( maxArtist == Artist ? true : false ) );
		// The count from the reward table is multiplied by addReward, so a count of 2 with a bonus
		// of 3 sends 6.
		delivery.RewardItemType = MainSystem.Instance.Get_ItemTypeIntToKey( RewardData[ClientConsts.RewardItem.Type].ToInt() );
        delivery.RewardItemId = RewardData[ClientConsts.RewardItem.ID].ToInt();
        delivery.RewardItemCount = RewardData[ClientConsts.RewardItem.Count].ToInt() * addReward;

		HttpGameRequster.RequestUser<AcquireExploreRewardRequest, AcquireExploreRewardResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}
	

	void Succ_Connection(AcquireExploreRewardResponse result, AcquireExploreRewardRequest delivery) {
		if( !MainSystem.Instance.PublicResultConnect( delivery.PageName, (int)result.ResultNumber ) ) return;
		
        m_running = false;
		
		if( result.ResultNumber == 0 ) {
			
			MainSystem.Instance.SetUpdateData( result.RewardItemType, result.RewardItemId, result.RewardItemCount, false );
			
			// Clears IsExistReward on the slot whose SlotNumber matches the response, so the local
			// slot list shows the claim without a new state query.
			for(int i=0; i<MainSystem.Instance.ConcertData.ExploreAvataSlotList.Count; i ++) {
				if( MainSystem.Instance.ConcertData.ExploreAvataSlotList[i].SlotNumber == result.AvataSlotNumber ) {
					MainSystem.Instance.ConcertData.ExploreAvataSlotList[i].IsExistReward = false;
				}
			}
			
			UI_Main.m_Top.Update_UI_Top();
			m_ResultHandler_GetReward(true, result);
		}
		else {
			// Unlike Fail_Connection, a rejected result still passes the response object instead
			// of null.
			m_ResultHandler_GetReward(false, result);
		}
	}
	
	
	
	
    // ------------------------------------------------------ Reduce Time ------------------------------------------------------
	public void ReduceTime( delegate_ResultHandler a_ResultHandler, string TutorialOnlyValue = "0" ) {
		if( m_running ) return;
		
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		DecreaseExploreLeftTimeRequest delivery = new DecreaseExploreLeftTimeRequest(); 
        
        delivery.ExploreId = MainSystem.Instance.ConcertData.ExploreId;
		// The item type, id and count unit come from SettingDB. The time one unit removes is that
		// item's ItemDB "value" in minutes, converted to seconds.
		delivery.UseItemType = MainSystem.Instance.Get_ItemTypeStringToKey( MainSystem.Instance.SettingDB["concert_complete_itemType"] );
		delivery.UseItemId = MainSystem.Instance.SettingDB["concert_complete_itemID"].ToInt();
		int R_count = MainSystem.Instance.SettingDB["concert_complete_itemCount"].ToInt();
		int seconds = MainSystem.Instance.ItemDB[ MainSystem.Instance.SettingDB["concert_complete_itemID"] ][ "value" ].ToInt() * 60;
		
        // Once TutorialComplete[3] is set, the count covers the whole remaining cooldown. For
        // example, 1500 s left, value 10 (600 s) and unit 1 give ceil(2.5) × 1 = 3.
        if( MainSystem.Instance.TutorialComplete[3] ) {
            TimeSpan ts = MainSystem.Instance.CoolTimeData[ ClientConsts.CoolTimeType.Concert ] - DateTime.Now;
            int new_count = Mathf.CeilToInt( (float)ts.TotalSeconds / seconds ) * R_count;
            delivery.UseItemCount = new_count;
        }
        else {
			// Before that, the count is the smaller of the owned item count and CollectionRewardDB
			// "598" reward_count.
			if( MainSystem.Instance.CollectionRewardDB["598"]["reward_count"].ToInt() > MainSystem.Instance.Get_ItemCount( delivery.UseItemType, delivery.UseItemId ) ) {
				delivery.UseItemCount = MainSystem.Instance.Get_ItemCount( delivery.UseItemType, delivery.UseItemId );
			}
			else {
				delivery.UseItemCount = MainSystem.Instance.CollectionRewardDB["598"]["reward_count"].ToInt();
			}
        }
		delivery.CurrentUseItemCount = MainSystem.Instance.Get_ItemCount( delivery.UseItemType, delivery.UseItemId );
        
		delivery.DecreaseCountUnit = R_count;
		delivery.DecreaseTimeUnitPerUseCountUnit = TimeSpan.FromSeconds( seconds );

		HttpGameRequster.RequestUser<DecreaseExploreLeftTimeRequest, DecreaseExploreLeftTimeResponse>( delivery, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}
	
	void Succ_Connection(DecreaseExploreLeftTimeResponse result, DecreaseExploreLeftTimeRequest delivery) {
		if( !MainSystem.Instance.PublicResultConnect( delivery.PageName, (int)result.ResultNumber ) ) return;
		
        m_running = false;
		
		if( result.ResultNumber == 0 ) {
			
			// On success, the used items are deducted, the cooldown is reset from
			// ExploreLeftSecond, and the local push is rescheduled for the new end time.
			MainSystem.Instance.SetUpdateData( result.UseItemType, result.UseItemId, result.UseItemCount, true );
			MainSystem.Instance.Setup_Cooltime( ClientConsts.CoolTimeType.Concert, result.ExploreLeftSecond );
			
			UI_Main.m_Top.Update_UI_Top();
			
			PushNotificationManager.SetLocalPush( ClientConsts.PushType.Concert );
			
			m_ResultHandler(true);
		}
		else if( result.ResultNumber == 569 ) {
			m_ResultHandler(false);
		}
		else if( result.ResultNumber == 570 ) {
			m_ResultHandler(false);
		}
		else {
			m_ResultHandler(false);
		}
	}
}
