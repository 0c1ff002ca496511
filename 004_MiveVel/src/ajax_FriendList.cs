/*
 * Fetches the user's friend list from the server and reports success or failure to one
 * caller-supplied callback. GetFriendList stores the callback and raises a running flag, and the
 * HTTP layer then calls Succ_Connection or Fail_Connection. On success the friend count, maximum
 * and list are written to MainSystem before the callback gets true.
 */
using UnityEngine;

using System;
using OwlLibForUnity.Network.Http;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;
using static Public_Control;

public class ajax_FriendList : MonoBehaviour
{
	public delegate void delegate_ResultHandler(bool arg_connection);
	private delegate_ResultHandler m_ResultHandler;
	private bool m_running = false;

	void Fail_Connection (HttpRequesterBase.ResponseState state, string message)
	{
		m_running = false;
		if(m_ResultHandler != null)
		{
			m_ResultHandler(false);
			// Clearing the handler means a later failure cannot invoke this callback again.
			m_ResultHandler = null;
		}
	}


	public void GetFriendList(delegate_ResultHandler a_ResultHandler)
	{
		// A call made while a request is pending is dropped, and its callback is never invoked.
		if(m_running == true)
			return;
		m_ResultHandler = a_ResultHandler;
		GetFriendUserListRequest request = new GetFriendUserListRequest ();
		HttpGameRequster.RequestUser<GetFriendUserListRequest, GetFriendUserListResponse> (
			request,
			Succ_Connection,
			Fail_Connection,
			true
		);
		m_running = true;

	}
	void Succ_Connection (GetFriendUserListResponse result, GetFriendUserListRequest delivery)
	{
		// 페이지전이 또는 치명적 에러.
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
		{
			return;
		}

		m_running = false;
		if (result.ResultNumber == (int)e_Result_FriendUserList.Success) {
			// A new dictionary replaces the old one, so the two Add calls cannot fail on keys left
			// from an earlier fetch.
			MainSystem.Instance.FriendCount = new Dictionary<ClientConsts.FriendCount, int>();
			MainSystem.Instance.FriendCount.Add (ClientConsts.FriendCount.Count,(int)result.UserList.Count );
			MainSystem.Instance.FriendCount.Add (ClientConsts.FriendCount.MaxCount,(int)result.MaxFriendCount );
			MainSystem.Instance.FriendList = result.UserList;
			m_ResultHandler(true);
		}
		else
			m_ResultHandler(false);
	}

}
