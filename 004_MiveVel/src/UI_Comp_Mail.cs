/*
 * Runs a paged mailbox window. Start adds ajax_Mail and reads the page size. It gets interior item
 * icons by borrowing them from an open UI_Comp_CollectionFurniture or by loading an asset bundle,
 * and only then requests the mail counts. The count result sets the page total, clears the slots
 * and requests the current page. The page result builds one slot per mail and slides the window
 * in. Receiving a mail claims it on the server, shows the item, and restarts from the count
 * request. That reloads the page and clears the loading overlay.
 */
using UnityEngine;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ToClient;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_Mail : MonoBehaviour 
{
	public GameObject MainPanel;
	
	public Transform ListContent;
	
	public GameObject Slot;
	
	public Text TextPage;
	public Text TextNoRead;
	
	public ScrollRect ScrollPanel;
	public GameObject NoneMessage;
	public GameObject PageButtonLeft;
	public GameObject PageButtonRight;
	/// <summary>
	/// One-based page number; the paging buttons keep it between 1 and MaxPage.
	/// </summary>
	private int NowLoadPage = 1;
	
	int NoReadCount;
	int TotalMailCount;
	/// <summary>
	/// Mails per page, from the "mail_page_max" setting.
	/// </summary>
	int PageListCount;
	int MaxPage;
	
	/// <summary>
	/// Keys are upper-cased sprite names; when borrowed, this is the same dictionary object the
	/// furniture window holds.
	/// </summary>
	Dictionary<string, Sprite> InteriorIconDeco = new Dictionary<string, Sprite>();
	List<GetMailListWithPageResponse.MailInfo> m_MailListData = new List<GetMailListWithPageResponse.MailInfo>();
	ajax_Mail CompMail;
	int m_SlotNumber;
	/// <summary>
	/// Set only when this window loaded the bundle itself, so OnDestroy never unloads a borrowed
	/// set.
	/// </summary>
	AssetBundle IconDecoAssetBundle;
	
	float OriginalPosY;
	
	int m_ReceiveIndex;

	void OnDestroy()
	{
		if(IconDecoAssetBundle != null)
		{
			// Unload(true) also releases the sprites loaded from the bundle, which this window's
			// slots were using.
			IconDecoAssetBundle.Unload(true);
			IconDecoAssetBundle = null;
		}
	}
	
	void Start()
	{
		UI_Public.Loading(true);
		this.gameObject.AddComponent<ajax_Mail>();
		CompMail = this.GetComponent<ajax_Mail>();
		PageListCount = MainSystem.Instance.SettingDB["mail_page_max"].ToInt();
		
		OriginalPosY = MainPanel.transform.localPosition.y;
		
		// Reuses an open furniture window's icons; otherwise the bundle is loaded first and the
		// count request waits for it.
		UI_Comp_CollectionFurniture tmpUI = FindObjectOfType(typeof(UI_Comp_CollectionFurniture)) as UI_Comp_CollectionFurniture;
		if(tmpUI == null)
		{
			Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_interior_item.unity3d", CompleteInteriorItemIconAssetBundle);
		}
		else
		{
			InteriorIconDeco = tmpUI.InteriorIconDeco;
			CompMail.GetMailCount(ResultMailCount);
		}
	}
	
	void CompleteInteriorItemIconAssetBundle(AssetBundle tmp_AssetBundle)
	{
		IconDecoAssetBundle = tmp_AssetBundle;
		Sprite[] tmp_AllIcon = tmp_AssetBundle.LoadAllAssets<Sprite>();
		InteriorIconDeco.Clear();
		for(int i = 0 ; i < tmp_AllIcon.Length ; i++)
		{
			// Upper-casing matches the "I_" plus upper-case image key built in InitMailList; on
			// duplicate names the first sprite is kept.
			string tmp_key = tmp_AllIcon[i].name.ToUpper();
			
			if(!InteriorIconDeco.ContainsKey(tmp_key))
				InteriorIconDeco.Add(tmp_key, tmp_AllIcon[i]);
		}
		
		CompMail.GetMailCount(ResultMailCount);
	}
	
	void ResultMailCount(bool result, int arg_NoReadCount, int arg_TotalCount)
	{
		if(result)
		{
			NoReadCount = arg_NoReadCount;
			TotalMailCount = arg_TotalCount;
			// Example: 23 mails at 10 per page gives 2.3, rounded up to 3 pages; 0 mails gives 0
			// pages.
			MaxPage = Mathf.CeilToInt(TotalMailCount / (float)PageListCount);
			ChangeMailList();
		}
		else
		{
			UI_Public.Loading(false);
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			// A failed count closes the window behind the message box.
			OnClick_Close();
		}
	}
	
	void ChangeMailList()
	{
		// Old slots are destroyed at the end of the frame, before the requested page arrives.
		for(int i = 0 ; i < ListContent.childCount ; i ++)
		{
			Destroy(ListContent.GetChild(i).gameObject);
		}
		
		CompMail.GetMailList(NowLoadPage, CompleteLoadMailList);
	}
	
	void CompleteLoadMailList(bool Result, List<GetMailListWithPageResponse.MailInfo> ResultMailList)
	{
		UI_Public.Loading(false);
		if(Result)
		{
			InitMailList(ResultMailList);
			SoundSystem.PlaySE("SE_WindowOpen");
			// -15 is the open position; the tween reruns on every page load, including paging.
			LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEase(LeanTweenType.easeInOutQuad);	
		}
		else
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
			OnClick_Close();
		}
	}
	
	void InitMailList(List<GetMailListWithPageResponse.MailInfo> a_MailList)
	{
		m_MailListData = a_MailList;
		// An empty page hides the paging buttons and the list and shows NoneMessage instead.
		if(m_MailListData.Count == 0)
		{
			PageButtonLeft.SetActive(false);
			PageButtonRight.SetActive(false);
			ScrollPanel.gameObject.SetActive(false);
			NoneMessage.SetActive(true);
			return;
		}
		
		PageButtonLeft.SetActive(true);
		PageButtonRight.SetActive(true);
		
		// Example: page 1 of 3 hides the left button and shows the right; page 3 of 3 hides the
		// right.
		if(NowLoadPage <= 1) PageButtonLeft.SetActive(false);
		if(NowLoadPage >= MaxPage) PageButtonRight.SetActive(false);
		
		TextPage.text = string.Format(MainSystem.Instance.StringDB[1159], NowLoadPage, MaxPage);
		TextNoRead.text = string.Format(MainSystem.Instance.StringDB[1160], NoReadCount);
		
		for(int i = 0 ; i < m_MailListData.Count ; i ++)
		{
			Transform tmpTrans = (Instantiate(Slot) as GameObject).GetComponent<Transform>();
			tmpTrans.SetParent(ListContent);
			tmpTrans.name = string.Format("{0}", i);
			tmpTrans.localScale = Vector3.one;
			
			UI_Comp_Mail_Slot tmpSlot = tmpTrans.GetComponent<UI_Comp_Mail_Slot>();
			tmpSlot.MainPanel = this;
			// Index into m_MailListData that the slot passes back to ReceiveMail.
			tmpSlot.MailDataIndex = i;
			
			// A received mail shows its received icon in place of the receive button.
			tmpSlot.ReceiveButton.SetActive(!m_MailListData[i].IsItemRecv);
			tmpSlot.ReceiveIcon.SetActive(m_MailListData[i].IsItemRecv);
			tmpSlot.IconSlot.SetActive(!m_MailListData[i].IsItemRecv);
			tmpSlot.IconSlotReceive.SetActive(m_MailListData[i].IsItemRecv);
			tmpSlot.ContentText.text = string.Format("{0}", m_MailListData[i].Message);
			tmpSlot.ContentTime.text = MainSystem.Instance.Get_LeftTime(m_MailListData[i].ExpireLeftSecond);
			
			// NONE marks a mail with no item; it uses the GM mail icon named in SettingDB.
			if(m_MailListData[i].ItemType == GlobalConsts.ItemTypes.NONE)
			{
				tmpSlot.ItemName.text = MainSystem.Instance.StringDB[1185];
				tmpSlot.ItemIcon.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.SettingDB["gm_mail_icon"]];
				tmpSlot.CostumeIcon.gameObject.SetActive(false);
			}
			else if(m_MailListData[i].ItemType == GlobalConsts.ItemTypes.TALK_COLLECTION)
			{
				tmpSlot.ItemName.text = MainSystem.Instance.Get_ItemName(m_MailListData[i].ItemType, m_MailListData[i].ItemId, m_MailListData[i].ItemCount);
				// For TALK_COLLECTION the ItemId is a CostumeDB key; the icon comes from its
				// artist as MANDRAKE_NORMAL, with an overlay for the costume type.
				tmpSlot.ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, MainSystem.Instance.CostumeDB[m_MailListData[i].ItemId.ToString()]["artist_id"].ToInt());
				tmpSlot.CostumeIcon.sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", MainSystem.Instance.CostumeDB[m_MailListData[i].ItemId.ToString()]["type"])];
				tmpSlot.CostumeIcon.gameObject.SetActive(true);
			}
			else if(m_MailListData[i].ItemType == GlobalConsts.ItemTypes.INVENTORY)
			{
				tmpSlot.ItemName.text = MainSystem.Instance.Get_ItemName(m_MailListData[i].ItemType, m_MailListData[i].ItemId, m_MailListData[i].ItemCount);
				
				if(MainSystem.Instance.IsInteriorItem(m_MailListData[i].ItemId.ToString()))
				{
					// Interior items take their sprite from the icon bundle, drawn at native size
					// and scaled to 0.6.
					string tmp_IndexName = string.Format("I_{0}", MainSystem.Instance.InteriorItemDB[m_MailListData[i].ItemId.ToString()]["image"].ToUpper());
					tmpSlot.ItemIcon.sprite = InteriorIconDeco[tmp_IndexName];
					tmpSlot.ItemIcon.SetNativeSize();
					tmpSlot.ItemIcon.transform.localScale = Vector2.one * 0.6f;
				}
				else
				{
					tmpSlot.ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(m_MailListData[i].ItemType, m_MailListData[i].ItemId);
				}
				
				tmpSlot.CostumeIcon.gameObject.SetActive(false);
			}
			else
			{
				tmpSlot.ItemName.text = MainSystem.Instance.Get_ItemName(m_MailListData[i].ItemType, m_MailListData[i].ItemId, m_MailListData[i].ItemCount);
				tmpSlot.ItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(m_MailListData[i].ItemType, m_MailListData[i].ItemId);
				tmpSlot.CostumeIcon.gameObject.SetActive(false);
			}
		}
		
		// Zero is the bottom of the vertical scroll range in a ScrollRect.
		ScrollPanel.verticalNormalizedPosition = 0f;
	}
	
	public void OnClick_PagePrev()
	{
		// Ends the method at the first page, before any sound or request.
		if(NowLoadPage <= 1) return;
		SoundSystem.PlaySE("SE_Touch");
		NowLoadPage--;
		UI_Public.Loading(true);
		ChangeMailList();
	}
	
	public void OnClick_PageNext()
	{
		if(NowLoadPage >= MaxPage) return;
		SoundSystem.PlaySE("SE_Touch");
		NowLoadPage++;
		UI_Public.Loading(true);
		ChangeMailList();
	}

	#region - 버튼 입력 처리 -
	
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch");
		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
	}
	
	void OnComplete_CloseWin()
	{
		// Resets the top bar's mail count to 0 whatever NoReadCount holds.
		UI_Main.m_Top.Update_MailCount(0);
		Destroy(this.gameObject);
	}
	
	public void ReceiveMail(int a_index)
	{
		// Mails already received are ignored, so no repeated server claim is sent.
		if (m_MailListData[a_index].IsItemRecv)
		{
			return;
		}
		
		// Kept in a field because Complete_RecvMail receives only a bool.
		m_ReceiveIndex = a_index;
		SoundSystem.PlaySE("SE_Touch");
		UI_Public.Loading(true);
		CompMail.GetMailReceive(m_MailListData[m_ReceiveIndex], Complete_RecvMail);
	}

	private void Complete_RecvMail(bool Result)
	{
		if (Result)
		{
			if (m_MailListData[m_ReceiveIndex].ItemType != GlobalConsts.ItemTypes.NONE)
			{
				// Slots were created in list order, so the child index equals the mail's data
				// index.
				UI_Comp_Mail_Slot Comp = ListContent.GetChild(m_ReceiveIndex).GetComponent<UI_Comp_Mail_Slot>();
				UI_Game.OpenShowImage(string.Format(MainSystem.Instance.StringDB[294], Comp.ItemName.text), Comp.ItemIcon.sprite, 1f);
			}

			// Re-requests the counts, which rebuilds the current page and turns off the loading
			// overlay.
			CompMail.GetMailCount(ResultMailCount);
		}
		else
		{
			UI_Public.Loading(false);
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
		}
	}

	#endregion
}
