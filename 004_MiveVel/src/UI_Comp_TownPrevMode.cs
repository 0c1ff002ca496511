/*
 * Previews an interior item by swapping one of the town's background, foreground or floor textures
 * for the item's image, then puts everything back. StartPreviewMode saves the three current
 * textures and the artist layer scale, hides the artist layer and submenu, and picks the target
 * RawImage by the item's "type". LoadTextureByType fetches the image, and its callback applies it
 * and clears the loading overlay. EndPreviewMode uses SetPrevObject and the saved textures, so it
 * needs a prior start whose type matched one of the three cases.
 */
using UnityEngine;
using UnityEngine.UI;
using SM_Share.ClientServerPacket.ShareFormat;



public class UI_Comp_TownPrevMode : MonoBehaviour 
{
	private Texture PrevTownBackgroundTexture;		
	private Texture PrevTownForegroundTexture;	// link - 얕은 복사로 메모리 효율이 좋음  		
	private Texture PrevTownFloorTexture;		

	private RawImage TownBackground;		// 마을 배경 텍스쳐
	private RawImage TownForeground; 		// 마을 전경 텍스쳐
	private RawImage TownFloor;				// 마을 바닥 텍스쳐
	
	private UI_Comp_Town TownMain;
	private Vector3 PreveArtistLayerScale;
	
	private RawImage SetPrevObject;
	private string PrevItemID;
	
	private void Awake() 
	{
		TownMain = GetComponent<UI_Comp_Town>();
		TownBackground = TownMain.TownBackground;
		TownForeground = TownMain.TownForeground;
		TownFloor = TownMain.TownFloor;
	}

	// 아이템 배치 미리보기 실행 
	public void StartPreviewMode(string a_PrevItemID)
	{
		UI_Main.MainUIScaleDown();
		UI_Public.Loading(true);
		PrevItemID = a_PrevItemID;
		// The scale is read before it is zeroed on the next line; reading it afterwards would make
		// EndPreviewMode restore a zero scale.
		PreveArtistLayerScale = TownMain.ArtistLayer.localScale;		
		TownMain.ArtistLayer.transform.localScale = Vector2.zero;
		TownMain.TownSubMenuUI.transform.localScale = Vector2.zero;
		
		PrevTownBackgroundTexture = TownBackground.texture;
		PrevTownForegroundTexture = TownForeground.texture;
		PrevTownFloorTexture = TownFloor.texture;
		
		if(MainSystem.Instance.InteriorDB[PrevItemID]["type"] == ClientConsts.InteriorType.Background.ToString() )
		{
			LoadTextureByType(TownBackground);
		}
		else if(MainSystem.Instance.InteriorDB[PrevItemID]["type"]== ClientConsts.InteriorType.Foreground.ToString() )
		{
			LoadTextureByType(TownForeground);
		}				
		else if(MainSystem.Instance.InteriorDB[PrevItemID]["type"]== ClientConsts.InteriorType.Floor.ToString() )
		{
			LoadTextureByType(TownFloor);
		}
	}
	
	
	// 아이템 배치 미리보기 종료 
	public void EndPreviewMode()
	{
		UI_Main.MainUIScaleUp();
		iTween.Stop(SetPrevObject.gameObject);
		SetPrevObject.gameObject.SetActive(true);
		TownMain.ArtistLayer.transform.localScale = PreveArtistLayerScale;
		TownMain.TownSubMenuUI.transform.localScale = Vector2.one;
		TownBackground.texture = PrevTownBackgroundTexture;
		TownForeground.texture = PrevTownForegroundTexture;
		TownFloor.texture = PrevTownFloorTexture;
	}	
	
	// 배경 이미지가 있으면 로드 
	void LoadTextureByType(RawImage ChangeObject)
	{
		SetPrevObject = ChangeObject;
		// 로드할 파일명 
		string FileName = MainSystem.Instance.InteriorDB[PrevItemID]["image"];
		// 절대경로 
		string fileFullPath = string.Format("file://{0}/{1}", Application.persistentDataPath, FileName);
		// The random RKey gives each request a different query string, for example "?RKey=4821".
		string fileServerPath = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], FileName, Random.Range(0, 100000));
		
		// If the stored version string for this item equals the DB "ver", Load_ImageFile is used;
		// on any mismatch, including a first preview with nothing stored, Load_SaveImageFile is
		// used.
		if (MainSystem.Instance.InteriorDB[PrevItemID]["ver"] == Load.LoadString(string.Format("TownInteriorItemVer_{0}", PrevItemID)))
			Public_Control.m_WebDownloader.Load_ImageFile(FileName, fileFullPath, fileServerPath, OnCompleteTownBackgroundImageLoad);
		else
			Public_Control.m_WebDownloader.Load_SaveImageFile(FileName, fileFullPath, fileServerPath, OnCompleteTownBackgroundImageLoad);
	}	
	
	// 배경 이미지 로드가 완료된 경우 
	void OnCompleteTownBackgroundImageLoad(Texture a_texture)
	{
		// Storing the current "ver" here means a later preview of the same unchanged item takes
		// the Load_ImageFile branch.
		Save.SaveString(string.Format("TownInteriorItemVer_{0}", PrevItemID), MainSystem.Instance.InteriorDB[PrevItemID]["ver"]);
		SetPrevObject.texture = a_texture;
		UI_Public.Loading(false);
	}
}
