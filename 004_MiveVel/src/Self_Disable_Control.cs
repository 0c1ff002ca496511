/*
 * Public hook that deactivates the GameObject this component sits on.
 */
using UnityEngine;

public class Self_Disable_Control : MonoBehaviour 
{
	public void SelfDisable()
	{
		gameObject.SetActive(false);
	}

}
