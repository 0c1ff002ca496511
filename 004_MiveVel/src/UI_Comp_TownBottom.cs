/*
 * Routes bottom bar buttons by their object name. Only Back acts, loading the Game scene; the
 * other listed names do nothing.
 */
using UnityEngine;

public class UI_Comp_TownBottom : MonoBehaviour {
	public void OnClick_Button(GameObject a_btn) {
		Debug.Log("OnClick_Button " + a_btn.name);
		SoundSystem.PlaySE("SE_Touch");
		switch(a_btn.name) {
			case "Back":
				MainSystem.Instance.LoadScene(ClientConsts.Scene.Game);
				break;
			case "FriendTown":
				break;
			case "TownEdit":
				break;
			case "TownArtist":
				break;
			case "TownInven":
				break;
		}
	}
}
