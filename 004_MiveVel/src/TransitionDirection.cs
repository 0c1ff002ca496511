/// <summary>Sweep direction of a transition order; Random picks one of the other two at setup.</summary>
public enum TransitionDirection
{
	Vertical,
	Horizontal,
	Random,
}
