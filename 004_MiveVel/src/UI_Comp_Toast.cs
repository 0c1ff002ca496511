/*
 * Shows a text message, plays a sound, and sends a "show" event to the PlayMaker state machine
 * found in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class UI_Comp_Toast : MonoBehaviour
{
	public Text lbl_text;
	PlayMakerFSM m_FSM;

	void Awake(){
		
		m_FSM = GetComponent<PlayMakerFSM> ();
	}

	public void ShowToast(string a_txt){
		gameObject.SetActive (true);

		SoundSystem.PlaySE ("SE_DailyLove");

		lbl_text.text = a_txt;
		m_FSM.Fsm.Event ("show");
	}
}
