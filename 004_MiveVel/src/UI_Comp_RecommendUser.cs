/*
 * A popup for nominating a recommending user by nickname. On Start it adds an ajax_Recommend
 * component and requests the recommend state. On success, UpdateInfo fills in the panels and
 * slides the window in. On failure, an alert is shown and the popup closes. A nickname that passes
 * IsApprovedWord is sent through the same component, then the state is fetched again and redrawn.
 * Closing slides the panel back, refreshes the menu alert icon and the mail count, and destroys
 * the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_RecommendUser : MonoBehaviour
{
    public GameObject MainPanel;
    private float OriginalPosY;

    public Image MyRewardItemIcon;
    public Text MyRewardItemValue;

    public Image OwnerRewardItemIcon;
    public Text OwnerRewardItemValue;

    public Text TextMyInfo;

    public GameObject PanelInput;
    public GameObject PanelAlert;
    public GameObject TextAleadyAlert;
    public Text TextCondition;

	void Start()
	{
		// The component is added at runtime so that every later GetComponent<ajax_Recommend> call
		// on this object finds it.
		this.gameObject.AddComponent<ajax_Recommend>();
		UI_Public.Loading(true);

		GetComponent<ajax_Recommend>().GetRecommendState(ResultLoginProcess);
	}

	/// <summary>
	/// Hides the loading overlay that Start showed.
	/// </summary>
	private void ResultLoginProcess(bool result)
	{
		UI_Public.Loading(false);

		if (result)
			UpdateInfo();
		else
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
            // On failure, the popup starts closing right after the message box is shown.
            OnClick_Close();
		}
	}

	private void UpdateInfo()
	{
		// There are three outcomes. If the user is nominatable and the condition is met, the input
		// panel shows. If nominatable but the condition is not met, the alert panel shows the
		// required-condition text. If not nominatable, the alert panel shows TextAleadyAlert.
		if (MainSystem.Instance.RecommendState.IsNominatable) {

			if (ConditionManager.Instance.CheckCondition (MainSystem.Instance.SettingDB ["recommend_condition_type"], MainSystem.Instance.SettingDB ["recommend_condition_value"])) {
				PanelInput.SetActive (true);
				PanelAlert.SetActive (false);
			} else {
				PanelInput.SetActive (false);
				PanelAlert.SetActive (true);
				TextAleadyAlert.SetActive (false);
				TextCondition.text = string.Format (MainSystem.Instance.StringDB [1133], ConditionManager.Instance.StringCondition (MainSystem.Instance.SettingDB ["recommend_condition_type"], MainSystem.Instance.SettingDB ["recommend_condition_value"]));
				TextCondition.gameObject.SetActive (true);
			}


		} else {

			PanelInput.SetActive(false);
			PanelAlert.SetActive(true);

			TextCondition.gameObject.SetActive (false);
			TextAleadyAlert.SetActive (true);
		}

		// The nominated count, the maximum count and the player's nick are passed to the format
		// string in that order.
		TextMyInfo.text = string.Format(MainSystem.Instance.StringDB[1135], MainSystem.Instance.RecommendState.NominatedCount,
			MainSystem.Instance.RecommendState.MaxNominatedCount, MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick]);

		// The target and owner reward slots are each filled from the matching type, id and count
		// fields of RecommendState.
		MyRewardItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(MainSystem.Instance.RecommendState.NomiatedTargetRewardItemType, MainSystem.Instance.RecommendState.NomiatedTargetRewardItemId);
        MyRewardItemValue.text = MainSystem.Instance.Get_ItemName(MainSystem.Instance.RecommendState.NomiatedTargetRewardItemType, MainSystem.Instance.RecommendState.NomiatedTargetRewardItemId, MainSystem.Instance.RecommendState.NomiatedTargetRewardItemCount);

		OwnerRewardItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(MainSystem.Instance.RecommendState.NomiateOwnerRewardItemType, MainSystem.Instance.RecommendState.NomiateOwnerRewardItemId);
        OwnerRewardItemValue.text = MainSystem.Instance.Get_ItemName(MainSystem.Instance.RecommendState.NomiateOwnerRewardItemType, MainSystem.Instance.RecommendState.NomiateOwnerRewardItemId, MainSystem.Instance.RecommendState.NomiateOwnerRewardItemCount);

		// The position is captured before the slide-in tween so OnClick_Close can move the panel
		// back to it.
		OriginalPosY = MainPanel.transform.localPosition.y;

		SoundSystem.PlaySE("SE_windowopen");
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
	}

    // 창 닫기
    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");

        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
    }
    void OnComplete_CloseWin()
    {
        // If no menu exists, the alert icon refresh is skipped.
        UI_Comp_Menu tMenu = FindObjectOfType<UI_Comp_Menu>();
        if (tMenu != null)
        {
            tMenu.UpdateAlertIcon();
        }

        UI_Main.m_Top.Update_MailCount(0);

        Destroy(this.gameObject);
    }

	public void OnClick_InputNickname()
	{
		SoundSystem.PlaySE("SE_Touch");

		// ResultInputNickname receives the confirm result together with the entered text.
		UI_Public.m_Input.ShowInput(MainSystem.Instance.StringDB[106], null, MainSystem.Instance.StringDB[501], ResultInputNickname, 2, 10);
	}

	private void ResultInputNickname( ClientConsts.Confirm Result, string InputString )
	{
		// Cancel does nothing. A rejected word raises an alert and keeps the popup open without
		// calling the server.
		if (Result == ClientConsts.Confirm.Cancel)
			return;

		if (!MainSystem.Instance.IsApprovedWord(InputString))
		{
            SoundSystem.PlaySE("SE_alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[163], null, false);
			return;
		}

		UI_Public.Loading(true);

		GetComponent<ajax_Recommend>().SetRecommendUser(true, InputString, ResultRecommendUser);
	}

	/// <summary>
	/// The nomination result is not inspected. The state is always fetched again, and
	/// ResultGetRecommendState redraws from whatever it returns.
	/// </summary>
	private void ResultRecommendUser(bool Result)
	{
		GetComponent<ajax_Recommend>().GetRecommendState(ResultGetRecommendState);
	}

	private void ResultGetRecommendState(bool Result)
	{
		// Hides the overlay shown in ResultInputNickname. UpdateInfo runs even when the fetch
		// reports false.
		UI_Public.Loading(false);

		UpdateInfo();
	}

}
