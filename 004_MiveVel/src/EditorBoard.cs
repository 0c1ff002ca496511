/*
 * Clipboard access backed by Unity's GUIUtility.systemCopyBuffer, read and written directly.
 */
using UnityEngine;

class EditorBoard : IBoard
{
	public EditorBoard ()
	{
	}

	public void SetText (string str)
	{
		GUIUtility.systemCopyBuffer = str;
	}

	public string GetText ()
	{
		return GUIUtility.systemCopyBuffer;
	}
}
