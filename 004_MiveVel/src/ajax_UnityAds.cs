/*
 * Fetches the ad reward state (play count and cooldown) and claims an ad reward into a flowerpot
 * slot, caching both results in MainSystem.Instance. A single m_running flag blocks a second
 * request, the caller's handler is stored in one of two slots, and RequestUser gets a success
 * method plus Fail_Connection. Success methods clear m_running and report true only for
 * ResultNumber 0. GetUnityAdsReward takes a state reply from an earlier GetUnityAdsState call and
 * sends its TotalPlayCount.
 */
using UnityEngine;
using SM_Share.ClientServerPacket;

public class ajax_UnityAds : MonoBehaviour {

	private delegate_ResultHandler m_ResultHandler = null;
	private delegate_ResultHandler_State m_ResultHandler_State = null;
	private bool m_running = false;
	
	/// <summary>
	/// Clears both handler kinds, then calls them with false. The state handler gets null instead of
	/// a response.
	/// </summary>
	private void Fail_Connection( OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state, string message )
	{
		m_running = false;
		// Copied before clearing so a handler that issues a new request from inside its callback
		// keeps the handler it stores.
		delegate_ResultHandler rHandler = m_ResultHandler;
		delegate_ResultHandler_State rHandler_State = m_ResultHandler_State;
		ClearResultHandlers();
		if( rHandler != null )
		{
			rHandler(false);
		}
		if( rHandler_State != null )
		{
			rHandler_State(false, null);
		}
	}
	
	private void ClearResultHandlers()
	{
		m_ResultHandler = null;
		m_ResultHandler_State = null;
	}
	
	#region GetUnityAdsState
	public void GetUnityAdsState( delegate_ResultHandler_State	a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler_State = a_ResultHandler;
		
		// The request is sent with no fields set.
		SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest rRequest = new SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest();
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest,SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse>(
			rRequest, Succ_Connection, Fail_Connection );
		
		m_running = true;
	}
	
	private void Succ_Connection(	SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse result, 
	                         	 SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if( result.ResultNumber == 0 )															//// 정상 받아오는게 있으면
		{
			MainSystem.Instance.Setup_CountData( ClientConsts.CountType.UnityAds, result.PlayCount );
			// (int)TotalSeconds truncates, so 90.7 seconds left is stored as 90.
			MainSystem.Instance.Setup_Cooltime( ClientConsts.CoolTimeType.UnityAds, (int)result.CooldownExpireLeftTime.TotalSeconds );
			m_ResultHandler_State(true, result);
		}
		else
		{
			// Unlike the reward call, the state handler receives the reply on a non-zero result as
			// well.
			m_ResultHandler_State(false, result);
		}
	}
	#endregion
	
	#region GetUnityAdsReward
	public void GetUnityAdsReward( SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse	a_UnityState, int	a_FlowerSlotID,
	                         			delegate_ResultHandler a_ResultHandler )
	{
		if (m_running) 
		{
			return;
		}
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
		
		SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest rRequest = new SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest();
		
		rRequest.FlowerpotSlotId 			= (short)a_FlowerSlotID;
		// The play count comes from the state reply the caller passes in.
		rRequest.CurrentTotalPlayCount 		= a_UnityState.TotalPlayCount;
		// Both settings are parsed with the invariant culture so a value like "1.5" reads the same
		// under any device locale, e.g. dorong_cooltime "600" gives a ten-minute interval.
		// Non-numeric text makes double.Parse throw before m_running is set.
		rRequest.NextCoolDownInterval 		= System.TimeSpan.FromSeconds(double.Parse(MainSystem.Instance.SettingDB["dorong_cooltime"], System.Globalization.CultureInfo.InvariantCulture));
		rRequest.ReduceTime 				= System.TimeSpan.FromSeconds(double.Parse(MainSystem.Instance.SettingDB["dorong_reduceTime"], System.Globalization.CultureInfo.InvariantCulture));
		
		Debug.Log("//////////////////////////////////");
		Debug.Log("ConnectUnityAds FlowerpotSlotId : "+ rRequest.FlowerpotSlotId);
		Debug.Log("ConnectUnityAds CurrentTotalPlayCount : "+ rRequest.CurrentTotalPlayCount);
		Debug.Log("ConnectUnityAds NextCoolDownInterval : "+ rRequest.NextCoolDownInterval);
		Debug.Log("ConnectUnityAds ReduceTime : "+ rRequest.ReduceTime);
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest,SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse>(
			rRequest, Succ_Connection, Fail_Connection );
		
		m_running = true;
	}
	
	private void Succ_Connection(	SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse result, 
	                         	 SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )		{		return;		}
		
		m_running = false;
		
		if( result.ResultNumber == 0 )															//// 정상 받아오는게 있으면
		{
			// Adds or replaces the flowerpot entry for the reply's slot, stamped with the local
			// DateTime.Now.
			if( MainSystem.Instance.FlowerData.ContainsKey( (int)result.Flowerpot.SlotId ) == false )
			{
				MainSystem.Instance.FlowerData.Add( (int)result.Flowerpot.SlotId , result.Flowerpot.ToShareUserDataFormat(System.DateTime.Now) );
			}
			else
			{
				MainSystem.Instance.FlowerData[ (int)result.Flowerpot.SlotId ] = result.Flowerpot.ToShareUserDataFormat(System.DateTime.Now);
			}
			
			MainSystem.Instance.Setup_Cooltime( ClientConsts.CoolTimeType.UnityAds, (int)result.CooldownExpireLeftTime.TotalSeconds );
			MainSystem.Instance.Setup_CountData( ClientConsts.CountType.UnityAds, result.PlayCount );
			
			// The handler is cleared before it is called, so a request started from inside it
			// keeps its own handler.
			delegate_ResultHandler handler = m_ResultHandler;
			m_ResultHandler = null;
			handler(true);
		}
		else
		{
			delegate_ResultHandler handler = m_ResultHandler;
			m_ResultHandler = null;
			handler(false);
		}
	}
	#endregion
	
	
	public delegate void delegate_ResultHandler( bool arg_connection );
	public delegate void delegate_ResultHandler_State( bool arg_connection, SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse	arg_Result);
}
