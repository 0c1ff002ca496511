// Stand-ins for Stan's Assets' device services (Ultimate Mobile notifications, Google Play utilities,
// iOS device info, Android permissions). No device here: the services answer "not available", and
// the permissions asked for are granted and kept (while the program runs), at once and through the
// same events the plugin uses, so the waiting callers go on.
using System;
using System.Collections.Generic;
using SA.Common.Pattern;

public class UM_PushRegistrationResult
{
	/// <summary>The push id; empty when none is available.</summary>
	public string deviceId = string.Empty;
}

public class UM_NotificationController : Singleton<UM_NotificationController>
{
	public static event Action<UM_PushRegistrationResult> OnPushIdLoadResult;

	int m_LastId;

	/// <summary>Scheduled local notifications by id (nothing is ever shown).</summary>
	public readonly Dictionary<int, string> Scheduled = new Dictionary<int, string>();

	/// <summary>Answers at once through OnPushIdLoadResult: no push id is available.</summary>
	public void RetrieveDevicePushId()
	{
		if (OnPushIdLoadResult != null)
			OnPushIdLoadResult(new UM_PushRegistrationResult());
	}

	public void ShowNotificationPoup(string title, string message)
	{
	}

	public int ScheduleLocalNotification(string title, string message, int seconds)
	{
		m_LastId++;
		Scheduled[m_LastId] = message;
		return m_LastId;
	}

	public void CancelLocalNotification(int id)
	{
		Scheduled.Remove(id);
	}
}

public class GP_AdvertisingIdLoadResult
{
	public bool IsSucceeded;
	public string id;
}

public class GooglePlayUtils : Singleton<GooglePlayUtils>
{
	public static event Action<GP_AdvertisingIdLoadResult> ActionAdvertisingIdLoaded;

	/// <summary>Answers at once through ActionAdvertisingIdLoaded: not succeeded.</summary>
	public void GetAdvertisingId()
	{
		if (ActionAdvertisingIdLoaded != null)
			ActionAdvertisingIdLoaded(new GP_AdvertisingIdLoadResult { IsSucceeded = false });
	}
}

public class ISN_Device
{
	static readonly ISN_Device s_Current = new ISN_Device();

	public static ISN_Device CurrentDevice { get { return s_Current; } }

	/// <summary>Empty: no advertising identifier.</summary>
	public string AdvertisingIdentifier { get { return string.Empty; } }
}

public enum AN_Permission
{
	GET_ACCOUNTS
}

public enum AN_PermissionState
{
	PERMISSION_GRANTED,
	PERMISSION_DENIED
}

public class AN_GrantPermissionsResult
{
	public Dictionary<AN_Permission, AN_PermissionState> RequestedPermissionsState = new Dictionary<AN_Permission, AN_PermissionState>();
}

public class PermissionsManager : Singleton<PermissionsManager>
{
	public static event Action<AN_GrantPermissionsResult> ActionPermissionsRequestCompleted;

	static readonly HashSet<AN_Permission> s_Granted = new HashSet<AN_Permission>();

	public static bool IsPermissionGranted(AN_Permission permission)
	{
		return s_Granted.Contains(permission);
	}

	/// <summary>Answers at once through ActionPermissionsRequestCompleted: every permission granted.</summary>
	public void RequestPermissions(params AN_Permission[] permissions)
	{
		AN_GrantPermissionsResult result = new AN_GrantPermissionsResult();
		foreach (AN_Permission p in permissions)
		{
			s_Granted.Add(p);
			result.RequestedPermissionsState[p] = AN_PermissionState.PERMISSION_GRANTED;
		}
		if (ActionPermissionsRequestCompleted != null)
			ActionPermissionsRequestCompleted(result);
	}
}
