using System.Collections.Generic;

/// <summary>
/// Base of a transition order: the screen is cut into a grid of _rows by _columns blocks, and a
/// subclass's OnSetup lists in which steps they turn, one AddTransitionBlocks call per step.
/// </summary>
public abstract class TransitionOrderBase
{
	protected int _rows;
	protected int _columns;
	/// <summary>Indexed [row, column].</summary>
	protected TransitionBlock[,] _transitionBlocks;

	/// <summary>A step's blocks (nothing plays a transition here: the screen is not drawn).</summary>
	protected void AddTransitionBlocks(List<TransitionBlock> a_Blocks)
	{
	}

	public virtual void OnSetup()
	{
	}
}
