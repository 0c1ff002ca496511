// Stand-in for the maker's OwlUIExtensions (Unity UI helpers). Global namespace, because the callers
// use text.Reset_Height() and OwlUIExtensions.Reset_Height(text) without importing any namespace of
// the maker's. No layout engine here: the height is the line count times a line of fontSize.
using UnityEngine;
using UnityEngine.UI;

public static class OwlUIExtensions
{
	/// <summary>Sets the Text's RectTransform height to fit its lines.</summary>
	public static void Reset_Height(this Text text)
	{
		if (text == null)
			return;
		int lines = (text.text ?? string.Empty).Split('\n').Length;
		RectTransform rt = text.rectTransform;
		rt.sizeDelta = new Vector2(rt.sizeDelta.x, lines * text.fontSize * text.lineSpacing);
	}
}
