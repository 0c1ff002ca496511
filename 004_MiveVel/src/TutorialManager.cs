/*
 * Runs five separate guided tutorials, each as a step counter driven by a Show method that
 * switches on it. A step either opens a novel or focus overlay and hands over this object and the
 * name of its Next method, or calls a UI action itself and moves on at once. Some steps instead
 * pass a ResultConnect callback, which advances on success and loads the Update scene on failure.
 * Awake reads collection-reward flags to mark finished tutorials in MainSystem.TutorialComplete
 * and to pick where the first tutorial resumes. InitComponents must run before any step that uses
 * CollectionReward or GardenPanel. Tutorial 4 can span a scene load through
 * MainSystem.Tutorial4Temp.
 */
using UnityEngine;
using UnityEngine.UI;
using OwlDataAssetComponent;
using System.Collections.Generic;

/// <summary>
/// 튜토리얼을 관리한다.
/// </summary>
public class TutorialManager : MonoBehaviour
{
	/// <summary>
	/// Callback with no arguments, run when the first or fourth tutorial finishes.
	/// </summary>
	public delegate void delegate_ResultHandler();
	/// <summary>
	/// Set by StartTutorial and set back to null as soon as it has run, so a registered handler
	/// fires at most once; StartTutorialOfConcert also clears it.
	/// </summary>
	private delegate_ResultHandler m_ResultHandler = null;

	/// <summary>
	/// Stays null until InitComponents adds the component, so every step that calls GetRewardItem
	/// depends on a Start method having called InitComponents first.
	/// </summary>
	private ajax_CollectionReward CollectionReward;
	/// <summary>
	/// Cached by InitComponents; steps 13 and 19 of the first tutorial use its Flowers[1].
	/// </summary>
	private UI_Comp_Garden GardenPanel;

	//--------------------------------------

	private int TutorialStep;
	
	/// <summary>
	/// Its sizeDelta is used as the screen size when a focus position is computed at run time.
	/// </summary>
	private RectTransform Panel_rt;
	/// <summary>
	/// Written and read only within the same computed-focus step; nothing carries over between
	/// steps.
	/// </summary>
	private float ScreenW;
	private float ScreenH;
	/// <summary>
	/// Counters for tutorials 2, 3 and 5 start at 0 and are only raised, so each sequence keeps its
	/// own place.
	/// </summary>
	private int TutorialStep2;
	
	private int TutorialStep3;
	
	/// <summary>
	/// Public and set by StartTutorial to 13 when resuming after the concert scene load.
	/// </summary>
	public int TutorialStep4;
	/// <summary>
	/// Set only by StartTutorialOfConcert; Short makes StartTutorial4 jump straight to step 10.
	/// </summary>
	private ClientConsts.ConcertState m_ConcertState;

	private int TutorialStep5;

	/// <summary>
	/// 초기화
	/// </summary>
	private void Awake()
	{
		// Must be cached here because later focus steps read its size without a null check.
		Panel_rt = this.GetComponent<RectTransform>();

		// 진행횟수 있을 경우 튜토리얼 넘기기
		if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 593 ) == true )
		{
			// Each enabled reward id marks one TutorialComplete slot: 593 marks 4, 597 marks 3,
			// 594 marks 2, 595 marks 1 and 599 marks 0, so the matching Start method returns
			// early.
			MainSystem.Instance.TutorialComplete[4] = true;
		}
		if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 597 ) == true )
		{
			MainSystem.Instance.TutorialComplete[3] = true;
		}
		if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 594 ) == true )
		{
			MainSystem.Instance.TutorialComplete[2] = true;
		}
		if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 595 ) == true )
		{
			MainSystem.Instance.TutorialComplete[1] = true;
			// Matches what FinishTutorial2 sets, so tutorial 2 reads the same whether it was
			// finished now or in an earlier session.
			MainSystem.Instance.Tutorial2Temp = true;
		}
		if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 599 ) == true )
		{
			// Only when 599 is not enabled does Awake choose a resume step for the first tutorial;
			// the checks below run in order and each match returns, so the first one wins.
			MainSystem.Instance.TutorialComplete[0] = true;
		}
		else
		{
			// With 600 granted and at least one artist owned, flowers 1 to 4 decide the step: if
			// FlowerData[2].MandrakeId is 5, the step becomes 24, which skips the seed-all steps
			// 20 to 23.
			if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 600 ) == true && MainSystem.Instance.GetTotalCountOfHaveArtist("-") > 0 )
			{
				if ( MainSystem.Instance.FlowerData[1].MandrakeId > 0 || 
					 MainSystem.Instance.FlowerData[2].MandrakeId > 0 || 
					 MainSystem.Instance.FlowerData[3].MandrakeId > 0 || 
					 MainSystem.Instance.FlowerData[4].MandrakeId > 0 )
				{
					this.TutorialStep = 24; // 보상 꽃이 이미 들어있는 경우
				}
				else
				{
					this.TutorialStep = 20; // 보상 꽃에서 Next 눌렀을 경우
				}
				return;
			}
			// 아이템 화분에 물 줬는데 보상꽃이 없을 경우 
			if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 600 ) == true && MainSystem.Instance.DataList_SlotType[ ClientConsts.GameData.Items ].GetItemCount( 1 ) == 0 && MainSystem.Instance.FlowerData[1].MandrakeId > 0 )
			{
				// Reached when 600 is granted but no artist is owned, item 1 is used up and flower
				// 1 is planted.
				this.TutorialStep = 17; // 보상 꽃에서 Next 눌렀을 경우
				return;
			}
			if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 600 ) == true && MainSystem.Instance.DataList_SlotType[ ClientConsts.GameData.Items ].GetItemCount( 1 ) > 0 )
			{
				// Item 1 is still in the inventory, so the flow goes back to the focus on flower 1
				// before the item is used.
				this.TutorialStep = 12; // 어린새싹 일러스트 사용 후 인벤토리에 비료가 삭제가 확인되지 않은 경우
				return;
			}
			if ( MainSystem.Instance.FlowerData[1].MandrakeId > 0 )
			{
				// Reward 600 is not granted yet but flower 1 is planted, so the flow resumes at
				// the novel before the step-11 grant.
				this.TutorialStep = 8; // 보상 꽃에서 Next 눌렀을 경우
				return;
			}

			// 이도저도 아닐 경우는 그냥 처음부터 하기 
			this.TutorialStep = 0;
		}
	}

	/// <summary>
	/// 컴포넌트 초기화
	/// </summary>
	private void InitComponents()
	{
		// The check on the cached field keeps repeated Start calls from adding the component
		// again.
		if ( CollectionReward == null ) {
			this.gameObject.AddComponent<ajax_CollectionReward>();
			CollectionReward = this.GetComponent<ajax_CollectionReward>();
		}
		if ( GardenPanel == null )
		{
			// FindObjectOfType returns null when no garden exists; the field then stays null and
			// the search repeats on the next call.
			GardenPanel = GameObject.FindObjectOfType<UI_Comp_Garden>();
		}
	}

	//------------------------------------

	/// <summary>
	/// 튜토리얼 시작
	/// </summary>
	public void StartTutorial( delegate_ResultHandler a_ResultHandler )
	{
		// Stored before branching, so the already-complete path below calls it right away.
		m_ResultHandler = a_ResultHandler;

		// 튜토리얼 4 만 하고 종료된 경우
		if ( MainSystem.Instance.Tutorial4Temp == true )
		{
			// Tutorial4Temp is set at tutorial 4 step 12 just before the Game scene loads; while
			// it is set, this call resumes tutorial 4 at step 13 instead of the first tutorial.
			InitComponents();
			TutorialStep4 = 13;
			ShowTutorial4();
		}
		else if ( MainSystem.Instance.TutorialComplete[0] == true )
		{
			// Already complete: no step is shown and the handler is called at once.
			FinishTutorial();
		}
		else
		{
			InitComponents();
			ShowTutorial();
		}
	}
	
	/// <summary>
	/// 튜토리얼 시작
	/// </summary>
	public void ShowTutorial()
	{
		// Guards against a late callback running a step after completion.
		if ( MainSystem.Instance.TutorialComplete[0] == true ) return;

		// Cleared on every step shown, including the direct steps that chain into the next one.
		MainSystem.Instance.ResetMeteor = false;

		// Novel and focus steps do not advance here; the next step waits on the overlay, which is
		// given this object and "NextTutotialStep".
		switch( TutorialStep )
		{
		case 0:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "3" ), null , this.gameObject , "NextTutotialStep" );
			break;
			
		case 1:
			UI_Game.OpenFocus( new Vector2(0,250), 2f , this.gameObject , "NextTutotialStep" );
			break;
			
		case 2:
			// The meteor view is opened before the novel so that later steps can find
			// UI_Comp_Meteor.
			UI_Game.OpenMeteor( 1 );
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "4" ), null , this.gameObject , "NextTutotialStep" );
			break;
			
		case 3:
			UI_Game.OpenFocus( new Vector2(-227,-300), 2f , this.gameObject , "NextTutotialStep" );
			break;
			
		case 4:
			// Waits on ResultConnect; a failed result loads the Update scene and leaves the
			// counter unchanged.
			GameObject.FindObjectOfType<UI_Comp_Meteor>().OnClick_SetRandomSeedWithTutorial( ResultConnect );
			break;
			
		case 5:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "5" ), null , this.gameObject , "NextTutotialStep" );
			break;
			
		case 6:
			UI_Game.OpenFocus( new Vector2(187,-35), 1f , this.gameObject , "NextTutotialStep" );
			break;
			
		case 7:
			// Closes the meteor view and advances within the same call, so step 8 is shown right
			// away.
			GameObject.FindObjectOfType<UI_Comp_Meteor>().OnClick_Close();
			NextTutotialStep();
			break;
			
		case 8:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "6" ), null , this.gameObject , "NextTutotialStep" );
			break;
			
		case 9:
			UI_Game.OpenFocus( new Vector2(284,106), 1f , this.gameObject , "NextTutotialStep" );
			break;
			
		case 10:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "7" ), null , this.gameObject , "NextTutotialStep" );
			break;

		case 11:
			// The loading overlay is shown here and hidden by ResultConnect.
			UI_Public.Loading( true );
			// Grants reward 600; Awake's resume checks depend on this flag, so a restarted session
			// picks up after this point.
			CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["600"], ResultConnect );
			break;

		case 12:
			UI_Game.OpenFocus( new Vector2(284,106), 1f , this.gameObject , "NextTutotialStep" );
			break;

		case 13:
			// Opens the info window for flower 1, then advances straight to the focus at step 14.
			UI_Game.OpenFlowerInfo( GardenPanel.Flowers[1] , GardenPanel.Flowers[1].gameObject , "SelectFlowerFunctions" , true );
			NextTutotialStep();
			break;

		case 14:
			UI_Game.OpenFocus( new Vector2(212,-264), 2f , this.gameObject , "NextTutotialStep" );
			break;

		case 15:
			// Step 15 needs the flower info window opened at step 13 to still be present.
			GameObject.FindObjectOfType<UI_Comp_FlowerReduce>().OnClick_UseReduceItemWithTutorial( ResultConnect );
			break;

		case 16:
			GameObject.FindObjectOfType<UI_Comp_FlowerInfo>().OnClick_Close();
			NextTutotialStep();
			break;

		case 17:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "8" ), null , this.gameObject , "NextTutotialStep" );
			break;

		case 18:
			UI_Game.OpenFocus( new Vector2(284,106), 1f , this.gameObject , "NextTutotialStep" );
			break;

		case 19:
			// Waits on ResultConnect before moving to step 20.
			GardenPanel.Flowers[1].OnClick_FlowerWithTutorial( ResultConnect );
			break;
			
		case 20:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "9" ), null , this.gameObject , "NextTutotialStep" );
			break;
			
		case 21:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "10" ), null , this.gameObject , "NextTutotialStep" );
			break;
			
		case 22:
			UI_Game.OpenFocus( new Vector2(0,-320), 1.5f , this.gameObject , "NextTutotialStep" );
			break;
			
		case 23:
			// Seeds every garden slot and advances at once to step 24.
			GameObject.FindObjectOfType<UI_Comp_Garden>().OnClick_SetAllRandomSeed();
			NextTutotialStep();
			break;
			
		case 24:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "11" ), null , this.gameObject , "NextTutotialStep" );
			break;
			
		case 25:
			// Grants 599, which Awake treats as the first tutorial being complete.
			CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["599"], ResultConnect );
			break;
			
		case 26:
			// Any counter above 26 matches no case and shows nothing.
			FinishTutorial();
			break;
		}
	}
	
	/// <summary>
	/// 결과값이 true 이면 다음 단계로 , false 면 에러
	/// </summary>
	/// <param name="Result">If set to <c>true</c> result.</param>
	private void ResultConnect( bool Result )
	{
		/* 로딩 끝 */
		UI_Public.Loading( false );

		// On failure the counter is not advanced; loading the Update scene is the only recovery.
		if ( Result == true )
		{
			NextTutotialStep();
		}else
		{
			// 오류시 재접속
			MainSystem.Instance.LoadScene( ClientConsts.Scene.Update , true );
		}
	}

	/// <summary>
	/// 튜토리얼 다음단계로 넘어가기
	/// </summary>
	private void NextTutotialStep()
	{
		// Increments and then shows, so direct steps that call this run the next step inside the
		// same call stack.
		TutorialStep++;
		ShowTutorial();
	}

	/// <summary>
	/// 튜토리얼을 끝낸다.
	/// </summary>
	private void FinishTutorial()
	{
		// The flag is set before the handler runs, so a handler that calls StartTutorial again
		// goes down the finish path.
		MainSystem.Instance.TutorialComplete[0] = true;

		// 튜토리얼 리스너
		if ( m_ResultHandler != null )
		{
			m_ResultHandler();
			m_ResultHandler = null;
		}
	}
	
	//------------------------------------

	/// <summary>
	/// 튜토리얼 단계 2 시작
	/// </summary>
	public void StartTutorial2()
	{
		// A finished tutorial 2 never restarts.
		if ( MainSystem.Instance.TutorialComplete[1] == true ) return;

		InitComponents();

		// Reward 596 comes from step 4, so once it is granted steps 0 to 4 are skipped: a planted
		// flower 11 sends the flow to 10, otherwise to 5. Without the flag it continues from the
		// current counter, which is 0 on the first call.
		if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 596 ) == true )
		{
			if ( MainSystem.Instance.FlowerData[11].MandrakeId > 0 )
			{
				TutorialStep2 = 10; // 기본 보상까지 완료된 경우 끝 단계로 넘어가기
			}else{
				TutorialStep2 = 5; // 씨앗 보상 페이지에서 확정못한 경우 
			}
		}

		ShowTutorial2();
	}
	
	/// <summary>
	/// 튜토리얼 단계 2 시작
	/// </summary>
	private void ShowTutorial2()
	{
		switch( TutorialStep2 )
		{
		case 0:
			UI_Game.OpenFocus( new Vector2(-286,106), 1f , this.gameObject , "NextTutotialStep2" );
			break;
			
		case 1:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "2_1" ), null , this.gameObject , "NextTutotialStep2" );
			break;
			
		case 2:
			// Opens the seed inventory and advances directly to the novel at step 3.
			UI_Game.OpenInvenSeed( null );
			NextTutotialStep2();
			break;
			
		case 3:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "2_2" ), null , this.gameObject , "NextTutotialStep2" );
			break;
			
		case 4:
			GameObject.FindObjectOfType<UI_Comp_InvenSeed>().OnClick_Close();
			// Closes the inventory before the grant; step 5 opens it again after the reward
			// arrives.
			CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["596"], ResultConnect2 );
			break;
			
		case 5:
			UI_Game.OpenInvenSeed( null );
			NextTutotialStep2();
			break;
			
		case 6:
			UI_Game.OpenFocus( new Vector2(40,168), 1f , this.gameObject , "NextTutotialStep2" );
			break;

		case 7:
			// The seed's artist is found in two lookups: the 596 reward_id keys SeedDB, and its
			// artist_id keys ArtistDB.
			string ArtistID7 = MainSystem.Instance.SeedDB[ MainSystem.Instance.CollectionRewardDB["596"]["reward_id"] ]["artist_id"];
			Dictionary<string,string> ArtistData = MainSystem.Instance.ArtistDB[ ArtistID7 ];
			GameObject.FindObjectOfType<UI_Comp_InvenSeed>().OnClick_ItemWithTutorial( ArtistData , ResultConnect2 );
			// This moves to step 8 at once, a focus before the planting at step 9. The
			// ResultConnect2 passed here runs when that planting succeeds, and moves on to step 10.
			NextTutotialStep2();
			break;
			
		case 8:
			UI_Game.OpenFocus( new Vector2(-290,-310), 1.7f , this.gameObject , "NextTutotialStep2" );
			break;
		case 9:
			// The planting calls ResultConnect2, given at step 7, which moves on.
			GameObject.FindObjectOfType<UI_Comp_ArtistInfo>().OnClick_PlantSeed();
			break;
			
		case 10:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "2_3" ), null , this.gameObject , "NextTutotialStep2" );
			break;
			
		case 11:
			UI_Comp_InvenSeed comp = GameObject.FindObjectOfType<UI_Comp_InvenSeed>();
			// The inventory may already be gone at this point, so it is closed only if present.
			if ( comp != null )
			{
				GameObject.FindObjectOfType<UI_Comp_InvenSeed>().OnClick_Close();
			}
			
			// With a 1280 by 720 panel, x = 640 − 394 = 246 and y = −(360 − 50) = −310.
			ScreenW = Panel_rt.sizeDelta.x;//X: 1250 Y:720 ( 기본 1280X 720 ) X(1930),Y(1080)
			ScreenH = Panel_rt.sizeDelta.y;
			float VECW = 394;
			float VECH = 50;
			float VECX = (ScreenW/2.0f) - VECW;
			float VECY = (ScreenH/2.0f) - VECH;
			UI_Game.OpenFocus( new Vector2(VECX,-VECY), 1f , this.gameObject , "NextTutotialStep2" );
			break;
			
		case 12:
			// Set before reward 595 is granted, which matches what FinishTutorial2 sets.
			MainSystem.Instance.Tutorial2Temp = true;
			UI_Game.OpenInvenSeed( null );
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "2_4" ), null , this.gameObject , "NextTutotialStep2" );
			break;

		case 13:
			// Grants 595, which Awake maps to TutorialComplete[1].
			CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["595"], ResultConnect2 );
			break;
			
		case 14:
			// Unlike the first and fourth tutorials, finishing this one calls no handler.
			FinishTutorial2();
			break;
		}
	}
	
	/// <summary>
	/// 결과값이 true 이면 다음 단계로 , false 면 에러
	/// </summary>
	/// <param name="Result">If set to <c>true</c> result.</param>
	private void ResultConnect2( bool Result )
	{
		/* 로딩 끝 */
		UI_Public.Loading( false );
		
		if ( Result == true )
		{
			// On success the flow moves to the next step; on failure it reloads as in
			// ResultConnect.
			NextTutotialStep2();
		}else{
			// 오류시 재접속
			MainSystem.Instance.LoadScene( ClientConsts.Scene.Update , true );
		}
	}
	
	/// <summary>
	/// 튜토리얼 2 다음단계로 넘어가기
	/// </summary>
	private void NextTutotialStep2()
	{
		TutorialStep2++;
		ShowTutorial2();
	}

	/// <summary>
	/// 튜토리얼 2을 끝낸다.
	/// </summary>
	private void FinishTutorial2()
	{
		MainSystem.Instance.TutorialComplete[1] = true;
		MainSystem.Instance.Tutorial2Temp = true; // 튜토리얼 2는 끝났지만 그 다음 뭔가를 못하니까 꼭 하나 봐야 함
	}

	//------------------------------------

	/// <summary>
	/// 튜토리얼 단계 3 시작
	/// </summary>
	public void StartTutorial3()
	{
		// A finished tutorial 3 never restarts.
		if ( MainSystem.Instance.TutorialComplete[2] == true ) return;

		InitComponents();

		// 이미 아티스트 설정실인 경우 그 이후부터 실행
		if ( MainSystem.Instance.GetSceneName() == "TownArtistSetting" )
		{
			// Step 5 loads TownArtistSetting and nothing in this class advances past it, so
			// starting in that scene is what continues the flow at step 6.
			TutorialStep3 = 6;
		}

		ShowTutorial3();
	}
	
	/// <summary>
	/// 튜토리얼 단계 3 시작
	/// </summary>
	private void ShowTutorial3()
	{
		switch( TutorialStep3 )
		{
		case 0:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "3_1" ), null , this.gameObject , "NextTutotialStep3" );
			break;
			
		case 1:
			UI_Game.OpenFocus( new Vector2(0,-88f), 2f , this.gameObject , "NextTutotialStep3" );
			break;
			
		case 2:
			// Waits on ResultConnect3 before the novel at step 3.
			GameObject.FindObjectOfType<Logic_Artist>().OnClick_TouchWithTutorial( ResultConnect3 );
			break;
			
		case 3:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "3_2" ), null , this.gameObject , "NextTutotialStep3" );
			break;
			
		case 4:
			ScreenW = Panel_rt.sizeDelta.x;//X: 1250 Y:720 ( 기본 1280X 720 ) X(1930),Y(1080)
			ScreenH = Panel_rt.sizeDelta.y;
			
			// Focus x with a 1280-wide panel: when use_shop is not exactly "FALSE", VECW = 288 and
			// x = −(640 − 288) = −352; when it is "FALSE", VECW = 175 and x = −465.
			float INTERIOR_POS = -352f; // 인테리어 상점 보이는 구간
			if ( MainSystem.Instance.InteriorShopSettingDB["use_shop"]["value"] == "FALSE"  )
			{
				INTERIOR_POS = -465f; // 인테리어 상점 보이지 않는 구간
			}
			float VECW = 640 + INTERIOR_POS;
			float VECH = 50;
			float VECX = (ScreenW/2.0f) - VECW;
			float VECY = (ScreenH/2.0f) - VECH;
			UI_Game.OpenFocus( new Vector2(-VECX,-VECY), 1f , this.gameObject , "NextTutotialStep3" );
			break;
			
		case 5:
			// Shows loading and changes scene; no callback advances the counter.
			UI_Public.Loading( true );
			MainSystem.Instance.LoadScene( ClientConsts.Scene.TownArtistSetting , true );
			break;
			
		case 6:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "3_3" ), null , this.gameObject , "NextTutotialStep3" );
			break;
			
		case 7:
			// Grants 594, which Awake maps to TutorialComplete[2].
			CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["594"], ResultConnect3 );
			break;
			
		case 8:
			FinishTutorial3();
			break;
		}
	}
	
	/// <summary>
	/// 결과값이 true 이면 다음 단계로 , false 면 에러
	/// </summary>
	/// <param name="Result">If set to <c>true</c> result.</param>
	private void ResultConnect3( bool Result )
	{
		/* 로딩 끝 */
		UI_Public.Loading( false );
		
		if ( Result == true )
		{
			NextTutotialStep3();
		}else{
			// 오류시 재접속
			MainSystem.Instance.LoadScene( ClientConsts.Scene.Update , true );
		}
	}
	
	/// <summary>
	/// 튜토리얼 3 다음단계로 넘어가기
	/// </summary>
	private void NextTutotialStep3()
	{
		TutorialStep3++;
		ShowTutorial3();
	}
	
	/// <summary>
	/// 튜토리얼 3을 끝낸다.
	/// </summary>
	private void FinishTutorial3()
	{
		// Calls no handler.
		MainSystem.Instance.TutorialComplete[2] = true;
	}

	//------------------------------------

	public void StartTutorialOfConcert( ClientConsts.ConcertState a_ConcertState )
	{
		// 값 저장한 후 시작
		m_ConcertState = a_ConcertState;

		// 튜토리얼 리스너 초기화
		m_ResultHandler = null;

		// The handler is cleared first, so finishing from here calls only a handler registered
		// later by StartTutorial.
		StartTutorial4();
	}

	/// <summary>
	/// 튜토리얼 단계 4 시작
	/// </summary>
	public void StartTutorial4()
	{
		// Once tutorial 4 is done, this call goes on to tutorial 5 unless tutorial 5 is also done.
		if ( MainSystem.Instance.TutorialComplete[3] == true )
		{
			if ( MainSystem.Instance.TutorialComplete[4] == true ) return;

			StartTutorial5();
			return;
		}

		InitComponents();

		// For a Short concert the counter jumps to 10, past the map, list and info steps;
		// otherwise it continues from its current value.
		if ( m_ConcertState == ClientConsts.ConcertState.Short )
		{
			TutorialStep4 = 10;
			ShowTutorial4();
		}
		else
		{
			ShowTutorial4();
		}
	}
	
	/// <summary>
	/// 튜토리얼 단계 4 시작
	/// </summary>
	public void ShowTutorial4()
	{
		switch( TutorialStep4 )
		{
		case 0:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "4_1" ), null , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 1:
			UI_Game.OpenFocus( new Vector2(0f,0f), 1f , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 2:
			// Selects hall 0 and advances at once to the novel at step 3.
			GameObject.FindObjectOfType<UI_Concert_WorldMap>().OnClick_HallIcon( 0 );
			NextTutotialStep4();
			break;
			
		case 3:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "4_2" ), null , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 4:
			UI_Game.OpenFocus( new Vector2(360f,180f), 1f , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 5:
			GameObject.FindObjectOfType<UI_Concert_List>().OnClick_Slot( 0 );
			NextTutotialStep4();
			break;
			
		case 6:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "4_3" ), null , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 7:
			// 초기에 공연 보상을 받았을 경우 다음으로 넘어감
			if ( MainSystem.Instance.DataList_BoolType[ ClientConsts.GameData.CollectionReward ].IsEnable( 598 ) == true )
			{
				NextTutotialStep4();
			}
			else
			{
				UI_Public.Loading( true );
				CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["598"], ResultConnect4 );
			}
			break;
			
		case 8:
			UI_Game.OpenFocus( new Vector2(280f,-260f), 1.6f , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 9:
			// Once the concert has started, the info window is gone and the scene, set up again,
			// comes back here: go on to the playing concert's steps.
			UI_Concert_Info ConcertInfo = GameObject.FindObjectOfType<UI_Concert_Info>();
			if ( ConcertInfo == null )
			{
				NextTutotialStep4();
				break;
			}
			ConcertInfo.OnClick_StartConcertWithTutorial( ResultConnect4 );
			break;
			
		case 10:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "4_4" ), null , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 11:
			ScreenW = Panel_rt.sizeDelta.x;//X: 1250 Y:720 ( 기본 1280X 720 ) X(1930),Y(1080)
			ScreenH = Panel_rt.sizeDelta.y;

			float VECW = 570f;
			float VECH = 50;
			// StandardW offsets for panels wider than 1280: a width of 1280 gives x = 570, a width
			// of 1930 gives 570 + 325 = 895; a height of 720 gives y = −310.
			float StandardW = (ScreenW-1280)/2f;
			float VECX = VECW + StandardW;
			float VECY = (ScreenH/2.0f) - VECH;
			UI_Game.OpenFocus( new Vector2(VECX,-VECY), 1f , this.gameObject , "NextTutotialStep4" );
			break;
			
		case 12:
			// Set before the Game scene loads so that StartTutorial can resume at step 13.
			MainSystem.Instance.Tutorial4Temp = true;
			SoundSystem.StopBGM_Sub( 1f );
			MainSystem.Instance.LoadScene( ClientConsts.Scene.Game , true );
			break;
			
		case 13:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "4_5" ), null , this.gameObject , "NextTutotialStep4" );
			// Cleared once the resume novel is open, so a later StartTutorial goes back to the
			// normal path.
			MainSystem.Instance.Tutorial4Temp = false;
			break;
			
		case 14:
			// Grants 597, which Awake maps to TutorialComplete[3].
			CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["597"], ResultConnect4 );
			break;
			
		case 15:
			FinishTutorial4();
			break;
		}
	}
	
	/// <summary>
	/// 결과값이 true 이면 다음 단계로 , false 면 에러
	/// </summary>
	/// <param name="Result">If set to <c>true</c> result.</param>
	private void ResultConnect4( bool Result )
	{
		/* 로딩 끝 */
		UI_Public.Loading( false );
		
		if ( Result == true )
		{
			NextTutotialStep4();
		}else{
			// 오류시 재접속
			MainSystem.Instance.LoadScene( ClientConsts.Scene.Update , true );
		}
	}
	
	private void NextTutotialStep4()
	{
		TutorialStep4++;
		ShowTutorial4();
	}
	
	/// <summary>
	/// 튜토리얼 4을 끝낸다.
	/// </summary>
	private void FinishTutorial4()
	{
		// Calls the handler registered through StartTutorial, if any.
		MainSystem.Instance.TutorialComplete[3] = true;

		// 튜토리얼 리스너
		if ( m_ResultHandler != null )
		{
			m_ResultHandler();
			m_ResultHandler = null;
		}
	}

	//------------------------------------

	/// <summary>
	/// 튜토리얼 단계 5 시작
	/// </summary>
	public void StartTutorial5()
	{
		// 일러스트가 한 개 이상 언록 중일 경우
		if ( MainSystem.Instance.GetTotalCountOfUnlockIllust() <= 0 ) return;

		// Runs only when GetTotalCountOfUnlockIllust is above zero; otherwise it returns before
		// the components are set up.
		InitComponents();
		ShowTutorial5();
	}
	
	/// <summary>
	/// 튜토리얼 단계 5 시작
	/// </summary>
	private void ShowTutorial5()
	{
		switch( TutorialStep5 )
		{
		case 0:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "5_1" ), null , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 1:
			// With 1280 by 720, x = −(640 − 56) = −584 and y = −(360 − 670) = 310.
			ScreenW = Panel_rt.sizeDelta.x;//X: 1250 Y:720 ( 기본 1280X 720 ) X(1930),Y(1080)
			ScreenH = Panel_rt.sizeDelta.y;

			float VECW = 56f;
			float VECH = 670f;
			float VECX = (ScreenW/2.0f) - VECW;
			float VECY = (ScreenH/2.0f) - VECH;
			UI_Game.OpenFocus( new Vector2(-VECX,-VECY), 1f , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 2:
			// Opens the info view through the static UI_Main.m_Top and advances directly.
			UI_Main.m_Top.OnClick_OpenMyInfo();
			NextTutotialStep5();
			break;
			
		case 3:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "5_2" ), null , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 4:
			// 720/2 − 120 uses integer arithmetic and gives a fixed y of 240, whatever the panel
			// height.
			UI_Game.OpenFocus( new Vector2(260,720/2-120), 1.2f , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 5:
			// Switches to category 1 and advances at once to the novel at step 6.
			GameObject.FindObjectOfType<UI_Comp_MyInfo>().OnClick_Category(1);
			NextTutotialStep5();
			break;
			
		case 6:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "5_3" ), null , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 7:
			UI_Game.OpenFocus( new Vector2(380,-228), 1f , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 8:
			GameObject.FindObjectOfType<UI_Comp_MyInfo>().OnClick_OpenIllustSelectWindow();
			NextTutotialStep5();
			break;
			
		case 9:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "5_4" ), null , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 10:
			UI_Game.OpenFocus( new Vector2(-240,200), 1.2f , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 11:
			// Picks slot 0 in the illustration window opened at step 8.
			GameObject.FindObjectOfType<UI_Comp_SelectIllust>().OnClick_Slot( 0 );
			NextTutotialStep5();
			break;
			
		case 12:
			UI_Game.OpenNovel( OwlDataAssetManager.Instance.FindData( "tutorial", "step", "5_5" ), null , this.gameObject , "NextTutotialStep5" );
			break;
			
		case 13:
			// Grants 593, which Awake maps to TutorialComplete[4].
			CollectionReward.GetRewardItem( MainSystem.Instance.CollectionRewardDB["593"], ResultConnect5 );
			break;
			
		case 14:
			FinishTutorial5();
			break;
		}
	}
	
	/// <summary>
	/// 결과값이 true 이면 다음 단계로 , false 면 에러
	/// </summary>
	/// <param name="Result">If set to <c>true</c> result.</param>
	private void ResultConnect5( bool Result )
	{
		/* 로딩 끝 */
		UI_Public.Loading( false );
		
		if ( Result == true )
		{
			NextTutotialStep5();
		}else{
			// 오류시 재접속
			MainSystem.Instance.LoadScene( ClientConsts.Scene.Update , true );
		}
	}
	
	private void NextTutotialStep5()
	{
		TutorialStep5++;
		ShowTutorial5();
	}
	
	/// <summary>
	/// 튜토리얼 5을 끝낸다.
	/// </summary>
	private void FinishTutorial5()
	{
		// Calls no handler.
		MainSystem.Instance.TutorialComplete[4] = true;
	}
}
