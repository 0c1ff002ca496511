using UnityEngine;

using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

/// <summary>
/// Server calls for the recommender (nominate) event: the player's nomination state, and naming
/// the player who recommended the game. One request at a time; a call made while one is in flight
/// is dropped and its handler is never called.
/// </summary>
public class ajax_Recommend : MonoBehaviour
{
	public delegate void delegate_ResultHandler( bool arg_connection );
	private delegate_ResultHandler m_ResultHandler;

	private bool m_running;

	private void Fail_Connection( HttpRequesterBase.ResponseState state, string message )
	{
		m_running = false;
		delegate_ResultHandler rHandler = m_ResultHandler;
		m_ResultHandler = null;

		if( rHandler != null )
		{
			rHandler( false );
		}
	}

	// 추천인 상태 요청
	public void GetRecommendState( delegate_ResultHandler a_ResultHandler )
	{
		if( m_running ) return;
		m_ResultHandler = a_ResultHandler;

		GetNominateStatusRequest request = new GetNominateStatusRequest();
		request.DeviceType = MainSystem.Instance.DeviceType;
		request.Adid = MainSystem.Instance.ADID;

		Public_Control.HttpGameRequster.RequestUser<GetNominateStatusRequest, GetNominateStatusResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( GetNominateStatusResponse result, GetNominateStatusRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			// UI_Comp_RecommendUser reads the whole answer: whether the player may still name a
			// recommender, the counts and both rewards.
			MainSystem.Instance.RecommendState = result;
			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );
		}
	}

	/// <summary>
	/// Names (a_IsAgree true) the player whose nickname is a_NickName as the one who recommended
	/// the game. Nothing local changes here; the panel fetches the state again afterwards and
	/// refreshes the mail count when it closes.
	/// </summary>
	public void SetRecommendUser( bool a_IsAgree, string a_NickName, delegate_ResultHandler a_ResultHandler )
	{
		if( m_running ) return;
		m_ResultHandler = a_ResultHandler;

		ConfirmNominateRequest request = new ConfirmNominateRequest();
		request.IsAgree = a_IsAgree;
		request.TargetNickName = a_NickName;
		request.DeviceType = MainSystem.Instance.DeviceType;
		request.Adid = MainSystem.Instance.ADID;

		Public_Control.HttpGameRequster.RequestUser<ConfirmNominateRequest, ConfirmNominateResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( ConfirmNominateResponse result, ConfirmNominateRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		// 612 (no such player), 613 (already named one) and 614 (that player is full) end as
		// false; the caller fetches the state again either way.
		m_ResultHandler( result.ResultNumber == 0 );
	}
}
