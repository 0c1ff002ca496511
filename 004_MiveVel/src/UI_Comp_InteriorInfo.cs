/*
 * Shows a preview panel for one interior set. It collects the set's visible parts from the
 * interior table and loads up to three town layer images one after another. It then fills a slot
 * list and slides the panel into view. LoadPreveiwImage and the three completion callbacks form a
 * chain: each callback stores the image version, assigns the texture and calls LoadPreveiwImage
 * again, which picks the next empty layer until none remain and ShowInfo runs. Buying goes through
 * a confirm dialog and ajax_Interior, then optionally installs through ajax_Town. Closing slides
 * the panel back and destroys the textures and the object.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using SM_Share.ClientServerPacket.ShareFormat;
using OwlCodeExtensions;

public class UI_Comp_InteriorInfo : MonoBehaviour {
	public GameObject MainPanel;
	public RawImage TownBackground;
	public RawImage TownForeground;
	public RawImage TownFloor;

	public ScrollRect ScrollPanel;
	public Transform ListContent;
	public GameObject ContentSlot;
	
	public GameObject BuyButtonPanel;
	public GameObject InstallButtonPanel;
	public Text TextCondition;
	public Image BuyPriceIcon;
	public Text BuyPriceValue;

	private float OriginalPosY;
	
	private List<Dictionary<string, string>> m_ListData = new List<Dictionary<string, string>>();
	private Dictionary<string, string> m_InfoData;

	private Dictionary<string, Sprite> InteriorIcon = new Dictionary<string, Sprite>();
	private List<string> SelectImageFiles = new List<string>();

	private string m_TownBackgroundId;
	private string m_TownForegroundId;
	private string m_TownTileId;

	private UI_Comp_Interior InteriorPanel;
	private UI_Comp_Town TownScene;

	/// <summary>
	/// Entry point; the button handlers rely on m_InfoData, InteriorPanel and the ajax components
	/// set up here, so it must run first. The loading indicator turned on here is turned off in
	/// ShowInfo or on the early exit below.
	/// </summary>
	public void ShowInteriorSetInfo(Dictionary<string, string> a_SetData, Dictionary<string, Sprite> a_InteriorIcon, UI_Comp_Interior a_InteriorPanel)
	{
		UI_Public.Loading(true);

		// TownScene is looked up only once; SelectImageFiles then holds the town's three current
		// file entries, which ShowInfo compares with each part's id.
		if(TownScene == null)
		{
			TownScene = FindObjectOfType<UI_Comp_Town>();
			
			SelectImageFiles.Add(TownScene.TownBackgroundFile);
			SelectImageFiles.Add(TownScene.TownForegroundFile);
			SelectImageFiles.Add(TownScene.TownFloorFile);
		}

		// The buy and install handlers later fetch these two components with GetComponent.
		gameObject.AddComponent<ajax_Interior>();
		gameObject.AddComponent<ajax_Town>();
		
		this.InteriorIcon = a_InteriorIcon;
		this.m_InfoData = a_SetData;
		this.InteriorPanel = a_InteriorPanel;
		
		// A null result closes the panel at once; the rows are read below by index from 0 to Count
		// - 1.
		Dictionary<int, Dictionary<string, string>> GetDB = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("interior", "set_id", m_InfoData["id"]);
		if(GetDB == null)
		{
			UI_Public.Loading(false);
			OnClick_Close();
			return;
		}

		// Only rows with show "1" are kept; if two kept rows share a type, the later one's id
		// wins. Each kept row gains a "name" key copied from its language column, so for a Lang
		// value X the column read is "name=X".
		for (int i = 0; i < GetDB.Count; i++)
		{
			if (GetDB[i]["show"] == "1")
			{
				if(GetDB[i]["type"] == "Background")
				{
					this.m_TownBackgroundId = GetDB[i]["id"];
				}
				else if(GetDB[i]["type"] == "Foreground")
				{
					this.m_TownForegroundId = GetDB[i]["id"];
				}
				else if(GetDB[i]["type"] == "Floor")
				{
					this.m_TownTileId = GetDB[i]["id"];
				}
				GetDB[i].Add("name", GetDB[i][string.Format("name={0}", MainSystem.Instance.Lang)]);
				this.m_ListData.Add(GetDB[i]);
			}
		}

		// The condition text is filled now and hidden later in ShowInfo when the condition is
		// already met.
		TextCondition.text = ConditionManager.Instance.StringCondition(m_InfoData["condition_type"], m_InfoData["condition_value"]);

		LoadPreveiwImage();
	}

	/// <summary>
	/// Handles at most one layer per call, in the order background, foreground, floor. A layer is
	/// skipped when its RawImage already has a texture or its id is empty; when every layer is
	/// skipped, ShowInfo runs and the chain ends.
	/// </summary>
	private void LoadPreveiwImage()
	{
		string GetFileName, PersistentDataPath, ImageFullURL;
		if(TownBackground.texture == null && !string.IsNullOrEmpty(m_TownBackgroundId))
		{
			GetFileName = MainSystem.Instance.InteriorDB[m_TownBackgroundId]["image"];
			// The local path is a file URL under persistentDataPath; the remote URL appends an
			// RKey query between 0 and 99999 so each request URL differs.
			PersistentDataPath = string.Format("file://{0}/{1}", Application.persistentDataPath, GetFileName);
			ImageFullURL = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], GetFileName, Random.Range(0, 100000));
			// When the version saved under TownBGVer_<id> equals the table's ver, Load_ImageFile
			// is used, otherwise Load_SaveImageFile; the callback then saves the current ver so
			// the next open takes the first branch.
			if(MainSystem.Instance.InteriorDB[m_TownBackgroundId]["ver"] == Load.LoadString(string.Format("TownBGVer_{0}", m_TownBackgroundId)))
			{
				Public_Control.m_WebDownloader.Load_ImageFile(GetFileName, PersistentDataPath, ImageFullURL, OnCompleteTownBackgroundImageLoad);
			}
			else
			{
				Public_Control.m_WebDownloader.Load_SaveImageFile(GetFileName, PersistentDataPath, ImageFullURL, OnCompleteTownBackgroundImageLoad);
			}
		}
		else if(TownForeground.texture == null && !string.IsNullOrEmpty(m_TownForegroundId))
		{
			GetFileName = MainSystem.Instance.InteriorDB[m_TownForegroundId]["image"];
			PersistentDataPath = string.Format("file://{0}/{1}", Application.persistentDataPath, GetFileName);
			ImageFullURL = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], GetFileName, Random.Range(0, 100000));
			if(MainSystem.Instance.InteriorDB[m_TownForegroundId]["ver"] == Load.LoadString(string.Format("TownFGVer_{0}", m_TownForegroundId)))
			{
				Public_Control.m_WebDownloader.Load_ImageFile(GetFileName, PersistentDataPath, ImageFullURL, OnCompleteTownForegroundImageLoad);
			}
			else
			{
				Public_Control.m_WebDownloader.Load_SaveImageFile(GetFileName, PersistentDataPath, ImageFullURL, OnCompleteTownForegroundImageLoad);
			}
		}
		else if(TownFloor.texture == null && !string.IsNullOrEmpty(m_TownTileId))
		{
			GetFileName = MainSystem.Instance.InteriorDB[m_TownTileId]["image"];
			PersistentDataPath = string.Format("file://{0}/{1}", Application.persistentDataPath, GetFileName);
			ImageFullURL = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], GetFileName, Random.Range(0, 100000));
			if(MainSystem.Instance.InteriorDB[m_TownTileId]["ver"] == Load.LoadString(string.Format("TownFLVer_{0}", m_TownTileId)))
			{
				Public_Control.m_WebDownloader.Load_ImageFile(GetFileName, PersistentDataPath, ImageFullURL, OnCompleteTownFloorImageLoad);
			}
			else
			{
				Public_Control.m_WebDownloader.Load_SaveImageFile(GetFileName, PersistentDataPath, ImageFullURL, OnCompleteTownFloorImageLoad);
			}
		}
		else
		{
			ShowInfo();
		}
	}

	/// <summary>
	/// The texture set here makes the next LoadPreveiwImage call skip this layer and move on to the
	/// next one.
	/// </summary>
	private void OnCompleteTownBackgroundImageLoad(Texture a_texture)
	{
		Save.SaveString(string.Format("TownBGVer_{0}", this.m_TownBackgroundId), MainSystem.Instance.InteriorDB[m_TownBackgroundId]["ver"]);

		this.TownBackground.texture = a_texture;
		this.TownBackground.color = Color.white;
		
		LoadPreveiwImage();
	}

	private void OnCompleteTownForegroundImageLoad(Texture a_texture)
	{
		Save.SaveString(string.Format("TownFGVer_{0}", this.m_TownForegroundId), MainSystem.Instance.InteriorDB[m_TownForegroundId]["ver"]);

		this.TownForeground.texture = a_texture;
		this.TownForeground.color = Color.white;

		LoadPreveiwImage();
	}
	
	private void OnCompleteTownFloorImageLoad(Texture a_texture)
	{
		Save.SaveString(string.Format("TownFLVer_{0}", this.m_TownTileId), MainSystem.Instance.InteriorDB[m_TownTileId]["ver"]);

		this.TownFloor.texture = a_texture;
		this.TownFloor.color = Color.white;
		
		LoadPreveiwImage();
	}

	/// <summary>
	/// Button states: with the condition unmet, both buttons are hidden and the condition text
	/// stays. With it met and the set owned (save_id enabled), only Install shows. With it met and
	/// not owned, Buy shows with its price.
	/// </summary>
	private void ShowInfo()
	{			
		UI_Public.Loading(false);
		
		if(!ConditionManager.Instance.CheckCondition(m_InfoData["condition_type"], m_InfoData["condition_value"]))
		{
			BuyButtonPanel.SetActive(false);
			InstallButtonPanel.SetActive(false);
		}
		else
		{
			TextCondition.gameObject.SetActive(false);

			if(MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(m_InfoData["save_id"].ToInt()))
			{
				BuyButtonPanel.SetActive(false);
			}
			else
			{			
				BuyPriceIcon.sprite = MainSystem.Instance.Get_ItemIcon(MainSystem.Instance.Get_ItemTypeStringToKey(m_InfoData["price_type"]), m_InfoData["price_id"].ToInt());
				BuyPriceValue.text = m_InfoData["price_count"];
				
				InstallButtonPanel.SetActive(false);
			}
		}
		
		for (int i = 0; i < this.m_ListData.Count; i++)
		{
			Transform GetObject = ((GameObject)Instantiate(ContentSlot)).GetComponent<Transform>();			
			GetObject.SetParent(ListContent);
			GetObject.localScale = Vector3.one;
			UI_Comp_Public_Slot GetComp = GetObject.GetComponent<UI_Comp_Public_Slot>();

			// The icon key is "I_" plus the uppercased file name before its first dot, so
			// "wall.png" gives "I_WALL"; any missing key falls back to I_TOWN_EMPTY, which must
			// exist in InteriorIcon.
			string[] GetSpriteID = this.m_ListData[i]["image"].Split('.');
			string TempIconKey = string.Format("I_{0}", GetSpriteID[0].ToUpper());
			if(InteriorIcon.ContainsKey(TempIconKey))
			{
				GetComp.MainIcon.sprite = InteriorIcon[TempIconKey];
			}
			else
			{
				GetComp.MainIcon.sprite = InteriorIcon["I_TOWN_EMPTY"];
			}
			// A part's markers show when its id is among the town's current file entries.
			GetComp.MainObject.SetActive((SelectImageFiles.Contains(this.m_ListData[i]["id"])) ? true : false);
			GetComp.SubObject.SetActive(GetComp.MainObject.activeSelf);
			
			GetComp.MainText.text = string.Format("{0}", this.m_ListData[i]["name"]);
		}
		
		// OriginalPosY is recorded only here, so after the early exit in ShowInteriorSetInfo the
		// close tween moves the panel to 0.
		OriginalPosY = MainPanel.transform.localPosition.y;
		LeanTween.moveLocalY(MainPanel, -15, 0.3f).setEaseInOutQuad();
	}
	
	public void OnClick_Close()
	{
		SoundSystem.PlaySE("SE_Touch", false, 0);

		LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}
	
	/// <summary>
	/// Runs after the close tween; the three layer textures are destroyed before the object.
	/// </summary>
	private void OnComplete_CloseWin()
	{
		DestroyImmediate(TownBackground.texture);
		DestroyImmediate(TownForeground.texture);
		DestroyImmediate(TownFloor.texture);
		Destroy(this.gameObject);
	}

	public void OnClick_InstallItem()
	{
		SoundSystem.PlaySE("SE_Touch", false, 0);
		
		UI_Public.Loading(true);

		// An empty foreground id is sent as "20000"; background and floor ids are sent unchanged.
		if(string.IsNullOrEmpty(this.m_TownForegroundId))
		{
			this.m_TownForegroundId = "20000";
		}
		GetComponent<ajax_Town>().ChangeTownDataSet(m_TownBackgroundId, m_TownForegroundId, m_TownTileId, ResultChangeTownData);
	}

	/// <summary>
	/// The condition is checked again here; the confirm dialog appears only for a save_id below
	/// 10000 that is not yet owned, otherwise nothing happens. The confirm icon key is the whole
	/// image value uppercased, without the "I_" prefix used for the slots.
	/// </summary>
	public void OnClick_BuySetItem()
	{
		SoundSystem.PlaySE("SE_Touch", false, 0);

		int item_id = m_InfoData["save_id"].ToInt();
		string a_condition_type = m_InfoData["condition_type"];
		string a_condition_value = m_InfoData["condition_value"];
		
		if(ConditionManager.Instance.CheckCondition(a_condition_type, a_condition_value))
		{
			if(item_id < 10000)
			{
				if(!MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(item_id))
				{
					UI_Public.m_UseItemConfirm.ShowItemUseConfirm(string.Format(MainSystem.Instance.StringDB[116], m_InfoData["name"]), MainSystem.Instance.StringDB[541], InteriorIcon[m_InfoData["image"].ToUpper()], MainSystem.Instance.Get_ItemTypeStringToKey(m_InfoData["price_type"]), m_InfoData["price_id"].ToInt(), m_InfoData["price_count"].ToInt(), ConfirmBuyInteriorItem);
				}
			}
		}
		else
		{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[297], ConditionManager.Instance.StringCondition(a_condition_type, a_condition_value)), null, false);
		}
	}

	private void ConfirmBuyInteriorItem(ClientConsts.Confirm a_Confirm)
	{
		if (a_Confirm == ClientConsts.Confirm.Confirm)
		{
			UI_Public.Loading(true);
			GetComponent<ajax_Interior>().BuySetItem(m_InfoData, ResultBuyInteriorItem);
		}
	}

	/// <summary>
	/// A successful purchase asks whether to install now; a failure keeps the panel open.
	/// </summary>
	private void ResultBuyInteriorItem(bool result)
	{
		UI_Public.Loading(false);
		
		if (result)
		{
			UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[326], MainSystem.Instance.StringDB[501], ConfrimInstallNow, true);
		}
		else 
		{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
		}
	}

	/// <summary>
	/// Declining still refreshes the owning list before closing, so the new purchase shows there.
	/// </summary>
	private void ConfrimInstallNow(ClientConsts.Confirm a_Confirm)
	{
		if (a_Confirm == ClientConsts.Confirm.Confirm)
		{
			OnClick_InstallItem();
		}
		else
		{
			SoundSystem.PlaySE("SE_Good", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[145], null, false);
			InteriorPanel.ShowList();
			OnClick_Close();
		}
	}

	/// <summary>
	/// Only success notifies InteriorPanel and closes; on failure the panel stays open for another
	/// try.
	/// </summary>
	private void ResultChangeTownData(bool result)
	{
		UI_Public.Loading(false);
		
		if(result)
		{
			InteriorPanel.ResultChangeTownData(true);
			OnClick_Close();
		}
		else
		{
			SoundSystem.PlaySE("SE_Alert", false, 0);
			UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
		}
	}
}
