// Stand-in for the iTween plugin: Hash, ScaleTo, MoveTo, ValueTo and Stop. A tween runs over "time"
// seconds after "delay", advanced every frame by Time.deltaTime while its GameObject is active,
// moving its target linearly (the ease is only recorded). "onupdate" (ValueTo) is sent the current
// value through SendMessage; at the end the target gets its final value and "oncomplete" is sent to
// "oncompletetarget" (or the tweened GameObject) with "oncompleteparams" if given. A new tween of the
// same kind on a GameObject replaces the running one; a destroyed GameObject drops its tweens.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear, easeInQuad, easeOutQuad, easeInOutQuad
	}

	class Tween
	{
		public GameObject target;
		public string kind;
		public Hashtable args;
		public float time;
		public float delay;
		public float passed;
		public bool started;
		public bool stopped;
		public Action begin;
		/// <summary>Sets the target for a ratio 0..1 and returns the value sent to onupdate.</summary>
		public Func<float, float> apply;
	}

	static readonly List<Tween> s_Tweens = new List<Tween>();

	/// <summary>Pairs of key and value; keys are matched without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return table;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	static Vector3 Pick(Hashtable args, Vector3 current)
	{
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
	}

	static void Launch(GameObject target, string kind, Hashtable args, Action begin, Func<float, float> apply)
	{
		TweenDriver.Ensure();
		foreach (Tween old in s_Tweens.ToArray()) {
			if (old.target == target && old.kind == kind) {
				old.stopped = true;
				s_Tweens.Remove(old);
			}
		}
		Tween t = new Tween();
		t.target = target;
		t.kind = kind;
		t.args = args;
		t.time = Number(args, "time", 1f);
		t.delay = Number(args, "delay", 0f);
		t.begin = begin;
		t.apply = apply;
		s_Tweens.Add(t);
	}

	/// <summary>Tweens localScale towards "x", "y", "z" (missing axes keep their value).</summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform tr = target.transform;
		Vector3 from = Vector3.zero, to = Vector3.zero;
		Launch(target, "scale", args,
			() => { from = tr.localScale; to = Pick(args, from); },
			r => { tr.localScale = Vector3.Lerp(from, to, r); return r; });
	}

	/// <summary>Tweens position (localPosition with "islocal" true) towards "x", "y", "z".</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform tr = target.transform;
		bool local = args.Contains("islocal") && (bool)args["islocal"];
		Vector3 from = Vector3.zero, to = Vector3.zero;
		Launch(target, "move", args,
			() => {
				from = local ? tr.localPosition : tr.position;
				to = Pick(args, from);
			},
			r => {
				Vector3 v = Vector3.Lerp(from, to, r);
				if (local)
					tr.localPosition = v;
				else
					tr.position = v;
				return r;
			});
	}

	/// <summary>Tweens a number from "from" to "to", sending it to "onupdate".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		float from = Number(args, "from", 0f);
		float to = Number(args, "to", 1f);
		Launch(target, "value", args, null, r => from + (to - from) * r);
	}

	/// <summary>Stops every tween of the GameObject without completing it.</summary>
	public static void Stop(GameObject target)
	{
		foreach (Tween t in s_Tweens.ToArray()) {
			if (t.target == target) {
				t.stopped = true;
				s_Tweens.Remove(t);
			}
		}
	}

	static void Send(Tween t, string methodKey, string targetKey, object value)
	{
		string method = t.args[methodKey] as string;
		if (string.IsNullOrEmpty(method))
			return;
		GameObject receiver = t.args.Contains(targetKey) ? t.args[targetKey] as GameObject : t.target;
		if (receiver == null)
			return;
		if (value == null)
			receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		else
			receiver.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
	}

	internal static void Clear()
	{
		s_Tweens.Clear();
	}

	/// <summary>Called by the driver once a frame.</summary>
	internal static void Advance(float deltaTime)
	{
		foreach (Tween t in s_Tweens.ToArray()) {
			if (t.stopped)
				continue;
			if (t.target == null) {
				t.stopped = true;
				s_Tweens.Remove(t);
				continue;
			}
			if (!t.target.activeInHierarchy)
				continue;
			if (t.delay > 0f) {
				t.delay -= deltaTime;
				if (t.delay > 0f)
					continue;
			}
			if (!t.started) {
				t.started = true;
				if (t.begin != null)
					t.begin();
			}
			t.passed += deltaTime;
			float ratio = t.time <= 0f ? 1f : Mathf.Clamp01(t.passed / t.time);
			float value = t.apply(ratio);
			if (t.kind == "value")
				Send(t, "onupdate", "onupdatetarget", value);
			if (ratio >= 1f && !t.stopped) {
				t.stopped = true;
				s_Tweens.Remove(t);
				Send(t, "oncomplete", "oncompletetarget", t.args["oncompleteparams"]);
			}
		}
	}
}
