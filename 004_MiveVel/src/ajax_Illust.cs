/*
 * Sends illust purchase and illust reward-claim requests to the game server and applies the
 * results to the shared MainSystem state. Each public method builds a request from the IllustDB
 * row and PlayerInfo, stores the caller's handler, hands the request to
 * Public_Control.HttpGameRequster and then sets m_running. Fail_Connection, or a success response
 * that passes the shared result check, clears the flag and reports true or false to the stored
 * handler. Only one request per component can be in flight, because a call made while m_running is
 * set returns without doing anything.
 */
using UnityEngine;

using OwlCodeExtensions;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

public class ajax_Illust : MonoBehaviour
{
	/// <summary>
	/// Receives true only when the server returned ResultNumber 0 and the local state has been
	/// updated.
	/// </summary>
	public delegate void delegate_ResultHandler(bool arg_connection);
	
	private delegate_ResultHandler m_ResultHandler    = null;
    /// <summary>
    /// Set after a request is issued and cleared by the callbacks. While it is set, both public
    /// methods ignore new calls and never invoke the handler they were given.
    /// </summary>
    private bool               m_running  = false;

    /// <summary>
    /// On a transport-level failure, this releases the guard, reports false and drops the handler
    /// so it cannot be called a second time.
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

    public void BuyIllust(string IllustID, delegate_ResultHandler a_ResultHandler)
    {
        if (m_running)
            return;

        m_ResultHandler = a_ResultHandler;

        AcquireIllustByCurrencyRequest request = new AcquireIllustByCurrencyRequest();
        request.IllustId = IllustID.ToInt();
        // The per-purchase count comes from the DB row, and the current coin, cash and held illust
        // count are sent along with the request.
        request.IllustAcquireCount = MainSystem.Instance.IllustDB[IllustID]["count"].ToInt();
        request.CurrentMoney = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin];
        request.CurrentStar = MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash];
        request.CurrentIllustCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].GetItemCount(IllustID.ToInt());
        request.UseMoney = 0;
        request.UseStar = 0;
        // For example, price_type "cash" with price "50" gives UseMoney 0 and UseStar 50. Any
        // other price_type leaves both at zero.
        if (MainSystem.Instance.IllustDB[IllustID]["price_type"] == "coin")
        {
            request.UseMoney = MainSystem.Instance.IllustDB[IllustID]["price"].ToInt();
        }
        else if (MainSystem.Instance.IllustDB[IllustID]["price_type"] == "cash")
        {
            request.UseStar = MainSystem.Instance.IllustDB[IllustID]["price"].ToInt();
        }

        Public_Control.HttpGameRequster.RequestUser<AcquireIllustByCurrencyRequest, AcquireIllustByCurrencyResponse>
            (
                request,
                Succ_Connection,
                Fail_Connection,
                true
            );
        m_running = true;
    }

	private void Succ_Connection( AcquireIllustByCurrencyResponse result, AcquireIllustByCurrencyRequest delivery )
	{
        Debug.Log(result.ResultNumber);
        // When the shared result check returns false, the method exits before clearing m_running,
        // so the guard stays set and no handler is called.
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
			return;

        m_running = false;
		if (result.ResultNumber == 0)
		{
			// Deducts the amounts the server reports rather than the DB price. It then adds the
			// acquired illusts, refreshes the top bar and opens the get-item popup.
			MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin] -= result.UseMoney;
            MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash] -= result.UseStar;
						
            MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].Increase(result.IllustId, result.IllustAcquireCount);

            UI_Main.m_Top.Update_UI_Top();
            UI_Game.OpenGetItem(MainSystem.Instance.StringDB[283], 9, result.IllustId, result.IllustAcquireCount, null, null);

            m_ResultHandler(true);
		}
		else
		{
			m_ResultHandler(false);
		}
	}

    public void GetRewardIllust(string IllustID, delegate_ResultHandler a_ResultHandler)
    {
        if (m_running)
            return;

        m_ResultHandler = a_ResultHandler;

        AcquireIllustRewardRequest request = new AcquireIllustRewardRequest();
        request.IllustId = IllustID.ToInt();
        request.RewardItemType = MainSystem.Instance.Get_ItemTypeStringToKey(MainSystem.Instance.IllustDB[IllustID]["reward_type"]);
        request.RewardItemId = MainSystem.Instance.IllustDB[IllustID]["reward_id"].ToInt();
        request.RewardItemCount = MainSystem.Instance.IllustDB[IllustID]["reward_count"].ToInt();


        Public_Control.HttpGameRequster.RequestUser<AcquireIllustRewardRequest, AcquireIllustRewardResponse>
            (
                request,
                Succ_Connection,
                Fail_Connection,
                true
            );
        m_running = true;
    }

    private void Succ_Connection(AcquireIllustRewardResponse result, AcquireIllustRewardRequest delivery)
    {
        Debug.Log(result.ResultNumber);
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        if (result.ResultNumber == 0)
        {
            // Marks this illust's reward as claimed in the bool list and grants the reward item
            // through SetUpdateData.
            MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.IllustReward].SetEnable(result.IllustId);
            MainSystem.Instance.SetUpdateData(result.RewardItemType, result.RewardItemId, result.RewardItemCount, false);
           
            UI_Main.m_Top.Update_UI_Top();

            m_ResultHandler(true);
        }
        else
        {
            m_ResultHandler(false);
        }
    }

}
