/*
 * Shows the alert object while the chosen regen interval has free counts or its cooldown has
 * passed, and hides it otherwise. While hidden, it polls the cooldown every fixed step. Once the
 * cooldown expires, it asks the added ajax_IntervalRegen component for fresh state and then
 * re-checks.
 */
using UnityEngine;
using System;

public class UI_Util_CooltimeCheck : MonoBehaviour {
	
	public GlobalConsts.IntervalRegenTypes Type;
	public ClientConsts.CoolTimeType CoolTimeType;
	public GameObject TargetAlert;
	
	private bool isUpdate;
	private TimeSpan SetCooltime;
	
	void Start () {
		// GetIntervalState finds this component with GetComponent, so it must be attached before
		// any cooldown can expire.
		gameObject.AddComponent<ajax_IntervalRegen>();
			
		if(TargetAlert == null)
		{
			TargetAlert = gameObject;
		}
		CheckInteriorShopFreeCount();
	}
	
	public void CheckInteriorShopFreeCount()
	{
		if(MainSystem.Instance.IntervalState[Type].CurrentCount > 0)
		{
			isUpdate = false;
			TargetAlert.SetActive(true);
		}
		else
		{
			// For example, a stored time 90 seconds ahead gives 90 TotalSeconds, so the alert
			// hides and polling begins.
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
				GetIntervalState();
			}
		}
	}
	
	private void GetIntervalState()
	{
		GetComponent<ajax_IntervalRegen>().GetRegenState(Type, ResultGetState);
	}
	
	private void ResultGetState(bool result)
	{
		// On a false result nothing re-runs: isUpdate is already false, so the alert stays hidden
		// and polling stops.
		if(result == true)
		{
			CheckInteriorShopFreeCount();
		}
	}
}
