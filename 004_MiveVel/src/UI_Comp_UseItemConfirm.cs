/*
 * Shows a confirmation dialog for spending an item: the prompt, the required count and the
 * player's current count, with an optional special button. Confirm closes only when MainSystem's
 * cost check passes. Cancel and confirm both close through a scale tween and then pass the result
 * to the handler. The special button instead hides the dialog at once and calls its own handler,
 * dropping the normal one.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_UseItemConfirm : MonoBehaviour
{
	/* デリゲート */
	public delegate void delegate_ResultHandler(ClientConsts.Confirm result);
	public delegate void delegate_ResultHandler_SP();
	delegate_ResultHandler m_ResultHandler;
	delegate_ResultHandler_SP m_ResultHandler_SP;
	ClientConsts.Confirm m_Result;

	public GameObject ContentPanel;
	public GameObject Frame;
	public Text lbl_text;
	public Text button_text;
	public Image IconImage;
	public Sprite DefaultIcon;
	public Image UseItemIcon;
	public Text UseItemCount;
	public Image HaveItemIcon;
	public Text HaveItemCount;

	public GameObject SP_Button;
	public Text SP_button_text;

	GlobalConsts.ItemTypes UseItemType;
	int UseItemID;
	int UseCount;

	/// <summary>
	/// Blocks taps until the open tween completes, and again after the first accepted tap.
	/// </summary>
	bool isTouched = true;
	Vector3 DefaultScale = new Vector3 (1.0f, 0.0f, 1.0f);

	public void ShowItemUseConfirmWithSpecialButton (string a_txt, string a_btn_txt, string a_sp_btn_txt, Sprite a_Icon, GlobalConsts.ItemTypes a_use_item_type, int a_use_item_id, int a_use_item_count, delegate_ResultHandler_SP a_sp_dlg, delegate_ResultHandler a_dlg = null){
	
		m_ResultHandler = a_dlg;
		m_ResultHandler_SP = a_sp_dlg;
		SP_Button.SetActive (true);
		SP_button_text.text = a_sp_btn_txt;
		
		UpdateContent (a_txt, a_btn_txt, a_Icon, a_use_item_type, a_use_item_id, a_use_item_count);
	}

	public void ShowItemUseConfirm (string a_txt, string a_btn_txt, Sprite a_Icon, GlobalConsts.ItemTypes a_use_item_type, int a_use_item_id, int a_use_item_count, delegate_ResultHandler a_dlg = null)
	{
		m_ResultHandler = a_dlg;
		// Cleared so a special handler left over from an earlier call cannot fire.
		m_ResultHandler_SP = null;
		SP_Button.SetActive (false);

		UpdateContent (a_txt, a_btn_txt, a_Icon, a_use_item_type, a_use_item_id, a_use_item_count);
	}

	void UpdateContent (string a_txt, string a_btn_txt, Sprite a_Icon, GlobalConsts.ItemTypes a_use_item_type, int a_use_item_id, int a_use_item_count)
	{
		gameObject.SetActive (true);
		IconImage.sprite = a_Icon;
		IconImage.SetNativeSize();
		UseItemType = a_use_item_type;
		UseItemID = a_use_item_id;
		UseCount = a_use_item_count;

		UseItemIcon.sprite = MainSystem.Instance.Get_ItemIcon (UseItemType, UseItemID);
		// Counts are shown with group separators, for example 1234 as 1,234.
		UseItemCount.text = string.Format("{0:#,##0}", UseCount);

		// The held count reuses the cost icon.
		HaveItemIcon.sprite = UseItemIcon.sprite;
		HaveItemCount.text = string.Format("{0:#,##0}", MainSystem.Instance.Get_ItemCount (UseItemType, UseItemID));

		lbl_text.text = a_txt;
		button_text.text = a_btn_txt;
		StartAnimation ();
	}

	void StartAnimation ()
	{
		SoundSystem.PlaySE ("SE_WindowOpen");

		Frame.transform.localScale = DefaultScale;
		iTween.ScaleTo (Frame, iTween.Hash ("y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", gameObject, "oncomplete", "StartAnimationComplete"));
	}

	void StartAnimationComplete ()
	{
		isTouched = false;
		ContentPanel.SetActive (true);
	}

	void CloseAnimation ()
	{
		ContentPanel.SetActive (false);
		iTween.ScaleTo (Frame, iTween.Hash ("y", 0, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", gameObject, "oncomplete", "CloseAnimationComplete"));
	}

	/// <summary>
	/// The icon is reset to DefaultIcon only after the handler has run.
	/// </summary>
	void CloseAnimationComplete ()
	{
		gameObject.SetActive (false);
		if (m_ResultHandler != null) {
			m_ResultHandler (m_Result);
		}
		m_ResultHandler = null;
		IconImage.sprite = DefaultIcon;
		IconImage.SetNativeSize ();
	}

	public void OnClick_Close ()
	{
		if (isTouched)
			return;
		isTouched = true;
		
		SoundSystem.PlaySE ("SE_Touch");
		
		m_Result = ClientConsts.Confirm.Cancel;
		CloseAnimation ();
	}

	public void OnClick_Confirm ()
	{
		if (isTouched)
			return;
		
		// When Check_Cost returns false nothing changes here and taps stay accepted.
		if (MainSystem.Instance.Check_Cost (UseItemType, UseItemID, UseCount, true, gameObject, "OnClick_Close")) {
			isTouched = true;
			
			SoundSystem.PlaySE ("SE_Touch");
			
			m_Result = ClientConsts.Confirm.Confirm;
			CloseAnimation ();
		}
	}


	public void OnClick_SPButton ()
	{
		if (isTouched)
			return;
		
		if (m_ResultHandler_SP != null) {
			isTouched = true;
			SoundSystem.PlaySE ("SE_Touch");
			ContentPanel.SetActive (false);
			// The frame is collapsed directly instead of tweened, so the next open starts from the
			// same state.
			Frame.transform.localScale = DefaultScale;
			
			gameObject.SetActive (false);

			// The normal handler is dropped, so only the special handler learns of this choice.
			m_ResultHandler = null;
			m_ResultHandler_SP ();
			IconImage.sprite = DefaultIcon;
			IconImage.SetNativeSize ();
		}
	}

}
