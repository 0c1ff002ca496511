using UnityEngine;

/// <summary>
/// Writes small values to the device's local storage (PlayerPrefs): which version of a
/// downloaded image is kept locally, list options, local push ids. Load reads them back.
/// </summary>
public static class Save
{
	public static void SaveString( string a_Key, string a_Value )
	{
		PlayerPrefs.SetString( a_Key, a_Value );
		PlayerPrefs.Save();
	}

	public static void SaveInt( string a_Key, int a_Value )
	{
		PlayerPrefs.SetInt( a_Key, a_Value );
		PlayerPrefs.Save();
	}

	// Stored as 1 or 0.
	public static void SaveBool( string a_Key, bool a_Value )
	{
		PlayerPrefs.SetInt( a_Key, a_Value ? 1 : 0 );
		PlayerPrefs.Save();
	}

	/// <summary>Wipes every locally stored value, keys and account data included.</summary>
	public static void DeleteAll()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
}
