/*
 * Shows the time left on the concert cooldown. On enable it hides the bottom alert and asks
 * ajax_Concert for the concert state. When a concert is playing and its end time is still ahead,
 * the timer panel is shown and FixedUpdate refreshes the text about once a second. When the time
 * runs out, the panel is hidden and the bottom alert is turned on.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UI_Concert_LeftTime : MonoBehaviour
{
	public GameObject PanelTimer;
	public Text TextTimer;

	TimeSpan SetCooltime;

	/// <summary>
	/// Gates FixedUpdate; only ResultGetConcertData sets it to true.
	/// </summary>
	bool isEnable = false;
	/// <summary>
	/// Starts at 1 so the first tick writes the text at once.
	/// </summary>
	float CheckTimer = 1;

	void OnEnable()
	{
		isEnable = false;

		UI_Main.m_Bottom.ConcertAlert.SetActive(false);

		GetComponent<ajax_Concert>().GetConcertState(ResultGetConcertData);
	}

	void ResultGetConcertData(ClientConsts.ConcertState Result)
	{
		UI_Main.m_Bottom.ConcertAlert.SetActive(false);

		if(Result == ClientConsts.ConcertState.Play)
		{
			// Remaining time is the stored cooldown end minus the local clock.
			SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert] - DateTime.Now;

			if(SetCooltime.TotalSeconds <= 0)
			{
				PanelTimer.SetActive(false);
				UI_Main.m_Bottom.ConcertAlert.SetActive(true);

				isEnable = false;
			}
			else
			{
				PanelTimer.SetActive(true);

				isEnable = true;
			}
		}
		else
		{
			PanelTimer.SetActive(false);

			isEnable = false;
		}
	}

	void FixedUpdate()
	{
		if(!isEnable)
			return;

		if(CheckTimer >= 1)
		{
			SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert] - DateTime.Now;

			// Uses the Hours, Minutes and Seconds components, so whole days are not shown.
			TextTimer.text = string.Format(MainSystem.Instance.StringDB[1107], SetCooltime.Hours, SetCooltime.Minutes, SetCooltime.Seconds);

			if(SetCooltime.TotalSeconds <= 0)
			{
				PanelTimer.SetActive(false);
				UI_Main.m_Bottom.ConcertAlert.SetActive(true);

				isEnable = false;
			}

			// Resets the accumulator; deltaTime then adds up to 1 second before the next refresh.
			CheckTimer = 0f;
		}

		CheckTimer += Time.deltaTime;
	}
}
