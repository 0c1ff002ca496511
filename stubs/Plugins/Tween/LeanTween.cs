// Stand-in for the LeanTween plugin (LeanTween, LTDescr, LeanTweenType): value, move, moveLocal,
// moveLocalX/Y, scale and scaleY tweens advanced every frame by Time.deltaTime. Each tween waits its
// delay, captures the start value, moves its target linearly (the ease is only recorded), calls
// onUpdate along the way, sets the end value and then calls onComplete. cancel stops a tween without
// completing it. A tween whose GameObject was destroyed is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic,
	easeOutSine, easeOutBack, easeOutBounce
}

public class LTDescr
{
	public int uniqueId;

	internal GameObject target;
	internal bool hasTarget;
	internal float time;
	internal float delay;
	internal float passed;
	internal bool started;
	internal bool cancelled;
	internal LeanTweenType easeType = LeanTweenType.linear;
	/// <summary>Called once when the tween starts; captures the start value.</summary>
	internal Action begin;
	/// <summary>Sets the target for a ratio 0..1 and returns the value reported to onUpdate.</summary>
	internal Func<float, float> apply;
	internal Action onComplete;
	internal Action<float> onUpdate;

	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
	public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
	public LTDescr setDelay(float delay) { this.delay = delay; return this; }
	public LTDescr setEase(LeanTweenType easeType) { this.easeType = easeType; return this; }
	public LTDescr setEaseInOutQuad() { return setEase(LeanTweenType.easeInOutQuad); }
	public LTDescr setEaseInQuad() { return setEase(LeanTweenType.easeInQuad); }
	public LTDescr setEaseOutQuad() { return setEase(LeanTweenType.easeOutQuad); }
	public LTDescr setEaseInCubic() { return setEase(LeanTweenType.easeInCubic); }
	public LTDescr setEaseOutCubic() { return setEase(LeanTweenType.easeOutCubic); }
	public LTDescr setEaseOutSine() { return setEase(LeanTweenType.easeOutSine); }
	public LTDescr setEaseOutBack() { return setEase(LeanTweenType.easeOutBack); }
	public LTDescr setEaseOutBounce() { return setEase(LeanTweenType.easeOutBounce); }
}

public static class LeanTween
{
	static readonly List<LTDescr> s_Tweens = new List<LTDescr>();
	static int s_NextId;

	static LTDescr Add(GameObject target, float time, Action begin, Func<float, float> apply)
	{
		TweenDriver.Ensure();
		LTDescr d = new LTDescr();
		d.uniqueId = ++s_NextId;
		d.target = target;
		d.hasTarget = target != null;
		d.time = time;
		d.begin = begin;
		d.apply = apply;
		s_Tweens.Add(d);
		return d;
	}

	/// <summary>Tweens a number; onUpdate gets the current value.</summary>
	public static LTDescr value(float from, float to, float time)
	{
		return Add(null, time, null, r => from + (to - from) * r);
	}

	static LTDescr Vector(GameObject go, float time, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end)
	{
		Vector3 start = Vector3.zero;
		Vector3 finish = Vector3.zero;
		return Add(go, time,
			() => { start = get(); finish = end(start); },
			r => { set(Vector3.Lerp(start, finish, r)); return r; });
	}

	public static LTDescr move(GameObject go, Vector3 to, float time)
	{
		return Vector(go, time, () => go.transform.position, v => go.transform.position = v, s => to);
	}

	public static LTDescr move(GameObject go, Vector2 to, float time)
	{
		return Vector(go, time, () => go.transform.position, v => go.transform.position = v, s => new Vector3(to.x, to.y, s.z));
	}

	/// <summary>Moves to where the transform is when the tween starts.</summary>
	public static LTDescr move(GameObject go, Transform to, float time)
	{
		return Vector(go, time, () => go.transform.position, v => go.transform.position = v, s => to.position);
	}

	public static LTDescr moveLocal(GameObject go, Vector3 to, float time)
	{
		return Vector(go, time, () => go.transform.localPosition, v => go.transform.localPosition = v, s => to);
	}

	public static LTDescr moveLocalX(GameObject go, float to, float time)
	{
		return Vector(go, time, () => go.transform.localPosition, v => go.transform.localPosition = v, s => new Vector3(to, s.y, s.z));
	}

	public static LTDescr moveLocalY(GameObject go, float to, float time)
	{
		return Vector(go, time, () => go.transform.localPosition, v => go.transform.localPosition = v, s => new Vector3(s.x, to, s.z));
	}

	public static LTDescr scale(GameObject go, Vector3 to, float time)
	{
		return Vector(go, time, () => go.transform.localScale, v => go.transform.localScale = v, s => to);
	}

	public static LTDescr scaleY(GameObject go, float to, float time)
	{
		return Vector(go, time, () => go.transform.localScale, v => go.transform.localScale = v, s => new Vector3(s.x, to, s.z));
	}

	/// <summary>Stops the tween without completing it; unknown or finished ids are ignored.</summary>
	public static void cancel(int uniqueId)
	{
		for (int i = 0; i < s_Tweens.Count; i++) {
			if (s_Tweens[i].uniqueId == uniqueId) {
				s_Tweens[i].cancelled = true;
				s_Tweens.RemoveAt(i);
				return;
			}
		}
	}

	internal static void Clear()
	{
		s_Tweens.Clear();
	}

	/// <summary>Called by the driver once a frame.</summary>
	internal static void Advance(float deltaTime)
	{
		// Callbacks may start or cancel tweens, so walk a copy.
		foreach (LTDescr d in s_Tweens.ToArray()) {
			if (d.cancelled)
				continue;
			if (d.hasTarget && d.target == null) {
				d.cancelled = true;
				s_Tweens.Remove(d);
				continue;
			}
			if (d.delay > 0f) {
				d.delay -= deltaTime;
				if (d.delay > 0f)
					continue;
			}
			if (!d.started) {
				d.started = true;
				if (d.begin != null)
					d.begin();
			}
			d.passed += deltaTime;
			float ratio = d.time <= 0f ? 1f : Mathf.Clamp01(d.passed / d.time);
			float reported = d.apply(ratio);
			if (d.onUpdate != null)
				d.onUpdate(reported);
			if (ratio >= 1f && !d.cancelled) {
				d.cancelled = true;
				s_Tweens.Remove(d);
				if (d.onComplete != null)
					d.onComplete();
			}
		}
	}
}
