using UnityEngine;

using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

/// <summary>
/// Server calls for the odd bits of player state: review prompt answers, the server clock check
/// and the advertising id. One request with a handler at a time; a call made while one is in
/// flight is dropped and its handler is never called. UpdateADID has no handler and is not
/// counted.
/// </summary>
public class ajax_Misc : MonoBehaviour
{
	public delegate void delegate_ResultHandler( bool arg_connection );
	/// <summary>Second argument: whether the player agreed to review, as the server accepted it.</summary>
	public delegate void delegate_ResultHandler_Review( bool arg_connection, bool arg_isAgreeReview );

	private delegate_ResultHandler m_ResultHandler;
	private delegate_ResultHandler_Review m_ResultHandler_Review;

	private bool m_running;

	private void Fail_Connection( HttpRequesterBase.ResponseState state, string message )
	{
		m_running = false;

		if( m_ResultHandler != null )
		{
			m_ResultHandler( false );
			m_ResultHandler = null;
		}
		if( m_ResultHandler_Review != null )
		{
			m_ResultHandler_Review( false, false );
			m_ResultHandler_Review = null;
		}
	}

	private void ClearResultHandlers()
	{
		m_ResultHandler = null;
		m_ResultHandler_Review = null;
	}

	// 각종 게임 정보 데이타 획득
	public void GetMiscState( delegate_ResultHandler a_ResultHandler )
	{
		if( m_running ) return;
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

		GetMiscStateRequest request = new GetMiscStateRequest();

		Public_Control.HttpGameRequster.RequestUser<GetMiscStateRequest, GetMiscStateResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( GetMiscStateResponse result, GetMiscStateRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			// ReviewManager reads these three to decide whether to ask for a review.
			MainSystem.Instance.isReview = result.IsReviewAgree;
			MainSystem.Instance.isNotAskReview = result.IsReviewDoNotAsk;
			MainSystem.Instance.ReviewLaterTime = (int)result.LastReviewTimeLaterSecond;
			MainSystem.Instance.Info_NoUsePush = result.IsIgnorePush;

			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );
		}
	}

	/// <summary>
	/// Asks the server for its clock. The request needs no session. Nothing reads the answer's
	/// time yet, so only the result is reported.
	/// </summary>
	public void GetServerTime( delegate_ResultHandler a_ResultHandler )
	{
		if( m_running ) return;
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

		GetServerTimeRequest request = new GetServerTimeRequest();
		request.RandomValue = Random.Range( 0, 100000 );

		Public_Control.HttpGameRequster.RequestNormal<GetServerTimeRequest, GetServerTimeResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( GetServerTimeResponse result, GetServerTimeRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		m_ResultHandler( result.ResultNumber == 0 );
	}

	/// <summary>
	/// Sends the answer to the review prompt: later (false, false), never ask again (false, true)
	/// or review (true, false).
	/// </summary>
	public void UpdateRequestReview( bool a_IsAgree, bool a_IsDoNotAsk, delegate_ResultHandler_Review a_ResultHandler )
	{
		if( m_running ) return;
		ClearResultHandlers();
		m_ResultHandler_Review = a_ResultHandler;

		UpdateReviewStateRequest request = new UpdateReviewStateRequest();
		request.IsReviewAgree = a_IsAgree;
		request.IsReviewDoNotAsk = a_IsDoNotAsk;

		Public_Control.HttpGameRequster.RequestUser<UpdateReviewStateRequest, UpdateReviewStateResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( UpdateReviewStateResponse result, UpdateReviewStateRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		delegate_ResultHandler_Review handler = m_ResultHandler_Review;
		m_ResultHandler_Review = null;

		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.isReview = delivery.IsReviewAgree;
			MainSystem.Instance.isNotAskReview = delivery.IsReviewDoNotAsk;
			// The player was just asked, so the time since the last prompt starts again.
			MainSystem.Instance.ReviewLaterTime = 0;

			handler( true, delivery.IsReviewAgree );
		}
		else
		{
			handler( false, false );
		}
	}

	/// <summary>
	/// Sends the device's advertising id (MainSystem.ADID, null where the platform has none).
	/// Nothing waits for the answer, and a failure is only logged.
	/// </summary>
	public void UpdateADID()
	{
		UpdateAdidRequest request = new UpdateAdidRequest();
		request.DeviceType = MainSystem.Instance.DeviceType;
		request.Adid = MainSystem.Instance.ADID;

		Public_Control.HttpGameRequster.RequestUser<UpdateAdidRequest, UpdateAdidResponse>( request, Succ_Connection, Fail_UpdateADID, true );
	}

	private void Succ_Connection( UpdateAdidResponse result, UpdateAdidRequest delivery )
	{
		if( result.ResultNumber != 0 )
			Debug.Log( "UpdateAdid result " + result.ResultNumber );
	}

	// Kept apart from Fail_Connection so a lost UpdateADID cannot report a failure to a handler
	// left over from an earlier call.
	private void Fail_UpdateADID( HttpRequesterBase.ResponseState state, string message )
	{
		Debug.Log( "UpdateAdid failed " + message );
	}
}
