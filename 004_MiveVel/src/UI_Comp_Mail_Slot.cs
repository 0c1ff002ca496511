/*
 * One mail row whose fields UI_Comp_Mail fills; a click asks that window to receive the mail at
 * MailDataIndex.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Mail_Slot : MonoBehaviour 
{
	public UI_Comp_Mail MainPanel;
	public int MailDataIndex;
	
	public GameObject IconSlot;
	public GameObject IconSlotReceive;
	public Image ItemIcon;
	public Image CostumeIcon;
	public Text ItemName;
	public Text ContentText;
	public Text ContentTime;
	public GameObject ReceiveButton;
	public GameObject ReceiveIcon;
	
	public void OnClick_Slot()
	{
		MainPanel.ReceiveMail(MailDataIndex);
	}
}
