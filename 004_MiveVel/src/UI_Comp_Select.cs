/*
 * Runs a pop-up choice dialog. Each Show method fills the label and button texts, hides unused
 * slots and opens the frame with a vertical scale tween. Taps are ignored until that tween
 * completes. The first accepted tap records its index and then either closes the dialog and
 * reports the index after the close tween, or, in no-close mode, reports it at once and leaves the
 * dialog open. Buttons, plain-text slots and lines are collected once from ButtonGroup's children.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UI_Comp_Select : MonoBehaviour
{
	/* デリゲート */
	public delegate void delegate_ResultHandler(int result);
	delegate_ResultHandler m_ResultHandler;
	
	int m_index;

	public GameObject Frame;
	public GameObject ButtonGroup;
	public Text lbl_text;
	public Image ItemIcon;
	/// <summary>
	/// ShowSelectOnlyButtons uses the same index i in all three lists, so their entries pair up by
	/// child order.
	/// </summary>
	List<GameObject> Button = new List<GameObject>();
	List<GameObject> OnlyText = new List<GameObject>();
	List<GameObject> Lines = new List<GameObject>();

	bool isNoClose;
	/// <summary>
	/// Starts true so no tap counts before the first open tween completes. StartAnimationComplete
	/// sets it false and each accepted tap sets it true again.
	/// </summary>
	bool isTouched = true;
	/// <summary>
	/// Y scale 0 collapses the frame; the open tween grows it to full height.
	/// </summary>
	Vector3 DefaultScale = new Vector3 (1.0f, 0.0f, 1.0f);
	public Sprite[] ButtonSprite = new Sprite[2];

	void Awake(){
		InitButtons();
		ButtonGroup.SetActive (false);
	}

	/// <summary>
	/// Sorts ButtonGroup's children by the first letter of their names: B for buttons, T for plain
	/// text, L for lines. Other children are ignored. Each list is filled only while empty, so
	/// repeated calls add nothing.
	/// </summary>
	void InitButtons(){
		/* ボタンを探索 */
		if(Button.Count == 0){
			for (int i = 0; i < ButtonGroup.transform.childCount; i++) {
				GameObject _obj = ButtonGroup.transform.GetChild (i).gameObject;
				
				if (_obj.name.Substring (0, 1) == "B"){
					Button.Add(ButtonGroup.transform.GetChild(i).gameObject);
				}
			}
		}

		if(OnlyText.Count == 0){
			for(int i = 0; i < ButtonGroup.transform.childCount; i++){
				GameObject _obj = ButtonGroup.transform.GetChild(i).gameObject;
				
				if(_obj.name.Substring(0, 1) == "T"){
					OnlyText.Add(ButtonGroup.transform.GetChild(i).gameObject);
				}
			}
		}
		
		if(Lines.Count == 0){
			for(int i = 0; i < ButtonGroup.transform.childCount; i++){
				GameObject _obj = ButtonGroup.transform.GetChild(i).gameObject;
				
				if(_obj.name.Substring(0, 1) == "L"){
					Lines.Add(ButtonGroup.transform.GetChild(i).gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Buttons beyond the number of texts are hidden, and texts beyond the number of buttons are
	/// ignored.
	/// </summary>
	public void ShowSelect(string a_txt, string[] a_btn_txt, delegate_ResultHandler a_dlg = null, bool a_NoClose = false){
		gameObject.SetActive (true);
		m_ResultHandler = a_dlg;
		isNoClose = a_NoClose;

		if(lbl_text != null){
			lbl_text.text = a_txt;
		}
		
		for (int i = 0; i < Button.Count; i++) {
			if(i < a_btn_txt.Length){
				Button[i].SetActive(true);
				Button[i].GetComponentInChildren<Text>().text = a_btn_txt[i];
			}else{
				Button[i].SetActive(false);
			}
		}

		StartAnimation();
		
	}

	/// <summary>
	/// Always no-close mode, so the handler receives the tapped index while the dialog stays up.
	/// </summary>
	public void ShowAlertAccount(delegate_ResultHandler a_dlg){
		gameObject.SetActive (true);
		m_ResultHandler = a_dlg;
		isNoClose = true;

		if(lbl_text != null){
			lbl_text.text = string.Format(MainSystem.Instance.StringDB[202], MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey]);
		}
		
		string[] a_btn_txt = new string[]{
			MainSystem.Instance.StringDB[7], // とじる
			MainSystem.Instance.StringDB[504], // IDをコピー
		};

		for (int i = 0; i < Button.Count; i++) {
			if(i < a_btn_txt.Length){
				Button[i].SetActive(true);
				Button[i].GetComponentInChildren<Text>().text = a_btn_txt[i];
			}else{
				Button[i].SetActive(false);
			}
		}

		StartAnimation();
		
	}

	/// <summary>
	/// Needs at least six entries in Button, OnlyText and Lines. The flag arrays must be at least
	/// as long as a_btn_txt, which may hold at most six entries.
	/// </summary>
	public void ShowSelectOnlyButtons(string a_txt, Sprite a_Image, string[] a_btn_txt, bool[] a_btn_is_enable, bool[] a_btn_sprType, float width, delegate_ResultHandler a_dlg = null, bool a_NoClose = false){
		gameObject.SetActive (true);
		m_ResultHandler = a_dlg;
		isNoClose = a_NoClose;
		
		if(lbl_text != null){
			lbl_text.text = a_txt;
		}

		if (a_Image == null) {
			ItemIcon.gameObject.SetActive(false);
		} else {
			ItemIcon.gameObject.SetActive(true);
			ItemIcon.sprite = a_Image;
			ItemIcon.SetNativeSize();
		}

		// Height is 59 per row plus 280. For example, 3 rows give 59*3+225+55 = 457.
		Frame.GetComponent<RectTransform>().sizeDelta = new Vector2(width, 59 * a_btn_txt.Length + 225 + 55);

		for (int i = 0; i < 6; i++) {
			if(i < a_btn_txt.Length){
				/* ボタンタイプ */
				if(a_btn_sprType[i]){
					Button[i].GetComponent<Image>().sprite = ButtonSprite[0];
					Button[i].transform.GetComponentInChildren<Text>().color = Color.white;
				}else{
					Button[i].GetComponent<Image>().sprite = ButtonSprite[1];
					Button[i].transform.GetComponentInChildren<Text>().color = MainSystem.Instance.ConvertColor(148,88,115);
				}


				/* ボタンと文字列 */
				if(a_btn_is_enable[i] == false){
					OnlyText[i].SetActive(true);
					/* タップだけ */
					OnlyText[i].GetComponent<Text>().text = a_btn_txt[i];
					Button[i].SetActive(false);
				}else{
					Button[i].SetActive(true);
					Button[i].GetComponentInChildren<Text>().text = a_btn_txt[i];
					OnlyText[i].SetActive(false);
				}

				Lines[i].SetActive(true);
			}else{
				Button[i].SetActive(false);
				OnlyText[i].SetActive(false);
				Lines[i].SetActive(false);
			}
		}

		StartAnimation();
	}

	void StartAnimation(){
		SoundSystem.PlaySE ("SE_WindowOpen");
		
		Frame.transform.localScale = DefaultScale;
		// iTween calls StartAnimationComplete on this object after 0.3 s, which enables input.
		iTween.ScaleTo (Frame, iTween.Hash ("y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget" , gameObject , "oncomplete" , "StartAnimationComplete"));
	}

	void StartAnimationComplete(){
		isTouched = false;
		ButtonGroup.SetActive (true);
		if(lbl_text != null){
			lbl_text.gameObject.SetActive (true);
		}
	}

	void CloseAnimation(){
		ButtonGroup.SetActive (false);
		if(lbl_text != null){
			lbl_text.gameObject.SetActive (false);
		}
		iTween.ScaleTo (Frame, iTween.Hash ("y", 0, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget" , gameObject , "oncomplete" , "CloseAnimationComplete"));
	}

	/// <summary>
	/// The handler is cleared before it is invoked, so a Show call made inside the handler keeps
	/// its new handler.
	/// </summary>
	void CloseAnimationComplete(){
		gameObject.SetActive (false);
		delegate_ResultHandler _handler = m_ResultHandler;
		m_ResultHandler = null;
		if (_handler!=null) {
			_handler(m_index);
		}
	}

	/// <summary>
	/// In no-close mode isTouched stays true after the tap, so later taps are ignored until a Show
	/// call's open tween finishes.
	/// </summary>
	public void OnClick_Select(int a_index){
		if (isTouched) {
			return;
		}
		isTouched = true;

		m_index = a_index;
		
		SoundSystem.PlaySE ("SE_Touch");

		if (!isNoClose)
			CloseAnimation ();
		else {
			delegate_ResultHandler _handler = m_ResultHandler;
			m_ResultHandler = null;
			if (_handler != null) {
				_handler (m_index);
			}
		}
	}
	
	public void OnClick_Close ()
	{
		// Closing reports index 0, the same value as the first button.
		OnClick_Select (0);
	}

	public void OnClick_CloseButtonsOnly ()
	{
		// Reporting -1 lets the handler tell a dismissal apart from any button index.
		OnClick_Select (-1);
	}
}
