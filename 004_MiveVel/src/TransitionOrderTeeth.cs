/*
 * Orders grid transition blocks into batches so that alternate columns, or alternate rows, advance
 * from opposite ends, giving a teeth pattern.
 */
using UnityEngine;
using System.Collections.Generic;


public class TransitionOrderTeeth : TransitionOrderBase {
	public TransitionDirection _direction;

	public TransitionOrderTeeth(){
	}

	public override void OnSetup ()
	{
		TransitionEnumRandomizer.SetIfRandomTransitionDirection (ref _direction);
		if (_direction == TransitionDirection.Vertical) {
			int i = 0;
			for(int y = 0 ; y < _rows ; y++){
				List<TransitionBlock> blocks = new List<TransitionBlock>();
				for(int x = 0 ; x < _columns ;x++){
					if (x % 2 == 0) {
						blocks.Add(_transitionBlocks[i,x]);
					}else{
						// With 4 rows, batch 0 takes row 0 on even columns and row 3 on odd ones.
						blocks.Add(_transitionBlocks[_rows -1 - i, x ]);
					}
				}
				AddTransitionBlocks(blocks);
				i++;
			}

		}
		else{
			int j = 0;
			for(int x = 0 ; x < _columns ;x++){
				List<TransitionBlock> blocks = new List<TransitionBlock>();
				for(int y = 0 ; y < _rows ; y++){
					if (y % 2 == 0) {
						blocks.Add(_transitionBlocks[y,x]);
					}else{
						// Odd rows take the mirrored column, so they sweep from the opposite side.
						blocks.Add(_transitionBlocks[y , _columns - 1 - j ]);
					}
				}
				AddTransitionBlocks(blocks);
				j++;
			}
		}
	}
}
