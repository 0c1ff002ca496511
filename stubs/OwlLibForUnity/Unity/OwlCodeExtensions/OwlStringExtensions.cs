// Stand-in for the maker's OwlCodeExtensions.OwlStringExtensions: lenient string-to-value helpers for
// data-table cells. Plain static methods here (called as DataUtil.ToInt(s) and
// OwlCodeExtensions.OwlStringExtensions.ToReplaceNewline(s)); the extension-method form lives in the
// global class OwlStringExtensionsGlobal, because files call s.ToInt() without importing this
// namespace, and both forms in scope at once would make those calls ambiguous.
using System.Globalization;

namespace OwlCodeExtensions
{
	public static class OwlStringExtensions
	{
		/// <summary>The number in s; 0 if s is empty or not a number.</summary>
		public static int ToInt(string s)
		{
			int value;
			return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static float ToSingle(string s)
		{
			float value;
			return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
		}

		/// <summary>"1" or "true" (any case) is true; everything else false.</summary>
		public static bool ToBoolean(string s)
		{
			if (s == null)
				return false;
			s = s.Trim();
			return s == "1" || string.Equals(s, "true", System.StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The tables and the game mark line breaks with "//" (and the escape \n); both become a newline.</summary>
		public static string ToReplaceNewline(string s)
		{
			if (s == null)
				return null;
			return s.Replace("//", "\n").Replace("\\n", "\n");
		}
	}
}

/// <summary>The same helpers as extensions, reachable from every file (see OwlCodeExtensions.OwlStringExtensions).</summary>
public static class OwlStringExtensionsGlobal
{
	public static int ToInt(this string s) { return OwlCodeExtensions.OwlStringExtensions.ToInt(s); }

	public static float ToSingle(this string s) { return OwlCodeExtensions.OwlStringExtensions.ToSingle(s); }

	public static bool ToBoolean(this string s) { return OwlCodeExtensions.OwlStringExtensions.ToBoolean(s); }

	public static string ToReplaceNewline(this string s) { return OwlCodeExtensions.OwlStringExtensions.ToReplaceNewline(s); }
}
