/*
 * Shows one help entry in a frame that grows vertically from zero, with up to three link buttons
 * to related entries. ShowHelpContents fills the text and buttons and then plays the open tween.
 * When the tween ends, the close background, buttons, title (only if non-empty) and scroll area
 * appear, and closing is unlocked. OnClick_Select swaps the content in place without animating,
 * and OnClick_Close hides the parts, shrinks the frame and destroys the object.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlDataAssetComponent;

public class UI_Comp_HelpContents : MonoBehaviour
{
	public GameObject BGCloseButton;
	public GameObject Frame;
	public GameObject ScrollPanel;
	public GameObject Title;
	public Text       lbl_text;
	public Text       lbl_title;
	public GameObject ButtonGroup;
	public GameObject[]       Button = new GameObject[3];

	private Dictionary<string, string> m_HelpData;
	private string[]     ButtonIndex = new string[3];

	/// <summary>
	/// Starts true so that close taps are ignored until the open tween finishes; it is set true
	/// again on close so the close runs only once.
	/// </summary>
	private bool    isTouched = true;
	/// <summary>
	/// A Y scale of 0 is the size the open tween starts from.
	/// </summary>
	private Vector3  DefaultScale = new Vector3(1f, 0f, 1f);

	//--------------------------------------------------------------------------------
	public void ShowHelpContents(string a_id)
	{
		SetHelpContent(a_id);
		StartAnimation();
	}

	//--------------------------------------------------------------------------------
	void SetHelpContent(string a_id)
	{
		// Uses the first row whose id matches. Title and text columns are picked by language
		// suffix, and Reset_Height resizes the label to fit the new text.
		m_HelpData = OwlDataAssetManager.Instance.FindData("help", "id", a_id)[0];

		lbl_title.text = m_HelpData["title=" + MainSystem.Instance.Lang];
		lbl_text.text = m_HelpData["text=" + MainSystem.Instance.Lang].ToReplaceNewline();
		lbl_text.Reset_Height();

		for (int i=0; i<Button.Length; i++)
		{
			// Columns link_1 to link_3 feed the three buttons. A "-" hides the button and stores
			// "0"; any other value is kept for OnClick_Select, and the linked entry's title labels
			// the button.
			string a_tmp = m_HelpData["link_" + (i+1).ToString()];
			if (a_tmp == "-")
			{
				ButtonIndex[i] = "0";
				Button[i].SetActive(false);
			}
			else
			{
				Button[i].SetActive(true);
				ButtonIndex[i] = a_tmp;
				Button[i].GetComponentInChildren<Text>().text = OwlDataAssetManager.Instance.FindData("help", "id", a_tmp)[0]["title=" + MainSystem.Instance.Lang];
			}
		}
	}

	//--------------------------------------------------------------------------------
	void StartAnimation()
	{
		SoundSystem.PlaySE("SE_WindowOpen");

		Frame.transform.localScale = DefaultScale;
		// When the scale reaches 1 after 0.3 s, iTween calls StartAnimationComplete by name on
		// this object.
		iTween.ScaleTo(Frame, iTween.Hash("y", 1, "time", 0.3f, "easeType", iTween.EaseType.easeOutQuad, "oncompletetarget", gameObject, "oncomplete", "StartAnimationComplete"));
	}

	//--------------------------------------------------------------------------------
	void StartAnimationComplete()
	{
		isTouched = false;
		BGCloseButton.SetActive(true);
		ButtonGroup.SetActive(true);
		if (! string.IsNullOrEmpty(lbl_title.text))
		{
			Title.SetActive(true);
		}		
		ScrollPanel.SetActive(true);
	}

	//--------------------------------------------------------------------------------
	void CloseAnimation()
	{
		BGCloseButton.SetActive(false);
		ButtonGroup.SetActive(false);
		Title.SetActive(false);
		ScrollPanel.SetActive(false);

		iTween.ScaleTo(Frame, iTween.Hash("y", 0, "time", 0.3f, "easeType", iTween.EaseType.easeOutQuad, "oncompletetarget", gameObject, "oncomplete", "CloseAnimationComplete"));
	}

	//--------------------------------------------------------------------------------
	void CloseAnimationComplete()
	{
		Destroy(this.gameObject);
	}

	//--------------------------------------------------------------------------------
	public void OnClick_Close()
	{
		if (isTouched == true)
		{
			return;
		}
		isTouched = true;

		SoundSystem.PlaySE("SE_Touch");
		CloseAnimation();
	}

	//--------------------------------------------------------------------------------
	public void OnClick_Select(int a_index)
	{
		SoundSystem.PlaySE("SE_Touch");
		// a_index picks one of the three link ids stored by SetHelpContent, and the new content
		// replaces the current one.
		SetHelpContent(ButtonIndex[a_index]);
	}

}
