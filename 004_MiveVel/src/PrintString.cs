/*
 * Fills the sibling Text component at Start from MainSystem's string tables: the numeric key
 * first, then the named public key when enabled, otherwise a fixed fallback text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrintString : MonoBehaviour {
	public int StringKey;
	public bool isPublicString;
	public string PublicStringKey;
	private Text m_Text;

	
	void Awake () {
		m_Text = GetComponent<Text>();
	}			
	
	void Start () {
		if (MainSystem.Instance.StringDB.ContainsKey(StringKey)) {
			m_Text.text = MainSystem.Instance.StringDB[StringKey];			
		}else{
			if (isPublicString) {
				if (MainSystem.Instance.PublicString.ContainsKey(PublicStringKey)) {
					m_Text.text = MainSystem.Instance.PublicString[PublicStringKey];
				}else{					
					m_Text.text = "OK";
				}
			}else{
				m_Text.text = "Error!";
			}			
		}
	}

}
