/*
 * Runs a town avatar built on a Spine skeleton. PlayArtist loads the skeleton, dresses it, loads
 * its touch lines and places it at a random spot inside a fixed box. After that the avatar runs a
 * loop: each action starts a LeanTween held in m_LTD, and when the tween ends it calls
 * OnCompleteState, which picks the next action by a weighted roll. Touching the avatar breaks into
 * this loop to play a voice line, a talk box and an animation, and then hands control back to the
 * loop. Until the EX_ARTIST tutorial is complete the avatar stays at the origin, and ordinary
 * touches are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ShareUserGameDataFormat;
using OwlCodeExtensions;

public class Logic_Artist : MonoBehaviour {

	/// <summary>
	/// Holds voice clips keyed by the "se" value of a talk row. If a row's key is missing, no sound
	/// plays and the touch lock keeps its default length of 1 second.
	/// </summary>
	public Dictionary<string, AudioClip> VoiceList = new Dictionary<string, AudioClip>();
	/// <summary>
	/// Holds talk rows, each read by "se", "text", "type" and "animation". SetVoice replaces the
	/// whole list.
	/// </summary>
	private List<Dictionary<string, string>> TalkDB = new List<Dictionary<string, string>>();

	public TownUserAvataData SetArtistData;		// 설정할 데이터
	public string SetArtistID;					// 설정할 데이터

	public GameObject ShadowSprite;
	public GameObject MasterShadowSprite;

	public Spine.Unity.SkeletonAnimation SpineSkels;
	
	/// <summary>
	/// Sets the ranges for random spots: x in [-1.975, 1.975] and y in [-0.15, 0.25].
	/// </summary>
	private float[] RandomPosX = new float[]{-1.975f, 1.975f};
	private float[] RandomPosY = new float[]{-0.15f, 0.25f};
	
	private Transform ArtistTransform;
	private Transform SpineTransform;
	
	/// <summary>
	/// Facing is set by mirroring the x scale of the Spine child. Left moves and idle use
	/// DefaultScale, and right moves use FlipScale.
	/// </summary>
	private Vector3 DefaultScale = new Vector3(0.18f, 0.18f, 1f);
	private Vector3 FlipScale = new Vector3(-0.18f, 0.18f, 1f); 
	
	public PlayMakerFSM TalkFSM;
	public GameObject TalkBox;
	public UnityEngine.UI.Text TextTalk;
	public UnityEngine.UI.Text TextName;
	
	/// <summary>
	/// Holds the one tween that drives the current action. Each new action overwrites it, and it is
	/// cancelled before a touch, a pick or disabling, so an old completion can't advance the loop a
	/// second time.
	/// </summary>
	private LTDescr m_LTD;
	private LTDescr LTTalkBox;
	
	/// <summary>
	/// Stores the result of SetArtistDress. When it is true, MoveRandom skips ChangeDirection.
	/// </summary>
	private bool isEquipTop = false;
	private bool isPick = false;
	private bool isPlayVoice = false;
	/// <summary>
	/// When isMoveState is false, the avatar only loops StandBy. When isRandomAction is false, the
	/// next step is forced to be MoveRandom, and then the flag goes back to true.
	/// </summary>
	private bool isMoveState = false;
	private bool isRandomAction = true;

	private delegate_Tutorial m_ResultTutorial;

	void Awake(){
		ArtistTransform = transform;
		SpineTransform = SpineSkels.transform;
	}

	/// <summary>
	/// Sets the skin before Initialize(true) so that the rebuild uses it. The dress is applied
	/// after the rebuild because Initialize produces a new Skeleton. SetArtistID is taken from
	/// SetArtistData when that is present, so the SetVoice call at the end reads the right id.
	/// </summary>
	void InitSpineSkeleton(Spine.Unity.SkeletonDataAsset sda, string SkinName){
		SpineSkels.skeletonDataAsset = sda;
		
		for(int i = 0; i < SpineSkels.skeletonDataAsset.atlasAssets.Length; i++){
			for(int j = 0; j < SpineSkels.skeletonDataAsset.atlasAssets[i].materials.Length; j++){
				SpineSkels.skeletonDataAsset.atlasAssets[i].materials[j].shader = Shader.Find("Spine/Skeleton");
			}
		}
		
		SpineSkels.initialSkinName = SkinName;
		SpineSkels.AnimationName = null;
		SpineSkels.Initialize (true);
		
		if(SetArtistData != null){
			SetArtistID = SetArtistData.TownAvataId.ToString();
			isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistData.TownAvataDressState);
		}else{
			isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistID);
		}
		// A missing SetArtistData counts as a non-master avatar.
		bool isMaster = SetArtistData != null && SetArtistData.IsMasterAvata;
		ShadowSprite.SetActive(!isMaster);
		MasterShadowSprite.SetActive(isMaster);
		
		SetVoice();
	}

	/// <summary>
	/// When visiting a friend, this reads SetArtistData.IsMasterAvata, so SetArtistData must be set
	/// in that case.
	/// </summary>
	public void SetVoice(){
		if(MainSystem.Instance.IsVisitFriend){
			TalkDB = MainSystem.Instance.GetTalkDBWithTouch(SetArtistID, SetArtistData.IsMasterAvata);
		}else{
			TalkDB = MainSystem.Instance.GetTalkDBWithTouch(SetArtistID);
		}
	}

	public void PlayArtist(Spine.Unity.SkeletonDataAsset sda, string SkinName){
		InitSpineSkeleton(sda, SkinName);
		ArtistTransform.localScale = Vector2.one;
		
		float pos_x = Random.Range(RandomPosX[0], RandomPosX[1]);
		float pos_y = Random.Range(RandomPosY[0], RandomPosY[1]);
		
		if(!MainSystem.Instance.TutorialComplete[(int)ClientConsts.TUTORIAL_TYPE.EX_ARTIST]){
			pos_x = 0;
			pos_y = 0;
		}

		SpineTransform.localScale = DefaultScale;
		
		// Sets z equal to y, so depth follows vertical position. MoveRandom and DropArtist keep
		// the same rule.
		ArtistTransform.localPosition = new Vector3(pos_x, pos_y, pos_y);
	}

	public void ArtistMoveState(bool a_Move, bool a_RandomAction = true){
		isMoveState = a_Move;
		isRandomAction = a_RandomAction;
		OnCompleteState();
	}
	
	/// <summary>
	/// Maps a roll of 0-99 to an action: 0-29 stands (30%), 30-79 moves (50%), 80-89 sits (10%) and
	/// 90-99 dances (10%). For example, a roll of 85 calls SitDown.
	/// </summary>
	void ChangeAction(){
		int RandomAction = Random.Range(0,100);
		
		if(RandomAction < 30){
			StandBy();
		}else if(RandomAction >= 30 && RandomAction < 80){
			MoveRandom();
		}else if(RandomAction >= 80 && RandomAction < 90){
			SitDown();
		}else if(RandomAction >= 90 && RandomAction < 100){
			DanceTime();
		}
	}
	
	void StandBy(){
		ChangeState(ClientConsts.AnimationState.StandBy, 1f, 3f);
	}
	
	/// <summary>
	/// Before the tutorial is complete, this rolls again instead of moving, so the avatar stays at
	/// the origin.
	/// </summary>
	void MoveRandom(){
		if(!MainSystem.Instance.TutorialComplete[(int)ClientConsts.TUTORIAL_TYPE.EX_ARTIST]){
			ChangeAction();
			return;
		}
		
		float pos_x = Random.Range(RandomPosX[0], RandomPosX[1]);
		float pos_y = Random.Range(RandomPosY[0], RandomPosY[1]);

		// The tween lasts this distance times 8. For example, a move from (0,0) to (1.5,0.2)
		// covers a distance of about 1.513, so it takes about 12.1 seconds.
		float time = Vector3.Distance(new Vector3(ArtistTransform.localPosition.x, ArtistTransform.localPosition.y, 0f), new Vector3(pos_x, pos_y,0f));

		ClientConsts.AnimationState MoveState;
		// If x is unchanged, the move falls back to MoveLeft.
		if(ArtistTransform.localPosition.x > pos_x){
			MoveState = ClientConsts.AnimationState.MoveLeft;
		}else if(ArtistTransform.localPosition.x < pos_x){
			MoveState = ClientConsts.AnimationState.MoveRight;
		}else{
			MoveState = ClientConsts.AnimationState.MoveLeft;
		}

		if(MoveState == ClientConsts.AnimationState.MoveRight){
			SpineTransform.localScale = FlipScale;
		}else if(MoveState == ClientConsts.AnimationState.MoveLeft){
			SpineTransform.localScale = DefaultScale;
		}
		
		if(!isEquipTop){
			SpineSlotManager.Instance.ChangeDirection(SpineSkels, MoveState);
		}
		
		SpineSkels.loop = MainSystem.Instance.SpineAnimationDB[SpineSlotManager.Instance.AnimationName[MoveState]]["loop"].ToBoolean();
		SpineSkels.AnimationName = SpineSlotManager.Instance.AnimationName[MoveState];
		
		// The target z equals pos_y to keep the depth rule. When the walk finishes, control
		// returns to OnCompleteState.
		m_LTD = LeanTween.moveLocal(gameObject, new Vector3(pos_x, pos_y, pos_y), time * 8f).setOnComplete(OnCompleteState);
	}
	
	void SitDown(){
		Sit_SitDown();		
	}
	
	/// <summary>
	/// Sitting runs in a chain. SitDown plays for the "time" value in its table row, Sit holds for
	/// 2 to 7 seconds, and then StandUp goes through ChangeState, which waits its own table time
	/// before it calls OnCompleteState.
	/// </summary>
	void Sit_SitDown(){
		SpineSkels.loop = MainSystem.Instance.SpineAnimationDB[SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.SitDown]]["loop"].ToBoolean();
		SpineSkels.AnimationName = SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.SitDown];
		m_LTD = LeanTween.value(0f, 1f, MainSystem.Instance.SpineAnimationDB[SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.SitDown]]["time"].ToSingle()).setOnComplete(Sit_Sit);
	}

	void Sit_Sit(){
		SpineSkels.loop = MainSystem.Instance.SpineAnimationDB[SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.Sit]]["loop"].ToBoolean();
		SpineSkels.AnimationName = SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.Sit];
		
		float sit_time = Random.Range(2f, 7f);
		m_LTD = LeanTween.value(0f, 1f, sit_time).setOnComplete(Sit_Standup);
	}
	
	void Sit_Standup(){
		ChangeState(ClientConsts.AnimationState.StandUp);
	}
	
	void DanceTime(){
		ChangeState(ClientConsts.AnimationState.Dance);
	}
	
	/// <summary>
	/// This is the central step of the loop. It cancels any running tween first, because
	/// ArtistMoveState and DropArtistComplete call it while a tween may still be active.
	/// </summary>
	void OnCompleteState(){
		if(m_LTD != null){
			LeanTween.cancel(m_LTD.uniqueId);
		}
		
		//sitdown이 y축이동이 있으므로 복귀
		LeanTween.moveLocalY(SpineSkels.gameObject, 0f, 0f);
		
		if(isMoveState){
			if(!isRandomAction){
				MoveRandom();
				isRandomAction = true;
			}else{
				ChangeAction();
			}
		}else{
			StandBy();
		}
	}
	
	/// <summary>
	/// If time_min is greater than 0, the wait is random; for example, StandBy waits 1 to 3
	/// seconds. Otherwise the wait is the animation's "time" value in SpineAnimationDB.
	/// </summary>
	void ChangeState(ClientConsts.AnimationState a_State, float time_min = 0f, float time_max = 0f){
		SpineSkels.loop = MainSystem.Instance.SpineAnimationDB[SpineSlotManager.Instance.AnimationName[a_State]]["loop"].ToBoolean();
		SpineSkels.AnimationName = SpineSlotManager.Instance.AnimationName[a_State];
		
		if(time_min > 0f){
			float Waittime = Random.Range(time_min, time_max);
			m_LTD = LeanTween.value(0f, 1f, Waittime).setOnComplete(OnCompleteState);
		}else{
			m_LTD = LeanTween.value(0f, 1f, MainSystem.Instance.SpineAnimationDB[SpineSlotManager.Instance.AnimationName[a_State]]["time"].ToSingle()).setOnComplete(OnCompleteState);
		}
	}

	void OnDisable(){
		if(m_LTD != null){
			LeanTween.cancel(m_LTD.uniqueId);
		}

		if(LTTalkBox != null){
			LeanTween.cancel(LTTalkBox.uniqueId);
		}
	}

	/// <summary>
	/// This skips both the tutorial check and the UI checks. The callback is stored, then fired
	/// once with true by OnCompleteTalkBox and cleared.
	/// </summary>
	public void OnClick_TouchWithTutorial(delegate_Tutorial a_ResultTutorial){
		m_ResultTutorial = a_ResultTutorial;

		if(m_LTD != null){
			LeanTween.cancel(m_LTD.uniqueId);
		}
		TouchAnimationPlay();
	}
	
	/// <summary>
	/// A touch is ignored before the tutorial is complete, while the avatar is picked up, or while
	/// any public or town game UI is open.
	/// </summary>
	public void OnClick_Touch(){
		if(!MainSystem.Instance.TutorialComplete[(int)ClientConsts.TUTORIAL_TYPE.EX_ARTIST] ||isPick)
			return;

		GameObject checkUI = UI_Public.isPublicUIEnable();
		if(checkUI != null){
			return;
		}
		
		GameObject checkUI2 = UI_Game.isGameUIEnable(null, "Scene_Town");
		if(checkUI2 != null){
			return;
		}
		
		TouchAnimationPlay();
	}

	/// <summary>
	/// This picks a random talk row and locks further touches for the length of the clip, or for 1
	/// second if there is no clip. If there are no rows, it plays Hi instead. Initialize(true)
	/// rebuilds the skeleton, so the dress has to be applied again. The new m_LTD waits for the
	/// animation's table time and then resumes the loop.
	/// </summary>
	void TouchAnimationPlay(){
		if(isPlayVoice)
			return;

		string AnimationName = "";
		float AudioTime = 1f;
		if(TalkDB.Count > 0){
			int RandamVoice = Random.Range(0, TalkDB.Count);

			if(VoiceList.ContainsKey(TalkDB[RandamVoice]["se"])){
				AudioTime = VoiceList[TalkDB[RandamVoice]["se"]].length;
				SoundSystem.PlaySE(VoiceList[TalkDB[RandamVoice]["se"]]);
			}
			
			ShowTalkBox(TalkDB[RandamVoice]["text"], TalkDB[RandamVoice]["type"].ToInt());
			
			AnimationName = TalkDB[RandamVoice]["animation"];
		}else{
			AnimationName = SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.Hi];
		}
		
		isPlayVoice = true;
		Invoke("ResetTouchState", AudioTime);
		
		SpineSkels.loop = MainSystem.Instance.SpineAnimationDB[AnimationName]["loop"].ToBoolean();
		SpineSkels.AnimationName = AnimationName;
		SpineSkels.Initialize(true);
		
		// Here the dress source depends on IsVisitFriend, while InitSpineSkeleton chooses it by
		// checking SetArtistData for null.
		if(MainSystem.Instance.IsVisitFriend){
			isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistData.TownAvataDressState);
		}else{
			isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistID);
		}
		
		if(m_LTD != null){
			LeanTween.cancel(m_LTD.uniqueId);
		}

		m_LTD = LeanTween.value(0f, 1f, MainSystem.Instance.SpineAnimationDB[AnimationName]["time"].ToSingle()).setOnComplete(OnCompleteState);
	}
	
	void ResetTouchState(){
		isPlayVoice = false;
	}
	
	/// <summary>
	/// The name comes from ArtistDB using SetArtistID. The box is shown only when type is greater
	/// than 0, but the text is set and the "show" event is sent in every case.
	/// </summary>
	void ShowTalkBox(string TalkText, int a_type){
		TextName.text = MainSystem.Instance.ArtistDB[SetArtistID]["concept_name"];
		
		TalkBox.SetActive(a_type > 0 ? true : false);
		TextTalk.text = TalkText;
		TalkFSM.Fsm.Event("show");
	}

	void OnCompleteTalkBox(){
		if(m_ResultTutorial != null){
			m_ResultTutorial(true);
			m_ResultTutorial = null;
		}
	}
	
	/// <summary>
	/// This lifts only the Spine child by 0.39 over 0.3 seconds and leaves the root where it is.
	/// The lift tween is not stored in m_LTD.
	/// </summary>
	public void PickArtist(){
		if(m_LTD != null){
			LeanTween.cancel(m_LTD.uniqueId);
		}
		
		SpineSkels.loop = MainSystem.Instance.SpineAnimationDB[SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.PickUp]]["loop"].ToBoolean();
		SpineSkels.AnimationName = SpineSlotManager.Instance.AnimationName[ClientConsts.AnimationState.PickUp];
		isPick = true;
		LeanTween.moveLocalY(SpineSkels.gameObject, 0.39f, 0.3f).setEaseOutBack();
	}
	
	/// <summary>
	/// Resets z from the current y before landing. The landing takes 0.6 seconds, and
	/// DropArtistComplete then clears isPick and resumes the loop.
	/// </summary>
	public void DropArtist(){
		Vector3 Pos = ArtistTransform.localPosition;
		Pos.z = Pos.y;
		ArtistTransform.localPosition = Pos;
		
		LeanTween.moveLocalY(SpineSkels.gameObject, 0f, 0.6f).setEaseOutBounce().setOnComplete(DropArtistComplete);
	}
	
	void DropArtistComplete(){
		isPick = false;
		OnCompleteState();
	}

	public delegate void delegate_Tutorial(bool result);
}
