using UnityEngine;

using OwlCodeExtensions;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

/// <summary>
/// Buys an artist's seed into the seed book. One request at a time; a call made while one is in
/// flight is dropped and its handler is never called.
/// </summary>
public class ajax_Seed : MonoBehaviour
{
	public delegate void delegate_ResultHandler( bool arg_connection );
	private delegate_ResultHandler m_ResultHandler;

	private bool m_running;

	private void Fail_Connection( HttpRequesterBase.ResponseState state, string message )
	{
		m_running = false;

		if( m_ResultHandler != null )
		{
			m_ResultHandler( false );
			m_ResultHandler = null;
		}
	}

	/// <summary>
	/// The arguments are the seed row's "seed_id", "buy_count", "price_type" and "price" values.
	/// The price is charged in coins when Get_ItemTypeStringToInt gives 1 and in stars when it
	/// gives 2, as the callers' cost check reads it. The request has no count field, so
	/// a_BuyCount is not sent: the seed book only records that the seed is owned.
	/// </summary>
	public void BuySeed( string a_SeedID, string a_BuyCount, string a_PriceType, string a_Price, delegate_ResultHandler a_ResultHandler )
	{
		if( m_running ) return;
		m_ResultHandler = a_ResultHandler;

		BuySeedBookRequest request = new BuySeedBookRequest();
		request.SeedId = a_SeedID.ToInt();
		request.CurrentMoney = MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ];
		request.CurrentStar = MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ];

		int currency = MainSystem.Instance.Get_ItemTypeStringToInt( a_PriceType );
		if( currency == 1 )
			request.UseMoney = a_Price.ToInt();
		else if( currency == 2 )
			request.UseStar = a_Price.ToInt();

		Public_Control.HttpGameRequster.RequestUser<BuySeedBookRequest, BuySeedBookResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( BuySeedBookResponse result, BuySeedBookRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			// Balances drop by what the server reports as spent.
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Coin ] -= result.UseMoney;
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ] -= result.UseStar;
			MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.Seed ].SetEnable( result.SeedId );

			UI_Main.m_Top.Update_UI_Top();

			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );
		}
	}
}
