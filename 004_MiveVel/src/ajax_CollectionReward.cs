/*
 * Claims collection-quest rewards from the server and applies them locally. GetStoryRewardItem and
 * GetRewardItem each build a CompleteCollectQuestRequest from a collection table row. They differ
 * in which column supplies the quest ID and in whether a reward the player already owns is swapped
 * for an alternative, and both share Succ_Connection and Fail_Connection. The m_running flag drops
 * calls while a request is in flight. On success, the true result is deferred until
 * ResultGetRewardItemSuccessConnection runs, while a server error reports false at once.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConsts;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;
using OwlCodeExtensions;
public class ajax_CollectionReward : MonoBehaviour
{
	public delegate void delegate_ResultHandler(bool arg_connection);
	delegate_ResultHandler	m_ResultHandler = null;
	
	bool m_running;

	void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		m_running = false;
		if( null != m_ResultHandler )
		{
			m_ResultHandler(false);
			m_ResultHandler = null;
		}
	}

	// collection table column name 
	// id	|| story_id	|| save_id	|| reward_id	|| reward_count	|| reward_type	|| alternative_id	|| alternative_count	|| alternative_type 
	public void GetStoryRewardItem(Dictionary<string, string> StoryDBItem, delegate_ResultHandler a_ResultHandler)
	{
		if(m_running ==true) return;
		
		m_ResultHandler = a_ResultHandler;
		
		CompleteCollectQuestRequest request = new CompleteCollectQuestRequest();
		// Story rows are identified by save_id rather than id, and they always grant the listed
		// reward with no substitution.
		request.CollectQuestID = 		StoryDBItem["save_id"].ToInt();
		request.RewardItemType = 		MainSystem.Instance.Get_ItemTypeStringToKey(StoryDBItem["reward_type"]);
		request.RewardItemID = 			StoryDBItem["reward_id"].ToInt();
		request.RewardItemCount = 	StoryDBItem["reward_count"].ToInt();

		Public_Control.HttpGameRequster.RequestUser<CompleteCollectQuestRequest, CompleteCollectQuestResponse>(
			request,
			Succ_Connection,
			Fail_Connection,
			true);
		
		m_running = true;
	}

	public void GetRewardItem(Dictionary<string, string> RewardItem, delegate_ResultHandler a_ResultHandler)
	{
		if(m_running ==true) return;

		m_ResultHandler = a_ResultHandler;

		CompleteCollectQuestRequest request = new CompleteCollectQuestRequest();
		request.CollectQuestID 		= RewardItem["id"].ToInt();
		// If the player already has the listed reward, the claim is swapped for currency. The type
		// becomes CURRENCY, the item ID comes from alternative_type and the count from
		// alternative_count.
		if( MainSystem.Instance.RewardAleadyHave(MainSystem.Instance.Get_ItemTypeStringToKey(RewardItem["reward_type"]), RewardItem["reward_id"]) == true )
		{
			request.RewardItemType 			= GlobalConsts.ItemTypes.CURRENCY;
			request.RewardItemID 			= MainSystem.Instance.Get_ItemTypeStringToInt(RewardItem["alternative_type"]);
			request.RewardItemCount 		= RewardItem["alternative_count"].ToInt();

		}
		else
		{
			request.RewardItemType 			= MainSystem.Instance.Get_ItemTypeStringToKey(RewardItem["reward_type"]);
			request.RewardItemID 			= RewardItem["reward_id"].ToInt();
			request.RewardItemCount 		= RewardItem["reward_count"].ToInt();
		}
		
		Public_Control.HttpGameRequster.RequestUser<CompleteCollectQuestRequest, CompleteCollectQuestResponse>(
			request,
			Succ_Connection,
			Fail_Connection,
			true);
		
		m_running = true;
	}
	
	void Succ_Connection(CompleteCollectQuestResponse result, CompleteCollectQuestRequest delivery)
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			// Marks this quest ID as claimed in the collection flag list before the reward is
			// applied.
			MainSystem.Instance.DataList_BoolType [GameData.CollectionReward].SetEnable( result.CollectQuestID );
			
			MainSystem.Instance.SetUpdateData(result.RewardItemType, result.RewardItemID, result.RewardItemCount, false);
			UI_Main.m_Top.Update_UI_Top();
			MainSystem.Instance.SetCollectionDataWithDisable();
			
			// This object and the method name are passed to OpenGetItem, so the true result waits
			// until ResultGetRewardItemSuccessConnection is invoked by that name.
			UI_Game.OpenGetItem(MainSystem.Instance.StringDB [279], result.RewardItemType, result.RewardItemID, result.RewardItemCount, this.gameObject, "ResultGetRewardItemSuccessConnection");
		}
		else
		{
			// Unlike Fail_Connection, this path keeps the handler after reporting false.
			m_ResultHandler(false);
		}
	}
	void ResultGetRewardItemSuccessConnection()
	{
		// This is the only place that reports true, and it does nothing when no handler is set.
		if( null != m_ResultHandler )
		{
			m_ResultHandler(true);
		}
	}
}
