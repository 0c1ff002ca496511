/*
 * Fetches the player's achievement list and claims daily achievement rewards through the shared
 * HTTP requester, storing the results in MainSystem.Instance.AchievementData. GetAchieveState must
 * run before GetAchieveReward, because the reward request reads the current DailyCount from that
 * dictionary. Only one request runs at a time: m_running is set after dispatch and is cleared by
 * the failure callback, or by a success callback once PublicResultConnect accepts the result. The
 * caller's handler is kept in m_ResultHandler and told true or false, and a rejected reward
 * triggers a fresh list fetch before false is reported.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;
using ClientConsts;
using static GlobalConsts;
using OwlCodeExtensions;

public class ajax_Achievement : MonoBehaviour
{
	public delegate void delegate_ResultHandler(bool arg_connection);
	delegate_ResultHandler	m_ResultHandler = null;
	/// <summary>
	/// Busy flag shared by both entry points. If GetAchieveState is called twice before the first
	/// reply, the second call returns at once and its handler is never called.
	/// </summary>
	bool m_running;

	void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		// The handler is cleared after it is called, so a later failure callback reports nothing.
		m_running = false;
		if( null != m_ResultHandler )
		{
			m_ResultHandler(false);
			m_ResultHandler = null;
		}
	}
    
	public void GetAchieveState(delegate_ResultHandler a_ResultHandler)
	{
		if(m_running ==true) return;
		
		m_ResultHandler = a_ResultHandler;

		GetAchievementListRequest request = new GetAchievementListRequest();

		// These type arguments select the Succ_Connection overload that takes
		// GetAchievementListResponse.
		Public_Control.HttpGameRequster.RequestUser<GetAchievementListRequest, GetAchievementListResponse>(
			request,
			Succ_Connection,
			Fail_Connection,
			true);

		m_running = true;
	}

	void Succ_Connection(SM_Share.ClientServerPacket.ToClient.GetAchievementListResponse result, SM_Share.ClientServerPacket.ToServer.GetAchievementListRequest delivery)
	{
		// If PublicResultConnect rejects the result, the method returns before clearing m_running
		// or calling the handler.
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			// The dictionary is rebuilt rather than merged, so achievements missing from the reply
			// are dropped. Add throws if the reply repeats an AchievementType.
			MainSystem.Instance.AchievementData = new Dictionary<AcheivementTypes, SM_Share.ClientServerPacket.ShareFormat.AchievementStatus>();

			for( int i=0; i< result.AchievementList.Count; i++ )
			{
				MainSystem.Instance.AchievementData.Add(result.AchievementList[i].AchievementType, result.AchievementList[i]);
			}
			// The cooldown comes from the first entry, so a successful reply must carry a
			// non-empty list.
			MainSystem.Instance.Setup_Cooltime(CoolTimeType.Achievement, result.AchievementList[0].LeftDailyExpireSecond);

			// The handler is called without a null check, so callers must pass one.
			m_ResultHandler(true);
		}
		else
		{
			m_ResultHandler(false);
		}
	}

	
	public void GetAchieveReward(Dictionary<string, string> DailyRewardData, delegate_ResultHandler a_ResultHandler)
	{
		Debug.Log("GetAchieveReward");

		if(m_running ==true) return;

		m_ResultHandler = a_ResultHandler;

		AcquireAchievementDailyRewardRequest request = new AcquireAchievementDailyRewardRequest();
		request.AchievementType			= ConditionManager.Instance.GetAchievementKeyFromString(DailyRewardData["type"]);
		request.TargetDailyCountRewardSavePoint	= DailyRewardData["reward_no"].ToInt();
		// This lookup throws if GetAchieveState has not yet filled AchievementData for this type.
		// A missing key in DailyRewardData throws too.
		request.AchievementConditionCount		= (int)MainSystem.Instance.AchievementData[request.AchievementType].DailyCount;

		request.RewardItemType	=  MainSystem.Instance.Get_ItemTypeStringToKey(DailyRewardData["reward_type"]);
		request.RewardItemId	= DailyRewardData["reward_id"].ToInt();
		request.RewardItemCount	= DailyRewardData["reward_count"].ToInt();
		
		Public_Control.HttpGameRequster.RequestUser<AcquireAchievementDailyRewardRequest, AcquireAchievementDailyRewardResponse>(
			request, 
			Succ_Connection, 
			Fail_Connection,
			true);
		
		m_running = true;
	}
	
	void Succ_Connection(AcquireAchievementDailyRewardResponse result, AcquireAchievementDailyRewardRequest delivery)
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			MainSystem.Instance.AchievementData[result.AchievementType].DailyCountRewardSavePoint = result.DailyCountRewardSavePoint;
			
			MainSystem.Instance.SetUpdateData(result.RewardItemType, result.RewardItemId, result.RewardItemCount, false);
			UI_Main.m_Top.Update_UI_Top();
			MainSystem.Instance.SetAchievementDataWithDisable();
	

			// Passing null for the last two arguments sets no popup callback, so the handler is
			// told true right away.
			UI_Game.OpenGetItem(MainSystem.Instance.StringDB [313], result.RewardItemType, result.RewardItemId, result.RewardItemCount, null, null);

			m_ResultHandler(true);
		}
		else
		{
			// After a rejected claim the list is fetched again so local counts match the server.
			// m_running is already false at this point.
			GetAchievementListRequest request = new GetAchievementListRequest();
			Public_Control.HttpGameRequster.RequestUser<GetAchievementListRequest, GetAchievementListResponse>(
				request,
				Succ_Connection_Sync,
				Fail_Connection,
				true);
		}
	}

	void Succ_Connection_Sync(SM_Share.ClientServerPacket.ToClient.GetAchievementListResponse result, SM_Share.ClientServerPacket.ToServer.GetAchievementListRequest delivery)
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;

		if( result.ResultNumber == 0 )
		{	
			MainSystem.Instance.AchievementData = new Dictionary<AcheivementTypes, SM_Share.ClientServerPacket.ShareFormat.AchievementStatus>();
			
			for( int i=0; i< result.AchievementList.Count; i++ )
			{
				MainSystem.Instance.AchievementData.Add(result.AchievementList[i].AchievementType, result.AchievementList[i]);
			}
			MainSystem.Instance.Setup_Cooltime(CoolTimeType.Achievement, result.AchievementList[0].LeftDailyExpireSecond);
			
		}
		// This line is reached whether or not the resync succeeded, so the caller always learns
		// that the claim failed.
		m_ResultHandler(false);
	}
}
