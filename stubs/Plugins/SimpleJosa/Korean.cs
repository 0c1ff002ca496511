// Stand-in for the SimpleJosa plugin: SimpleJosa.Korean.ReplaceJosa picks the Korean particle (josa)
// written as a pair after a word, e.g. "꽃은(는)" -> "꽃은", "나무은(는)" -> "나무는". The choice
// follows whether the syllable before the marker ends in a final consonant (batchim); for (으)로 a
// final ㄹ counts as none. After anything that is not a Hangul syllable the form without batchim is used.
using System.Text;

namespace SimpleJosa
{
	public static class Korean
	{
		// marker, form after a batchim, form without one
		static readonly string[][] Markers = {
			new[] { "은(는)", "은", "는" }, new[] { "는(은)", "은", "는" },
			new[] { "이(가)", "이", "가" }, new[] { "가(이)", "이", "가" },
			new[] { "을(를)", "을", "를" }, new[] { "를(을)", "을", "를" },
			new[] { "과(와)", "과", "와" }, new[] { "와(과)", "과", "와" },
			new[] { "아(야)", "아", "야" }, new[] { "야(아)", "아", "야" },
			new[] { "(이)", "이", "" },
			new[] { "(으)", "으", "" },
		};

		public static string ReplaceJosa(string src)
		{
			if (string.IsNullOrEmpty(src))
				return src;
			StringBuilder sb = new StringBuilder(src.Length);
			int i = 0;
			while (i < src.Length) {
				string[] found = null;
				foreach (string[] m in Markers) {
					if (string.CompareOrdinal(src, i, m[0], 0, m[0].Length) == 0) {
						found = m;
						break;
					}
				}
				if (found == null) {
					sb.Append(src[i]);
					i++;
					continue;
				}
				char prev = sb.Length > 0 ? sb[sb.Length - 1] : '\0';
				sb.Append(HasBatchim(prev, found[0] == "(으)") ? found[1] : found[2]);
				i += found[0].Length;
			}
			return sb.ToString();
		}

		static bool HasBatchim(char ch, bool rieulIsNone)
		{
			if (ch < '\uAC00' || ch > '\uD7A3')
				return false;
			int jong = (ch - 0xAC00) % 28;
			if (rieulIsNone && jong == 8)
				return false;
			return jong != 0;
		}
	}
}
