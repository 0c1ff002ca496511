/*
 * Fetches the player's currency balances from the server and copies them into
 * MainSystem.Instance.PlayerInfo, reporting success or failure through a stored callback.
 */
using UnityEngine;
using SM_Share.ClientServerPacket;

using OwlLibForUnity.Network;
using OwlLibForUnity.Network.Http;

public class ajax_GetCurrency : MonoBehaviour {	
	public delegate void delegate_ResultHandler(bool arg_connection);
    private delegate_ResultHandler m_ResultHandler = null;
			
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		// On failure the callback gets false and is cleared; the success path leaves it set.
		if(m_ResultHandler != null)
		{
			m_ResultHandler(false);
			m_ResultHandler = null;
		}
	}	
	
	/// <summary>
	/// There is no in-flight guard here: each call replaces the stored callback, so a response
	/// invokes whichever callback was stored last.
	/// </summary>
	public void GetCurrency(delegate_ResultHandler a_ResultHandler)
	{		
		m_ResultHandler = a_ResultHandler;
		
        SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest RequestData = new SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest();		
		
		Public_Control.HttpGameRequster.RequestUser<SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest, SM_Share.ClientServerPacket.ToClient.GetCurrencyResponse>(
			RequestData, Succ_Connection, Fail_Connection, true);
	}

    /// <summary>
    /// Money and Star are written to Coin and Cash only on success; any other result reports
    /// false and keeps them.
    /// </summary>
    private void Succ_Connection(SM_Share.ClientServerPacket.ToClient.GetCurrencyResponse result, SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest delivery)
	{
		if(result.ResultNumber != 0)
		{
			m_ResultHandler(false);
			return;
		}
		MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin] = result.Money;
		MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash] = result.Star;
				
		m_ResultHandler(true);
	}
}
