using UnityEngine;
using System.Collections.Generic;

using OwlCodeExtensions;
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ToClient;

/// <summary>
/// Server calls for the meteor (the seed list one meteor offers, and its reset). One request at a
/// time: a call made while one is in flight is dropped and its handler is never called.
/// </summary>
public class ajax_Meteor : MonoBehaviour
{
	public delegate void delegate_ResultHandler( bool arg_connection );
	private delegate_ResultHandler m_ResultHandler;

	private bool m_running;

	private void Fail_Connection( HttpRequesterBase.ResponseState state, string message )
	{
		m_running = false;
		delegate_ResultHandler rHandler = m_ResultHandler;
		m_ResultHandler = null;

		if( rHandler != null )
		{
			rHandler( false );
		}
	}

	/// <summary>
	/// Keeps the meteor the server sent: its id, one row per offered seed and the time left to the
	/// next reset. A row is a copy of the seed's SeedDB row ("seed_id", "prob", "quota" are read
	/// from it when planting), so the "prob_set" column ajax_Flower adds stays out of SeedDB.
	/// </summary>
	private void SetMeteorData( int a_MeteorId, List<int> a_SeedList, int a_ResetLeftSecond )
	{
		MainSystem.Instance.MeteorID = a_MeteorId.ToString();

		List<Dictionary<string, string>> items = new List<Dictionary<string, string>>();
		for( int i = 0; i < a_SeedList.Count; i++ )
		{
			Dictionary<string, string> row = new Dictionary<string, string>( MainSystem.Instance.SeedDB[ a_SeedList[i].ToString() ] );
			row[ "seed_id" ] = a_SeedList[i].ToString();
			items.Add( row );
		}
		MainSystem.Instance.MeteorItems = items;

		MainSystem.Instance.Setup_Cooltime( ClientConsts.CoolTimeType.MeteorReset, a_ResetLeftSecond );
		PushNotificationManager.SetLocalPush( ClientConsts.PushType.Meteor );
	}

	//운석 정보 요청
	public void GetMeteorList( delegate_ResultHandler a_ResultHandler )
	{
		if( m_running ) return;
		m_ResultHandler = a_ResultHandler;

		GetMeteorListRequest request = new GetMeteorListRequest();

		Public_Control.HttpGameRequster.RequestUser<GetMeteorListRequest, GetMeteorListResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( GetMeteorListResponse result, GetMeteorListRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			SetMeteorData( result.MeteorId, result.SeedList, result.ResetLeftTimeSecond );
			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );
		}
	}

	/// <summary>
	/// Asks for a new meteor. a_UseStar is the price in stars as text: "0" for the free reset when
	/// the timer has run out, the reset_meteor_list setting for a paid one. The current meteor is
	/// sent along for the server to check.
	/// </summary>
	public void ResetMeteorList( delegate_ResultHandler a_ResultHandler, string a_UseStar )
	{
		if( m_running ) return;
		m_ResultHandler = a_ResultHandler;

		ResetMeteorSeedRequest request = new ResetMeteorSeedRequest();
		request.MeteorId = MainSystem.Instance.MeteorID.ToInt();
		request.ResetLeftSecond = (int)( MainSystem.Instance.CoolTimeData[ ClientConsts.CoolTimeType.MeteorReset ] - System.DateTime.Now ).TotalSeconds;
		for( int i = 0; i < MainSystem.Instance.MeteorItems.Count; i++ )
		{
			request.SeedList.Add( MainSystem.Instance.MeteorItems[i][ "seed_id" ].ToInt() );
		}
		request.UseStar = a_UseStar.ToInt();
		request.CurrentStar = MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ];

		Public_Control.HttpGameRequster.RequestUser<ResetMeteorSeedRequest, ResetMeteorSeedResponse>( request, Succ_Connection, Fail_Connection, true );
		m_running = true;
	}

	private void Succ_Connection( ResetMeteorSeedResponse result, ResetMeteorSeedRequest delivery )
	{
		if( MainSystem.Instance.PublicResultConnect( delivery.PageName, result.ResultNumber ) == false )
			return;

		m_running = false;

		if( result.ResultNumber == 0 )
		{
			// The stars the server reports as spent are taken off, not the requested price.
			MainSystem.Instance.PlayerInfo[ ClientConsts.PlayerInfo.Cash ] -= result.UseStar;
			SetMeteorData( result.MeteorId, result.SeedList, result.ResetLeftSecond );
			m_ResultHandler( true );
		}
		else
		{
			m_ResultHandler( false );
		}
	}
}
