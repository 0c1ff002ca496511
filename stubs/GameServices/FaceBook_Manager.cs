// Stand-in for the game's FaceBook_Manager, its wrapper around the Facebook SDK sign-in. The
// wrapper is not rebuilt: there is no Facebook here, so every login answers "not signed in".
using System.Collections.Generic;

public static class FaceBook_Manager
{
	public delegate void EventHandler(ClientConsts.FacebookResult a_Result, Dictionary<ClientConsts.FacebookData, string> a_Data);

	/// <summary>Receives the result of the next Login.</summary>
	public static EventHandler m_eventhandler_Result;

	public static void Initialize()
	{
	}

	/// <summary>Answers LoginFail with no data, at once.</summary>
	public static void Login()
	{
		if (m_eventhandler_Result != null)
		{
			m_eventhandler_Result(ClientConsts.FacebookResult.LoginFail, new Dictionary<ClientConsts.FacebookData, string>());
		}
	}

	public static void Logout()
	{
	}
}
