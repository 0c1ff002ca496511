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

	/// <summary>The blocks of each step, in order.</summary>
	public List<List<TransitionBlock>> Steps = new List<List<TransitionBlock>>();

	/// <summary>Makes the grid and lets the subclass order it.</summary>
	public void Setup(int a_Rows, int a_Columns)
	{
		_rows = a_Rows;
		_columns = a_Columns;
		_transitionBlocks = new TransitionBlock[a_Rows, a_Columns];
		for (int y = 0; y < a_Rows; y++)
		{
			for (int x = 0; x < a_Columns; x++)
			{
				TransitionBlock block = new TransitionBlock();
				block.Row = y;
				block.Column = x;
				_transitionBlocks[y, x] = block;
			}
		}

		Steps.Clear();
		OnSetup();
	}

	protected void AddTransitionBlocks(List<TransitionBlock> a_Blocks)
	{
		Steps.Add(a_Blocks);
	}

	public virtual void OnSetup()
	{
	}
}
