/*
 * Plays a two-stage hop with LeanTween: the object rises to local Y JumpDistance with ease-out,
 * then drops to a_DefaultPos.y with ease-in, each stage taking half the jump time (0.3 seconds for
 * the default 0.6).
 */
using System;
using UnityEngine;

public class Logic_Artist_Jump : MonoBehaviour
{
	private float JumpTime;
	private LTDescr LTJump;
	public float JumpDistance = 0.4f;
	public Vector3 a_DefaultPos = Vector3.zero;

	public Logic_Artist_Jump()
	{
	}

	public void Jump(float a_JumpTime = 0.6f)
	{
		this.JumpTime = a_JumpTime;
		// Cancels a hop still in flight so repeated calls restart rather than stack tweens.
		if (this.LTJump != null)
		{
			LeanTween.cancel(this.LTJump.uniqueId);
			this.LTJump = null;
		}
		base.gameObject.transform.localPosition = Vector2.zero;
		this.LTJump = LeanTween.moveLocalY(base.gameObject, this.JumpDistance, this.JumpTime * 0.5f).setEaseOutQuad().setOnComplete(new Action(this.OnCompleteJumpStart));
	}

	private void OnCompleteJumpStart()
	{
		this.LTJump = LeanTween.moveLocalY(base.gameObject, this.a_DefaultPos.y, this.JumpTime * 0.5f).setEaseInQuad().setOnComplete(new Action(this.OnCompleteJumpFinish));
	}

	private void OnCompleteJumpFinish()
	{
		LeanTween.cancel(this.LTJump.uniqueId);
	}

	private void OnDisable()
	{
		if (this.LTJump != null)
		{
			LeanTween.cancel(this.LTJump.uniqueId);
			this.LTJump = null;
		}
	}
}
