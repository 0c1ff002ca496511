/*
 * Ends a cheer-up effect: SelfDisable blocks artist touches, hides the object by scaling it to
 * zero and shows a message. Closing that message deactivates the object, restores its scale and
 * touches, then calls ResultHandler if one is set.
 */
using UnityEngine;

public class UI_Concert_CheerupFx : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    public delegate_ResultHandler ResultHandler;
    public int StringID;
    
    public void SelfDisable()
    {
        MainSystem.Instance.IsArtistTouchInTownAndConcert = false;
        transform.localScale = Vector2.zero;
        SoundSystem.PlaySE("SE_Good");
        UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[StringID], CloseMsgBox);
    }

    private void CloseMsgBox()
    {
        gameObject.SetActive(false);
        transform.localScale = Vector2.one;
        MainSystem.Instance.IsArtistTouchInTownAndConcert = true;
        if (ResultHandler != null)
            ResultHandler();
    }
}
