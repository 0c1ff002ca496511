// Stand-in for the game's FaceBook_Manager, its wrapper around the Facebook SDK sign-in. The
// wrapper is not rebuilt: there is no Facebook here, so every login signs in one local user, this
// machine's user, the same in every data folder: its token is "user@machine".
using System;
using System.Collections.Generic;

public static class FaceBook_Manager
{
	public delegate void EventHandler(ClientConsts.FacebookResult a_Result, Dictionary<ClientConsts.FacebookData, string> a_Data);

	/// <summary>Receives the result of the next Login.</summary>
	public static EventHandler m_eventhandler_Result;

	public static void Initialize()
	{
	}

	/// <summary>Answers LoginSuccess with the local user's token, at once.</summary>
	public static void Login()
	{
		if (m_eventhandler_Result != null)
		{
			var data = new Dictionary<ClientConsts.FacebookData, string>();
			data[ClientConsts.FacebookData.Token] = Environment.UserName + "@" + Environment.MachineName;
			m_eventhandler_Result(ClientConsts.FacebookResult.LoginSuccess, data);
		}
	}

	public static void Logout()
	{
	}
}
