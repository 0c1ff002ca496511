/*
 * Runs the post-login data load as a chain of server calls driven by LoginStep. Each step starts
 * one request, and its callback advances LoginStep and calls LoginProcess again. Start must have
 * added the request components before LoginGameStart runs, since every step looks them up with
 * GetComponent. Steps 0–17 run in order. The default step then finishes setup, plays a cut-in and
 * loads the game scene. A failure in a step that reports it resets LoginStep to 0 and removes the
 * loading overlay, so the next attempt begins again at user login.
 */
using UnityEngine;
using UnityEngine.UI;


public class UI_Comp_TitleGameStart : MonoBehaviour
{
	int LoginStep = 0;
	
	void Start()
	{
		gameObject.AddComponent<ajax_UserData>();
		gameObject.AddComponent<ajax_Level>();
		gameObject.AddComponent<ajax_GetCurrency>();
		gameObject.AddComponent<ajax_Flower>();
		gameObject.AddComponent<ajax_DailyLoginEvent>();
		gameObject.AddComponent<ajax_Meteor>();
		gameObject.AddComponent<ajax_LimitSystem>();
		gameObject.AddComponent<ajax_Misc>();
		gameObject.AddComponent<ajax_Achievement>();
		gameObject.AddComponent<ajax_Town>();
		gameObject.AddComponent<ajax_Concert>();
		gameObject.AddComponent<ajax_Recommend>();
		gameObject.AddComponent<ajax_IntervalRegen>();
	}

	public void LoginGameStart()
	{
		LoginProcess();
	}
	
	void LoginProcess()
	{
		switch( LoginStep )
		{
		case 0:
			// 처음 로그인한 사용자에 대한 데이터 생성
			// 유저 로그인
			GetComponent<ajax_UserData>().UserLogin(ResultLoginProcess);
			break;
		
		case 1:
			// 유저 기본 정보 가져옴
			GetComponent<ajax_UserData>().GetUserData(ResultLoginProcess);
			break;
		
		case 2:
			// 기기 변경 시 최신 디바이스 여부 업데이트
			GetComponent<ajax_UserData>().UpdateDeviceUpdate(ResultLoginProcess);
			break;
		
		case 3:
			// 보유 재화 가져옴
			GetComponent<ajax_GetCurrency>().GetCurrency(ResultLoginProcess);
			break;
		
		case 4:
			// 운석 임무 가져옴
			GetComponent<ajax_Meteor>().GetMeteorList(CheckMeteorState);
			break;
		
		//회수꽃 갯수
		case 5:
			GetComponent<ajax_Flower>().GetFlowerList(ResultLoginProcess);
			break;
		
		case 6:
			//유저 등급 업데이트
			GetComponent<ajax_Level>().GetLevel(ResultLoginProcess);
			break;
		
		case 7:
			GetComponent<ajax_LimitSystem>().GetLimitSystemCount(ResetLimitSystem);
			break;
		
		case 8:
			// 각종 게임 정보 데이타 획득.
			GetComponent<ajax_Misc>().GetMiscState(ResultLoginProcess);
			break;
		
		case 9:
			// 업적 데이타 획득.
			GetComponent<ajax_Achievement>().GetAchieveState(ResultLoginProcess);
			break;
		
		case 10:
			// 타운 정보 가져옴
			GetComponent<ajax_Town>().GetTownInfo_Player(ResultLoginProcess);
			break;
		
		case 11:
			// The concert result does not affect the chain: ResultGetConcertData always moves to
			// the next step.
			GetComponent<ajax_Concert>().GetConcertState(ResultGetConcertData);
			break;
		
		case 12:
			GetComponent<ajax_Recommend>().GetRecommendState(ResultLoginProcess);
			break;
		
		case 13:
			//서버 타임으로 반드시 데이터가 들어온 후에
			GetComponent<ajax_Misc>().GetServerTime(ResultLoginProcess);
			break;
		
		case 14:
			// Steps 14–16 return reward details, and ResultRecvReward keeps only the success flag.
			GetComponent<ajax_DailyLoginEvent>().GetDailyLoginData(ResultRecvReward);
			break;
		
		case 15:
			GetComponent<ajax_DailyLoginEvent>().GetDailyLimitLoginData(ResultRecvReward);
			break;
			
		case 16:
			GetComponent<ajax_DailyLoginEvent>().CheckDailyLoginEventState(ResultRecvReward);
			break;
			
		case 17:
			GetComponent<ajax_IntervalRegen>().GetRegenState(GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM, ResultLoginProcess);
			break;
			
		// Reached once LoginStep passes 17.
		default:
			GetComponent<ajax_UserData>().UpdateUserData();
			GetComponent<ajax_Misc>().UpdateADID();
			
			MainSystem.Instance.SetCollectionDataWithDisable();
			MainSystem.Instance.SetStoryDataWithDisable();
			MainSystem.Instance.SetAchievementDataWithDisable();
			
			UI_Public.Loading(false);
			UI_Game.OpenCutinWithAvata(ClientConsts.TalkType.Start, gameObject, "CompleteLoginLoadGameScene");
			
			break;
		}
	}
	
	void ResultLoginProcess(bool result)
	{
		if( result == true )
		{
			LoginStep++;
			LoginProcess();
		}
		else
		{
			LoginStep = 0;
			
			UI_Public.Loading(false);
		}
	}
	
	void ResultRecvReward(bool result, GlobalConsts.ItemTypes resultItemType, int resultItemID, int resultItemCount)
	{
		ResultLoginProcess(result);
	}
	
	void CheckMeteorState(bool result)
	{
		if( result == true )
		{
			// A reset time that has already passed triggers a list reset, and ResetMeteor records
			// that for later code.
			if( MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.MeteorReset] <= System.DateTime.Now )
			{
				MainSystem.Instance.ResetMeteor = true;
				GetComponent<ajax_Meteor>().ResetMeteorList(ResultLoginProcess, "0");
			}
			else
			{
				MainSystem.Instance.ResetMeteor = false;
				ResultLoginProcess(true);
			}
		}
		else
		{
			LoginStep = 0;
			
			UI_Public.Loading(false);
		}
	}
	
	void ResetLimitSystem(bool result)
	{
		// When the mandrake limit has expired (0 or fewer seconds left), it is reset and then
		// checked again through ReulstLimitSystemReset. The chain moves on once time remains.
		if( MainSystem.Instance.LimitSystemData[ GlobalConsts.LimitSystemTypes.MANDRAKE_INCREASE_WITH_CURRENCY ].LeftExpireSecond <= 0 )
		{
			GetComponent<ajax_LimitSystem>().LimitSystemReset( ReulstLimitSystemReset, GlobalConsts.LimitSystemTypes.MANDRAKE_INCREASE_WITH_CURRENCY );
		}
		else
		{
			ResultLoginProcess(result);
		}
	}
	
	void ReulstLimitSystemReset(bool result)
	{
		if( result == true )
		{
			ResetLimitSystem(result);
		}
		else
		{
			LoginStep = 0;
			
			UI_Public.Loading(false);
		}
	}
	
	void ResultGetConcertData(ClientConsts.ConcertState Result)
	{
		LoginStep++;
		LoginProcess();
	}
	
	/// <summary>
	/// Switches from the title music to the garden music, loads the game scene, then unloads the
	/// title music bundle. It needs a Scene_Title on the same object.
	/// </summary>
	void CompleteLoginLoadGameScene()
	{
		MainSystem.Instance.isIllustShow = true;

		UI_Public.Loading(true);
		
		GetComponent<Scene_Title>().StopTitleBGM();
		SoundSystem.PlayBGM_Main("BGM_Garden", true);
		
		MainSystem.Instance.LoadScene(ClientConsts.Scene.Game);
		
		MainSystem.Instance.Unload_TitleBGM_AB();
	}
}
