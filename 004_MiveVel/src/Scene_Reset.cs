/*
 * If a reset restart was flagged, deletes all saved data and shows a message that loads the update
 * scene on confirmation; otherwise it loads that scene at once.
 */
using UnityEngine;

public class Scene_Reset : MonoBehaviour
{
    void Start()
    {
        if (MainSystem.Instance.isResetRestart)
        {
            Save.DeleteAll();
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[300], ResetComplete);
            MainSystem.Instance.isResetRestart = false;
        }
        else
            ResetComplete();
    }

    void ResetComplete()
    {
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Update, true);
    }
}
