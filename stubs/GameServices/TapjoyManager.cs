// Stand-in for the game's TapjoyManager, its wrapper around the Tapjoy offerwall SDK. The wrapper
// is not rebuilt: there is no offerwall here; the user id the game hands over is only kept.
using UnityEngine;

public class TapjoyManager : MonoBehaviour
{
	/// <summary>The user id last handed over at login, or null.</summary>
	public string UserID;

	public void Tapjoy_SetUserID(string a_UserKey)
	{
		UserID = a_UserKey;
	}
}
