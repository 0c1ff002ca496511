/// <summary>Resolves the "Random" value of transition settings.</summary>
public static class TransitionEnumRandomizer
{
	/// <summary>Replaces Random with Vertical or Horizontal, at even odds; other values stay.</summary>
	public static void SetIfRandomTransitionDirection(ref TransitionDirection a_Direction)
	{
		if (a_Direction == TransitionDirection.Random)
		{
			a_Direction = (UnityEngine.Random.Range(0, 2) == 0) ? TransitionDirection.Vertical : TransitionDirection.Horizontal;
		}
	}
}
