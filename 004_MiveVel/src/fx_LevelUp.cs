/*
 * Plays the level-up Spine animation and, after AfterDelay seconds, hides it, refreshes the garden
 * pots and shows the alert for the player's new level. CompleteEffectAnimation reads the LevelDB
 * row for PlayerInfo.Lv: an alert of "-" shows nothing, a help_link of "0" shows a plain message
 * box, and any other help_link shows a confirm box whose acceptance opens that help page.
 */
using UnityEngine;

using Spine.Unity;
using OwlDataAssetComponent;
using ClientConsts;

public class fx_LevelUp : MonoBehaviour
{
    public GameObject Effect;
    SkeletonGraphic SpineSkel;

    public float AfterDelay = 2.2f;

    void Awake(){
        SpineSkel = Effect.GetComponent<SkeletonGraphic> ();
        Effect.SetActive (false);
    }

    public void FxLeveup() {
        SoundSystem.PlaySE("SE_levelup");
        Effect.SetActive (true);
        // The animation plays once; the fixed AfterDelay, not the animation's end, decides when
        // the effect finishes.
        SpineSkel.startingAnimation = "animation";
        SpineSkel.startingLoop = false;
        SpineSkel.Initialize (true);
        Invoke ("CompleteEffectAnimation", AfterDelay);
    }

    void CompleteEffectAnimation()
    {
        // Also drops any other pending call, such as one from a second FxLeveup during the delay.
        CancelInvoke ("CompleteEffectAnimation");
        Effect.SetActive (false);

        UI_Comp_Garden tmp_UI_Comp_Garden = FindObjectOfType<UI_Comp_Garden>();
        if (tmp_UI_Comp_Garden != null) {
            tmp_UI_Comp_Garden.InitAllPots();
        }

        if (MainSystem.Instance.LevelDB [MainSystem.Instance.PlayerInfo[PlayerInfo.Lv]] ["alert"] != "-") {
            SoundSystem.PlaySE("SE_Good");
            if (MainSystem.Instance.LevelDB [MainSystem.Instance.PlayerInfo[PlayerInfo.Lv]] ["help_link"] == "0") {
                UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.LevelDB [MainSystem.Instance.PlayerInfo[PlayerInfo.Lv]] ["alert"],  null, false);
            }else{
                UI_Public.m_Confirm.ShowConfirm (MainSystem.Instance.LevelDB [MainSystem.Instance.PlayerInfo[PlayerInfo.Lv]] ["alert"], OwlDataAssetManager.Instance.FindData("help", "id", MainSystem.Instance.LevelDB [MainSystem.Instance.PlayerInfo[PlayerInfo.Lv]] ["help_link"])[0][string.Format("title={0}", MainSystem.Instance.Lang)], ConfirmLevelFxHelpLink, true);
            }
        }
        UI_Main.CheckUnlockMenu();
    }

    void ConfirmLevelFxHelpLink(Confirm a_result)
    {
        if (a_result == Confirm.Confirm) {
            UI_Game.OpenHelpContent(MainSystem.Instance.LevelDB [MainSystem.Instance.PlayerInfo[PlayerInfo.Lv]] ["help_link"]);
        }
    }
}
