// Stand-in for the game's GameServies_Manager, its wrapper around Google Play Games / Game Center
// sign-in. The wrapper is not rebuilt: there is no game service here, so every connection answers
// "not signed in".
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

	/// <summary>Answers false with no data, at once.</summary>
	public void ConnectGameService(delegate_ResultHandler a_ResultHandler)
	{
		a_ResultHandler(false, new Dictionary<string, string>());
	}

	public void DisconnectGameService()
	{
	}
}
