/// <summary>One cell of a transition grid.</summary>
public class TransitionBlock
{
}
