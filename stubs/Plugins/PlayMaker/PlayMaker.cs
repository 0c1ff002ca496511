// Stand-in for the PlayMaker plugin (PlayMakerFSM, HutongGames.PlayMaker.Fsm and FsmString): the state
// machines themselves are not run; an Fsm records the events sent to it and holds its string
// variables so that the game's calls have somewhere to go.
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class Fsm
	{
		readonly Dictionary<string, FsmString> m_Strings = new Dictionary<string, FsmString>();

		/// <summary>Every event sent, oldest first.</summary>
		public readonly List<string> Events = new List<string>();

		public string LastEvent { get; private set; }

		public void Event(string eventName)
		{
			LastEvent = eventName;
			Events.Add(eventName);
		}

		/// <summary>The string variable of that name, created empty on first use.</summary>
		public FsmString GetFsmString(string varName)
		{
			FsmString value;
			if (!m_Strings.TryGetValue(varName, out value)) {
				value = new FsmString { Name = varName, Value = string.Empty };
				m_Strings.Add(varName, value);
			}
			return value;
		}
	}

	public class FsmString
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}
}

public class PlayMakerFSM : MonoBehaviour
{
	HutongGames.PlayMaker.Fsm m_Fsm;

	public HutongGames.PlayMaker.Fsm Fsm {
		get {
			if (m_Fsm == null)
				m_Fsm = new HutongGames.PlayMaker.Fsm();
			return m_Fsm;
		}
	}
}
