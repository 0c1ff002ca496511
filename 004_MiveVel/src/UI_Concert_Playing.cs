/*
 * Runs a concert scene: it shows a loading screen, collects the unique artist and voice bundle
 * names from the concert's avatar slots, then loads assets one after another through callbacks:
 * optional theme music, then the hall background, then position sets, then each artist skeleton
 * bundle, then each voice bundle. Only after the last voice bundle arrives does it spawn one
 * artist per occupied slot and hide the loading screen. A LeanTween loop then alternates dance
 * phases and position moves for all spawned artists, with every duration divided by TimeScale.
 * OnDisable cancels the active tween and unloads every bundle kept in the fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_Concert_Playing : MonoBehaviour {
	public Transform ArtistLayer;
	public GameObject ArtistObject;
	public Spine.Unity.SkeletonAnimation Background;
	private AssetBundle BackgroundAssetbundle;

	/// <summary>
	/// Filled in GenerateArtist with one entry per nonzero avatar slot, and used by SetTimeScale
	/// and the dance loop. It stays empty until every load has finished.
	/// </summary>
	private List<Logic_Artist_Concert> ArtistSlotList = new List<Logic_Artist_Concert>();

	// load asset bundles
	private int StepLoadArtistAsset;	// 로딩 step
	/// <summary>
	/// Incremented only when a new name is added, so it always equals LoadAssetList.Count.
	/// StepLoadArtistAsset is the index of the bundle currently being requested.
	/// </summary>
	private int LoadMaxArtistCount;		// max count
	private List<string> LoadAssetList = new List<string>();
	
	// 가수 모델링 어셋번들
    public Dictionary<string, AssetBundle> ArtistAssetBundles = new Dictionary<string, AssetBundle>();
	/// <summary>
	/// Keyed by the "asset_artist" name, so artists that share an asset also share one skeleton
	/// data asset.
	/// </summary>
	private Dictionary<string, Spine.Unity.SkeletonDataAsset> ArtistSDA = new Dictionary<string, Spine.Unity.SkeletonDataAsset>();
	
	// load asset bundles
	private int StepLoadVoiceAsset;
	private int LoadMaxVoiceAssetCount;
	private List<string> LoadVoiceAssetList = new List<string>();
	public Dictionary<string, AssetBundle> ArtistVoiceAssetBundles = new Dictionary<string, AssetBundle>();
	/// <summary>
	/// Outer key is the "asset_voice" bundle name and inner key is the clip name. Each artist
	/// receives the inner dictionary for its own voice bundle.
	/// </summary>
	private Dictionary<string, Dictionary<string, AudioClip>> VoiceList = new Dictionary<string, Dictionary<string, AudioClip>>();
	
	// 랜덤포지션
	private Dictionary<string, Vector3[]> ArtistPosition = new Dictionary<string, Vector3[]>();
	
	/// <summary>
	/// Set in GenerateArtist from the Dance or Ballade value. Both dance times are 4 seconds, so
	/// the logic type only changes the move duration: 0.4 s versus 4 s at TimeScale 1.
	/// </summary>
	private float NextMoveTime;
	private float NextMoveTime_DanceType = 0.4f;
	private float NextMoveTime_BalladeType = 4f;
	
	private float DanceTime;
	private float DanceTime_DanceType = 4f;
	private float DanceTime_BalladeType = 4f;

	/// <summary>
	/// Divides every phase duration. For example, TimeScale 2 turns a 4 s dance into a 2 s tween.
	/// </summary>
	private float TimeScale = 1f;

	// LeanTween
	private LTDescr m_LTD;

	/// <summary>
	/// Set only when the theme music path is taken. UnloadAssetBundle checks it for null for that
	/// reason.
	/// </summary>
	private AssetBundle ThemeBGMAssetBundle;
	private AudioClip ThemeBGMClip;
	
	// Use this for initialization
	void Start () {
		UI_Public.Loading( true );
		Fx_Manager.ShowParticleFx( false );
		
		// Both step counters must start at zero, because the load chains use them as indexes into
		// the name lists.
		StepLoadArtistAsset = 0; LoadMaxArtistCount = 0;
		StepLoadVoiceAsset = 0; LoadMaxVoiceAssetCount = 0;
		
		// 보여주어야 하는 가수들이 정해질 것이고, 로드해야할 어셋번들들이 정해질 것이다.
		
		for (int i = 0; i < MainSystem.Instance.ConcertData.ExploreAvataSlotList.Count; i++) {
			// An id of "0" marks an empty slot. GenerateArtist skips the same slots, so every
			// bundle it looks up has been queued here.
			string tmp_AvataID = MainSystem.Instance.ConcertData.ExploreAvataSlotList[i].AvataId.ToString();
			
			if( tmp_AvataID != "0" ) {
				
				// 로드 어셋리스트에 추가
				string tmp_AssetName = MainSystem.Instance.ArtistDB[tmp_AvataID]["asset_artist"];
				// Two artists that share an asset cause only one bundle load.
				if( !LoadAssetList.Contains(tmp_AssetName) ) {
					LoadAssetList.Add( tmp_AssetName );
					LoadMaxArtistCount++;	// 로드해야할 어셋의 갯수
				}
				
				string tmp_VoiceAssetName = MainSystem.Instance.ArtistDB[tmp_AvataID]["asset_voice"];
				if( !LoadVoiceAssetList.Contains(tmp_VoiceAssetName) ) {
					LoadVoiceAssetList.Add( tmp_VoiceAssetName );
					LoadMaxVoiceAssetCount++;	// 로드해야할 어셋의 갯수
				}
				
			} // End if
		} // End for-i
		
		
		// 콘서트가 진행중이면 Concert Hall + 곡으로 해야됨.
		TimeSpan tmp_CheckingTime = MainSystem.Instance.CoolTimeData[ ClientConsts.CoolTimeType.Concert ] - System.DateTime.Now;
		// If the concert cool time has already passed, the default BGM plays and the hall loads
		// directly. Otherwise the concert's own theme music is tried first.
		if( tmp_CheckingTime.TotalSeconds <= 0 ) {
			// Theme Music Play
			SoundSystem.PlayBGM_Sub( "BGM_Dance1", true );
			
			Public_Control.m_AssetBundle.GetSingleAssetBundle( "concert_hall.unity3d", new AssetBundleLoader.dlg_LoadAB( CompleteConcertHallAssetBundle ) );
		} else {
			// "-" in the theme_bgm column means the concert has no theme music.
			if( MainSystem.Instance.ConcertDB[MainSystem.Instance.ConcertData.ExploreId.ToString()]["theme_bgm"] != "-" ) {
				string tmp_Name = string.Format( "{0}.cfg", MainSystem.Instance.ConcertDB[MainSystem.Instance.ConcertData.ExploreId.ToString()]["theme_bgm"].ToLower() );
				// Downloads the .cfg entry first. Only on success does
				// ResultBGMAssetBundleDownload load the .unity3d bundle with the same lowercase
				// name.
				GetComponent<AssetbundleDownloadControl>().AssetDownloadStart( tmp_Name, new AssetbundleDownloadControl.delegate_ResultHandler(ResultBGMAssetBundleDownload) );
			} else {
				// Theme Music Play
				SoundSystem.PlayBGM_Sub( "BGM_Dance1", true );
				
				// Concert Hall 을 Loading한다.
				Public_Control.m_AssetBundle.GetSingleAssetBundle( "concert_hall.unity3d", new AssetBundleLoader.dlg_LoadAB( CompleteConcertHallAssetBundle ) );
			}
		}

	} // End of Unity Start Function

	/// <summary>
	/// On failure it plays an alert, shows a message, and returns to the Game scene. The hall and
	/// the artists are never loaded on that path.
	/// </summary>
	private void ResultBGMAssetBundleDownload( bool Result ) {
		if( !Result ) {
			SoundSystem.PlaySE("SE_Alert");
			UI_Public.m_MsgBox.ShowMsgBox( MainSystem.Instance.StringDB[152], null, false );
			SoundSystem.PlayBGM_Main("BGM_Garden", true);
			MainSystem.Instance.LoadScene( ClientConsts.Scene.Game, true );
			return;
		}
		
		string tmp_Path = string.Format( "{0}.unity3d", MainSystem.Instance.ConcertDB[MainSystem.Instance.ConcertData.ExploreId.ToString()]["theme_bgm"].ToLower() );
		Public_Control.m_AssetBundle.GetSingleAssetBundle( tmp_Path, new AssetBundleLoader.dlg_LoadAB( LoadThemeBGM ) );
	}
	
	/// <summary>
	/// Plays the first audio clip found in the bundle as the looping sub BGM, then continues the
	/// load chain.
	/// </summary>
	private void LoadThemeBGM( AssetBundle tmp_AssetBundle ) {
		ThemeBGMAssetBundle = tmp_AssetBundle;
		
		AudioClip[] tmp_AudioClips = tmp_AssetBundle.LoadAllAssets< AudioClip >();
		SoundSystem.PlayBGM_Sub( tmp_AudioClips[0], true );
		
		// Concert Hall 을 Loading한다.
		Public_Control.m_AssetBundle.GetSingleAssetBundle( "concert_hall.unity3d", new AssetBundleLoader.dlg_LoadAB( CompleteConcertHallAssetBundle ) );
	}
	
	/// <summary>
	/// The skeleton name is the concert's "hall_spine" value plus "_SkeletonData". Every material
	/// of every atlas is switched to the Spine/Skeleton shader before the skeleton is assigned.
	/// </summary>
	private void CompleteConcertHallAssetBundle( AssetBundle tmp_AssetBundle ) {
		BackgroundAssetbundle = tmp_AssetBundle;
		
		string tmp_BG_SkeletonName = string.Format( "{0}_SkeletonData", MainSystem.Instance.ConcertDB[ MainSystem.Instance.ConcertData.ExploreId.ToString() ]["hall_spine"] );
		Spine.Unity.SkeletonDataAsset tmp_BG_SDA = tmp_AssetBundle.LoadAsset< Spine.Unity.SkeletonDataAsset >(tmp_BG_SkeletonName);
		
		for( int i = 0; i < tmp_BG_SDA.atlasAssets.Length; i++ )
		{
			for( int j = 0; j < tmp_BG_SDA.atlasAssets[i].materials.Length; j++ )
			{
				tmp_BG_SDA.atlasAssets[i].materials[j].shader = Shader.Find("Spine/Skeleton");
			}
		}
		
		Background.skeletonDataAsset = tmp_BG_SDA;
		Background.initialSkinName = "default";
		Background.AnimationName = "animation";
		Background.loop = true;
		// Initialize(true) rebuilds the skeleton so the newly assigned data asset, skin and
		// looping animation take effect.
		Background.Initialize (true);
		
		// 포지션 가져오자.
		Public_Control.m_AssetBundle.GetSingleAssetBundle( "position.unity3d", new AssetBundleLoader.dlg_LoadAB( CompletePositionAssetBundle ) );
	}
	
	/// <summary>
	/// Performs Length random pair swaps in place and returns the same array. A pair can pick the
	/// same index twice, which is a no-op; with 3 positions, that means 3 swaps.
	/// </summary>
	private Vector3[] ShuffleVector3( Vector3[] arg_Value )	// 셔플할때 쓸 배열 함수. 쉐이프
	{
		for( int i = 0; i < arg_Value.Length; i++ )
		{
			int tmp_One = UnityEngine.Random.Range( 0, arg_Value.Length );
			int tmp_Two = UnityEngine.Random.Range( 0, arg_Value.Length );
			
			Vector3 tmp_Value = arg_Value[tmp_One];
			arg_Value[tmp_One] = arg_Value[tmp_Two];
			arg_Value[tmp_Two] = tmp_Value;
		}
		
		return arg_Value;
	}
	
	/// <summary>
	/// Each prefab's child local positions become one shuffled array, keyed by the part of the name
	/// after the first underscore, so "Pos_Stage" becomes "Stage". Each name needs an underscore,
	/// and each key must be unique because Dictionary.Add is used.
	/// </summary>
	private void CompletePositionAssetBundle( AssetBundle tmp_AssetBundle )
	{
		char[] tmp_SplitValue = {'_'};	// '_' 언더바를 기준으로 문자열 분리
		
		UnityEngine.Object[] tmp_PositionObjs = tmp_AssetBundle.LoadAllAssets();
		foreach( UnityEngine.Object tmp_PositionObj in tmp_PositionObjs ) {
			GameObject tmp_Position = tmp_PositionObj as GameObject;
			Vector3[] tmp_Value = new Vector3[ tmp_Position.transform.childCount ];
			
			for( int i = 0; i < tmp_Position.transform.childCount; i++) {
				tmp_Value[i] = tmp_Position.transform.GetChild(i).transform.localPosition;
			}
			
			string[] tmp_SplitString = tmp_Position.name.Split( tmp_SplitValue );
			tmp_Value = ShuffleVector3( tmp_Value );
			ArtistPosition.Add( tmp_SplitString[1], tmp_Value );
		}
		
		// Stored under "Position" so that UnloadAssetBundle releases it together with the artist
		// bundles.
		ArtistAssetBundles.Add( "Position", tmp_AssetBundle );
		
		LoadArtistAssetBundle();
	}
	
	/// <summary>
	/// Unload(true) also destroys objects loaded from each bundle, including skeleton data and
	/// clips still held by the artists.
	/// </summary>
	void UnloadAssetBundle() {
		if(ArtistAssetBundles != null){
			foreach( KeyValuePair<string, AssetBundle> pair in ArtistAssetBundles ){
				pair.Value.Unload( true );
			}
		}

		if(ArtistVoiceAssetBundles != null){
			foreach( KeyValuePair<string, AssetBundle> pair in ArtistVoiceAssetBundles ){
				pair.Value.Unload( true );
			}
		}
		
		if( BackgroundAssetbundle != null )
			BackgroundAssetbundle.Unload(true);
		
		if( ThemeBGMAssetBundle != null )
			ThemeBGMAssetBundle.Unload(true);
	}
	
	/// <summary>
	/// Cancelling first keeps a pending tween from calling MoveNextPosition or StartDanceLogic
	/// after the bundles are gone.
	/// </summary>
	void OnDisable() {
		if( m_LTD != null ) {
			LeanTween.cancel( m_LTD.uniqueId ); m_LTD = null;
		}
		
		UnloadAssetBundle();
	}
	
	/// <summary>
	/// Only one artist bundle is requested at a time. The completion callback advances the step and
	/// calls back here until all names are done, and then the voice chain starts.
	/// </summary>
	private void LoadArtistAssetBundle() {
		if( StepLoadArtistAsset < LoadMaxArtistCount ) {
			Public_Control.m_AssetBundle.GetSingleAssetBundle( string.Format("{0}.unity3d", LoadAssetList[ StepLoadArtistAsset ]), new AssetBundleLoader.dlg_LoadAB( CompleteArtistAssetBundle ) );
		} else {
			LoadVoiceAssetBundle();
		}
	}
	
	/// <summary>
	/// Takes the first asset whose name contains "SkeletonData" and loads that asset as the
	/// bundle's SkeletonDataAsset.
	/// </summary>
	private void CompleteArtistAssetBundle( UnityEngine.AssetBundle tmp_AssetBundle ) {
		string tmp_SkeletonName = string.Empty;
		UnityEngine.Object[] Allobject = tmp_AssetBundle.LoadAllAssets();
		foreach( UnityEngine.Object tmpObject in Allobject ) {
			if( tmpObject.name.Contains( "SkeletonData" ) ) {
				tmp_SkeletonName = tmpObject.name;
				break;
			}
		}
		
		// The step is read before it is incremented, so the key matches the name that was
		// requested.
		ArtistAssetBundles.Add( LoadAssetList[ StepLoadArtistAsset ], tmp_AssetBundle );
		
		Spine.Unity.SkeletonDataAsset tmp_SDA = tmp_AssetBundle.LoadAsset< Spine.Unity.SkeletonDataAsset >(tmp_SkeletonName);
		ArtistSDA.Add( LoadAssetList[ StepLoadArtistAsset ], tmp_SDA );
		
		StepLoadArtistAsset++;
		
		// 연달아서 로딩하기 싫어서 다시 한 번 해주자.
		LoadArtistAssetBundle();
	}
	
	private void LoadVoiceAssetBundle() {
		if( StepLoadVoiceAsset < LoadMaxVoiceAssetCount ) {
			Public_Control.m_AssetBundle.GetSingleAssetBundle( string.Format("{0}.unity3d", LoadVoiceAssetList[ StepLoadVoiceAsset ]), new AssetBundleLoader.dlg_LoadAB( CompleteArtistVoiceAssetBundle ) );
		} else {
			// 완료되면 가수들의 정보들을 토대로 슬롯과 정보창을 만든다.
			GenerateArtist();
		}
	}
	
	/// <summary>
	/// Clips are keyed by name, so two clips with the same name in one bundle would make Add throw.
	/// </summary>
	private void CompleteArtistVoiceAssetBundle( AssetBundle tmp_AssetBundle ) {
		Dictionary<string, AudioClip> tmp_VoiceList = new Dictionary<string, AudioClip>();
		AudioClip[] tmp_AudioClips = tmp_AssetBundle.LoadAllAssets<AudioClip>();
		
		tmp_VoiceList.Clear();
		for( int i = 0; i < tmp_AudioClips.Length; i++ )
		{
			tmp_VoiceList.Add( tmp_AudioClips[i].name, tmp_AudioClips[i] );
		}
		
		ArtistVoiceAssetBundles.Add( LoadVoiceAssetList[StepLoadVoiceAsset], tmp_AssetBundle );
		VoiceList.Add( LoadVoiceAssetList[ StepLoadVoiceAsset ], tmp_VoiceList );
		
		StepLoadVoiceAsset++;
		
		// 연달아서 로딩하기 싫어서 다시 한 번 해주자.
		LoadVoiceAssetBundle();
	}
	
	/// <summary>
	/// 가수 만들어 줌.
	/// </summary>
	private void GenerateArtist() {
		// One random logic index is drawn and shared by every artist, so all artists follow the
		// same routine.
		List<string> tmp_DanceLogic = MainSystem.Instance.SplitStringForList( MainSystem.Instance.ConcertDB[MainSystem.Instance.ConcertData.ExploreId.ToString()]["logic"] );
		int tmp_LogicRundomIndex = UnityEngine.Random.Range( 0, tmp_DanceLogic.Count );
		
		//move data set
		bool tmp_IsDanceType = false;
		if( MainSystem.Instance.ConcertDB[MainSystem.Instance.ConcertData.ExploreId.ToString()]["logic_type"] == "Dance"){
			tmp_IsDanceType = true;
			
			NextMoveTime = NextMoveTime_DanceType;
			DanceTime = DanceTime_DanceType;
		}else{
			tmp_IsDanceType = false;
			
			NextMoveTime = NextMoveTime_BalladeType;
			DanceTime = DanceTime_BalladeType;
		}
		
		UI_Concert_State tmp_UI_Concert_State = GetComponent<UI_Concert_State>();
		
		// 데이타를 넘겨서 가수를 만들어 준다. 만들때 리소스 가져온 것으로 만들어 줌.
		// for문으로 가수를 만들어줌.
		for( int i = 0; i < MainSystem.Instance.ConcertData.ExploreAvataSlotList.Count; i++ )
		{
			string tmp_AvataId = MainSystem.Instance.ConcertData.ExploreAvataSlotList[i].AvataId.ToString();
			
			if( tmp_AvataId != "0" ) {
				// The object name and PositionIndex both use the raw slot index, including skipped
				// empty slots.
				Transform tmp_PropSlot = ((GameObject)Instantiate( ArtistObject )).GetComponent<Transform>();
				tmp_PropSlot.SetParent( ArtistLayer );
				tmp_PropSlot.name = i.ToString();
				tmp_PropSlot.localScale = Vector3.one;
				
				Logic_Artist_Concert tmp_Logic = tmp_PropSlot.GetComponent<Logic_Artist_Concert>();
				
				// 포지션
				tmp_Logic.ArtistPosition = ArtistPosition;
				
				tmp_Logic.DanceLogic = tmp_DanceLogic;
				tmp_Logic.isDanceTypeLogic = tmp_IsDanceType;
				tmp_Logic.PositionIndex = i;
				tmp_Logic.LogicIndex = tmp_LogicRundomIndex;
				tmp_Logic.SetArtistID = tmp_AvataId;
				tmp_Logic.ConcertState = tmp_UI_Concert_State;
				tmp_Logic.ConcertArtistInfo = MainSystem.Instance.ConcertData.ExploreAvataSlotList[i];
				// Both lookups depend on Start having queued this artist's asset names, which it
				// does for every nonzero slot.
				tmp_Logic.VoiceList = VoiceList[ MainSystem.Instance.ArtistDB[tmp_AvataId]["asset_voice"] ];

				tmp_Logic.PlayArtist( ArtistSDA[MainSystem.Instance.ArtistDB[tmp_AvataId]["asset_artist"]], MainSystem.Instance.ArtistDB[tmp_AvataId]["spine"]);

				// 가수 슬롯에 추가해준다.
				ArtistSlotList.Add( tmp_Logic );

			}
			
		} // End for-i
		
		// 다 만들어주면 로딩화면을 가린다.
		UI_Public.Loading( false );

		// 춤 로직 실행함 - 최초 1회.
		StartDanceLogic();

	} // End of GenerateArtist function
	
	/// <summary>
	/// Stores the scale for future phase lengths and passes it to each artist. The tween already
	/// running keeps its original duration.
	/// </summary>
	public void SetTimeScale( float a_TimeScale ) {
		TimeScale = a_TimeScale;
		
		for( int i = 0; i < ArtistSlotList.Count; i++ ) {
			ArtistSlotList[i].SetTimeScale( TimeScale );
		}
	}
	
	private int MoveCount;
	/// <summary>
	/// Resets MoveCount, starts a dance on every artist, and after DanceTime / TimeScale seconds
	/// hands control to MoveNextPosition.
	/// </summary>
	private void StartDanceLogic() {
		MoveCount = 0;
		
		float tmp_Value = DanceTime / TimeScale; // 춤추는 시간
		
		for(int i = 0; i < ArtistSlotList.Count; i++) {
			ArtistSlotList[i].DanceTime();
		}
		
		m_LTD = LeanTween.value( 0f, 1f, tmp_Value ).setOnComplete( MoveNextPosition );
	}
	
	/// <summary>
	/// Each call starts one move. While MoveCount is 0 or 1, Random.Range(0, 100) &gt; 50 (51 to
	/// 99, 49 of 100 values) queues another move; otherwise the next dance follows after this
	/// move's duration. Once MoveCount reaches 2, the dance starts immediately, so a dance is
	/// followed by at most three moves.
	/// </summary>
	private void MoveNextPosition() {
		float tmp_Value = NextMoveTime / TimeScale; // 이동하는 시간
		
		for(int i = 0; i < ArtistSlotList.Count; i++) {
			ArtistSlotList[i].MoveNextPositon( tmp_Value );
		}
		
		if( MoveCount > 1 ) {
			StartDanceLogic();
		}else{
			if( UnityEngine.Random.Range( 0, 100 ) > 50){
				MoveCount++;
				m_LTD = LeanTween.value( 0f, 1f, tmp_Value ).setOnComplete( MoveNextPosition );
			} else {
				m_LTD = LeanTween.value( 0f, 1f, tmp_Value ).setOnComplete( StartDanceLogic );
			}
		}
	}
	
}
