/*
 * Tweens the alpha of an assigned UI Image with LeanTween, either pulsing without end between
 * AlphaMin and 1 or fading once to 1 or 0. Each tween writes its value into a cached color, and
 * the latest tween handle is kept so StopAnimation can cancel it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Logic_ImageAlphaAnime {
	public Image AnimationImage;
	public float AlphaMin = 0.5f;
	
	
	private Color AnimationImageColor;
	private bool isTurn;
	private LTDescr LTDButton;
	private float AlphaColor;
	
	private float Time = 3.0f;
	private float Delay;
	
	
	/// <summary>
	/// With a_Default false, the delay and time are stored and reused for every later half cycle.
	/// With true, the stored values are kept and isTurn is forced to true, so the first tween goes
	/// up to 1.
	/// </summary>
	public void AnimationStart(float a_Delay = 0f, float a_Time = 3f, bool a_Default = false){
		AnimationImageColor = AnimationImage.color;
		if (!a_Default) {
			Time = a_Time;
			Delay = a_Delay;
		}else{
			isTurn = a_Default;	
		}
		
		if (isTurn) {
			AlphaColor = 1.0f;
		}else{
			AlphaColor = AlphaMin;
		}
		
		LTDButton = LeanTween.value(AnimationImageColor.a, AlphaColor, Time)
			.setDelay(Delay)
				.setOnUpdate(OnUpdateAlpha)
					.setOnComplete(OnCompleteButtonAlpha);
	}

	public void FadeInStart(float a_Delay, float a_Time){
		Delay = a_Delay;
		Time = a_Time;
		AnimationImageColor = AnimationImage.color;

		LTDButton = LeanTween.value(AnimationImageColor.a, 1.0f, Time)
			.setDelay(Delay)
				.setOnUpdate(OnUpdateAlpha)
					.setOnComplete(OnCompleteFadeInOut);
	}

	public void FadeOutStart(float a_Delay, float a_Time){
		Delay = a_Delay;
		Time = a_Time;
		AnimationImageColor = AnimationImage.color;

		LTDButton = LeanTween.value(AnimationImageColor.a, 0.0f, Time)
			.setDelay(Delay)
				.setOnUpdate(OnUpdateAlpha)
					.setOnComplete(OnCompleteFadeInOut);
	}
	
	public void StopAnimation(){
		if(LTDButton != null){
			LeanTween.cancel(LTDButton.uniqueId);
			LTDButton = null;
		}
	}
	
	private void OnUpdateAlpha(float value) {
		AnimationImageColor.a = value;
		AnimationImage.color = AnimationImageColor;
	}
	
	private void OnCompleteButtonAlpha() {
		isTurn = !isTurn;
		AnimationStart(Delay, Time, false);
	}
	
	private void OnCompleteFadeInOut() {
		StopAnimation();
	}
}
