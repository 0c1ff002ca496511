/*
 * Handles the player's mail on the game server: fetching a paged mail list, fetching the unread
 * and total counts, and claiming one mail's reward into local data. Each request method returns at
 * once while m_running is set. Otherwise it clears all three stored callbacks, stores its own
 * callback and sends its packet through Public_Control.HttpGameRequster.RequestUser. The reply
 * reaches the Succ_Connection overload that matches the packet types, or Fail_Connection, which
 * reports failure to whichever callback is set. Only the claim reply is first passed through
 * MainSystem.Instance.PublicResultConnect.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlLibForUnity;
using ToServer = SM_Share.ClientServerPacket.ToServer;
using ToClient = SM_Share.ClientServerPacket.ToClient;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;


//--------------------------------------------------
// [SystemName|시스템명] Ajax 메일
//==================================================
public class ajax_Mail : MonoBehaviour{
	//Delegate : Receive 우편 요청
	public delegate void delegate_ResultHandler_GetCount(bool arg_connection, int arg_no_read = 0 , int arg_totalcount = 0);
	/// <summary>
	/// The list is handed over exactly as the reply holds it. On failure the list is null, so
	/// callers must check the flag before reading it.
	/// </summary>
	public delegate void delegate_ResultHandler_GetList(bool arg_connection, List<ToClient.GetMailListWithPageResponse.MailInfo> arg_MailList);
	public delegate void delegate_ResultHandler_Receive(bool arg_connection);

	//RequestUser
	private delegate_ResultHandler_GetList m_ResultHandlerGetList;
	private delegate_ResultHandler_GetCount m_ResultHandlerGetCount;
	private delegate_ResultHandler_Receive m_ResultHandlerReceive;
	/// <summary>
	/// True from the moment a request is sent until its reply or failure is handled. While it is
	/// set, all three public request methods return without calling back.
	/// </summary>
	private bool m_running;

#region || Base 기본 ||

	//--------------------------------------------------
	// 접속 실패시 통지
	// Param[1] OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state
	// Param[2] string message
	// Return   void
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message) {    
		// Each stored callback is invoked with false and zero or null values, then nulled. Since
		// ClearResultHandlers runs before every request, only the pending request's callback is
		// still set here.
		m_running = false;

		if ( m_ResultHandlerGetList != null ){
			m_ResultHandlerGetList.Invoke( false, null );
			m_ResultHandlerGetList = null;
		}//if..
		if ( m_ResultHandlerGetCount != null ){
			m_ResultHandlerGetCount.Invoke( false, 0, 0 );
			m_ResultHandlerGetCount = null;
		}//if..
		if ( m_ResultHandlerReceive != null ){
			m_ResultHandlerReceive.Invoke( false );
			m_ResultHandlerReceive = null;
		}//if..
	}

	/// <summary>
	/// Run before each request so a callback kept from an earlier kind of request cannot fire for
	/// the new one.
	/// </summary>
	private void ClearResultHandlers() {
		m_ResultHandlerGetList = null;
		m_ResultHandlerGetCount = null;
		m_ResultHandlerReceive = null;
	}

#endregion ------------------------------------------------------------------ Base 기본 --



#region || 우편 목록 요청 ||

	//--------------------------------------------------
	// 우편 목록 리스트 요청
	//	Param[1] int a_page
	//	Param[2] delegate_ResultHandler_GetList a_ResultHandler
	//	Return   void
	public void GetMailList(int a_page, delegate_ResultHandler_GetList a_ResultHandler)	{
		if(m_running) return;
		ClearResultHandlers();
		m_ResultHandlerGetList = a_ResultHandler;

		ToServer.GetMailListWithPageRequest send_packet = new ToServer.GetMailListWithPageRequest();
		send_packet.PageIndex = a_page;

		Public_Control.HttpGameRequster.RequestUser<ToServer.GetMailListWithPageRequest, ToClient.GetMailListWithPageResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 우편 목록 리스트 요청
	//	Param[1] ToClient.GetMailListWithPageResponse result
	//	Param[2] ToServer.GetMailListWithPageRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.GetMailListWithPageResponse result, ToServer.GetMailListWithPageRequest delivery) {
		// Unlike the claim reply, this handler skips PublicResultConnect and clears m_running at
		// once. Any nonzero ResultNumber simply becomes a false callback with a null list.
		m_running = false;

		if (result.ResultNumber == 0) {
			m_ResultHandlerGetList.Invoke(true , result.MailList );
		} //if..
		else{ m_ResultHandlerGetList.Invoke (false, null); }
	}

#endregion ------------------------------------------------------ 우편 목록 리스트 요청 --


#region || 우편 개수 요청 ||

	//--------------------------------------------------
	// 우편 개수 리스트 요청
	//	Param[1] delegate_ResultHandler_GetCount a_ResultHandler
	//	Return   void
	public void GetMailCount(delegate_ResultHandler_GetCount a_ResultHandler)	{
		if(m_running) return;
		ClearResultHandlers();
		m_ResultHandlerGetCount = a_ResultHandler;

		ToServer.GetMailStatusRequest send_packet = new ToServer.GetMailStatusRequest();

		Public_Control.HttpGameRequster.RequestUser<ToServer.GetMailStatusRequest, ToClient.GetMailStatusResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 우편 개수 리스트 요청
	//	Param[1] ToClient.GetMailStatusResponse result
	//	Param[2] ToServer.GetMailStatusRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.GetMailStatusResponse result, ToServer.GetMailStatusRequest delivery) {
		m_running = false;

		if (result.ResultNumber == 0) {
			// The count of unclaimed items is cached on MainSystem before the callback receives it
			// together with TotalCount. Neither happens when ResultNumber is nonzero.
			MainSystem.Instance.MailNoReadCount = result.ItemNotRecvCount;
			m_ResultHandlerGetCount.Invoke(true , result.ItemNotRecvCount , result.TotalCount);
		} //if..
		else{ m_ResultHandlerGetCount.Invoke (false, 0, 0); }
	}

#endregion ------------------------------------------------------ 우편 개수 리스트 요청 --

#region || 우편 받기 ||

	//--------------------------------------------------
	// 우편 받기 요청
	//	Param[1] ToClient.GetMailListWithPageResponse.MailInfo RecvMail
	//	Param[2] delegate_ResultHandler_Receive a_ResultHandler
	//	Return   void
	public void GetMailReceive(ToClient.GetMailListWithPageResponse.MailInfo RecvMail ,delegate_ResultHandler_Receive a_ResultHandler){
		if(m_running) return;
		ClearResultHandlers();
		m_ResultHandlerReceive = a_ResultHandler;

		ToServer.RecvMailRequest send_packet = new ToServer.RecvMailRequest();
		// The claim sends back the mail's key and its reward type, id and count, all taken from
		// the MailInfo the caller got from GetMailList.
		send_packet.RecvMailKey = RecvMail.MailKey;
		send_packet.RewardItemType = RecvMail.ItemType;
		send_packet.RewardItemId = RecvMail.ItemId;
		send_packet.RewardItemCount = RecvMail.ItemCount;

		Public_Control.HttpGameRequster.RequestUser<ToServer.RecvMailRequest, ToClient.RecvMailResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	}


	//--------------------------------------------------
	// 우편 받기 요청 성공 
	//	Param[1] ToClient.RecvMailResponse result
	//	Param[2] ToServer.RecvMailRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.RecvMailResponse result, ToServer.RecvMailRequest delivery) {
		// If PublicResultConnect returns false, the method returns before m_running is cleared and
		// without invoking the receive callback.
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		if (result.ResultNumber == 0) {
			// A reward type of NONE shows StringDB entry 164 in a message box and changes no data.
			// The callback still receives true afterwards.
			if(result.RewardItemType == GlobalConsts.ItemTypes.NONE){  //보상값이 비워져 있음
				UI_Public.m_MsgBox.ShowMsgBox( MainSystem.Instance.StringDB[164] , null , false);
			}//if..
			else{
				// Any other reward goes through SetUpdateData with the flag false, and the top UI
				// is refreshed before the callback runs.
				MainSystem.Instance.SetUpdateData(result.RewardItemType, result.RewardItemId, result.RewardItemCount ,false);
				UI_Main.m_Top.Update_UI_Top();
			}//else..
			m_ResultHandlerReceive.Invoke(true);
		} //if..
		else{ m_ResultHandlerReceive.Invoke (false); }
	}//Succ_Connection..

#endregion ------------------------------------------------------------ 우편 받기 --




}//>>-------
