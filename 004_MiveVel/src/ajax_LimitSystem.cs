/*
 * Fetches the player's limit-system entries from the game server, or resets a single entry, and
 * keeps MainSystem.Instance.LimitSystemData and its cooltimes in step with the replies. The list
 * request rebuilds the whole dictionary, while the reset request replaces one key in it, so the
 * list must be loaded before a reset reply arrives. Both requests share one callback field and the
 * m_running flag, so a call made while either is pending returns without sending.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlLibForUnity;
using ToServer = SM_Share.ClientServerPacket.ToServer;
using ToClient = SM_Share.ClientServerPacket.ToClient;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ShareFormat;


//--------------------------------------------------
// [SystemName|시스템명] Ajax 기간제 Item
//==================================================
public class ajax_LimitSystem : MonoBehaviour{
	//Delegate :
	public delegate void delegate_ResultHandler(bool arg_connection);

	//RequestUser
	private delegate_ResultHandler m_ResultHandler;
	private GlobalConsts.LimitSystemTypes m_system_type;
	private bool m_running;

#region || Base 기본 ||

	//--------------------------------------------------
	// 접속 실패시 통지
	// Param[1] OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state
	// Param[2] string message
	// Return   void
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message) {    
		m_running = false;
		// The callback is taken into a local variable and the field is nulled before invoking it,
		// so a new request started from inside the callback keeps its own callback.
		delegate_ResultHandler rHandler = m_ResultHandler;
		m_ResultHandler = null;

		if (rHandler != null) {
			rHandler.Invoke(false);
		} //if..
	}

#endregion ------------------------------------------------------------------ Base 기본 --



#region || 제한시스템 목록 요청 ||

	//--------------------------------------------------
	// 제한시스템 목록 요청
	//	Param[1] delegate_ResultHandler a_ResultHandler
	//	Return   void
	public void GetLimitSystemCount(delegate_ResultHandler a_ResultHandler) {
		if(m_running) return;
		m_ResultHandler = a_ResultHandler;

		ToServer.GetLimitSystemDataListRequest send_packet = new ToServer.GetLimitSystemDataListRequest();

		Public_Control.HttpGameRequster.RequestUser<ToServer.GetLimitSystemDataListRequest, ToClient.GetLimitSystemDataListResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 제한시스템 목록 요청 성공
	//	Param[1] ToClient.GetLimitSystemDataListResponse result
	//	Param[2] ToServer.GetLimitSystemDataListRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.GetLimitSystemDataListResponse result, ToServer.GetLimitSystemDataListRequest delivery) {
		// If PublicResultConnect returns false, the method returns before m_running is cleared and
		// without calling back.
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		if (result.ResultNumber == 0) {
			// A new dictionary replaces the old one, so types missing from the reply disappear. If
			// the reply lists the same LimitType twice, Dictionary.Add throws ArgumentException
			// and the loop stops before the callback runs.
			MainSystem.Instance.LimitSystemData = new Dictionary<GlobalConsts.LimitSystemTypes, LimitSystemData>();
			for( int i=0;i<result.LimitSystemDataList.Count;i++){
				MainSystem.Instance.LimitSystemData.Add(result.LimitSystemDataList[i].LimitType, result.LimitSystemDataList[i]);
				// Each entry's cooltime is started from its LeftExpireSecond right after the entry
				// is stored.
				MainSystem.Instance.Setup_Cooltime (result.LimitSystemDataList[i].LimitType, result.LimitSystemDataList[i].LeftExpireSecond);
			}
			m_ResultHandler.Invoke(true);
		} //if..
		else{ m_ResultHandler.Invoke (false); }
	}

#endregion ------------------------------------------------------ 제한시스템 목록 요청 --



#region || 제한시스템 초기화 요청 ||

	//--------------------------------------------------
	// 제한시스템 초기화 요청
	//	Param[1] delegate_ResultHandler a_ResultHandler
	//	Param[2] GlobalConsts.LimitSystemTypes system_type
	//	Return   void
	public void LimitSystemReset(delegate_ResultHandler a_ResultHandler, GlobalConsts.LimitSystemTypes system_type) {
		if(m_running) return;
		m_ResultHandler = a_ResultHandler;

		ToServer.UpdateLimitSystemDataRequest send_packet = new ToServer.UpdateLimitSystemDataRequest();
		send_packet.LimitSystemType = system_type;
		// MaxCount is always sent as 1, whatever system type is being reset.
		send_packet.MaxCount = 1;

		Public_Control.HttpGameRequster.RequestUser<ToServer.UpdateLimitSystemDataRequest, ToClient.UpdateLimitSystemDataResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 제한시스템 초기화 요청 성공
	//	Param[1] ToClient.UpdateLimitSystemDataResponse result
	//	Param[2] ToServer.UpdateLimitSystemDataRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.UpdateLimitSystemDataResponse result, ToServer.UpdateLimitSystemDataRequest delivery) {
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		if (result.ResultNumber == 0) {
			// The key comes from the request packet returned as delivery, not from the reply.
			// Indexer assignment adds the entry or replaces an existing one, but LimitSystemData
			// must already be a dictionary, as GetLimitSystemCount builds it.
			MainSystem.Instance.LimitSystemData[delivery.LimitSystemType] = result.LimitSystemData;
			MainSystem.Instance.Setup_Cooltime (delivery.LimitSystemType, result.LimitSystemData.LeftExpireSecond );
			m_ResultHandler.Invoke(true);
		} //if..
		else{ m_ResultHandler.Invoke (false); }
	}

#endregion ---------------------------------------------------- 제한시스템 초기화 요청 --



}//>>-------
