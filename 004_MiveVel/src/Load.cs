using UnityEngine;

/// <summary>
/// Reads the values Save wrote. A key that was never saved reads as "", 0 or false.
/// </summary>
public static class Load
{
	public static string LoadString( string a_Key )
	{
		return PlayerPrefs.GetString( a_Key, string.Empty );
	}

	public static int LoadInt( string a_Key )
	{
		return PlayerPrefs.GetInt( a_Key, 0 );
	}

	public static bool LoadBool( string a_Key )
	{
		return PlayerPrefs.GetInt( a_Key, 0 ) == 1;
	}
}
