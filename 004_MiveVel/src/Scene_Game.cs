/*
 * Drives the in-game scene, switching between the garden and menu panels and then chaining the
 * steps that follow the tutorial. ShowScene starts the tutorial manager with OnCompleteTutorial as
 * its callback; once the first tutorial flag is set, that callback initialises the pots and alerts
 * and starts the daily login check. The check either opens the reward dialog, passing this object
 * and the name ShowMeteorReset, or calls ShowMeteorReset directly. A pending meteor reset plays a
 * change effect before ResetMeteorUI runs, and in the garden ResetMeteorUI refreshes the ready-pot
 * message. NowScene, set by ShowScene, decides that last step.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Scene_Game : MonoBehaviour
{
    public Camera MainCamera;

    public UI_Comp_Garden Panel_Garden;
    private UI_Comp_Friend m_Friend;
    public GameObject Panel_Menu;

    private ClientConsts.GameScene NowScene;
    private System.TimeSpan SetCooltime;

    public EventSystem eventSystem;
    private const float inchToCm = 2.54f;
    private float dragThresholdCM = 0.5f;

    void SetDragThreshold()
    {
        if (eventSystem != null)
        {
            eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }
    }

    void Awake()
    {
        Fx_Manager.ResetFx();

        SetDragThreshold();
    }

    void Start()
    {
        ShowScene(MainSystem.Instance.StartGardenScene);
    }

    public void ShowScene(ClientConsts.GameScene a_Scene)
    {
        NowScene = a_Scene;
        switch (NowScene)
        {
            case ClientConsts.GameScene.Garden:
                UI_Main.m_Top.ButtonEvent.gameObject.SetActive(true);
                Panel_Menu.SetActive(false);
                Panel_Garden.gameObject.SetActive(true);
                break;
            case ClientConsts.GameScene.Menu:
                UI_Main.m_Top.ButtonEvent.gameObject.SetActive(false);
                Panel_Garden.gameObject.SetActive(false);
                Panel_Menu.SetActive(true);
                break;
        }

        // Resetting the shared start scene to Garden means the next Start opens the garden unless
        // something sets the value again.
        MainSystem.Instance.StartGardenScene = ClientConsts.GameScene.Garden;

        GetComponent<TutorialManager>().StartTutorial(OnCompleteTutorial);
    }

    void OnCompleteTutorial()
    {
        if(MainSystem.Instance.TutorialComplete[0])
        {
            Panel_Garden.InitAllPots();
            Panel_Garden.CheckBottomButtons();

            UI_Main.m_Bottom.RewardAlert.SetActive(MainSystem.Instance.CheckCollectionRewardEnable());
            UI_Main.m_Bottom.TownAlert.SetActive(MainSystem.Instance.CheckStoryListEnable());

            GetDailyLoginReward();
        }
    }

    public void SceneGardenState()
    {
        int RewardCount = 0;
        foreach(KeyValuePair<int, ShareUserGameDataFormat.UserFlowerpotData> pot in MainSystem.Instance.FlowerData)
        {
            if(pot.Value.MandrakeId > 0)
            {
                // Counts only occupied pots (MandrakeId above 0) whose remaining time is zero or
                // negative now; for example, three pots, one empty and two finished, give 2.
                if(pot.Value.GetLeftTime(System.DateTime.Now).TotalSeconds <= 0)
                {
                    RewardCount ++;
                }
            }
        }

        if(RewardCount > 0)
        {
            // String 901 is a format string that receives the ready count.
            Panel_Garden.PanelAvataInfo.ShowGardenAvataText(string.Format(MainSystem.Instance.StringDB[901],RewardCount),0);
        }
        else
        {
            Panel_Garden.PanelAvataInfo.ShowMission(false);
        }
    }

    public void GetDailyLoginReward()
    {
        if(MainSystem.Instance.DailyLoginEventList.Count > 0)
        {
            // The remaining cooldown is the stored daily login time minus now; a zero or negative
            // span means the reward is due.
            SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.DailyLogin] - System.DateTime.Now;
            if (SetCooltime.TotalSeconds <= 0)
            {
                UI_Game.OpenDailyLoginReward(this.gameObject, "ShowMeteorReset");
            }
            else
                ShowMeteorReset();
        }
        else
            ShowMeteorReset();
    }

    void ShowMeteorReset()
    {
        if(MainSystem.Instance.ResetMeteor)
        {
            SoundSystem.PlaySE("SE_success", false);
            Panel_Garden.PanelMeteor.HideMeteorUI(false);
            if (Panel_Garden.PanelAvataInfo != null)
                Panel_Garden.PanelAvataInfo.HideAvataUI(false);
            Fx_Manager.FX_MeteroChange.ShowChangeFx(MainSystem.Instance.GemIcon[MainSystem.Instance.GemDB[MainSystem.Instance.MeteorID]["image"]], OnCompleteResetMeteor);
        }
        else
            ResetMeteorUI();
    }

    void OnCompleteResetMeteor()
    {
        // The flag stays set until the change effect reports completion.
        MainSystem.Instance.ResetMeteor = false;
        ResetMeteorUI();
    }

    void ResetMeteorUI()
    {
        Panel_Garden.PanelMeteor.HideMeteorUI(true);

        if(NowScene == ClientConsts.GameScene.Garden)
            SceneGardenState();
    }
}
