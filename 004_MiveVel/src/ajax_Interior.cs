/*
 * Sends interior purchase requests to the game server and applies the result to the shared
 * MainSystem state. BuySetItem and BuyItem build the same AcquireInteriorRequest from a data-row
 * dictionary and differ only in which key supplies InteriorId. Both hand the request to
 * Public_Control.HttpGameRequster with Succ_Connection and Fail_Connection as callbacks. m_running
 * allows only one request at a time: a call made while it is set returns silently.
 * Fail_Connection, or a success response that passes the shared result check, clears the flag and
 * reports true or false to the stored handler.
 */
using UnityEngine;
using System.Collections.Generic;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

using OwlCodeExtensions;

public class ajax_Interior : MonoBehaviour
{
	public delegate void delegate_ResultHandler( bool arg_connection );

    private delegate_ResultHandler m_ResultHandler  = null;
    /// <summary>
    /// Row describing the item being bought. It must contain price_type, price_id and price_count,
    /// plus save_id for sets or id for single items.
    /// </summary>
    private Dictionary<string, string> m_BuyItem = null;
    private bool m_running = false;

    /// <summary>
    /// 인테리어 모음 구매 요청
    /// </summary>
    public void BuySetItem(Dictionary<string, string> a_BuyItem, delegate_ResultHandler a_ResultHandler)
    {
        if (m_running)
            return;

        m_BuyItem = a_BuyItem;
        m_ResultHandler = a_ResultHandler;

        AcquireInteriorRequest request = new AcquireInteriorRequest();

        GlobalConsts.ItemTypes type = MainSystem.Instance.Get_ItemTypeStringToKey(m_BuyItem["price_type"]);

        request.CurrentMoney = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin];
        request.CurrentStar = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash];

        int priceID = m_BuyItem["price_id"].ToInt();
        int priceCount = m_BuyItem["price_count"].ToInt();

        // Cost routing works as follows. An INVENTORY price spends items and also sends how many
        // of that item the player holds. A CURRENCY price uses price_id 1 for coin and 2 for cash.
        // For example, CURRENCY with price_id "2" and price_count "30" sets UseStar to 30. Any
        // other type or id sends no cost.
        if (type == GlobalConsts.ItemTypes.INVENTORY)
        {
            request.CurrentUseItemCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(priceID);
            request.UseItemId = priceID;
            request.UseItemCount = priceCount;
        }
        else if (type == GlobalConsts.ItemTypes.CURRENCY)
        {
            if (priceID == 1)
            {
                request.UseMoney = priceCount;
            }
            else if (priceID == 2)
            {
                request.UseStar = priceCount;
            }
        }

        // Sets take their interior id from the row's save_id key.
        request.InteriorId = m_BuyItem["save_id"].ToInt();

        Public_Control.HttpGameRequster.RequestUser<AcquireInteriorRequest, AcquireInteriorResponse>
            (
                request,
                Succ_Connection,
                Fail_Connection,
                true
            );
        // Marked running only after the request has been handed off; Fail_Connection or a passing
        // success response clears it again.
        m_running = true;
    }

    /// <summary>
    /// 개별 인테리어 구매 요청
    /// </summary>
    public void BuyItem(Dictionary<string, string> a_BuyItem, delegate_ResultHandler a_ResultHandler)
    {
        if (m_running)
            return;

        m_BuyItem = a_BuyItem;
        m_ResultHandler = a_ResultHandler;

        AcquireInteriorRequest request = new AcquireInteriorRequest();

        GlobalConsts.ItemTypes type = MainSystem.Instance.Get_ItemTypeStringToKey(m_BuyItem["price_type"]);

        request.CurrentMoney = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin];
        request.CurrentStar = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash];

        int priceID = m_BuyItem["price_id"].ToInt();
        int priceCount = m_BuyItem["price_count"].ToInt();

        if (type == GlobalConsts.ItemTypes.INVENTORY)
        {
            request.CurrentUseItemCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(priceID);
            request.UseItemId = priceID;
            request.UseItemCount = priceCount;
        }
        else if (type == GlobalConsts.ItemTypes.CURRENCY)
        {
            if (priceID == 1)
            {
                request.UseMoney = priceCount;
            }
            else if (priceID == 2)
            {
                request.UseStar = priceCount;
            }
        }

        // Single items take their interior id from the row's id key.
        request.InteriorId = m_BuyItem["id"].ToInt();

        Public_Control.HttpGameRequster.RequestUser<AcquireInteriorRequest, AcquireInteriorResponse>
            (
                request,
                Succ_Connection,
                Fail_Connection,
                true
            );
        m_running = true;
    }

    /// <summary>
    /// Clears the guard, reports false once and drops the handler.
    /// </summary>
    private void Fail_Connection(OwlLibForUnity.Network.Http.HttpRequesterBase.ResponseState state, string message)
    {
        m_running = false;
        if (m_ResultHandler != null)
        {
            m_ResultHandler(false);
            m_ResultHandler = null;
        }
    }

    private void Succ_Connection(AcquireInteriorResponse result, AcquireInteriorRequest delivery)
    {
        // A false result from the shared check leaves m_running set and skips the handler.
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        if (result.ResultNumber == 0)
        {
            // Unlocks the interior and deducts the coin and cash the server reports. Spent items
            // are removed only when the response names an item id above zero.
            MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].SetEnable(result.InteriorId);
            MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin] -= result.UseMoney;
            MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash] -= result.UseStar;

            if (result.UseItemId > 0)
            {
                MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].Decrease(result.UseItemId, result.UseItemCount);
            }

            UI_Main.m_Top.Update_UI_Top();

            m_ResultHandler(true);
        }
        else
        {
            m_ResultHandler(false);
        }
    }
}
