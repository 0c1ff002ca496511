using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// MainSystem's small shared helpers: time texts, weighted random picks, list and string helpers.
/// </summary>
public partial class MainSystem {

	#region 시간
	/// <summary>Formats string a_StringID with {0} hours, {1} minutes, {2} seconds of a_Seconds.</summary>
	public string Get_TimeToString(int a_Seconds, int a_StringID) {
		TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, a_Seconds));
		return string.Format(StringDB[a_StringID], (int)t.TotalHours, t.Minutes, t.Seconds);
	}

	/// <summary>Only the parts that are not zero, e.g. "1h 5m", "30s"; zero gives "0s".</summary>
	public string Get_TimeToStringTrim(int a_Seconds) {
		TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, a_Seconds));
		List<string> parts = new List<string>();
		if((int)t.TotalHours > 0) {
			parts.Add(string.Format("{0}h", (int)t.TotalHours));
		}
		if(t.Minutes > 0) {
			parts.Add(string.Format("{0}m", t.Minutes));
		}
		if(t.Seconds > 0 || parts.Count == 0) {
			parts.Add(string.Format("{0}s", t.Seconds));
		}
		return string.Join(" ", parts.ToArray());
	}

	/// <summary>Time left: days and hours when a day or more is left, else as Get_TimeToStringTrim.</summary>
	public string Get_LeftTime(TimeSpan a_Left) {
		if(a_Left.TotalDays >= 1) {
			return string.Format("{0}d {1}h", (int)a_Left.TotalDays, a_Left.Hours);
		}
		return Get_TimeToStringTrim((int)a_Left.TotalSeconds);
	}

	public string Get_LeftTime(int a_Seconds) {
		return Get_LeftTime(TimeSpan.FromSeconds(Math.Max(0, a_Seconds)));
	}

	/// <summary>
	/// How long ago, in its largest unit ("5m ago", "3h ago", "2d ago"); past a_MaxDay days (when
	/// given) it stays "&lt;a_MaxDay&gt;d+ ago".
	/// </summary>
	public string Get_BeforeTime(int a_Seconds, int a_MaxDay = 0) {
		TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, a_Seconds));
		if(a_MaxDay > 0 && t.TotalDays > a_MaxDay) {
			return string.Format("{0}d+ ago", a_MaxDay);
		}
		if(t.TotalDays >= 1) {
			return string.Format("{0}d ago", (int)t.TotalDays);
		}
		if(t.TotalHours >= 1) {
			return string.Format("{0}h ago", (int)t.TotalHours);
		}
		return string.Format("{0}m ago", Math.Max(1, (int)t.TotalMinutes));
	}
	#endregion

	#region 확률
	/// <summary>Index of a row drawn at random, each row weighted by its a_ProbKey value.</summary>
	public int Get_ProbIndex(List<Dictionary<string, string>> a_List, string a_ProbKey) {
		float total = 0f;
		for(int i = 0; i < a_List.Count; i++) {
			total += Mathf.Max(0f, a_List[i][a_ProbKey].ToSingle());
		}
		float pick = UnityEngine.Random.Range(0f, total);
		for(int i = 0; i < a_List.Count; i++) {
			float weight = Mathf.Max(0f, a_List[i][a_ProbKey].ToSingle());
			if(pick < weight) {
				return i;
			}
			pick -= weight;
		}
		return a_List.Count - 1;
	}

	/// <summary>The a_ValueKey of a row drawn by weight (see Get_ProbIndex); empty for no rows.</summary>
	public string Get_ProbValue(List<Dictionary<string, string>> a_List, string a_ValueKey, string a_ProbKey) {
		if(a_List == null || a_List.Count == 0) {
			return string.Empty;
		}
		return a_List[Get_ProbIndex(a_List, a_ProbKey)][a_ValueKey];
	}

	/// <summary>The same over a table query result (rows keyed 0..Count-1).</summary>
	public string Get_ProbValue(Dictionary<int, Dictionary<string, string>> a_Rows, string a_ValueKey, string a_ProbKey) {
		List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
		if(a_Rows != null) {
			for(int i = 0; i < a_Rows.Count; i++) {
				list.Add(a_Rows[i]);
			}
		}
		return Get_ProbValue(list, a_ValueKey, a_ProbKey);
	}
	#endregion

	#region 문자열 / 목록
	/// <summary>A table's comma-separated list ("1,2,3"); "-" or empty gives an empty list.</summary>
	public List<string> SplitStringForList(string a_Text) {
		List<string> result = new List<string>();
		if(string.IsNullOrEmpty(a_Text) || a_Text == "-") {
			return result;
		}
		foreach(string part in a_Text.Split(',')) {
			if(part.Trim().Length > 0) {
				result.Add(part.Trim());
			}
		}
		return result;
	}

	/// <summary>A new list: a_First's rows, then a_Second's.</summary>
	public List<Dictionary<string, string>> MergeListDic(List<Dictionary<string, string>> a_First, List<Dictionary<string, string>> a_Second) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>(a_First);
		result.AddRange(a_Second);
		return result;
	}

	/// <summary>False if the text contains a word of the word_filter table (case ignored).</summary>
	public bool IsApprovedWord(string a_Text) {
		string text = (a_Text ?? string.Empty).ToLower();
		foreach(string word in FilterWords) {
			if(word.Length > 0 && text.Contains(word.ToLower())) {
				return false;
			}
		}
		return true;
	}

	/// <summary>A fixed one-way transform (SHA-256, hex) used to name local keys.</summary>
	public string EncryptString(string a_Text) {
		using(SHA256 sha = SHA256.Create()) {
			byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(a_Text ?? string.Empty));
			StringBuilder hex = new StringBuilder();
			foreach(byte b in hash) {
				hex.Append(b.ToString("x2"));
			}
			return hex.ToString();
		}
	}

	/// <summary>A colour from 0-255 channel values.</summary>
	public Color ConvertColor(float a_R, float a_G, float a_B, float a_A = 255f) {
		return new Color(a_R / 255f, a_G / 255f, a_B / 255f, a_A / 255f);
	}
	#endregion
}
