/*
 * Sends the daily-login and limited-login event requests to the game server through
 * Public_Control.HttpGameRequster and reports each outcome to one caller-supplied handler with a
 * success flag and a reward type, ID and count. Each public method resets the stored reward, keeps
 * the handler, sends one request and then sets m_running, so further calls return at once until a
 * response arrives. The Succ_Connection overload that runs is chosen by the response type and
 * copies server data into MainSystem.Instance. Acquiring a reward chains a status request, so the
 * handler hears of the reward only after that status refresh completes.
 */
using UnityEngine;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

public class ajax_DailyLoginEvent : MonoBehaviour {

	/// <summary>
	/// arg_connection is true only when the server answered with ResultNumber 0; the reward
	/// arguments stay zero except after an acquire request succeeded.
	/// </summary>
	public delegate void delegate_ResultHandler(bool arg_connection, GlobalConsts.ItemTypes a_RewardItemType, int a_RewardItemID, int a_RewardItemCount);

	delegate_ResultHandler m_ResultHandler;
	/// <summary>
	/// Busy flag: while true, every public method returns without sending anything or storing the
	/// new handler.
	/// </summary>
	bool m_running = false;

	/// <summary>
	/// Reward from the last successful acquire, kept here so the chained status response can pass
	/// it on to the handler.
	/// </summary>
	GlobalConsts.ItemTypes m_RewardItemType;	
	int m_RewardItemID;
	int m_RewardItemCount;

	/// <summary>
	/// Shared failure callback for every request, including the status request chained after an
	/// acquire; in that case the handler receives false even though the reward fields are filled
	/// and SetUpdateData already ran. Unlike the success paths, it nulls the handler after calling
	/// it.
	/// </summary>
	void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		m_running = false;
		
		if(m_ResultHandler != null)
		{
			m_ResultHandler(false, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
			m_ResultHandler = null;
		}		
	}	

	public void CheckDailyLoginEventState(delegate_ResultHandler a_ResultHandler)
	{
		if(m_running == true)
			return;

		// Reset so that non-acquire requests report type 0, ID 0 and count 0.
		m_RewardItemType = 0;
		m_RewardItemID = 0;
		m_RewardItemCount = 0;

		m_ResultHandler = a_ResultHandler;
		
		GetLoginRewardStatusRequest PacketData = new GetLoginRewardStatusRequest();
		
		Public_Control.HttpGameRequster.RequestUser<GetLoginRewardStatusRequest, GetLoginRewardStatusResponse>(PacketData, Succ_Connection, Fail_Connection);

		m_running = true;
	}
	
	void Succ_Connection(GetLoginRewardStatusResponse result, GetLoginRewardStatusRequest delivery)
	{
		// When PublicResultConnect returns false, this returns without calling the handler.
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
			return;

		m_running = false;

		if (0 == result.ResultNumber)
		{
			// Stores the seconds until the next normal and limited rewards as cooldowns and the
			// next reward day for each; GetDailyLoginReward and GetDailyLimitLoginReward index
			// their lists with these day values.
			MainSystem.Instance.Setup_Cooltime(ClientConsts.CoolTimeType.DailyLogin, result.LeftNextLoginRewardSecond);

			MainSystem.Instance.DailyRewardDay = result.NextLoginRewardDay;

			MainSystem.Instance.Setup_Cooltime(ClientConsts.CoolTimeType.DailyLimitLogin, result.LeftNextLoginLimitRewardSecond);
			
			MainSystem.Instance.DailyLimitRewardDay = result.NextLoginLimitRewardDay;

			// After an acquire, the reward fields still hold the acquired item here, so the
			// handler gets it together with true.
			m_ResultHandler(true, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
		else
		{
			m_ResultHandler(false, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
	}

	public void GetDailyLoginData(delegate_ResultHandler a_ResultHandler)
	{
		if(m_running == true)
			return;

		m_RewardItemType = 0;
		m_RewardItemID = 0;
		m_RewardItemCount = 0;

		m_ResultHandler = a_ResultHandler;
		
		GetLoginRewardInfoListRequest PacketData = new GetLoginRewardInfoListRequest();
		
		Public_Control.HttpGameRequster.RequestUser<GetLoginRewardInfoListRequest, GetLoginRewardInfoListResponse>(PacketData, Succ_Connection, Fail_Connection);

		m_running = true;
	}
	
	void Succ_Connection(GetLoginRewardInfoListResponse result, GetLoginRewardInfoListRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
			return;

		m_running = false;

		if (0 == result.ResultNumber)
		{
			// Stored list is what GetDailyLoginReward indexes, so this request must have succeeded
			// before a reward is acquired.
			MainSystem.Instance.DailyLoginEventList = result.LoginRewardList;
			
			m_ResultHandler(true, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
		else
		{
			m_ResultHandler(false, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
	}

	public void GetDailyLoginReward(delegate_ResultHandler a_ResultHandler)
	{
		if(m_running == true)
			return;

		m_RewardItemType = 0;
		m_RewardItemID = 0;
		m_RewardItemCount = 0;

		m_ResultHandler = a_ResultHandler;
		
		AcquireLoginRewardRequest PacketData = new AcquireLoginRewardRequest();
		
		// DailyRewardDay is one-based: day 3 reads element 2 of the list, and a day of 0 or past
		// the list end throws.
		PacketData.RewardLoginDay = MainSystem.Instance.DailyLoginEventList[MainSystem.Instance.DailyRewardDay-1].LoginDay;
		PacketData.RewardItemType = MainSystem.Instance.DailyLoginEventList[MainSystem.Instance.DailyRewardDay-1].ItemType;
		PacketData.RewardItemID = MainSystem.Instance.DailyLoginEventList[MainSystem.Instance.DailyRewardDay-1].ItemID;
		PacketData.RewardItemCount = MainSystem.Instance.DailyLoginEventList[MainSystem.Instance.DailyRewardDay-1].ItemCount;
		
		Public_Control.HttpGameRequster.RequestUser<AcquireLoginRewardRequest, AcquireLoginRewardResponse>(PacketData, Succ_Connection, Fail_Connection);

		m_running = true;
	}
	
	void Succ_Connection(AcquireLoginRewardResponse result, AcquireLoginRewardRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
			return;

		m_running = false;

		if (0 == result.ResultNumber)
		{
			// Kept in fields because the handler is called only from the chained status response.
			m_RewardItemType = result.RewardItemType;
			m_RewardItemID = result.RewardItemID;
			m_RewardItemCount = result.RewardItemCount;

			MainSystem.Instance.SetUpdateData(result.RewardItemType, result.RewardItemID, result.RewardItemCount);
			
			UI_Main.m_Top.Update_UI_Top();

			// Re-reads the status so the cooldowns and next reward days reflect the claim; its
			// response goes to the status overload, which finishes by calling the handler.
			GetLoginRewardStatusRequest PacketData = new GetLoginRewardStatusRequest();
			
			Public_Control.HttpGameRequster.RequestUser<GetLoginRewardStatusRequest, GetLoginRewardStatusResponse>(PacketData, Succ_Connection, Fail_Connection);
		}
		else
		{
			m_ResultHandler(false, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
	}


	/// <summary>
	/// Fills DailyLoginLimitEventList, which GetDailyLimitLoginReward needs before it can build its
	/// request.
	/// </summary>
	public void GetDailyLimitLoginData(delegate_ResultHandler a_ResultHandler)
	{
		if(m_running == true)
			return;
		
		m_RewardItemType = 0;
		m_RewardItemID = 0;
		m_RewardItemCount = 0;

		m_ResultHandler = a_ResultHandler;
		
		GetLoginLimitRewardInfoListRequest PacketData = new GetLoginLimitRewardInfoListRequest();
		
		Public_Control.HttpGameRequster.RequestUser<GetLoginLimitRewardInfoListRequest, GetLoginLimitRewardInfoListResponse>(PacketData, Succ_Connection, Fail_Connection);

		m_running = true;
	}
	
	void Succ_Connection(GetLoginLimitRewardInfoListResponse result, GetLoginLimitRewardInfoListRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
			return;

		m_running = false;

		if (0 == result.ResultNumber)
		{
			MainSystem.Instance.DailyLoginLimitEventList = result.LoginRewardList;
			
			m_ResultHandler(true, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
		else
		{
			m_ResultHandler(false, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
	}
	
	public void GetDailyLimitLoginReward(delegate_ResultHandler a_ResultHandler)
	{
		if(m_running == true)
			return;
		
		m_RewardItemType = 0;
		m_RewardItemID = 0;
		m_RewardItemCount = 0;		

		m_ResultHandler = a_ResultHandler;		
		
		AcquireLoginLimitRewardRequest PacketData = new AcquireLoginLimitRewardRequest();
		
		// Same one-based indexing as the normal reward, using DailyLimitRewardDay from the status
		// response.
		PacketData.RewardLoginDay = MainSystem.Instance.DailyLoginLimitEventList[MainSystem.Instance.DailyLimitRewardDay-1].LoginDay;
		PacketData.RewardItemType = MainSystem.Instance.DailyLoginLimitEventList[MainSystem.Instance.DailyLimitRewardDay-1].ItemType;
		PacketData.RewardItemID = MainSystem.Instance.DailyLoginLimitEventList[MainSystem.Instance.DailyLimitRewardDay-1].ItemID;
		PacketData.RewardItemCount = MainSystem.Instance.DailyLoginLimitEventList[MainSystem.Instance.DailyLimitRewardDay-1].ItemCount;
		
		Public_Control.HttpGameRequster.RequestUser<AcquireLoginLimitRewardRequest, AcquireLoginLimitRewardResponse>(PacketData, Succ_Connection, Fail_Connection);

		m_running = true;
	}
	
	void Succ_Connection(AcquireLoginLimitRewardResponse result, AcquireLoginLimitRewardRequest delivery)
	{
		if(MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
			return;

		m_running = false;

		if (0 == result.ResultNumber)
		{
			m_RewardItemType = result.RewardItemType;
			m_RewardItemID = result.RewardItemID;
			m_RewardItemCount = result.RewardItemCount;

			MainSystem.Instance.SetUpdateData(result.RewardItemType, result.RewardItemID, result.RewardItemCount);
			
			// Unlike the normal reward path, this one also opens the item popup here, titled with
			// StringDB entry 158.
			UI_Game.OpenGetItem(MainSystem.Instance.StringDB[158], result.RewardItemType, result.RewardItemID, result.RewardItemCount);
			UI_Main.m_Top.Update_UI_Top();

			// The status request updates both the normal and the limited cooldowns, so it serves
			// as the follow-up for both acquire paths.
			GetLoginRewardStatusRequest PacketData = new GetLoginRewardStatusRequest();
			
			Public_Control.HttpGameRequster.RequestUser<GetLoginRewardStatusRequest, GetLoginRewardStatusResponse>(PacketData, Succ_Connection, Fail_Connection);
		}
		else
		{
			m_ResultHandler(false, m_RewardItemType, m_RewardItemID, m_RewardItemCount);
		}
	}


}
