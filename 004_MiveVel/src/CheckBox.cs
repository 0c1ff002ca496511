/*
 * Shows a checkmark by setting its image alpha to 1 or 0; a tap flips isOn, updates the icon and
 * sends the new state to Target.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckBox : MonoBehaviour {
	public bool isOn;
	public Image CheckIcon;	
	public GameObject Target;
	public string Send_Messege;	

	private Color m_Color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

	void Start () {
		if (isOn == false) m_Color.a = 0;
		CheckIcon.color = m_Color;
	}

	public void SetValue(bool arg_isOn){
		isOn = arg_isOn;

		if (isOn) {
			m_Color.a = 1;							
		} else {
			m_Color.a = 0;								
		}
		CheckIcon.color = m_Color;
	}
	
	public void Touch(){

		if (isOn) {
			isOn = false;
		}else{
			isOn = true;
		}

		if (isOn) {
			m_Color.a = 1;							
		} else {
			m_Color.a = 0;								
		}

		CheckIcon.color = m_Color;


		if (Target != null) {
			// DontRequireReceiver means a Target without a method of that name raises no error.
			Target.SendMessage(Send_Messege, isOn, SendMessageOptions.DontRequireReceiver);	
		}			
	}    		
}
