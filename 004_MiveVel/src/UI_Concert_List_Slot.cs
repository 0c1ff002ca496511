/*
 * One row in the concert list. Awake collects the children of RewardList into RewardSlots for the
 * list to fill. Button handlers play a sound and forward to the owning UI_Concert_List with this
 * row's DataIndex or a reward slot's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Concert_List_Slot : MonoBehaviour
{
	public UI_Concert_List	MainPanel;
	public int				DataIndex;
	
	public GameObject MasterIcon;
	public GameObject FullPartyIcon;
	public GameObject DisableSlot;

	public Text ItemName;
	public Text TimerText;

	public Image PriceIcon;
	public Text PriceText;

	public GameObject RewardList;
	public GameObject[] RewardSlots;

	public GameObject CompleteIcon;
	public GameObject ButtonInfo;

	void Awake()
	{
		// Resizes RewardSlots to the child count, so inspector values are replaced.
		RewardSlots = new GameObject[RewardList.transform.childCount];
		for(int i=0; i<RewardList.transform.childCount; i++)
		{
			RewardSlots[i] = RewardList.transform.GetChild(i).gameObject;
		}
	}

	public void OnClick_Slot()
	{
		SoundSystem.PlaySE("SE_Touch");
		MainPanel.OnClick_Slot(DataIndex);
	}

	public void OnClick_OpenRewardInfo(GameObject a_RewardSlot)
	{
		SoundSystem.PlaySE("SE_Touch");
		// The list named each reward slot by its reward id, so the name is passed on as the id.
		MainPanel.OnClick_OpenRewardInfo(a_RewardSlot.name);
	}
}
