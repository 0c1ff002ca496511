/*
 * Shows a single-message popup that scales open, enables its close controls only after opening,
 * and calls an optional handler when tapped. Normally a tap scales the frame shut and calls the
 * handler afterwards. With a_NoClose, a tap calls the handler while the popup stays on screen.
 */
using UnityEngine;

using UnityEngine.UI;

public class UI_Comp_MsgBox : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    private delegate_ResultHandler m_ResultHandler;
    
    public GameObject BGCloseButton;
    public GameObject Frame;
    public GameObject Close;
    public Text lbl_text;

    private bool isNoClose;
    /// <summary>
    /// Starts true so taps are ignored during the open tween, and it is set again on the first tap
    /// so a second tap does nothing.
    /// </summary>
    private bool isTouched = true;

    private Vector3 DefaultScale = new Vector3(1f, 0f, 1f);

    #region Open
    public void ShowMsgBox(string a_txt, delegate_ResultHandler a_dlg = null, bool a_NoClose = false)
    {
        this.gameObject.SetActive(true);
        
        this.m_ResultHandler = a_dlg;
        this.isNoClose = a_NoClose;

        this.lbl_text.text = a_txt;

        StartAnimation();
    }

    private void StartAnimation()
    {
        SoundSystem.PlaySE("SE_WindowOpen", false, 0);

        this.Frame.transform.localScale = DefaultScale;
        iTween.ScaleTo(this.Frame, iTween.Hash("y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "StartAnimationComplete"));
    }

    private void StartAnimationComplete()
    {
        this.isTouched = false;
        this.BGCloseButton.SetActive(true);
        this.Close.SetActive(true);
        this.lbl_text.gameObject.SetActive(true);
    }
    #endregion
    #region Close
    private void CloseAnimation()
    {
        this.BGCloseButton.SetActive(false);
        this.Close.SetActive(false);
        this.lbl_text.gameObject.SetActive(false);
        iTween.ScaleTo(this.Frame, iTween.Hash("y", 0, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "CloseAnimationComplete"));
    }

    private void CloseAnimationComplete()
    {
        this.gameObject.SetActive(false);

        // The handler is copied and cleared before it runs, so a handler that opens another
        // message box keeps its new handler instead of having it wiped.
        delegate_ResultHandler handler = this.m_ResultHandler;
        this.m_ResultHandler = null;
        if (handler != null)
            handler();
    }

    public void OnClick_Close()
    {
        if (this.isTouched)
            return;

        this.isTouched = true;
        SoundSystem.PlaySE("SE_Touch", false, 0);

        // In the no-close case the popup stays visible and isTouched stays true, so further taps
        // are ignored until ShowMsgBox is called again.
        if (this.isNoClose == false)
        {
            CloseAnimation();
        }
        else
        {
            delegate_ResultHandler handler = this.m_ResultHandler;
            this.m_ResultHandler = null;
            if (handler != null)
                handler();
        }            
    }
    #endregion
}
