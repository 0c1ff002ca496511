using UnityEngine;

/// <summary>
/// The cheer button of a running concert. A cheer spends one unit of the
/// RANDOM_EXPLORE_DECREASE_TIME interval regen to shorten the concert (ajax_IntervalRegen). While
/// started, isTimeComplete tells whether a unit is there to spend: one is left, or the Cheerup
/// cooldown (the time to the next unit) has run out.
/// </summary>
public class Logic_Cheerup : MonoBehaviour
{
	public delegate void delegate_ResultHandler(bool arg_connection);

	public bool isTimeComplete;

	bool isRunning;
	float CheckTimer;
	delegate_ResultHandler m_ResultHandler;

	void Awake()
	{
		gameObject.AddComponent<ajax_IntervalRegen>();
	}

	/// <summary>Fetches the regen state, then keeps isTimeComplete up to date once a second.</summary>
	public void StartCheerup()
	{
		isRunning = false;
		isTimeComplete = false;
		GetComponent<ajax_IntervalRegen>().GetRegenState(GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME, ResultRegenState);
	}

	void ResultRegenState(bool Result)
	{
		if (!Result)
			return;

		isRunning = true;
		CheckTimer = 1f;
	}

	public void StopCheerup()
	{
		isRunning = false;
		isTimeComplete = false;
	}

	void Update()
	{
		if (!isRunning)
			return;

		CheckTimer += Time.deltaTime;
		if (CheckTimer < 1f)
			return;
		CheckTimer = 0f;

		isTimeComplete = MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME].CurrentCount > 0
			|| MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Cheerup] <= System.DateTime.Now;
	}

	/// <summary>Spends one unit on the running concert and reports the result.</summary>
	public void GoCheerup(delegate_ResultHandler a_ResultHandler)
	{
		m_ResultHandler = a_ResultHandler;
		isTimeComplete = false;

		GetComponent<ajax_IntervalRegen>().ReduceConcertTime(
			MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_EXPLORE_DECREASE_TIME], ResultCheerup);
	}

	void ResultCheerup(bool Result)
	{
		if (m_ResultHandler != null)
		{
			m_ResultHandler(Result);
			m_ResultHandler = null;
		}
	}
}
