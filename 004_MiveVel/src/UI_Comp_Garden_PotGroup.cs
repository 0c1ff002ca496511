using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only a group id set in the inspector.
/// </summary>
public class UI_Comp_Garden_PotGroup : MonoBehaviour {

    public int GroupID;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
