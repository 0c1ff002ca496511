// Part of the stand-ins for the LeanTween and iTween plugins: the hidden component that advances
// their tweens once per frame by Time.deltaTime. Created on first use on its own GameObject, kept
// across scene loads.
using UnityEngine;

class TweenDriver : MonoBehaviour
{
	static TweenDriver s_Driver;

	/// <summary>Makes sure a driver exists. If a previous one was destroyed (the engine was reset),
	/// the tweens it was running are dropped with it.</summary>
	public static void Ensure()
	{
		if (s_Driver != null)
			return;
		if (!ReferenceEquals(s_Driver, null)) {
			LeanTween.Clear();
			iTween.Clear();
		}
		GameObject go = new GameObject("~TweenDriver");
		Object.DontDestroyOnLoad(go);
		s_Driver = go.AddComponent<TweenDriver>();
	}

	void Update()
	{
		LeanTween.Advance(Time.deltaTime);
		iTween.Advance(Time.deltaTime);
	}
}
