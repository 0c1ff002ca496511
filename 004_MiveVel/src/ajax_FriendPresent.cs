/*
 * Sends a present to a friend and collects one from a friend through the game server. Both calls
 * remember the friend passed in and one callback, and m_running blocks further calls until a
 * response arrives. Each response handler hands the same friend back to the callback with a
 * success flag. Collecting a present adds the server's reward to the Energy data on MainSystem,
 * and sending one updates achievement data.
 */
using UnityEngine;
using OwlLibForUnity.Network;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ShareFormat;

public class ajax_FriendPresent : MonoBehaviour {	
	public delegate void delegate_ResultHandler(bool arg_connection, FriendUserData arg_Friend);
    private delegate_ResultHandler m_ResultHandler = null;
	
	private bool m_running = false;
	
	private FriendUserData m_Friend = null;
	/// <summary>
	/// A network failure always plays an alert and shows StringDB[201] here, then clears the
	/// callback before calling it with false and a null friend.
	/// </summary>
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		//연결 실패...
		SoundSystem.PlaySE("SE_alert", false, 0);
		UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
		
		m_running = false;
		delegate_ResultHandler rHandler = m_ResultHandler;
		m_ResultHandler = null;
		if(rHandler != null)
		{
			rHandler(false, null);
		}
	}
	
	//선물 전송하기
	public void SendPresent(FriendUserData a_Friend, delegate_ResultHandler a_ResultHandler)
	{
		if(m_running)return;
		
		// m_Friend keeps the target so that both result paths can return it; a new call replaces
		// it.
		m_Friend = a_Friend;
		m_ResultHandler = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest RequestData = new SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest();
		// The sender nickname comes from the local player's data, not from the caller.
		RequestData.SenderNick = MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick];
		RequestData.TargetFriendUserKey = m_Friend.UserKey;
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest, SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);

		m_running = true;
	}

    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse result, SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		m_running = false;
		if(result.ResultNumber == 0)
		{
			// AchievementStatus from the response is pushed to MainSystem before the callback
			// runs.
			MainSystem.Instance.UpdateAchievementData(result.AchievementStatus);			
			
			m_ResultHandler(true, m_Friend);
		}
		else
		{
			//선물보내기 실패..
			m_ResultHandler(false, m_Friend);
		}
	}
	
	//선물 받기
	public void TakePresent(FriendUserData a_Friend, delegate_ResultHandler a_ResultHandler)
	{
		if(m_running)return;
		
		m_Friend = a_Friend;
		m_ResultHandler = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest RequestData = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
		RequestData.TargetFriendUserKey = a_Friend.UserKey;
		// The requested reward item is always 1; the item id and count taken from the response are
		// what get applied.
		RequestData.RewardInventoryItemId = 1; //선물 고정...
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest, SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);

		m_running = true;
	}

    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse result, SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )return;
		m_running = false;
		if(result.ResultNumber == 0)
		{
            //에너지 추가...
            MainSystem.Instance.SetUpdateData(ClientConsts.UpdateData.Energy, result.RewardInventoryItemId, result.ReweardInventoryItemCount, false);
            m_ResultHandler(true, m_Friend);
		}
		else
		{			
			// Unlike Fail_Connection, a non-zero result shows nothing and still passes the friend
			// back.
			m_ResultHandler(false, m_Friend);
		}
	}
}
