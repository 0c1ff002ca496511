/*
 * Shows a full-screen illust or poster popup. ShowIllustInfo or ShowPosterInfo fills m_Data, then
 * loading chains through callbacks: the image or each numbered frame in turn, then the optional
 * voice bundle, then a reward check for illusts. Finally OnCompleteLoadShowInfo shows the first
 * texture, saves the version and enables touch. Multi-frame illusts loop their textures on a
 * LeanTween timer. Disabling the object cancels tweens, unloads a voice bundle it loaded itself
 * and SendMessages the caller's method once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UI_Comp_IllustInfo : MonoBehaviour {

	public GameObject TopInfoUI;
	
	public RawImage ImagePanel;
	public Text ImageName;
	public Text ImageText;
	
	public Sprite[] ButtonSprite;
	public Image ButtonZoom;
	
	public GameObject SNSButton;
	public GameObject VoiceButton;
	
	private LTDescr LTD_UI;
	private LTDescr LTD_Delay;
	
	private string IllustID;
	private bool isZoomIn;
	
	private int LoadFrame;
	private int ShowFrame;
	
	private float ScreenW;
	private float ScreenH;
	
	private List<string> LoadFrameImageFileName = new List<string>();
	private List<Texture> Textures = new List<Texture>();
	
	private RectTransform ImageRect;
	
	private Dictionary<string, AudioClip> VoiceList = new Dictionary<string, AudioClip>();
	private AssetBundle ArtistAssetVoiceBundles;
	
	private GameObject Target;
	private string Method;
	private Dictionary<string, string> m_Data;
	private string SaveString = string.Empty;
	
	private UI_Concert_Playing ConcertPlay;
	
	private bool isTouchEnable;
	private bool isHideUI = true;
	
	private void Awake() {
		gameObject.AddComponent<ajax_Illust>();
		TopInfoUI.SetActive(false);
	}

	public void ShowIllustInfo(string a_IllustID, GameObject a_target, string a_method) {
		// Used later to borrow voice bundles a concert scene already holds; null when no such
		// object exists.
		ConcertPlay = FindObjectOfType<UI_Concert_Playing>();
		
		ImageRect = ImagePanel.GetComponent<RectTransform>();
		
		RectTransform rect = GetComponent<RectTransform>();
		// The popup's own rect size is the area that SetImageScale and OnClick_Zoom fit the image
		// into.
		ScreenW = rect.sizeDelta.x;
		ScreenH = rect.sizeDelta.y;
		
		ButtonZoom.transform.localScale = Vector2.zero;
		
		Target = a_target;
		Method = a_method;
		
		IllustID = a_IllustID;
		
		// Serves both as the prefix of the saved version key and as the mode flag
		// CheckIllustReward reads to skip rewards for posters.
		SaveString = "IllustVer";
		
		m_Data = MainSystem.Instance.IllustDB[IllustID];
		
		if(m_Data["image"] == "-"){
			// An image of "-" means nothing to show, so the popup is destroyed; the lines below
			// still run before that takes effect.
			OnComplete_CloseWin();
		}else{
			UI_Public.Loading(true);
			
			int _frame = m_Data["frame"].ToInt();
			
			if( _frame > 1 ){// 일러스트가 프레임으로 되있을떄
				// 일러스트 프레임 정리
				
				LoadFrame = 0;

				// Frame names are built from the parts before and after the first dot, e.g. image
				// "a.png" with frame 3 gives a_1.png, a_2.png, a_3.png.
				string[] splitWord = m_Data["image"].Split(new char[]{'.'});

				for(int i = 1; i <= _frame; ++i){
					LoadFrameImageFileName.Add( string.Format("{0}_{1}.{2}", splitWord[0], i, splitWord[1]) );
				}
				LoadFrameTextureIllust();

			}else{// 일반 일러스트
				LoadTextureIllust();
			}
		}
		
		SNSButton.SetActive(m_Data["sns_button"].ToBoolean());
		VoiceButton.SetActive((m_Data["voice"] != "-") ? true : false);
	}
	
	public void ShowPosterInfo(Dictionary<string, string> a_Data, GameObject a_target, string a_method) {
		
		ImageRect = ImagePanel.GetComponent<RectTransform>();
		
		RectTransform rect = GetComponent<RectTransform>();
		ScreenW = rect.sizeDelta.x;
		ScreenH = rect.sizeDelta.y;
		
		ButtonZoom.transform.localScale = Vector2.zero;
		
		Target = a_target;
		Method = a_method;
		
		SaveString = "PosterVer";
		
		IllustID = a_Data["save_id"];
		
		// Poster data is mapped onto the keys the shared loading path reads. With text and
		// asset_voice set to "-", no text or voice is shown, and "voice" is never read because
		// OnClick_PlayVoice checks asset_voice first.
		m_Data = new Dictionary<string, string>();
		m_Data.Add("name", a_Data["name"]);
		m_Data.Add("image", a_Data["poster"]);
		m_Data.Add("text", "-");
		m_Data.Add("asset_voice","-");
		m_Data.Add("ver", a_Data["ver"]);
		
		
			
		if(m_Data["image"] == "-"){
			OnComplete_CloseWin();
		}else{
			UI_Public.Loading(true);
				
			LoadTextureIllust();
		}
		
		SNSButton.SetActive( false );
		VoiceButton.SetActive( false );
	}
	
	// 일반 일러스트일러스트 로드
	public void LoadTextureIllust() {
		
		string FileName = m_Data["image"];
		string FilePath = string.Format("file://{0}/{1}", Application.persistentDataPath, FileName);
		// A random RKey in [0, 100000) makes each request URL differ.
		string URL = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], FileName, UnityEngine.Random.Range(0, 100000));
		
		// A saved version matching m_Data["ver"] selects Load_ImageFile, otherwise
		// Load_SaveImageFile; the version is written only in OnCompleteLoadShowInfo, after loading
		// has finished.
		if ( m_Data["ver"] == Load.LoadString( string.Format("{0}_{1}", SaveString, IllustID) ) ){
			Public_Control.m_WebDownloader.Load_ImageFile(FileName, FilePath, URL, ReloadTexture);
		}else{
			Public_Control.m_WebDownloader.Load_SaveImageFile(FileName, FilePath, URL, ReloadTexture);
		}
	}
	private void ReloadTexture(Texture arg_Texture) {
		Textures.Add(arg_Texture);
		
		LoadVoiceAsset();
	}
	
	// 일러스트 프레임이 여러개일때 불러오는 부분
	public void LoadFrameTextureIllust() {
		// Frames load one at a time: each callback appends its texture and advances LoadFrame, so
		// Textures keeps frame order. When all frames are in, voice loading starts.
		if(LoadFrame < LoadFrameImageFileName.Count){
			
			string FileName = LoadFrameImageFileName[LoadFrame];
			string FilePath = string.Format("file://{0}/{1}", Application.persistentDataPath, FileName);
			string URL = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], FileName, UnityEngine.Random.Range(0, 100000));
			
			if ( m_Data["ver"] == Load.LoadString( string.Format("{0}_{1}", SaveString, IllustID) ) ){
				Public_Control.m_WebDownloader.Load_ImageFile(FileName, FilePath, URL, ReloadFrameTypeTexture);
			}else{
				Public_Control.m_WebDownloader.Load_SaveImageFile(FileName, FilePath, URL, ReloadFrameTypeTexture);
			}
		}else{
			LoadVoiceAsset();
		}
	}
	private void ReloadFrameTypeTexture(Texture arg_Texture) {
		Textures.Add(arg_Texture);
		
		LoadFrame++;
		LoadFrameTextureIllust();
	}
	
	private void LoadVoiceAsset(){
		if( (m_Data["asset_voice"] != "-") ){
			
			//컨서트 씬에서 진행될경우는 이미 번들을 로드하고 있기 때문에 다시 로드하지 않고 가져온다.
			if(ConcertPlay != null && ConcertPlay.ArtistVoiceAssetBundles.ContainsKey( m_Data["asset_voice"] ) ){
				// The concert's bundle is used but not stored in ArtistAssetVoiceBundles, so
				// OnDisable leaves it loaded.
				CompleteArtistVoiceAssetBundleFromConcertScene( ConcertPlay.ArtistVoiceAssetBundles[ m_Data["asset_voice"] ] );
			}else{
				Public_Control.m_AssetBundle.GetSingleAssetBundle( string.Format("{0}.unity3d", m_Data["asset_voice"]), CompleteArtistVoiceAssetBundle);
			}
		}else{
			CheckIllustReward();
		}
	}
	
	private void CompleteArtistVoiceAssetBundle(AssetBundle tmp_AssetBundle) {
		ArtistAssetVoiceBundles = tmp_AssetBundle;
		
		AudioClip[] _voices = tmp_AssetBundle.LoadAllAssets<AudioClip>();
		// Clips are keyed by name, and Dictionary.Add throws if a bundle holds two clips with the
		// same name.
		for (int i = 0; i < _voices.Length; i++) {
				VoiceList.Add(_voices[i].name, _voices[i]);
		}
		
		CheckIllustReward();
	}
	
	private void CompleteArtistVoiceAssetBundleFromConcertScene(AssetBundle tmp_AssetBundle) {
		
		AudioClip[] _voices = tmp_AssetBundle.LoadAllAssets<AudioClip>();
		for (int i = 0; i < _voices.Length; i++) {
				VoiceList.Add(_voices[i].name, _voices[i]);
		}
		
		CheckIllustReward();
	}
	
	private void CheckIllustReward() {
		if( SaveString == "PosterVer" ){
			UI_Public.Loading(false);
			
			OnCompleteLoadShowInfo();
			
			return;
		}
		
		// A reward is requested only while this illust's reward flag is unset; the bool passed to
		// OnCompleteGetIllustReward decides whether the reward popup appears.
		if( !MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.IllustReward].IsEnable( IllustID.ToInt() ) ){
			GetComponent<ajax_Illust>().GetRewardIllust( IllustID, OnCompleteGetIllustReward );
		} else {
			OnCompleteGetIllustReward(false);
		}
	}
	private void OnCompleteGetIllustReward(bool Result) {
		
		UI_Public.Loading(false);
		
		if( Result ){
			// This object and "OnCompleteLoadShowInfo" are passed as the callback target and
			// method, so display resumes only after the reward popup closes.
			UI_Game.OpenGetItem(MainSystem.Instance.StringDB[146], MainSystem.Instance.Get_ItemTypeStringToKey( m_Data["reward_type"] ), m_Data["reward_id"].ToInt(), m_Data["reward_count"].ToInt(), gameObject, "OnCompleteLoadShowInfo" );
		} else {
			OnCompleteLoadShowInfo();
		}
	}
	private void OnCompleteLoadShowInfo() {
		
		isTouchEnable = true;
		
		TopInfoUI.SetActive(true);
		Save.SaveString( string.Format("{0}_{1}", SaveString, IllustID) , m_Data["ver"]);
		
		ShowFrame = 0;
		ImagePanel.texture = Textures[ShowFrame];
		ImagePanel.SetNativeSize();
		SetImageScale();
		
		// Zoom is offered only for portrait or square images, e.g. 500x1000 but not 1000x500.
		if (Textures[ShowFrame].width <= Textures[ShowFrame].height) {
			ButtonZoom.transform.localScale = Vector2.one;
		}
		
		
		ImagePanel.gameObject.SetActive(true);
		
		UpdateIllustTexture();
		
		ImageName.text = m_Data["name"].ToReplaceNewline();
		
		if(m_Data["text"] == "-"){
			ImageText.text = string.Empty;
		}else{
			ImageText.text = m_Data["text"].ToReplaceNewline();
		}
		
		 OnClick_PlayVoice();
	}
	
	// 일러스트 프레임이 여러개일때 업데이트
	private void UpdateIllustTexture(){
		
		// Wraps back to the first frame so the loop cycles, e.g. with 3 textures the order is 0,
		// 1, 2, 0.
		if(ShowFrame >= Textures.Count){
			ShowFrame = 0;
		}
		
		ImagePanel.texture = Textures[ShowFrame];
		
		//재생할 프레임이 2개 이상일 때만...
		if(Textures.Count > 1){
			ShowFrame++;
			// A 0.5-second value tween acts as a timer; it is kept in LTD_Delay so OnDisable can
			// cancel it.
			LTD_Delay = LeanTween.value(0, 1, 0.5F).setOnComplete(UpdateIllustTexture); 
		}
	}
	
	private void SetImageScale() {
		// The texture is scaled to full height, or to full width if that would be too wide. E.g.
		// popup 1280x720, texture 1000x500: 720/500 = 1.44 gives width 1440 > 1280, so 1280/1000 =
		// 1.28 gives 1280x640.
		float _frameScaleH = ScreenH / Textures[ShowFrame].height;
		float _w = Mathf.Ceil(Textures[ShowFrame].width * _frameScaleH);

		if (_w > ScreenW) {
			float _frameScaleW = ScreenW / Textures[ShowFrame].width;
			ImageRect.sizeDelta = new Vector2(ScreenW, Mathf.Ceil(Textures[ShowFrame].height * _frameScaleW));
		} else {
			ImageRect.sizeDelta = new Vector2(_w, ScreenH);
		}
	}
	
	// 팝업이 닫기면 ..
	private void OnDisable() {
		
		if(LTD_UI != null){
			LeanTween.cancel(LTD_UI.uniqueId);
			LTD_UI = null;
		}
		
		if(LTD_Delay != null){
			LeanTween.cancel(LTD_Delay.uniqueId);
			LTD_Delay = null;
		}
		
		// 보이스 번들 삭제
		if( ArtistAssetVoiceBundles != null){
			ArtistAssetVoiceBundles.Unload(true);
		}
		
		// 팝업이 활성화 되있을 때, 메세지 보내기
		if(Target != null){
			// Target is cleared after the message so the caller is notified only once.
			Target.SendMessage(Method, SendMessageOptions.DontRequireReceiver);
			Target = null;
			Method = null;
		}
	}
	
	// 닫기 버튼
	public void OnClick_Close() {
		if(isTouchEnable){
			SoundSystem.PlaySE("SE_Touch");
			
			// 팝업 닫기
			OnComplete_CloseWin();
		}
	}
	
	//닫기 완료
	private void OnComplete_CloseWin(){
		
		// 일러스트 제거
		DestroyImmediate(ImagePanel.texture);
		
		Destroy(gameObject);
	}
	
	// 확대 버튼
	public void OnClick_Zoom() {
		SoundSystem.PlaySE("SE_Touch");
		
		if(isZoomIn == false){
			ButtonZoom.sprite = ButtonSprite[1];
			
			// W / H
			ImageRect.transform.Rotate(0F, 0F, 90F);
			
			// After the 90-degree turn the rect's x runs up the screen, so x is fitted to the
			// screen height and y to its width. E.g. popup 1280x720, rect 360x720: 720/360 = 2
			// gives 1440 > 1280, so 1280/720 scales it to 640x1280.
			float _frameH = ImageRect.sizeDelta.y;
			float _frameW = ImageRect.sizeDelta.x;
			
			Debug.Log( string.Format("S.W:{0} / S.H:{1}", ScreenW, ScreenH));
			Debug.Log( string.Format("R.W:{0} / R.H:{1}", _frameH, _frameW));
			
			float _frameScaleH = ScreenH / _frameW;
			float _h = Mathf.Ceil(_frameH * _frameScaleH);

			if (_h > ScreenW) {
				float _frameScaleW = ScreenW / _frameH;
				ImageRect.sizeDelta = new Vector2(Mathf.Ceil(_frameW * _frameScaleW), ScreenW);
			} else {
				ImageRect.sizeDelta = new Vector2(ScreenH, _h);
			}
		}else{
			ButtonZoom.sprite = ButtonSprite[0];
			
			ImageRect.transform.Rotate(0F, 0F, -90F);
			
			SetImageScale();
		}
		isZoomIn = !isZoomIn;
	}
	
	// 배경
	public void OnClick_Backgroud() {
		SoundSystem.PlaySE("SE_Touch");
		
		// isHideUI starts true and flips on each background tap, showing or hiding TopInfoUI.
		isHideUI = !isHideUI;
		
		TopInfoUI.SetActive(isHideUI);
	}
	
	// SNS
	public void OnClick_SNS() {
		SoundSystem.PlaySE("SE_Touch");
	}
	
	// Voice
	public void OnClick_PlayVoice() {
		// Plays only when a voice bundle was named and it held a clip named by the voice field;
		// OnCompleteLoadShowInfo also calls this once when display starts.
		if( m_Data["asset_voice"] != "-" && VoiceList.ContainsKey( m_Data["voice"] ) ){
			SoundSystem.PlayVoice(VoiceList[ m_Data["voice"] ]);
		}
	}
}
