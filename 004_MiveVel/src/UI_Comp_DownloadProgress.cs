/*
 * Shows and hides a download progress panel by sending "show" and "hide" events to a PlayMaker
 * FSM; the text and slider fields are not written in this code.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_DownloadProgress : MonoBehaviour 
{
	public delegate void delegate_ResultHandler();
	private delegate_ResultHandler m_ResultHandler;

	public PlayMakerFSM FSMPanel;
	public Text Text_ProgressState;
	public Text Text_FilePersent;
	public Slider Slider_DownloadStateFile;
	public Text Text_TotalPersent;
	public Slider Slider_DownloadStateTotal;

	public void ShowPanel(delegate_ResultHandler a_ResultHandler)
	{
		m_ResultHandler = a_ResultHandler;

		FSMPanel.Fsm.Event("show");
	}

	/// <summary>
	/// The only call site of the stored callback; ShowPanel must have run first.
	/// </summary>
	void OnCompleteShowProgressPanel()
	{
		m_ResultHandler();
	}

	public void ClosePanel()
	{
		FSMPanel.Fsm.Event("hide");
	}
}
