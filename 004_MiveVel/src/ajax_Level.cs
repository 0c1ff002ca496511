/*
 * Requests either a level-up or a fresh level and experience snapshot from the game server, and
 * writes the reply into MainSystem.Instance.PlayerInfo. Both requests share one callback field and
 * the m_running flag. A call made while another request is pending returns without sending or
 * calling back. The reply, arriving through the matching Succ_Connection overload or
 * Fail_Connection, clears the flag and reports true or false to the stored callback.
 */
using UnityEngine;
using OwlLibForUnity;
using ToServer = SM_Share.ClientServerPacket.ToServer;
using ToClient = SM_Share.ClientServerPacket.ToClient;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ShareFormat;

//--------------------------------------------------
// [SystemName|시스템명] Ajax 유저 레벨 정보
//==================================================
public class ajax_Level : MonoBehaviour{
	//Delegate :
	public delegate void delegate_ResultHandler(bool arg_connection);

	//RequestUser
	private delegate_ResultHandler m_ResultHandler;
	private bool m_running;
	
#region || Base 기본 ||

	//--------------------------------------------------
	// 접속 실패시 통지
	// Param[1] OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state
	// Param[2] string message
	// Return   void
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{		
		m_running = false;
		// The callback is moved to a local variable and the field is nulled before the callback is
		// invoked. A callback that starts a new request from here therefore keeps that new
		// request's callback intact.
		delegate_ResultHandler rHandler = m_ResultHandler;
		m_ResultHandler = null;
		
		if (rHandler != null) {
			rHandler.Invoke (false);
		}//if..
	}//Fail_Connection..

#endregion ------------------------------------------------------------------ Base 기본 --



#region || 레벨업 ||

	//--------------------------------------------------
	// 레벨업 요청
	//	Param[1] delegate_ResultHandler a_ResultHandler
	//	Return   void
	public void LevelUp(delegate_ResultHandler a_ResultHandler){
		if(m_running) return;
		m_ResultHandler = a_ResultHandler;

		ToServer.LevelUpRequest send_packet = new ToServer.LevelUpRequest();

		send_packet.CurrentLevel = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv];//현재레벨
		// Sends the locally held level and the maximum experience that ExpDB gives for that same
		// level.
		send_packet.MaxExpOnCurrentLevel = MainSystem.Instance.ExpDB[MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]];//현재 레벨에서 최대 경험치

		Public_Control.HttpGameRequster.RequestUser<ToServer.LevelUpRequest, ToClient.LevelUpResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	} //LevelUp..

	
	//--------------------------------------------------
	// 레벨업 요청 성공
	//	Param[1] ToClient.LevelUpResponse result
	//	Param[2] ToServer.LevelUpRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.LevelUpResponse result, ToServer.LevelUpRequest delivery)
	{
		// If PublicResultConnect returns false, the method returns before m_running is cleared and
		// before any callback runs.
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;
		
		if (result.ResultNumber == 0) {
			// Experience is reduced by the server's DecreaseExp rather than zeroed, so any excess
			// remains. For example, Exp 1200 with DecreaseExp 1000 leaves 200. The level is then
			// set to LevelResult outright.
			MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Exp]-= result.DecreaseExp;
			MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] = result.LevelResult;
			UI_Main.m_Top.Update_UI_Lv();
			m_ResultHandler.Invoke (true);
		}//if..
		else{ m_ResultHandler.Invoke (false); }
	}//Succ_Connection..

#endregion -------------------------------------------------------------- 레벨업 --


#region || 유저레벨정보 ||

	//--------------------------------------------------
	// 유저 레벨정보 요청
	//	Param[1] delegate_ResultHandler a_ResultHandler
	//	Return   void
	public void GetLevel(delegate_ResultHandler a_ResultHandler){
		if(m_running) return;
		m_ResultHandler = a_ResultHandler;

		ToServer.GetCharacterStatusRequest send_packet = new ToServer.GetCharacterStatusRequest();

		Public_Control.HttpGameRequster.RequestUser<ToServer.GetCharacterStatusRequest, ToClient.GetCharacterStatusResponse>(
			send_packet, Succ_Connection, Fail_Connection,  true
		);
		m_running = true;
	} //GetLevel..


	//--------------------------------------------------
	// 유저 레벨정보 요청 성공
	//	Param[1] ToClient.GetCharacterStatusResponse result
	//	Param[2] ToServer.GetCharacterStatusRequest delivery
	//	Return   void
	void Succ_Connection(ToClient.GetCharacterStatusResponse result, ToServer.GetCharacterStatusRequest delivery)
	{
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber))
		{	return; }
		m_running = false;

		if (result.ResultNumber == 0) {
			// Both values are overwritten with the server's figures. Unlike LevelUp, this handler
			// makes no UI refresh.
			MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Exp] = result.Exp;
			MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] = result.Level;
			m_ResultHandler.Invoke (true);
		}//if..
		else{ m_ResultHandler.Invoke (false); }
	}//Succ_Connection..

#endregion --------------------------------------------------------- 유저레벨정보 --




}//>>-------
