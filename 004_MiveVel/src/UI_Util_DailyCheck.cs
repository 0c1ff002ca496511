/*
 * Shows the alert object once a cooldown time has passed and hides it before then, polling each
 * fixed step until expiry. A daily-limit login whose reward day exceeds the event list count stays
 * hidden and never polls.
 */
using UnityEngine;
using System;

public class UI_Util_DailyCheck : MonoBehaviour {
	
	public ClientConsts.CoolTimeType CoolTimeType;
	public GameObject TargetAlert;
	
	private bool isUpdate;
	private TimeSpan SetCooltime;
	
	void Start () {
		if(TargetAlert == null)
		{
			TargetAlert = gameObject;
		}
		CheckCooltime();
	}
	
	public void CheckCooltime()
	{
		// For example, DailyLimitRewardDay 8 with 7 listed events skips the cooldown lookup
		// entirely.
		if((CoolTimeType == ClientConsts.CoolTimeType.DailyLimitLogin) && 
			((MainSystem.Instance.DailyLimitRewardDay > MainSystem.Instance.DailyLoginLimitEventList.Count)))
		{
			isUpdate = false;
			TargetAlert.SetActive(false);
		}
		else{
			SetCooltime = MainSystem.Instance.CoolTimeData[CoolTimeType] - DateTime.Now;
			if(SetCooltime.TotalSeconds <= 0)
			{
				isUpdate = false;
				TargetAlert.SetActive(true);
			}
			else
			{
				isUpdate = true;
				TargetAlert.SetActive(false);
			}
		}
	}
	
	void FixedUpdate()
	{
		if(isUpdate)
		{
			SetCooltime = MainSystem.Instance.CoolTimeData[CoolTimeType] - DateTime.Now;
			
			if(SetCooltime.TotalSeconds <= 0)
			{
				isUpdate = false;
				// This re-runs the full check instead of simply showing the alert, so the
				// daily-limit rule still applies.
				CheckCooltime();
			}
		}
	}
}
