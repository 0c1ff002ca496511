/*
 * Shows an interior item's info popup. ShowInfo parks the item and info panels off-screen at x
 * -2000 and 2000 and loads the item image. Only when the image arrives are the texts filled and
 * the panels slid in. Closing slides them back out, then destroys the loaded textures and the
 * popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UI_Comp_InteriorItemInfo : MonoBehaviour {
	
	public GameObject ItemPanel;
	public GameObject InfoPanel;
	public RawImage ItemIcon_Normal;
	public RawImage ItemIcon_Ceiling;
	public Text ItemName;
	public Text InfoName;
	public Text InfoText;
	public Text InfoType;
	public GameObject ButtonPoster;
	private Dictionary<string, string> m_ItemData;
	
	public void ShowInfo(Dictionary<string, string> a_db) {
		m_ItemData = a_db;
		
		ItemPanel.transform.localPosition = new Vector2(-2000F, 0F);
		InfoPanel.transform.localPosition = new Vector2(2000F, 0F);
		
		LoadTownBackgroundImage();
	}
	
	// 정보 텍스쳐 세팅
	private void LoadTownBackgroundImage() {
		string FileName = string.Format("{0}.png", m_ItemData["image"]);
		string FilePath = string.Format("file://{0}/{1}", Application.persistentDataPath, FileName);
		string URL = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], FileName, UnityEngine.Random.Range(0, 100000));

		// The saved version picks Load_ImageFile or Load_SaveImageFile; it is overwritten with the
		// current ver as soon as the image arrives.
		if ( m_ItemData["ver"] == Load.LoadString( string.Format("InteriorItemVer_{0}", m_ItemData["save_id"]) ) ){
			Public_Control.m_WebDownloader.Load_ImageFile(FileName, FilePath, URL, OnCompleteWallInteriorItemImageLoad);
		}else{
			Public_Control.m_WebDownloader.Load_SaveImageFile(FileName, FilePath, URL, OnCompleteWallInteriorItemImageLoad);
		}
	}
	
	// 인테리어 이미지 로드 완성
	private void OnCompleteWallInteriorItemImageLoad(Texture a_texture) {
		
		Save.SaveString(string.Format("InteriorItemVer_{0}", m_ItemData["save_id"]), m_ItemData["ver"]);

		// Ceiling items use their own image slot, and the unused slot is hidden; both slots get
		// the same scale.
		if (m_ItemData["type"] == "Ceiling") {
			ItemIcon_Ceiling.texture = a_texture;
			ItemIcon_Ceiling.SetNativeSize();
			
			ItemIcon_Normal.gameObject.SetActive(false);
		} else {
			ItemIcon_Normal.texture = a_texture;
			ItemIcon_Normal.SetNativeSize();
			
			ItemIcon_Ceiling.gameObject.SetActive(false);
		}
		
		ItemIcon_Normal.transform.localScale = SetScale();
		ItemIcon_Ceiling.transform.localScale = SetScale();
		
		UpdateItemInfo();
	}
	
	// 속성 가져오기
	private string GetTypes() {
		string _s = string.Empty;

		List<string> kind = new List<string>();
		// One item can match several rows. Each row's category name in the current language
		// becomes a #tag, without repeats and with spaces turned into underscores, e.g. "Wood
		// Table" and "Cafe" give "#Wood_Table #Cafe".
		Dictionary<int, Dictionary<string, string>> _db = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("interior_item_list", "save_id", m_ItemData["save_id"]);

		if (_db != null) {
			for (int i = 0; i < _db.Count; ++i) {
				string _langTag = string.Format("category_name={0}", MainSystem.Instance.Lang);
				if(!kind.Contains(_db[i][_langTag])){
					kind.Add(_db[i][_langTag]);
					_s += string.Format("#{0} ", _db[i][_langTag].Replace(" ", "_"));
				}
			}
		
			// Drops the trailing space left after the last tag.
			_s = _s.Substring(0, _s.Length - 1);
		}
		
		return _s;
	}
	
	private Vector3 SetScale(){
		// grid_size is "w,h", and the larger side picks the scale: up to 4 gives 2, 5 to 8 gives
		// 1.5, anything larger gives 1. E.g. "3,6" uses 6 and gives 1.5.
		string[] _s = m_ItemData["grid_size"].Split(',');
		int w = _s[0].ToInt();
		int h = _s[1].ToInt();
		
		if(w < h) {
			w = h;
		}
		
		if(w <= 4) {
			return Vector3.one * 2F;
		} else if(4 < w && w <= 8) {
			return Vector3.one * 1.5F;
		} else {
			return Vector3.one;
		}
	}
	
	// 정보 세팅
	private void UpdateItemInfo() {
		ItemName.text = m_ItemData["name"];
		
		InfoName.text = ItemName.text;
		
		if(m_ItemData["text"] == "-"){
			InfoText.text = string.Empty;
		}else{
			InfoText.text = m_ItemData["text"].ToReplaceNewline();
		}
		
		InfoType.text = GetTypes();
		
		ButtonPoster.SetActive((m_ItemData["poster"] != "-") ? true : false);
		
		// 정보창 오픈
		SoundSystem.PlaySE("SE_WindowOpen");
		LeanTween.moveLocalX(ItemPanel, -290F, 0.3F).setEaseInOutQuad();
		LeanTween.moveLocalX(InfoPanel, 310F, 0.3F).setEaseInOutQuad();
	}
	
	// 닫기
	public void OnClick_Close() {
		SoundSystem.PlaySE("SE_Touch");
		
		LeanTween.moveLocalX(ItemPanel, -2000F, 0.3F).setEaseInOutQuad();
		// Only the info panel's tween carries the completion callback; both tweens run 0.3
		// seconds, so the textures are destroyed after both panels have left the screen.
		LeanTween.moveLocalX(InfoPanel, 2000F, 0.3F).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
	}
	
	// 닫기 완료
	private void OnComplete_CloseWin(){
		
		if (ItemIcon_Ceiling.texture != null) {
			DestroyImmediate(ItemIcon_Ceiling.texture);
		}
		if (ItemIcon_Normal.texture != null) {
			DestroyImmediate(ItemIcon_Normal.texture);
		}
		
		Destroy(gameObject);
	}
	
	// 포스터 확인
	public void OnClick_ItemPoster(){
		SoundSystem.PlaySE("SE_Touch");
		
		Debug.Log( m_ItemData["name"]+" / "+ m_ItemData["poster"] );
		// The whole item dictionary is passed on, with no target or method to call back.
		UI_Game.OpenPosterInfo( m_ItemData, null, null );
	}
}
