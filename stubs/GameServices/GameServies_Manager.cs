// Stand-in for the game's GameServies_Manager, its wrapper around Google Play Games / Game Center
// sign-in. The wrapper is not rebuilt: there is no game service here, so every connection signs in
// one local user to Google Play Games (the build here is Android's), this machine's user, the same
// in every data folder: its id and token are "user@machine", its name the user's.
using System;
using System.Collections.Generic;

public class GameServies_Manager
{
	/// <summary>ok, then the account data ("type", "id", "name", "token", ...) when ok.</summary>
	public delegate void delegate_ResultHandler(bool a_Result, Dictionary<string, string> a_Data);

	private static GameServies_Manager _instance;

	public static GameServies_Manager Instance
	{
		get
		{
			if (_instance == null)
				_instance = new GameServies_Manager();
			return _instance;
		}
	}

	/// <summary>Answers true with the local user's Google Play account, at once.</summary>
	public void ConnectGameService(delegate_ResultHandler a_ResultHandler)
	{
		string user = Environment.UserName + "@" + Environment.MachineName;
		var data = new Dictionary<string, string>();
		data["type"] = GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY.ToString();
		data["id"] = user;
		data["name"] = Environment.UserName;
		data["token"] = user;
		a_ResultHandler(true, data);
	}

	public void DisconnectGameService()
	{
	}
}
