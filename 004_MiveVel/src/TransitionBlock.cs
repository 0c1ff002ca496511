/// <summary>One cell of a transition grid.</summary>
public class TransitionBlock
{
	public int Row;
	public int Column;
}
