/*
 * Opens the help list window. Start saves the panel's rest Y, loads the "help" table, builds one
 * UI_Comp_Help_Slot per row under ListContent and slides the panel in. Slot taps come back to
 * OnClick_Item, which passes the id to UI_Game.OpenHelpContent. Closing slides the panel back and
 * then destroys it.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlDataAssetComponent;

public class UI_Comp_Help : MonoBehaviour
{
	public GameObject       MainPanel;
	public Transform        ListContent;
	public GameObject       GenSlot;

	private Dictionary<int, Dictionary<string, string>>   m_ListData;

	private float  OriginalPosY;

	//--------------------------------------------------------------------------------
	void Start()
	{
		OriginalPosY = MainPanel.transform.localPosition.y;

		m_ListData = OwlDataAssetManager.Instance.FindData("help");
		Debug.Log (m_ListData);

		ShowList();
	}

	//--------------------------------------------------------------------------------
	void ShowList()
	{
		// Destroy is deferred to the end of the frame, so this loop still sees every existing
		// child while it runs.
		for (int i=0; i<ListContent.childCount; i++)
		{
			Destroy(ListContent.GetChild(i).gameObject);
		}

		// Rows are read by keys 0 to Count-1, so the table must be keyed by consecutive ints from
		// 0. The title column is chosen by appending the current Lang.
		for (int i=0; i<m_ListData.Count; i++)
		{
			Transform       WorkSlot = ((GameObject)Instantiate(GenSlot)).GetComponent<Transform>();
			WorkSlot.SetParent(ListContent);
			WorkSlot.name = string.Format("{0}", i);
			WorkSlot.localScale = Vector3.one;

			// Slot Data입력
			UI_Comp_Help_Slot   WorkSlotComponent = WorkSlot.GetComponent<UI_Comp_Help_Slot>();
			WorkSlotComponent.MainPanel = this;
			WorkSlotComponent.DataIndex = m_ListData[i]["id"];
			WorkSlotComponent.HelpTitle.text = m_ListData[i]["title=" + MainSystem.Instance.Lang];
		}

		// Loading is hidden only once the list is built, just before the panel slides to -15.
		UI_Public.Loading(false);
		SoundSystem.PlaySE("SE_WindowOpen");
		LeanTween.moveLocalY(MainPanel, -15.0f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
	}

	//--------------------------------------------------------------------------------
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
	}

	//--------------------------------------------------------------------------------
	void OnComplete_CloseWin()
	{
		Destroy(this.gameObject);
	}

	//--------------------------------------------------------------------------------
	public void OnClick_Item(string a_id)
	{
		SoundSystem.PlaySE("SE_Touch");
		UI_Game.OpenHelpContent(a_id);
	}

}
