/*
 * A help list row that passes its tap to the owning UI_Comp_Help along with its stored id;
 * UI_Comp_Help.ShowList sets all three fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Help_Slot : MonoBehaviour
{
	public UI_Comp_Help  MainPanel;
	public string        DataIndex;
	public Text          HelpTitle;

	//--------------------------------------------------------------------------------
	public void OnClick_Slot()
	{
		MainPanel.OnClick_Item(DataIndex);
	}

}
