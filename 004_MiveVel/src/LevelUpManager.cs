/*
 * Raises the player's level through the attached level component once stored experience reaches
 * the current level's threshold, and plays an effect on success. On failure it re-fetches the
 * level, and each failed fetch retries through SyncLevel. RetryCount carries the failures across
 * those callbacks.
 */
using UnityEngine;

public class LevelUpManager : MonoBehaviour
{
    private int RetryCount;
    private ajax_Level Level;

    private void Awake()
    {
        this.gameObject.AddComponent<ajax_Level>();
        Level = GetComponent<ajax_Level>();
    }

    public void LevelUp()
    {
        // ExpDB is indexed by the current level, so at level 3 the call runs only when experience
        // is at least ExpDB[3].
        if (MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Exp] >= MainSystem.Instance.ExpDB[MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]])
        {
            Level.LevelUp(ResultLevelUp);
        }

        // This runs whether or not a level-up was requested.
        UI_Main.m_Top.Update_MailCount(0);
    }

    private void ResultLevelUp(bool Result)
    {
        if (Result == true)
        {
            Debug.Log("Show LevelUp Effect!!");
            Fx_Manager.FX_LevelUp.FxLeveup();
        }
        else
        {
            UI_Public.Loading(true);
            
            // レベルアップ出来てない場合Lv情報取得をする
            SyncLevel();
        }
    }

    public void SyncLevel()
    {
        // Starting from zero, six fetches can fail before the count reaches 6 and the alert offers
        // a return to the update scene.
        if (RetryCount > 5)
        {
            SoundSystem.PlaySE("SE_alert", false, 0);
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], ReturnTitle, false);
        }
        else
        {
            Level.GetLevel(ResultSyncLevel);
        }
    }
    private void ResultSyncLevel(bool Result)
    {
        if (Result == true)
        {
            // Clearing the count lets a later sync start with a full set of retries.
            RetryCount = 0;
            
            UI_Public.Loading(false);

            SoundSystem.PlaySE("SE_alert", false, 0);

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[255], null, false);
        }
        else
        {
            RetryCount++;
            SyncLevel();
        }
    }

    private void ReturnTitle()
    {
        RetryCount = 0;

        MainSystem.Instance.LoadScene(ClientConsts.Scene.Update, true);
    }
}
