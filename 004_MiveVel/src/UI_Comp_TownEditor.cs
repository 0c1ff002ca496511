using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;
using OwlCodeExtensions;

/// <summary>
/// Editor for the player's town decorations: it installs saved items, runs edit and new-install
/// modes, and sends position, install and removal changes to the server.
/// </summary>
public class UI_Comp_TownEditor : MonoBehaviour 
{
	public GameObject[] HideUIList = { };					// 숨겨야할 UI 리스트
	public GameObject[] ShowUIList = { };					// 보여야할 UI 리스트

	public GameObject[] HideNewIntallModeUI = { };			// 설치모드 UI리스트
	public GameObject[] ShowNewIntallModeUI = { };			// 설치모드 UI리스트
	
	/// <summary>
	/// Index 1 holds the source for "Ceiling" items and index 0 holds the source for every other
	/// type, as chosen by GetSourceLayer.
	/// </summary>
	public GameObject[] SourceObject = new GameObject[2];	// 인테리어 아이템 원본	
	/// <summary>
	/// Index 0 holds placed items and index 1 holds placed ceilings; GetLayer puts a new, unsaved
	/// item under the last entry until the server confirms it.
	/// </summary>
	public Transform[] ItemLayer = new Transform[2];		// 인테리어 아이템 부모	
	
	private UI_Comp_Town TownMain;
	private Vector3 PreveArtistLayerScale;
	private bool isModeOn = false;

	private int isRemoveItemTypeLayer;						// 지워질 인테리어 아이템 타입 번호		
	private int isRemoveItemIndex;							// 지워질 인테리어 아이템 인덱스 번호	
	public GameObject ItemSubMenuUI;						// 메뉴 UI	

	private List<TownObjectSlot> m_TownObjectList;			// 유저의 마을 Object 리스트
	/// <summary>
	/// This counts every STICKER slot the server sent, filled or empty, so it acts as the cap on
	/// installed items.
	/// </summary>
	private int MaxSTICKERCount=0;								// 유저의 최대 설치가능 개수
	private int MaxFURNITURECount=0;
	private int NowFURNITURECount=0;

	private bool isNewInstallItem = false;					// 어떤 인테리어 아이템 설치중인가?
	private TownObjectSlot NewInstallObject = null;				// 어떤 인테리어 아이템 설치?
	private int NewInstallItemID = 0;						// 설치하는 아이템 아이디 번호
	public Text TextNewInstallItemName;						// 설치모드 UI Text
	public Text TextInstalledItemCount;						// 설치모드 UI Text
	private Logic_InteriorItem RemoveObject;				// 지워질 오브젝트 
		
	
	private void Awake() 
	{
		TownMain = GetComponent<UI_Comp_Town>();
		PreveArtistLayerScale = TownMain.ArtistLayer.localScale;
		SubUIVisible(true);	
		ItemSubMenuUI.SetActive(false);
	}
	
	// 메인 UI와 에디터 모드 UI 토글 
	void SubUIVisible(bool isShow)
	{
		// When visiting a friend, both lists stay hidden whatever isShow is, so the visitor never
		// sees the edit controls.
		if ( MainSystem.Instance.IsVisitFriend == true )
		{
			for (int nListCount = 0; nListCount < HideUIList.Length; nListCount++)
				HideUIList[nListCount].SetActive(false);			
			
			for (int nListCount = 0; nListCount < ShowUIList.Length; nListCount++)
				ShowUIList[nListCount].SetActive(false);			
		}
		else
		{
			for(int nListCount = 0 ; nListCount < HideUIList.Length ; nListCount++ )
				HideUIList[nListCount].SetActive(isShow);
			
			for(int nListCount = 0 ; nListCount < ShowUIList.Length ; nListCount++ )
				ShowUIList[nListCount].SetActive(!isShow);				
		}
	}
	void NewInstallModeUIVisible(bool isShow)
	{
		for(int nListCount = 0 ; nListCount < HideNewIntallModeUI.Length ; nListCount++ )
			HideNewIntallModeUI[nListCount].SetActive(!isShow);
		
		for(int nListCount = 0 ; nListCount < ShowNewIntallModeUI.Length ; nListCount++ )
			ShowNewIntallModeUI[nListCount].SetActive(isShow);			
	}
	/// <summary>
	/// Counts slots by type and builds an object for each filled slot; Install_Objecet skips slots
	/// whose ObjectId is 0.
	/// </summary>
	public void InitTownObjectList(List<TownObjectSlot> a_TownObjectList)
	{
		m_TownObjectList = a_TownObjectList;

		for(int nListCount = 0 ; nListCount < m_TownObjectList.Count ;nListCount++ )
		{
			if(m_TownObjectList[nListCount].TownObjectSlotType == GlobalConsts.TownObjectSlotTypes.STICKER )
				MaxSTICKERCount++;
			if(m_TownObjectList[nListCount].TownObjectSlotType == GlobalConsts.TownObjectSlotTypes.FURNITURE )
				MaxFURNITURECount++;

			// The counters are only incremented and never reset, so calling this twice doubles the
			// caps.
			Install_Objecet(m_TownObjectList[nListCount], m_TownObjectList[nListCount].ObjectId, false, (float)m_TownObjectList[nListCount].PositionX, (float)m_TownObjectList[nListCount].PositionY);
		}
		// Saved items start outside edit mode, with their new-install and moved flags cleared.
		ActivateEditorMode(false);	

	}


	// 해당 인테리어 아이템이 설치되는 소스 데이터 리턴 
	int GetSourceLayer(string Type)
	{
		switch(Type)
		{
		case "Ceiling" :	return 1;
				
		default : 			return 0;
		}
	}
	
	// 해당 인테리어 아이템이 부모중 몇번째 아이템인지 리턴 
	int GetLayer(string Type, bool isNew)
	{
		// A new item goes under the last parent whatever its type, and is reparented in
		// ResultNewInstallInteriorItem.
		if(isNew)
			return ItemLayer.Length-1;
			
		switch(Type)
		{
		case "Ceiling" :	return 1;
				
		default : 			return 0;
		}
	}
	
	// 인테리어 아이템 설치 
	void Install_Objecet(TownObjectSlot TownSlot, int ItemID, bool IsNew, float PosX=640f, float PosY=200f)
	{
		// An ObjectId of 0 marks an empty slot, so nothing is built for it.
		if(ItemID == 0)
			return;

		// 인테리어 아이템 정보 
		Dictionary<string, string> ItemData = MainSystem.Instance.InteriorItemDB[ItemID.ToString()];
		// 인테리어 아이템이 설치될 부모
		int Layer = GetLayer(ItemData["type"], IsNew);
		// 인테리어 아이템 오브젝트 생성 
		Transform Obj = Object.Instantiate(SourceObject[GetSourceLayer(ItemData["type"])]).GetComponent<Transform>();
		// 인테리어 아이템 부모설정
		Obj.SetParent(ItemLayer[Layer]);
		// 인테리어 아이템 크기설정
		Obj.localScale = Vector3.one;
		// 인테리어 아이템 Z축 값 조절
		Obj.localPosition = new Vector3(PosX, PosY, Obj.GetSiblingIndex() * -0.1f);
		// 인테리어 아이템 이름 설정
		Obj.name = ItemID.ToString();      
		// 인테리어 아이템 스크립트
		Logic_InteriorItem Item = Obj.GetComponent<Logic_InteriorItem>();
		// 인테리어 아이템 신규 설치 여부
		Item.isNewInstall = IsNew;
		// 인테리어 아이템 상위 에티터 스크립트 
		Item.TownEditor = this;
		// 인테리어 아이템 정보저장 
		Item.ItemData = ItemData;
		// 인테리어 아이템 슬롯 저장 
		Item.TownSlotData = TownSlot;
		// 인테리어 아이템 초기화
		Item.Init();			
	}
	
	// 인테리어 설치 개수 
	int InstalledItemCount()
	{
		int count = 0;
		// Counts the children of every parent, including an unsaved new item, and compares the
		// total against MaxSTICKERCount.
		for (int i = 0; i < ItemLayer.Length; i++)
			count += ItemLayer[i].childCount;		
		return count;
	}

	// [OnClick] 인벤토리에서 인테리어 설치 
	public void OnClick_NewInstallInteriorItem(string InteriorItemID)
	{
		// 설치가능 개수 초과하면 알려줌 
		if(InstalledItemCount() >= MaxSTICKERCount)
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[160], MaxSTICKERCount));
			return;
		}

		// 인테리어 아이템 아이디 저장 
		NewInstallItemID = InteriorItemID.ToInt();

		// 아이템 슬롯 정보 설정
		NewInstallObject = new TownObjectSlot();
		NewInstallObject.TownObjectSlotType = GlobalConsts.TownObjectSlotTypes.STICKER;
		// Reuses the first empty STICKER slot; if none is found the result is 0.
		NewInstallObject.SlotId = GetNewSlotID(NewInstallObject.TownObjectSlotType);
		NewInstallObject.ObjectId = 0;
		NewInstallObject.PositionX = 640;
		NewInstallObject.PositionY = 200;		

		isNewInstallItem = true;
		// 오브젝트 설치 
		Install_Objecet(NewInstallObject, NewInstallItemID, true);
		TextNewInstallItemName.text = MainSystem.Instance.InteriorItemDB[NewInstallItemID.ToString()]["name"];
		
		// 설치 시작 
		StartNewIntallMode();
	}

	// [OnClick] 마을 배치 모드 시작 
	public void OnClick_StartEditMode()
	{
		SoundSystem.PlaySE("SE_touch");	
		StartEditMode();		
		NewInstallModeUIVisible(false);			
	}

	// 마을 배치 모드 시작 
	void StartEditMode()
	{
		isModeOn = true;
		// Passing !isModeOn hides the main UI while editing; OnComplete_FinishEditMode restores it
		// by the same rule.
		SubUIVisible(!isModeOn);		// 기본 UI 감추기
		UI_Main.MainUIScaleDown();
		// Scaling the artist layer to zero hides it without deactivating it, and
		// PreveArtistLayerScale from Awake restores it.
		TownMain.ArtistLayer.transform.localScale = Vector2.zero;
		
		ActivateEditorMode(isModeOn);
	}	

	// [OnClick] 마을 배치 모드 완료 
	public void OnClick_ConfirmEditMode()
	{		
		ItemSubMenuUI.SetActive(false);

		// If any item reports that it cannot be placed (isPossible is false), nothing is saved and
		// an alert is shown instead.
		if(CheckItemPossible())
		{
			SoundSystem.PlaySE("SE_touch");		
			UI_Public.Loading(true);			
			// Saving runs in a chain: moved items first, then the pending new item, then the
			// finish step.
			ChangeInteriorItemPosition();
		}
		else
		{
			SoundSystem.PlaySE("SE_Alert");	
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[159]);
		}
	}

	// 인테리어 설치 모드 시작 
	void StartNewIntallMode()
	{
		SoundSystem.PlaySE("SE_touch");
		StartEditMode();
		NewInstallModeUIVisible(true);		
	}

	// 마을 배치 모드 완료 
	void OnComplete_FinishEditMode()
	{
		NewInstallObject = null;

		// After a new item is saved, edit mode stays on and only the install UI closes; otherwise
		// edit mode ends.
		if(isNewInstallItem)
		{
			isNewInstallItem = false;
			StartEditMode();
			NewInstallModeUIVisible(false);

			for(int i = 0 ; i < ItemLayer.Length; i++ )
			{
				Logic_InteriorItem[] Item = ItemLayer[i].GetComponentsInChildren<Logic_InteriorItem>();
				for(int k = 0 ; k < Item.Length ; k++ )
				{
					Item[k].isNewInstall = false;
					Item[k].isChangePos = false;
				}		
			}
		}
		else
		{
			isModeOn = false;
			SubUIVisible(!isModeOn);	// 기본UI 보이기
			UI_Main.MainUIScaleUp();
			ActivateEditorMode(isModeOn);
			TownMain.ArtistLayer.transform.localScale = PreveArtistLayerScale;
		}
	}
	
	void LateUpdate()
	{
		if(isModeOn)
		{
			TextInstalledItemCount.text = string.Format(MainSystem.Instance.StringDB[1171], InstalledItemCount(), MaxSTICKERCount);
		}
	}

	// 해당 아이템 클릭시 서브 메뉴 설정 
	public void SetItemSubMenuInit(Logic_InteriorItem InteriorItem)
	{
		RemoveObject = InteriorItem;
		// The item is stored by sibling index and layer, then looked up again after the server
		// reply and after the tween ends, so it breaks if children are reordered before then.
		isRemoveItemIndex = InteriorItem.transform.GetSiblingIndex();
		isRemoveItemTypeLayer = GetLayer(RemoveObject.ItemData["type"], RemoveObject.isNewInstall);
		ItemSubMenuUI.GetComponent<RectTransform>().sizeDelta = InteriorItem.ItemSizeGrid.GetComponent<RectTransform>().sizeDelta;
		ItemSubMenuUI.SetActive(true);
	}	
		
	// 이동/삭제/확인 서브 메뉴 활성/비활성 
	void ActivateEditorMode(bool isActivate)
	{
		for(int i = 0 ; i < ItemLayer.Length; i++ )
		{
			Logic_InteriorItem[] Item = ItemLayer[i].GetComponentsInChildren<Logic_InteriorItem>();
			for(int k = 0 ; k < Item.Length ; k++ )
			{
				Item[k].EditMode(isActivate);
				
				if(!isActivate)
				{
					Item[k].isNewInstall = false;
					Item[k].isChangePos = false;				
				}
			}		
		}
	}

	// 인테리어 아이템 서버로 보낼 ] 슬롯 아이디
	short GetNewSlotID(GlobalConsts.TownObjectSlotTypes ItemType)
	{
		for (int nListCount = 0; nListCount < m_TownObjectList.Count; nListCount++)
		{
			if (m_TownObjectList[nListCount].TownObjectSlotType == ItemType && m_TownObjectList[nListCount].IsEmpty())
				return m_TownObjectList[nListCount].SlotId;
		}
		
		// A return of 0 means there is no free slot of that type.
		return 0;
	}
	
	// 설치할 인테리어 아이템이 서로 교차점이 있는지 리턴 
	bool CheckItemPossible()
	{
		for(int i = 0 ; i < ItemLayer.Length; i++ )
		{
			Logic_InteriorItem[] Item = ItemLayer[i].GetComponentsInChildren<Logic_InteriorItem>();
			for(int k = 0 ; k < Item.Length ; k++ )
			{
				if(!Item[k].isPossible)
					return false;
			}
		}
		return true;
	}
	

	// 인테리어 아이템 중 설치되지 않고, 배치 중인 인테리어 아이템을 리턴  
	// 인테리어 아이템 배치 완료되지 않은 것은 1개만 설치가 가능하므로.. 
	Logic_InteriorItem CheckItemIsNewInstall()
	{
		for(int i = 0 ; i < ItemLayer.Length; i++ )
		{
			Logic_InteriorItem[] Item = ItemLayer[i].GetComponentsInChildren<Logic_InteriorItem>();
			for(int k = 0 ; k < Item.Length ; k++ )
			{
				if(Item[k].isNewInstall)
				{
					return Item[k];
				}
			}
		}
		return null;
	}
	                                                                           

	// [OnClick] 인테리어 아이템 삭제 
	public void OnClick_RemoveItem()
	{
		// 로드함.
		
		UI_Public.Loading (true);
		
		// An item that was never saved is removed only on the client; a saved item first has its
		// slot cleared to 0 on the server.
		if ( RemoveObject.isNewInstall )
		{
			SoundSystem.PlaySE ("SE_TouchFlower");
			// The tween shrinks the item to zero, then DestoryRemoveItem destroys it and hides the
			// loading screen.
			iTween.ScaleTo (ItemLayer[isRemoveItemTypeLayer].transform.GetChild (isRemoveItemIndex).gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.3f, "oncompletetarget", gameObject, "oncomplete", "DestoryRemoveItem"));
			ItemSubMenuUI.SetActive (false);
			RemoveObject = null;
			NewInstallObject = null;
		} 
		else
		{
			GetComponent<ajax_Town> ().SetTownDeco (RemoveObject.TownSlotData, 0, ResultRemoveInteriorItem);
		}
	}	
	
	// 인테리어 아이템 삭제 결과 
	void ResultRemoveInteriorItem(bool result, TownObjectSlot stickerobject)
	{
		if (result)
		{
			for ( int i = 0; i < m_TownObjectList.Count; i++)
			{
				// Matching needs both slot type and slot id, because ids repeat across types.
				if ( m_TownObjectList[i].TownObjectSlotType == stickerobject.TownObjectSlotType && m_TownObjectList[i].SlotId == stickerobject.SlotId)
					m_TownObjectList[i] = stickerobject;
			}
			
			SoundSystem.PlaySE ("SE_TouchFlower");
			iTween.ScaleTo (ItemLayer [isRemoveItemTypeLayer].transform.GetChild ( isRemoveItemIndex).gameObject, iTween.Hash ("x", 0, 
			                                                                                                                             "y", 0, "time", 0.3f, "oncompletetarget", gameObject, "oncomplete", "DestoryRemoveItem"));
			ItemSubMenuUI.SetActive (false);
		
		} 
		else
		{
			UI_Public.Loading (false);
			SoundSystem.PlaySE ("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [201]);
		}
	}

	void DestoryRemoveItem()
	{
		// This must run before anything else changes the sibling order of that layer.
		Destroy(ItemLayer[isRemoveItemTypeLayer].transform.GetChild(isRemoveItemIndex).gameObject);
		UI_Public.Loading(false);	
	}
	

	// 인테리어 아이템 선택완료시 처리 
	void NewInstallInteriorItem()
	{
		if(NewInstallObject != null)
		{
			GetComponent<ajax_Town>().SetTownDeco(NewInstallObject, NewInstallItemID, ResultNewInstallInteriorItem);
		}
		else
		{
			UI_Public.Loading(false);	
			OnComplete_FinishEditMode();
		}
	}
	
	// 인테리어 아이템 선택완료시 처리 결과 
	void ResultNewInstallInteriorItem(bool result, TownObjectSlot stickerobject)
	{
		UI_Public.Loading(false);	// 로딩창 감춤

		if(result )
		{	
			for(int i = 0 ; i < m_TownObjectList.Count ; i++ )
			{
				if(m_TownObjectList[i].TownObjectSlotType == stickerobject.TownObjectSlotType && m_TownObjectList[i].SlotId == stickerobject.SlotId)
					m_TownObjectList[i] = stickerobject;
			}
			
			for(int i = 0 ; i < ItemLayer.Length; i++ )
			{
				Logic_InteriorItem[] Item = ItemLayer[i].GetComponentsInChildren<Logic_InteriorItem>();
				for(int k = 0 ; k < Item.Length ; k++ )
				{
					// Matching here uses both the slot type and the slot id.
					if (Item[k].TownSlotData.TownObjectSlotType == stickerobject.TownObjectSlotType && Item[k].TownSlotData.SlotId == stickerobject.SlotId)
					{
						Item[k].isNewInstall = false;
						Item[k].TownSlotData = stickerobject;
						Item[k].Init();
						// The item moves from the last layer to its proper layer by type now that
						// it is saved.
						Item[k].transform.SetParent(ItemLayer[GetLayer(Item[k].ItemData["type"], false)]);
					}
				}	
			}

			OnComplete_FinishEditMode();
		}
		else
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
			// If the server rejects the save, the Game scene is reloaded so local state matches
			// the server again.
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Game, true);
		}		
	}	
	

	// 설치한 인테리어 아이템들 위치 변경해야할 것이 있으면 위치 변경 
	void ChangeInteriorItemPosition()
	{
		UI_Public.Loading(true);	// 로딩창 띄움
		
		List<TownObjectSlot> ChangeList = new List<TownObjectSlot>();
		for(int i = 0 ; i < ItemLayer.Length ; i++ )
		{
			Logic_InteriorItem[] Item = ItemLayer[i].GetComponentsInChildren<Logic_InteriorItem>();
			for(int k = 0 ; k < Item.Length ; k++ )
			{
				// A new item is left out here because NewInstallInteriorItem sends it on its own
				// afterwards.
				if (Item[k].isChangePos && !Item[k].isNewInstall)
				{
					ChangeList.Add(Item[k].TownSlotData);
				}
			}				
		}

		if(ChangeList.Count > 0)
		{	
			// 현재 배치 위치 변경할 아이템들 
			GetComponent<ajax_Town>().SetTownDecoPosition(ChangeList, ResultChangeInteriorItemPosition);
		}
		else
		{
			NewInstallInteriorItem();
		}
	}
	
	// 설치한 인테리어 아이템들 위치 변경 결과 
	void ResultChangeInteriorItemPosition(bool result, List<TownObjectSlot> result_list)
	{
		if (result)
		{
			// 현재 변경된 위치로 변경 
			for (int nListCount = 0; nListCount < m_TownObjectList.Count; nListCount++)
			{
				for (int List = 0; List < result_list.Count; List++)
				{
					if (m_TownObjectList[nListCount].SlotId == result_list [List].SlotId && m_TownObjectList[nListCount].TownObjectSlotType == result_list [List].TownObjectSlotType)
					{
						m_TownObjectList[nListCount] = result_list [List];
					}
				}
			}
			
			NewInstallInteriorItem();
		}
		else
		{
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
			MainSystem.Instance.LoadScene(ClientConsts.Scene.Game, true);
		}		
	}
	
	// [OnClick] 변경할 인테리어 아이템 리스트 UI 열기 
	public void OnClick_OpenInteriorItemInven()
	{
		SoundSystem.PlaySE("SE_touch");
		UI_Game.OpenInteriorList(UI_Comp_Interior.IntenType.OnlyInteriorItems);
	}	
}
