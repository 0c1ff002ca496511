/*
 * Wraps the friend-management server calls: counting and paging incoming friend requests,
 * accepting or declining one, sending a request and removing a friend. There are three callback
 * slots for the three result shapes (full list, count only, yes/no). Every public call empties all
 * slots with ClearResultHandlers before filling the one it uses, so a failure reaches only the
 * current caller. m_running blocks a new call while one is pending. The yes/no handlers pass the
 * result through MainSystem.Instance.PublicResultConnect, then play a sound and show a StringDB
 * message chosen by the result code before invoking the callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using OwlLibForUnity.Network;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ShareFormat;

public class ajax_FriendManagement : MonoBehaviour {	
	/// <summary>
	/// Receives the pending-request total; any failure is also reported as 0.
	/// </summary>
	public delegate void delegate_ResultRequestCount(int arg_count);
	public delegate void delegate_ResultHandler(bool arg_connection, Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<OpenUserPublicData> arg_FriendList);
	/// <summary>
	/// Reports true only for ResultNumber 0; a successfully declined request also reports true.
	/// </summary>
	public delegate void delegate_ResultRequestConfirm(bool arg_connection);
	
	/// <summary>
	/// After any public call, at most one of the three slots is set, because each call clears all
	/// of them before storing its own.
	/// </summary>
	private delegate_ResultHandler m_ResultHandler = null;
	private delegate_ResultRequestCount m_RequsetCount = null;
	private delegate_ResultRequestConfirm m_RequsetConfirm = null;
	private bool m_running = false;
	

	/// <summary>
	/// Clears every callback slot still set, then invokes it with a failure value.
	/// </summary>
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		m_running = false;
		// The slots are copied and cleared before any callback runs, so a callback that starts a
		// new request keeps the handler it has just stored.
		delegate_ResultHandler rHandler = m_ResultHandler;
		delegate_ResultRequestCount rRequsetCount = m_RequsetCount;
		delegate_ResultRequestConfirm rRequsetConfirm = m_RequsetConfirm;
		ClearResultHandlers();
		if(rHandler != null)
		{
			rHandler(false, null, null);
		}
		
		if(rRequsetCount != null)
		{
			rRequsetCount(0);
		}
		
		if(rRequsetConfirm != null)
		{
			rRequsetConfirm(false);
		}
	}
	
	/// <summary>
	/// Called by every public call and by Fail_Connection; it resets only the slots, not m_running.
	/// </summary>
	private void ClearResultHandlers()
	{
		m_ResultHandler = null;
		m_RequsetCount = null;
		m_RequsetConfirm = null;
	}
	
	//친구요청 갯수requst
	public void GetRequestFriendCount(delegate_ResultRequestCount a_ResultHandler)
	{
		// While a request is pending the call returns, and a_ResultHandler is never called.
		if(m_running)return;
		
		ClearResultHandlers();
		m_RequsetCount= a_ResultHandler;

		SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest RequestData = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
		// Page 1 is fetched, and only the response's TotalCount is read, not its user list.
		RequestData.PageIndex = 1;

		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest, SM_Share.ClientServerPacket.ToClient.GetFriendRequstedListResponse>(
			RequestData, Succ_Connection_RequestCount, Fail_Connection, true);

		m_running = true;
	}
	
    private void Succ_Connection_RequestCount(SM_Share.ClientServerPacket.ToClient.GetFriendRequstedListResponse Result, SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest delivery)
	{
		m_running = false;
		// This handler skips PublicResultConnect and maps any non-zero result to a count of 0.
		if(Result.ResultNumber == 0)
		{		
			m_RequsetCount(Result.TotalCount);
		}
		else
		{
			m_RequsetCount(0);
		}
	}
	
	
	//친구 요청 목록
	public void GetRequestFriendList(delegate_ResultHandler a_ResultHandler, int RequestPageNumber)
	{
		if(m_running)return;
		
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest RequestData = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
		RequestData.PageIndex = RequestPageNumber;
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest, SM_Share.ClientServerPacket.ToClient.GetFriendRequstedListResponse>(
			RequestData, Succ_Connection_RequestList, Fail_Connection, true);

		m_running = true;
	}
	
    private void Succ_Connection_RequestList(SM_Share.ClientServerPacket.ToClient.GetFriendRequstedListResponse result, SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		m_running = false;
		if(result.ResultNumber == 0)
		{
			
			Dictionary<ClientConsts.FriendCount, int> FriendCount = new Dictionary<ClientConsts.FriendCount, int>();
			FriendCount.Add(ClientConsts.FriendCount.Count, result.UserList.Count);
			FriendCount.Add(ClientConsts.FriendCount.MaxCount, result.TotalCount);
			FriendCount.Add(ClientConsts.FriendCount.CountPerPage, result.CountPerPage);
			// The total is also written to MainSystem.Instance.RequestFriendCount, which keeps it
			// in step with the latest page fetched.
			MainSystem.Instance.RequestFriendCount = result.TotalCount;
			
			m_ResultHandler(true, FriendCount, result.UserList);
		}
		else
		{
			// A failed list plays an alert and shows StringDB[201] before the callback gets false
			// and nulls.
			SoundSystem.PlaySE("SE_alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			m_ResultHandler(false, null, null);
		}
	}
	
	
	//요청 수락/거절
	public void RequestFriend_Confirm(ClientConsts.Confirm a_confirm, Int64 a_friend_KEY, delegate_ResultRequestConfirm a_ResultHandler)
	{
		if(m_running)return;
		
		ClearResultHandlers();
		m_RequsetConfirm = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest RequestData = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
		RequestData.TargetUserKey = a_friend_KEY;
		// Only Confirm and Cancel set ConfirmAgree; any other value leaves it as the new request
		// object has it.
		if(a_confirm == ClientConsts.Confirm.Confirm)
		{
			RequestData.ConfirmAgree = true;
		}
		else if(a_confirm == ClientConsts.Confirm.Cancel)
		{
			RequestData.ConfirmAgree = false;
		}
		// The generic type arguments pick the Succ_Connection overload for ConfirmFriendResponse;
		// each request type in this class has its own overload.
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest, SM_Share.ClientServerPacket.ToClient.ConfirmFriendResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);

		m_running = true;
	}

    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.ConfirmFriendResponse result, SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		m_running = false;
		if(result.ResultNumber == 0)
		{
			// ConfirmAgree is read from the sent request, which comes back as delivery, so the
			// message matches what was asked; both branches report true.
			if(delivery.ConfirmAgree == true)
			{//요청 승락
				SoundSystem.PlaySE("SE_Good", false, 0);
				UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[219], null, false);
				m_RequsetConfirm(true);
			}
			else
			{//요청 거부
				// A decline still succeeded on the server, so it reports true, with an alert sound
				// and StringDB[218].
				SoundSystem.PlaySE("SE_Alert", false, 0);
				UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[218], null, false);
				m_RequsetConfirm(true);
			}
		}
		else if(result.ResultNumber == 533)
		{//친구 상한
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[220], null, false);
			m_RequsetConfirm(false);
		}
		else if(result.ResultNumber == 534)
		{//상대방 친구 상한
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[221], null, false);
			m_RequsetConfirm(false);
		}
		else
		{			
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			m_RequsetConfirm(false);
		}
	}
	
	
	//친구 요청 보내기
	public void RequestFriend_SendRequset(Int64 a_friend_KEY, delegate_ResultRequestConfirm a_ResultHandler)
	{
		if(m_running)return;
		
		ClearResultHandlers();
		m_RequsetConfirm = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.RequestFriendRequest RequestData = new SM_Share.ClientServerPacket.ToServer.RequestFriendRequest();
		RequestData.TargetUserKey = a_friend_KEY;
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.RequestFriendRequest, SM_Share.ClientServerPacket.ToClient.RequestFriendResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);

		m_running = true;
	}

    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.RequestFriendResponse result, SM_Share.ClientServerPacket.ToServer.RequestFriendRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		m_running = false;
		if(result.ResultNumber == 0)
		{
			SoundSystem.PlaySE("SE_Good", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[214], null, false);
			m_RequsetConfirm(true);
		}
		else if(result.ResultNumber == 533)
		{//친구 상한
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[215], null, false);
			m_RequsetConfirm(false);
		}
		else if(result.ResultNumber == 534)
		{//상대방 친구 상한
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[216], null, false);
			m_RequsetConfirm(false);
		}
		else if(result.ResultNumber == 541)
		{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[217], null, false);
			m_RequsetConfirm(false);
		}		
		else
		{			
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			m_RequsetConfirm(false);
		}
	}
	
	
	//친구 삭제
	public void RequestFriend_Delete(Int64 a_friend_KEY, delegate_ResultRequestConfirm a_ResultHandler)
	{
		if(m_running)return;
		
		ClearResultHandlers();
		m_RequsetConfirm = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest RequestData = new SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest();
		// The key goes into TargetFriendUserKey, not the TargetUserKey field used by the send and
		// confirm requests.
		RequestData.TargetFriendUserKey = a_friend_KEY;
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest, SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);

		m_running = true;
	}

    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse result, SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		m_running = false;
		if(result.ResultNumber == 0)
		{
			SoundSystem.PlaySE("SE_Good", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[213], null, false);
			m_RequsetConfirm(true);
		}
		else if(result.ResultNumber == 539)
		{//친구아님
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[211], null, false);
			m_RequsetConfirm(false);
		}
		else
		{			
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[212], null, false);
			m_RequsetConfirm(false);
		}
	}
}
