/*
 * Sends the player's account requests to the game server through Public_Control.HttpGameRequster
 * and copies the answers into MainSystem.Instance stores: PlayerData, PlayerInfo, data lists and
 * local saves. Each public entry point stores the caller's handler in m_ResultHandler, sends one
 * typed request and sets m_running, so a second entry call is ignored until a response handler or
 * Fail_Connection clears it. Replies arrive at the Succ_Connection overload that matches the
 * request/response type pair, and every request shares Fail_Connection. GetUserData starts a chain
 * of nine requests in fixed order; each success handler fires the next one on result 0, and true
 * is reported only after the last.
 */
using UnityEngine;

using System.Security.Cryptography;

using OwlLibForUnity.Network.Http;     


public class ajax_UserData : MonoBehaviour
{
	/// <summary>
	/// Callback reported to callers: true when the request, or the whole GetUserData chain,
	/// succeeded, and false on a non-zero result code or a connection failure.
	/// </summary>
	public delegate void delegate_ResultHandler (bool arg_connection);
	/// <summary>
	/// One handler is shared by all requests, and each public entry point overwrites it. The
	/// m_running guard is what stops a second request from replacing the handler of one still
	/// pending. The chain steps reached from GetUserData reuse the handler GetUserData stored.
	/// </summary>
	private delegate_ResultHandler m_ResultHandler;
	//---------------------------------//

	private bool m_running;
	/// <summary>
	/// Holds the comment text from UpdateUserComment until its response arrives, because the
	/// success handler writes this value into PlayerData instead of reading it from the response.
	/// </summary>
	private string m_temp_comment;

	//---------------------------------//

	private void Fail_Connection (HttpRequesterBase.ResponseState state, string message)
	{
		// Shared failure callback for every request: it clears m_running so entry points accept
		// calls again, plays an alert and shows string 201, then reports false. Because the
		// handler is nulled afterwards, a second failure before a new entry call reports to
		// nobody.
		m_running = false;

		SoundSystem.PlaySE( "SE_alert" );
		UI_Public.m_MsgBox.ShowMsgBox( MainSystem.Instance.StringDB[ 201 ], null , false );

		// The null check is needed because UpdateUserData clears m_ResultHandler, so its
		// failure reaches this point with no handler.
		if( m_ResultHandler != null )
		{
			m_ResultHandler( false );		
			m_ResultHandler = null;
		}
	}

	//========================반드시 구현해야 하는 부분=========================
	//커넥션 성공 시 처리 방법에 대한 정의
	//========================반드시 구현해야 하는 부분=========================

	//로그인 정보를 요청한다.
	public void UserLogin( delegate_ResultHandler a_ResultHandler )
	{
		// While a request started by an entry point is pending, this call returns at once and the
		// passed handler is never invoked.
		if (m_running == true)
			return;

		m_ResultHandler = a_ResultHandler;
		SM_Share.ClientServerPacket.ToServer.LoginRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.LoginRequest ();
		// The Succ_Connection method group resolves to the LoginResponse/LoginRequest overload
		// from the generic arguments; the reply later arrives there or at Fail_Connection.
		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.LoginRequest, SM_Share.ClientServerPacket.ToClient.LoginResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );					// 서버 로그인

		m_running = true;
	}

	/// <summary>
	/// Returns immediately when PublicResultConnect rejects the page/result pair. Otherwise it
	/// clears m_running and branches on ResultNumber: 0 stores the profile, 305 shows string 291
	/// formatted with the stored SVKey, and any other code reports false.
	/// </summary>
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.LoginResponse result, SM_Share.ClientServerPacket.ToServer.LoginRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;

		m_running = false;
		

		if( result.ResultNumber == 0 )
		{
			// --------- game data setting ---------
			
			// key setting
			Public_Control.HttpGameRequster.SetServerKey( result.ServerKey );

			//저장된 데이터 셋팅
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.Nick ] = result.Nick;
			// Numeric ids are stored as strings in PlayerData; UpdateUserAvata later reads
			// AvataIcon and IllustID back with int.Parse, so these entries must stay numeric text.
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.AvataIcon ] = result.AvataId.ToString();
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.IllustID ] = result.AvataIllustId.ToString();
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.Comment ] = result.Comment;

			//장착 배지 정보
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.Equip1 ] = result.BadgeSlot_1.ToString();
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.Equip2 ] = result.BadgeSlot_2.ToString();
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.Equip3 ] = result.BadgeSlot_3.ToString();

			// 게임 관련 데이터 저장
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Count1 ] = result.TotalMandrakeCount;
			// Both counters land in PlayerInfo, and UpdateUserData later recomputes them and sends
			// them back.
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Count2 ] = result.TotalIllustCount;

			//대표 곡정보 셋팅
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.LeaderID ] = result.AvataLeaderId.ToString() ;
			// LeaderID is also written to local storage; an enum member's ToString gives its name,
			// so the key is the text LeaderID.
			MainSystem.Instance.SaveLocal_String( ClientConsts.PlayerData.LeaderID.ToString(), MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.LeaderID ] );

			//의상 정보
			MainSystem.Instance.AvataDress = result.CreateAvataLeaderDressEnableStore();

			// --------- game data setting end ---------

			// --------- game server or tapjoy ---------
			Public_Control.m_TapjoyManager.Tapjoy_SetUserID( MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.UserKey ] );

			// --------- game server or tapjoy end ---------

			m_ResultHandler( true );	
		}
		else if( result.ResultNumber == 305 )
		{
			SoundSystem.PlaySE( "SE_alert" );
			UI_Public.m_MsgBox.ShowMsgBox( string.Format( MainSystem.Instance.StringDB[ 291 ], MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.SVKey ] ), null, false );
		}
		else
		{
			// Any other non-zero code reports false without showing a message in this method.
			m_ResultHandler( false );	
		}
	}



	//게임에서 필요한 데이터를 요청한다.
	public void GetUserData( delegate_ResultHandler a_ResultHandler )
	{
		// Same guard as UserLogin. m_running then stays set across the chain until the final
		// quest-state handler or Fail_Connection clears it.
		if (m_running == true)
			return;

		m_ResultHandler = a_ResultHandler;
		SM_Share.ClientServerPacket.ToServer.UserGameDataRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.UserGameDataRequest ();
		// Starts the chain in this order: game data, furniture book, seed book, interior, story,
		// illustration rewards, talk collection, store purchases, quest completion.
		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.UserGameDataRequest, SM_Share.ClientServerPacket.ToClient.UserGameDataResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );

		m_running = true;
	}

	/// <summary>
	/// Step one copies currency, level and experience into PlayerInfo and four lists into the data
	/// lists. It then requests the next step instead of reporting, because m_ResultHandler(true)
	/// comes only from the final step.
	/// </summary>
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.UserGameDataResponse result, SM_Share.ClientServerPacket.ToServer.UserGameDataRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		

		if( result.ResultNumber == 0 )
		{
			// Money goes to Coin and Star goes to Cash; the nickname and avatar handlers subtract
			// spent amounts from these same two PlayerInfo slots.
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ] = result.Money;
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ] = result.Star;
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Lv ] = result.Level;
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Exp ] = result.Exp;
			
			
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.Artist, result.GetMandrakeNormal() );
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.ArtistMix, result.GetMandrakeComposite() );
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.Items, result.GetInventory() );
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.Illust, result.GetIllust() );

			GetFurnitureCollectionBookData( );
		}
		else
		{
			m_ResultHandler( false );	
		}
	}

	//가구 도감 리스트 가져옴
	private void GetFurnitureCollectionBookData()
	{
		SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest, SM_Share.ClientServerPacket.ToClient.GetItemCollectionListResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );
	}

	/// <summary>
	/// Step two stores the result of GetTalkCollection under CollectionFurniture and continues with
	/// the seed book; a non-zero result stops the chain and reports false.
	/// </summary>
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.GetItemCollectionListResponse result, SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.CollectionFurniture, result.GetTalkCollection() );

			GetSeedInvenList( );
		}
		else
		{
			m_ResultHandler( false );	
		}
	}

	//씨앗 도감 리스트 가져옴
	private void GetSeedInvenList()
	{
		SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest, SM_Share.ClientServerPacket.ToClient.GetSeedBookResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );
	}

	/// <summary>
	/// Step three puts the seed book into the Seed list, then requests the interior inventory.
	/// </summary>
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.GetSeedBookResponse result, SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		
		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.Seed, result.GetSeedBook() );

			GetInteriorItemList( );
		}
		else
		{
			m_ResultHandler( false );	
		}
	}

	// 인테리어 아이템 리스트
	private void GetInteriorItemList()
	{
		SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest, SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );					// 서버로 요청
	}

	/// <summary>
	/// Step four stores the interior inventory, then starts the story request.
	/// </summary>
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse result, SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		
		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.Interior, result.GetInteriorInventory() );

			GetStoryData();
		}
		else
		{
			m_ResultHandler( false );	
		}
	}
	

	// 스토리정보를 요청한다.
	public void GetStoryData ()
	{
		// GetStoryData is public and has no m_running check or handler argument. Called on its
		// own, it runs the rest of the chain from here and reports to whatever m_ResultHandler
		// last held.
		SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest, SM_Share.ClientServerPacket.ToClient.GetExploreCompleteListResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );					// 서버로 요청
	}
	
	/// <summary>
	/// Step five stores the completed explore list under the Concert key.
	/// </summary>
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.GetExploreCompleteListResponse result, SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.Concert, result.GetExploreComplete() );

			//다음 데이터를 요청
			GetIllustRewardData();
		}
		else
		{
			m_ResultHandler( false );	
		}
	}

	
	// 씬 일러스트 보상 정보를 요청한다.
	public void GetIllustRewardData ()
	{
		// Step six; this request and the next two name their success handlers explicitly instead
		// of using a Succ_Connection overload.
		SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest, SM_Share.ClientServerPacket.ToClient.GetIllustRewardRecordListResponse > ( reqHeader, Succ_GetIllustRewardData, Fail_Connection, true );
	}
	
	/// <summary>
	/// Stores the illustration reward records, then requests the talk collection.
	/// </summary>
	private void Succ_GetIllustRewardData (SM_Share.ClientServerPacket.ToClient.GetIllustRewardRecordListResponse result, SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.IllustReward, result.GetIllustRewardRecordList() );
			
			//다음 데이터를 요청
			GetTalkCollectionData();
		}
		else
		{
			m_ResultHandler( false );	
		}
	}

	
	// 토크리스트 정보를 요청한다.
	public void GetTalkCollectionData ()
	{
		SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest, SM_Share.ClientServerPacket.ToClient.GetTalkCollectionListResponse > ( reqHeader, Succ_GetTalkCollectionData, Fail_Connection, true );
	}
	
	/// <summary>
	/// Step seven stores the talk collection under the Costume key, then requests the store
	/// purchase records.
	/// </summary>
	private void Succ_GetTalkCollectionData (SM_Share.ClientServerPacket.ToClient.GetTalkCollectionListResponse result, SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.Costume, result.GetTalkCollection() );
			
			//다음 데이터를 요청
			GetStoreBuyData();
		}
		else
		{
			m_ResultHandler( false );	
		}
		
	}


	
	// 상점 구매 정보를 요청한다.
	public void GetStoreBuyData ()
	{
		// Step eight requests the shop purchase records.
		SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest, SM_Share.ClientServerPacket.ToClient.GetShopProductBuyRecordListResponse > ( reqHeader, Succ_GetShopBuyProductRecordListData, Fail_Connection, true );
	}
	
	private void Succ_GetShopBuyProductRecordListData(SM_Share.ClientServerPacket.ToClient.GetShopProductBuyRecordListResponse result, SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		if( result.ResultNumber == 0 )
		{
			// The list comes from the response's ToShareUserDataFormat conversion rather than from
			// a Get method, as in the other steps.
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.StoreBuyList, result.ToShareUserDataFormat() );
			
			//다음 데이터를 요청
			GetRewardItemData();
		}
		else
		{
			m_ResultHandler( false );	
		}
	}	






	// 완료된 수동보상 아이템 정보를 서버에서 가져온다.
	public void GetRewardItemData()
	{
		// Final step of the chain. It is also public, so calling it directly sends only this last
		// request and reports its result.
		SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest, SM_Share.ClientServerPacket.ToClient.GetCollectQuestCompleteStateListResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );					// 서버로 요청
	}

	/// <summary>
	/// Final handler. It is the only chain step whose handler clears m_running, and the only one
	/// that reports true, after the CollectionReward list is stored.
	/// </summary>
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.GetCollectQuestCompleteStateListResponse result, SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.Setup_DataList( ClientConsts.GameData.CollectionReward, result.GetCompleteCollectQuest() );

			m_ResultHandler( true );	
		}
		else
		{
			m_ResultHandler( false );	
		}
	}
	//============================================
	
	//닉네임 변경
	public void UpdateUserNickname( string a_nickname, delegate_ResultHandler a_ResultHandler )
	{
		if (m_running == true)
			return;
			
		m_ResultHandler = a_ResultHandler;
		SM_Share.ClientServerPacket.ToServer.ChangeNickRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.ChangeNickRequest ();
		
		// The cost is read from SettingDB "change_nick_cash" with int.Parse, which throws on
		// non-numeric text before any request is sent. By that point m_ResultHandler has already
		// been replaced, while m_running is still unset.
		reqHeader.UseStar = int.Parse ( MainSystem.Instance.SettingDB["change_nick_cash"] );
		reqHeader.Nick = a_nickname;

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.ChangeNickRequest, SM_Share.ClientServerPacket.ToClient.ChangeNickResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );

		m_running = true;
	}

	//닉네임 변경 요청 결과
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.ChangeNickResponse result, SM_Share.ClientServerPacket.ToServer.ChangeNickRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		
		m_running = false;
		
		// Code 0 succeeds; 545, 307 and 532 each show their own string (204, 205 or 206) formatted
		// with the returned nick; any other code shows 201. Every non-zero case reports false.
		switch( result.ResultNumber )
		{
		case 0: 
			// Cash drops by the UseStar the server returned. For example, Cash 120 with a returned
			// UseStar of 50 leaves 70. The nick also comes from the response.
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ] -= result.UseStar;
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.Nick ] = result.Nick;
			
			SoundSystem.PlaySE( "SE_Good" );
			UI_Public.m_MsgBox.ShowMsgBox( MainSystem.Instance.StringDB[ 207 ], null , false );					//sendMessage 변경 완료
			
			// Called after both PlayerInfo and PlayerData have changed, so the top bar is
			// refreshed with the new values.
			UI_Main.m_Top.Update_UI_Top();
			
			m_ResultHandler( true );
			break;
			
		case 545 :					//중복된 닉네임
			SoundSystem.PlaySE( "SE_Alert" );
			UI_Public.m_MsgBox.ShowMsgBox( string.Format( MainSystem.Instance.StringDB[ 204 ], result.Nick ), null , false );
			
			m_ResultHandler( false );
			break;
			
		case 307 :				//별 부족
			SoundSystem.PlaySE( "SE_Alert" );
			UI_Public.m_MsgBox.ShowMsgBox( string.Format( MainSystem.Instance.StringDB[ 205 ], result.Nick ), null , false );
			
			m_ResultHandler( false );
			break;
			
		case 532 :			//욕설이 들어간 닉네임
			SoundSystem.PlaySE( "SE_Alert" );
			UI_Public.m_MsgBox.ShowMsgBox( string.Format( MainSystem.Instance.StringDB[ 206 ], result.Nick ), null , false );
			
			m_ResultHandler( false );			
			break;
			
		default:
			SoundSystem.PlaySE( "SE_alert" );
			UI_Public.m_MsgBox.ShowMsgBox( MainSystem.Instance.StringDB[ 201 ], null , false );
			
			m_ResultHandler( false );
			break;
		}
	}
	
	//한줄 멘트 변경
	public void UpdateUserComment( string a_comment, delegate_ResultHandler a_ResultHandler )
	{
		if (m_running == true)
			return;

		// Stored before the request so the success handler can apply it; the m_running guard
		// blocks a later call from overwriting it while this request is pending.
		m_temp_comment = a_comment;
		m_ResultHandler = a_ResultHandler;
		SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest ();
		
		reqHeader.CommentMessage = a_comment;

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest, SM_Share.ClientServerPacket.ToClient.ChangeCommentResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );

		m_running = true;
	}
	
	//한줄 멘트 변경 요청 결과
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.ChangeCommentResponse result, SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			// Applies the stored text, not a value from the response; non-zero codes report false
			// without showing a message here.
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.Comment ] = m_temp_comment;

			SoundSystem.PlaySE( "SE_Good" );
			UI_Public.m_MsgBox.ShowMsgBox( MainSystem.Instance.StringDB[ 208 ], null , false );

			m_ResultHandler( true );	
		}
		else
		{
			m_ResultHandler( false );	
		}
	}

	//유저의 공개용 데이터를 수정한다
	public void UpdateUserData()
	{
		if (m_running == true)
			return;

		m_ResultHandler = null;
		SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest ();

		// The counts are recomputed from local data at call time. On success they are copied into
		// PlayerInfo from the request, which comes back as delivery, not from the response.
		reqHeader.TotalMandrakeCount = MainSystem.Instance.GetTotalCountOfHaveArtist( "-" );
		reqHeader.TotalIllustCount = MainSystem.Instance.GetTotalCountOfUnlockIllust ();

		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest, SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );

		m_running = true;
	}
	
	//유저의 공개용 데이터를 수정 결과 
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse result, SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest delivery )
	{
		// This handler does not consult PublicResultConnect. On a non-zero result it only clears
		// m_running, and it calls no handler because none was stored.
		m_running = false;

		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Count1 ] = delivery.TotalMandrakeCount;
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Count2 ] = delivery.TotalIllustCount;
		}
	}

	
	public void UpdateUserAvata( string AvataIcon, string Avata_2, GlobalConsts.CurrencyTypes use_type, string use_value, delegate_ResultHandler a_ResultHandler )
	{
		if (m_running == true)
			return;
			
		m_ResultHandler = a_ResultHandler;
		SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest ();
		
		// The current avatar and illustration ids are parsed from PlayerData strings, so those
		// entries must hold numeric text, set at login or by a previous change.
		reqHeader.CurrentAvataId = int.Parse ( MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.AvataIcon ] );
		reqHeader.CurrentAvataIllustId = int.Parse ( MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.IllustID ] );
		reqHeader.CurrentMoney = MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ];
		reqHeader.CurrentStar = MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ];
		reqHeader.AvataId = int.Parse ( AvataIcon );
		reqHeader.AvataIllustId = int.Parse ( Avata_2 );
		reqHeader.UseMoney = 0;
		reqHeader.UseStar = 0;
		
		// Only COIN and CASH set a cost; any other currency type leaves both at zero. For example,
		// COIN with use_value "300" sends UseMoney 300 and UseStar 0.
		if( use_type == GlobalConsts.CurrencyTypes.COIN )
			reqHeader.UseMoney = int.Parse ( use_value );
		else if( use_type == GlobalConsts.CurrencyTypes.CASH )
			reqHeader.UseStar = int.Parse ( use_value );
		
		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest, SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );
		
		m_running = true;
	}
	
	
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse result, SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		m_running = false;
		
		if( result.ResultNumber == 0 )
		{
			// Only positive amounts returned by the server are subtracted; a zero or negative
			// UseMoney or UseStar leaves the balance unchanged.
			if( result.UseMoney > 0 )
				MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ] -= result.UseMoney;
			
			if( result.UseStar > 0 )
				MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ] -= result.UseStar;
			
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.AvataIcon ] = result.AvataId.ToString();
			MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.IllustID ] = result.AvataIllustId.ToString();
			
			// Both ids are saved locally under the enum member names AvataIcon and IllustID.
			MainSystem.Instance.SaveLocal_String( ClientConsts.PlayerData.AvataIcon.ToString(), MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.AvataIcon ] );
			MainSystem.Instance.SaveLocal_String( ClientConsts.PlayerData.IllustID.ToString(), MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.IllustID ] );
			
			// An illustration id of "0" skips the loading-image update. Any other id is looked up
			// in IllustDB, and its "image" entry is saved as LoadingIllustFile before the loading
			// texture is reloaded.
			if( MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.IllustID ] != "0" )
			{
				MainSystem.Instance.SaveLocal_String ("LoadingIllustFile", MainSystem.Instance.IllustDB[ MainSystem.Instance.PlayerData[ ClientConsts.PlayerData.IllustID ] ] ["image"] );
				Transitioner.Instance.ReloadLoadingTexture ();
			}

			UI_Main.m_Top.Update_UI_Top();
			
			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );	
		}
	}
	
	
	
	//게임 시작시 클라이언트 정보 업데이트.
	public void UpdateDeviceUpdate( delegate_ResultHandler a_ResultHandler  )
	{
		if (m_running == true)
			return;
			
		m_ResultHandler = a_ResultHandler;
		SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest reqHeader = new SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest ();
		
		// Sends the device type, push token, push opt-out flag, build number and the content
		// version from SettingDB "content_ver"; LanguageCode is always sent as 1.
		reqHeader.DeviceType = MainSystem.Instance.DeviceType;
		reqHeader.PushToken = MainSystem.Instance.Info_PushToken;
		reqHeader.IsIgnorePush = MainSystem.Instance.Info_NoUsePush;
		reqHeader.BuildNumber = MainSystem.Instance.Client_Ver ;
		reqHeader.ContentsVersion = MainSystem.Instance.SettingDB["content_ver"];
		reqHeader.LanguageCode = 1;
		
		Public_Control.HttpGameRequster.RequestUser< SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest, SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse > ( reqHeader, Succ_Connection, Fail_Connection, true );
		
		m_running = true;
	}
	
	
	private void Succ_Connection (SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse result, SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest delivery )
	{
		// Error Message
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName , result.ResultNumber ) == false )
			return;
		
		m_running = false;
		
		if( result.ResultNumber == 0 )
		{
			// The push opt-out flag is taken from the request that was sent, so local state
			// matches the value the server accepted.
			MainSystem.Instance.Info_NoUsePush = delivery.IsIgnorePush;

			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );	
		}
	}
	
}
