/*
 * Static clipboard front end; lazily creates an AndroidBoard on first use and reuses it for later
 * calls.
 */
using UnityEngine;

public class UniClipboard
{
	static IBoard _board;
	static IBoard board { get {
			if (_board == null) {
				_board = new AndroidBoard ();
			}
			return _board;
		}}

	public static void SetText (string str)
	{
		Debug.Log ("SetText");
		board.SetText (str);
	}

	public static string GetText ()
	{
		return board.GetText ();
	}
}
