/*
 * Requests friend candidate lists from the game server through Public_Control.HttpGameRequster,
 * either as a recommended list of a requested size or as a paged nickname search. Each public call
 * stores one result callback and sets m_running, and later calls return silently until a response
 * or a failure clears it. Both response handlers put the returned list size and totals into a
 * FriendCount dictionary and pass it, with the user list, to the stored callback. Fail_Connection
 * reports false with nulls and drops the callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using OwlLibForUnity.Network;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ShareFormat;

public class ajax_FriendFind : MonoBehaviour {	
	/// <summary>
	/// The callback gets whether the request succeeded, the FriendCount map and the user list; on
	/// failure the map and the list are null.
	/// </summary>
	public delegate void delegate_ResultHandler(bool arg_connection, Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<OpenUserPublicData> arg_FriendList);
	private delegate_ResultHandler m_ResultHandler = null;
	private bool m_running = false;
	
	private int RecommendRequsetCount = 0;
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		m_running = false;
		if(m_ResultHandler != null)
		{
			m_ResultHandler(false, null, null);
			m_ResultHandler = null;
		}
	}
	
	public void GetRecommendFriendList(delegate_ResultHandler a_ResultHandler, int RequestCount)
	{
		// A call made while a request is pending is dropped, and a_ResultHandler is never invoked
		// for it.
		if(m_running)return;
		
		m_ResultHandler = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest RequestData = new SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest();		
		RequestData.SearchCount = RequestCount;//추천친구 갯수
		
		// The generic type arguments select the Succ_Connection overload that takes
		// GetRecommandUserListResponse.
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest, SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);

		m_running = true;
	}


    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse result, SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest delivery)
	{
		m_running = false;
		
		// If PublicResultConnect returns false, the stored callback is not invoked at all for this
		// response.
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		
		if(result.ResultNumber == 0)
		{
			Dictionary<ClientConsts.FriendCount, int> FriendCount = new Dictionary<ClientConsts.FriendCount, int>();
			FriendCount.Add(ClientConsts.FriendCount.Count, result.UserList.Count);
			// MaxCount is the size that was asked for, not a server total. Asking for 10 and
			// receiving 7 users gives Count 7 and MaxCount 10.
			FriendCount.Add(ClientConsts.FriendCount.MaxCount, delivery.SearchCount);
			
			m_ResultHandler(true, FriendCount, result.UserList);
		}
		else
		{
			m_ResultHandler(false, null, null);
		}
	}
	
	public void FindFriendList(string Search_name, int CurrentPage, delegate_ResultHandler a_ResultHandler)
	{
		if(m_running)return;
		
		m_ResultHandler = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest RequestData = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();		
		RequestData.FindUserNickName = Search_name;
		RequestData.PageIndex = CurrentPage;
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest, SM_Share.ClientServerPacket.ToClient.GetSearchUserListResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);

		m_running = true;
		
	}

    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.GetSearchUserListResponse result, SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest delivery)
	{
		m_running = false;
		
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		
		if(result.ResultNumber == 0)
		{
			Dictionary<ClientConsts.FriendCount, int> FriendCount = new Dictionary<ClientConsts.FriendCount, int>();
			FriendCount.Add(ClientConsts.FriendCount.Count, result.UserList.Count);
			// Unlike the recommend path, MaxCount here is the server's TotalCount, and
			// CountPerPage is also added for paging.
			FriendCount.Add(ClientConsts.FriendCount.MaxCount, result.TotalCount);
			FriendCount.Add(ClientConsts.FriendCount.CountPerPage, result.CountPerPage);
			
			m_ResultHandler(true, FriendCount, result.UserList);
		}
		else
		{										
			m_ResultHandler(false, null, null);
		}
	}
}
