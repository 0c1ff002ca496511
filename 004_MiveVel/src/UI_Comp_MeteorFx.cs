/*
 * Animates a meteor object with LeanTween between Inspector-set local positions and hands back
 * control through an optional one-shot callback. MoveMeteor stores the callback, then either
 * starts a one-second tween that ends in MoveCompleteMeteor or, for Stand, places the meteor at
 * once. Disabling the object cancels any tracked tween and drops the pending callback, so it does
 * not fire after the panel is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_MeteorFx : MonoBehaviour 
{
    public enum MeteorMoveType
    {
        Show,
        Out,
        Stand
    }

    public delegate void delegate_ResultHandler();
    private delegate_ResultHandler m_ResultHandler = null;

    public GameObject[] UI_Panels;
    public GameObject ObjectMeteor;
    public Image GemIcon;
    /// <summary>
    /// Handle of the running tween, kept so TweenResetMove can cancel it by uniqueId; it is null
    /// when no tween is tracked.
    /// </summary>
    private LTDescr LTGemMove = null;

    public Vector3 MeteorStartPos = new Vector3(845.0f, 620.0f, 0f);
    public Vector3 MeteorCenterPos = new Vector3(-69.0f, -187.0f, 0f);
    public Vector3 MeteorOutPos = new Vector3(-847.0f, -972.0f, 0f);
    public Vector3 MeteorDefaultPos = new Vector3(-100.0f, 80.0f, 0f);

    void OnDisable()
    {
        m_ResultHandler = null;

        TweenResetMove();
    }

    private void TweenResetMove()
    {
        if (LTGemMove != null)
        {
            LeanTween.cancel(LTGemMove.uniqueId);
            LTGemMove = null;
        }
    }

    void Awake()
    {
        ObjectMeteor.transform.localPosition = MeteorStartPos;
    }

    public void UIShow(bool isShow)
    {
        for (int i = 0; i < UI_Panels.Length; i++)
            UI_Panels[i].SetActive(isShow);
    }

    public void MoveMeteor(MeteorMoveType MoveType, delegate_ResultHandler a_ResultHandler = null)
    {
        // Set before the branch, so a new call replaces any callback still pending from an earlier
        // move.
        m_ResultHandler = a_ResultHandler;

        if (MoveType == MeteorMoveType.Show)
        {
            ObjectMeteor.transform.localScale = Vector2.one * 1.2f;
            ObjectMeteor.transform.localPosition = MeteorStartPos;

            LTGemMove = LeanTween.moveLocal(ObjectMeteor, MeteorCenterPos, 1.0f)
                .setEaseOutCubic().setOnComplete(MoveCompleteMeteor);
        }
        else if (MoveType == MeteorMoveType.Out)
        {
            ObjectMeteor.transform.localScale = Vector2.one * 1.2f;ObjectMeteor.transform.localPosition = MeteorCenterPos;

            LTGemMove = LeanTween.moveLocal(ObjectMeteor, MeteorOutPos, 1.0f)
                .setEaseInCubic().setOnComplete(MoveCompleteMeteor);
        }
        else if (MoveType == MeteorMoveType.Stand)
        {
            // Stand starts no tween, so the stored callback is not called here; it stays until the
            // next move or until OnDisable clears it.
            ObjectMeteor.transform.localScale = Vector2.one * 0.5f;
            ObjectMeteor.transform.localPosition = MeteorDefaultPos;
        }
    }

    /// <summary>
    /// The handler is cleared just before it runs, so each move triggers it at most once.
    /// </summary>
    private void MoveCompleteMeteor()
    {
        // Drops the finished tween's handle, so a later OnDisable has nothing left to cancel.
        TweenResetMove();

        if (m_ResultHandler != null)
        {
            // Clearing the field before the call lets the handler start another move with a new
            // callback without that callback being wiped afterwards.
            delegate_ResultHandler handler = m_ResultHandler;
            m_ResultHandler = null;
            handler();
        }
    }
}
