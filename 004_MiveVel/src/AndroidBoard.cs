/*
 * Clipboard text access through static setText and getText calls on a Java class via Unity's
 * Android bridge.
 */
using UnityEngine;

class AndroidBoard : IBoard
{
	AndroidJavaClass cb = new AndroidJavaClass ("jp.ne.donuts.uniclipboard.Clipboard");

	public AndroidBoard ()
	{
	}

	public void SetText (string str)
	{
		Debug.Log ("Set Text At AndroidBoard: " + str);
		cb.CallStatic("setText" , str );
	}

	public string GetText ()
	{
		return cb.CallStatic<string> ("getText");
	}
}
