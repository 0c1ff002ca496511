/*
 * Runs one avatar on the concert stage. PlayArtist builds and dresses the Spine skeleton, loads
 * the concert talk rows and places the avatar at
 * ArtistPosition[DanceLogic[LogicIndex]][PositionIndex], idling in StandBy. There is no
 * self-running loop: outside callers step the avatar through DanceTime and MoveNextPositon. Both
 * calls stop acting once ConcertState.SetCooltime has run out, and at that point DanceTime
 * switches to the finish pose and the reward icon. Touching the avatar plays a voice line and a
 * talk box but leaves the animation unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ShareUserGameDataFormat;
using OwlCodeExtensions;
using SM_Share.ClientServerPacket.ShareFormat;

public class Logic_Artist_Concert : MonoBehaviour {
	
	public Spine.Unity.SkeletonAnimation SpineSkels;
	public Logic_Artist_Jump JumpLogic;

	private Transform ArtistTransform;
	private Transform SpineTransform;

	public PlayMakerFSM TalkFSM;
	public GameObject TalkBox;
	public Text TextTalk;
	public Text TextName;

	public GameObject RewardIcon;

	//--Cache
	public UI_Concert_State ConcertState;
	public RunningExploreAvataSlotInfo ConcertArtistInfo;

	/// <summary>
	/// Maps a formation name from DanceLogic to an array of spots. PositionIndex picks this
	/// avatar's spot in the array, and LogicIndex picks the current formation.
	/// </summary>
	public Dictionary<string, Vector3[]> ArtistPosition;
	/// <summary>
	/// When true, moves use a jump with an eased tween. When false, they use a walking animation
	/// with a flip.
	/// </summary>
	public bool isDanceTypeLogic;
	public List<string> DanceLogic;

	public int PositionIndex;
	public int LogicIndex;
	//--Cache
	public TownUserAvataData SetArtistData;		// 설정할 데이터
	public string SetArtistID;					// 설정할 데이터

	private bool isEquipTop;
	private bool isPlayVoice;
	public Dictionary<string, AudioClip> VoiceList = new Dictionary<string, AudioClip>();
	private List<Dictionary<string, string>> TalkDB = new List<Dictionary<string, string>>();
	//--Cache
	
	private float TimeScale = 1f;
	private Vector3 DefaultScale = new Vector3(0.2f, 0.2f, 1f);
	private Vector3 FlipScale = new Vector3(-0.2f, 0.2f, 1f); 

	void Awake(){
		RewardIcon.SetActive(false);
		
		ArtistTransform = transform;
		SpineTransform = SpineSkels.transform;
	}

	/// <summary>
	/// The value is stored and also applied to the skeleton, so it changes how fast the animations
	/// play.
	/// </summary>
	public void SetTimeScale(float a_TimeScale){
		TimeScale = a_TimeScale;
		SpineSkels.timeScale = TimeScale;
	}

	public void PlayArtist(Spine.Unity.SkeletonDataAsset sda, string SkinName){
		InitSpineSkeleton(sda, SkinName);
		ArtistTransform.localScale = Vector2.one;

		float pos_x = ArtistPosition[DanceLogic[LogicIndex]][PositionIndex].x;
		float pos_y = ArtistPosition[DanceLogic[LogicIndex]][PositionIndex].y;
		
		ArtistTransform.localPosition = new Vector3(pos_x, pos_y, pos_y);
		
		StandBy();
	}
	
	/// <summary>
	/// AnimationName is cleared before the asset is swapped. Unlike the town version, this does not
	/// derive SetArtistID from SetArtistData.
	/// </summary>
	void InitSpineSkeleton(Spine.Unity.SkeletonDataAsset sda, string SkinName){
		SpineSkels.AnimationName = null;
		SpineSkels.skeletonDataAsset = sda;
		
		for(int i = 0; i < SpineSkels.skeletonDataAsset.atlasAssets.Length; i++){
			for(int j = 0; j < SpineSkels.skeletonDataAsset.atlasAssets[i].materials.Length; j++){
				SpineSkels.skeletonDataAsset.atlasAssets[i].materials[j].shader = Shader.Find("Spine/Skeleton");
			}
		}
		
		SpineSkels.initialSkinName = SkinName;
		SpineSkels.Initialize (true);
		
		if(SetArtistData != null){
			isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistData.TownAvataDressState);
		}else{
			isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistID);
		}
		
		SetVoice();
	}
	
	/// <summary>
	/// The loop flag comes from the caller, not from SpineAnimationDB. For Dance, the skeleton is
	/// rebuilt, the scale is reset to DefaultScale (which clears any flip), and the dress is
	/// applied again.
	/// </summary>
	void ChangeState(ClientConsts.AnimationState a_State, bool isLoop){
		SpineSkels.loop = isLoop;
		SpineSkels.AnimationName = SpineSlotManager.Instance.AnimationName[a_State];
		
		//묶여진 의상정보가 Scale이 달라지면서 초기화 되므로 역할을 한다.
		if(a_State == ClientConsts.AnimationState.Dance){
			SpineSkels.Initialize(true);
			SpineTransform.localScale = DefaultScale;

			if(SetArtistData != null){
				isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistData.TownAvataDressState);
			}else{
				isEquipTop = SpineSlotManager.Instance.SetArtistDress(SpineSkels.Skeleton, SetArtistID);
			}
		}
	}

	public void SetVoice(){
		TalkDB = MainSystem.Instance.GetTalkDBWithType(ClientConsts.TalkType.Concert, SetArtistID);
	}
	
	/// <summary>
	/// Loops Hi and shows the reward icon according to IsExistReward. While the icon is active,
	/// touches are blocked.
	/// </summary>
	void ConcertFinish(){
		ChangeState(ClientConsts.AnimationState.Hi, true);
		RewardIcon.SetActive(ConcertArtistInfo.IsExistReward);
	}
	
	void StandBy(){
		ChangeState(ClientConsts.AnimationState.StandBy, true);
	}
	
	public void DanceTime(){
		// A TotalSeconds value of zero or less, negative values included, counts as finished.
		if(ConcertState.SetCooltime.TotalSeconds <= 0){
			ConcertFinish();
			return;
		}
		
		ChangeState(ClientConsts.AnimationState.Dance, true);
	}
	
	public void MoveNextPositon(float MoveTime){
		if(ConcertState.SetCooltime.TotalSeconds <= 0){
			return;
		}

		// The formation index wraps around. For example, with three entries, index 2 moves on to
		// 0.
		LogicIndex ++;
		if(LogicIndex >= DanceLogic.Count){
			LogicIndex = 0;
		}
		
		float pos_x = ArtistPosition[DanceLogic[LogicIndex]][PositionIndex].x;
		float pos_y = ArtistPosition[DanceLogic[LogicIndex]][PositionIndex].y;

		if(isDanceTypeLogic){
			MovePositionForDance(pos_x, pos_y, MoveTime);
		}else{
			MovePositionForBallade(pos_x, pos_y, MoveTime);
		}
	}
	
	/// <summary>
	/// Does nothing if the avatar is already at the target. If only y changes, the animation stays
	/// the same but the jump still happens. This picks the walk animation but does not flip the
	/// scale, and the eased tween is not stored.
	/// </summary>
	void MovePositionForDance(float pos_x, float pos_y, float move_time){
		if(ArtistTransform.localPosition.x == pos_x && ArtistTransform.localPosition.y == pos_y)
			return;
		
		if(ArtistTransform.localPosition.x > pos_x){
			ChangeState(ClientConsts.AnimationState.MoveLeft, true);
		}else if(ArtistTransform.localPosition.x < pos_x){
			ChangeState(ClientConsts.AnimationState.MoveRight, true);
		}

		JumpLogic.Jump(move_time);

		LeanTween.moveLocal(gameObject, new Vector3(pos_x, pos_y, pos_y), move_time).setEaseOutSine();
	}
	
	/// <summary>
	/// Works like the town walk, except that the duration comes from the caller and there is no
	/// completion callback.
	/// </summary>
	void MovePositionForBallade(float pos_x, float pos_y, float move_time){
		if(ArtistTransform.localPosition.x == pos_x && ArtistTransform.localPosition.y == pos_y)
			return;
		
		ClientConsts.AnimationState MoveState;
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
		
		LeanTween.moveLocal(gameObject, new Vector3(pos_x, pos_y, pos_y), move_time);
	}
	
	/// <summary>
	/// Also blocked while a touch lock from an earlier voice line is still running. The voice goes
	/// through PlayVoice, and the animation is left as it is.
	/// </summary>
	public void OnClick_Touch(){
		if(ConcertState.isArtistTouched || RewardIcon.activeSelf)
			return;
		
		GameObject checkUI = UI_Public.isPublicUIEnable();
		if(checkUI != null){
			return;
		}
		
		GameObject checkUI2 = UI_Game.isGameUIEnable(null, "Scene_Concert");
		if(checkUI2 != null){
			return;
		}
		
		if(isPlayVoice)
			return;
		
		float AudioTime = 1f;
		if(TalkDB.Count > 0){
			int RandamVoice = Random.Range(0, TalkDB.Count);
			
			if(VoiceList.ContainsKey(TalkDB[RandamVoice]["se"])){
				AudioTime = VoiceList[TalkDB[RandamVoice]["se"]].length;
				SoundSystem.PlayVoice(VoiceList[TalkDB[RandamVoice]["se"]]);
			}
			
			ShowTalkBox(TalkDB[RandamVoice]["text"], TalkDB[RandamVoice]["type"].ToInt());
		}
		
		isPlayVoice = true;
		Invoke("ResetTouchState", AudioTime);
	}
	
	/// <summary>
	/// Hides the icon first so that the RewardIcon check in OnClick_Touch passes. After that, the
	/// other guards in OnClick_Touch still apply.
	/// </summary>
	public void GerRewardComplete(){
		RewardIcon.SetActive(false);
		OnClick_Touch();
	}
	
	void ResetTouchState(){
		isPlayVoice = false;
	}
	
	/// <summary>
	/// The box is shown only when type is greater than 0, but the text and the "show" event are
	/// applied in every case.
	/// </summary>
	void ShowTalkBox(string TalkText, int a_type){
		TextName.text = MainSystem.Instance.ArtistDB[SetArtistID]["concept_name"];
		
		TalkBox.SetActive(a_type > 0 ? true : false);
		TextTalk.text = TalkText;
		TalkFSM.Fsm.Event("show");
	}
}
