/*
 * Talks to the game server about interval-regenerated counters: fetching a counter's state,
 * spending one unit to receive items, and spending one unit to cut the remaining time of the
 * current concert. Responses are cached in MainSystem.Instance.IntervalState, keyed by regen type.
 * The item and concert success paths read and decrement that cache, so GetRegenState must have
 * succeeded for the relevant type first. Each request clears both handler fields, stores the one
 * its callback uses and sets m_running. Callbacks that pass the shared result check clear the
 * flag, update state, cooldown timers and local pushes, and then report to that handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using OwlCodeExtensions;

using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;

public class ajax_IntervalRegen : MonoBehaviour
{
	public delegate void delegate_ResultHandler( bool arg_connection );
    /// <summary>
    /// Item variant of the handler: it receives the acquired list on success and null on failure.
    /// </summary>
    public delegate void delegate_ResultHandler_GetItem(bool arg_connection, List<CountableItemData> result_item);
	
	private delegate_ResultHandler m_ResultHandler = null;
    private delegate_ResultHandler_GetItem m_ResultHandler_GetItem = null;

    /// <summary>
    /// Shared by all three requests, so only one can be in flight. A call made while it is set
    /// returns without invoking its handler.
    /// </summary>
    private bool m_running = false;
    
    //==================================================================//
    public void GetRegenState(GlobalConsts.IntervalRegenTypes a_RegenType, delegate_ResultHandler a_ResultHandler)
    {
        if (m_running)
            return;

        // Clearing both fields first ensures that Fail_Connection, which notifies whichever
        // handler is set, reaches only this call's handler.
        ClearResultHandlers();
        m_ResultHandler = a_ResultHandler;

        GetIntervalRegenStateRequest request = new GetIntervalRegenStateRequest();
        request.IntervalRegenType = a_RegenType;

        Public_Control.HttpGameRequster.RequestUser<GetIntervalRegenStateRequest, GetIntervalRegenStateResponse>
            (
                request,
                Succ_Connection,
                Fail_Connection,
                true
            );
        m_running = true;
    }

    /// <summary>
    /// Notifies whichever handler kinds are set and clears each one.
    /// </summary>
    private void Fail_Connection(OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state, string message)
    {
        m_running = false;
        if (m_ResultHandler != null)
        {
            m_ResultHandler(false);
            m_ResultHandler = null;
        }
        if (m_ResultHandler_GetItem != null)
        {
            m_ResultHandler_GetItem(false, null);
            m_ResultHandler_GetItem = null;
        }
    }

    private void ClearResultHandlers()
    {
        m_ResultHandler = null;
        m_ResultHandler_GetItem = null;
    }

    private void Succ_Connection(GetIntervalRegenStateResponse result, GetIntervalRegenStateRequest delivery)
    {
        // When the shared check returns false, the method exits with m_running still set and no
        // handler called.
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        if (result.ResultNumber == 0)
        {
            // Stores the whole response as the cached state for its type, replacing any earlier
            // entry.
            if (MainSystem.Instance.IntervalState.ContainsKey(result.IntervalRegenType))
            {
                MainSystem.Instance.IntervalState[result.IntervalRegenType] = result;
            }
            else
            {
                MainSystem.Instance.IntervalState.Add(result.IntervalRegenType, result);
            }

            // Only these two regen types drive a cooldown timer. The timer starts from the seconds
            // left until the next unit regenerates.
            if(result.IntervalRegenType == GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME)
            {
                MainSystem.Instance.Setup_Cooltime(ClientConsts.CoolTimeType.Cheerup, result.NextOneRegenLeftSecond);                
            }
            else if (result.IntervalRegenType == GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM)
            {
                MainSystem.Instance.Setup_Cooltime(ClientConsts.CoolTimeType.InteriorItem, result.NextOneRegenLeftSecond);
            }

            m_ResultHandler(true);
        }
        else
        {
            m_ResultHandler(false);
        }
    }

    //==================================================================//
    public void GetItemWithRegen( GlobalConsts.IntervalRegenTypes a_RegenType, List<CountableItemData> a_GetItemList, delegate_ResultHandler_GetItem a_ResultHandler  )
    {
        if (m_running)
            return;

        ClearResultHandlers();
        m_ResultHandler_GetItem = a_ResultHandler;

        AcquireRewardFromIntervalRegenRequest request = new AcquireRewardFromIntervalRegenRequest();
        request.IntervalRegenType = a_RegenType;
        // Each call spends exactly one regen unit.
        request.UseIntervalRegenCount = 1;
        request.AcquireItemList = a_GetItemList;

        Public_Control.HttpGameRequster.RequestUser<AcquireRewardFromIntervalRegenRequest, AcquireRewardFromIntervalRegenResponse>
            (
                request,
                Succ_Connection,
                Fail_Connection,
                true
            );
        m_running = true;
    }

    private void Succ_Connection(AcquireRewardFromIntervalRegenResponse result, AcquireRewardFromIntervalRegenRequest delivery)
    {
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        if (result.ResultNumber == 0)
        {
            // Every acquired item is added as an INVENTORY item, and the same list is then passed
            // to the handler.
            for (int i = 0; i < result.AcquireItemList.Count; i++)
            {
                MainSystem.Instance.SetUpdateData(GlobalConsts.ItemTypes.INVENTORY, result.AcquireItemList[i].ItemId, result.AcquireItemList[i].ItemCount, false);
            }

            // Decrements the cached count locally. The indexer requires an entry for this type,
            // which GetRegenState stores.
            MainSystem.Instance.IntervalState[result.IntervalRegenType].CurrentCount -= result.UseIntervalRegenCount;

            if (result.IntervalRegenType == GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM)
            {
                PushNotificationManager.SetLocalPush(ClientConsts.PushType.InteriorItem);
                // After an interior-item claim, a local push is scheduled and the cooldown
                // restarts at the full regen interval.
                MainSystem.Instance.Setup_Cooltime(ClientConsts.CoolTimeType.InteriorItem, MainSystem.Instance.IntervalState[result.IntervalRegenType].RegenUnitIntervalSecond);
            }

            m_ResultHandler_GetItem(true, result.AcquireItemList);
        }
        else
        {
            m_ResultHandler_GetItem(false, null);
        }
    }

    /// <summary>
    /// Spends one fan-count unit to shorten the current concert. The a_State parameter supplies the current count.
    /// </summary>
    public void ReduceConcertTime(GetIntervalRegenStateResponse a_State, delegate_ResultHandler a_ResultHandler)
    {
        if (m_running)
            return;

        ClearResultHandlers();
        m_ResultHandler = a_ResultHandler;

        DecreaseExploreLeftTimeForIntervalRegenRequest request = new DecreaseExploreLeftTimeForIntervalRegenRequest();
        // Always targets RANDOM_EXPLORE_DECREASE_TIME and the explore id of the current concert,
        // whatever the passed state describes.
        request.IntervalRegenType = GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME;
        request.UseIntervalRegenCount = 1;
        request.ExploreId = MainSystem.Instance.ConcertData.ExploreId;
        // Reports the current count from the passed state.
        request.CurrentUseIntervalRegenCount = a_State.CurrentCount;
        // The setting string is parsed as seconds, so "60" becomes a unit of 00:01:00.
        // double.Parse throws if the value is not a number.
        request.DecreaseTimeUnitPerUseCount = TimeSpan.FromSeconds(double.Parse(MainSystem.Instance.SettingDB["concert_bamm_reduceTime"])); // 줄일시간

        Debug.Log("IntervalRegenType : " + request.IntervalRegenType);
        Debug.Log("UseIntervalRegenCount : " + request.UseIntervalRegenCount);
        Debug.Log("ExploreId : " + request.ExploreId);
        Debug.Log("CurrentUseIntervalRegenCount : " + request.CurrentUseIntervalRegenCount);
        Debug.Log("DecreaseTimeUnitPerUseCount : " + request.DecreaseTimeUnitPerUseCount);

        Public_Control.HttpGameRequster.RequestUser<DecreaseExploreLeftTimeForIntervalRegenRequest, DecreaseExploreLeftTimeForIntervalRegenResponse>
            (
                request,
                Succ_Connection,
                Fail_Connection,
                true
            );
        m_running = true;
    }

    private void Succ_Connection(DecreaseExploreLeftTimeForIntervalRegenResponse result, DecreaseExploreLeftTimeForIntervalRegenRequest delivery)
    {
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        if (result.ResultNumber == 0)
        {
            // Copies the server's remaining concert time into ConcertData, then restarts the
            // concert cooldown and its local push from that value.
            MainSystem.Instance.ConcertData.LeftCompleteInSecond = result.ExploreLeftSecond;
            MainSystem.Instance.ConcertData.LeftCompleteInTime = result.ExploreLeftTime;

            MainSystem.Instance.Setup_Cooltime(ClientConsts.CoolTimeType.Concert, result.ExploreLeftSecond);
            PushNotificationManager.SetLocalPush(ClientConsts.PushType.Concert);
            // This runs before the cached NextOneRegenLeftSecond is overwritten below, so the
            // cheer-up cooldown uses the value from the last state fetch.
            MainSystem.Instance.Setup_Cooltime(ClientConsts.CoolTimeType.Cheerup, MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME].NextOneRegenLeftSecond);

            // Then decrements the cached count by the units used and sets the time to the next
            // regen to one full interval.
            MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME].CurrentCount -= result.UseIntervalRegenCount;
            MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME].NextOneRegenLeftSecond 
                = MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME].RegenUnitIntervalSecond;

            // Passes the response's achievement status to UpdateAchievementData before reporting
            // success.
            MainSystem.Instance.UpdateAchievementData(result.AchievementStatus);

            m_ResultHandler(true);
        }
        else
        {
            m_ResultHandler(false);
        }
    }
}
