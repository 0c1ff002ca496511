/*
 * Plays a three-stage tween sequence that reveals a new icon. ShowChangeFx sets the sprite at full
 * white and moves ObjectMeteor from MeteorStartPos to MeteorCenterPos over one second.
 * MoveCompleteMeteor shows NewIcon and holds for one second with an empty value tween, and
 * HideMeteor then moves the meteor to MeteorOutPos while OnHideUpate fades it.
 * OnCompleteMeteorChange runs the handler and collapses everything back to zero scale. Each stage
 * stores its tween in LTGemMove.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Spine.Unity;
using OwlDataAssetComponent;
using ClientConsts;

public class fx_MeteorChange : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    delegate_ResultHandler m_ResultHandler;

    public GameObject ObjectMeteor;
    public GameObject ObjectShadow;
    public Image GemIcon;
    public GameObject NewIcon;
    public SkeletonGraphic ObjectSpine;
    Color m_ChangeColor;

    LTDescr LTGemMove;

    public Dictionary<string, string> GemDB = new Dictionary<string, string>();
    public Vector3 MeteorStartPos = new Vector3 (0f, 0f, 0f);
    public Vector3 MeteorCenterPos = new Vector3 (0f, 0f, 0f);
    public Vector3 MeteorOutPos = new Vector3 (7f, 0f, 0f);

    void Awake()
    {
        Reset ();
    }

    public void Reset()
    {
        // Zero scale hides the meteor and shadow while leaving their GameObjects active.
        ObjectMeteor.transform.localScale = Vector2.zero;
        ObjectShadow.transform.localScale = Vector2.zero;
        NewIcon.SetActive(false);
    }

    void TweenResetMove()
    {
        if (LTGemMove != null) {
            LeanTween.cancel (LTGemMove.uniqueId);
            LTGemMove = null;
        }
    }

    public void ShowChangeFx(Sprite a_NextIcon, delegate_ResultHandler a_ResultHandler)
    {
        ObjectShadow.transform.localScale = Vector2.one;

        m_ResultHandler = a_ResultHandler;
        GemIcon.sprite = a_NextIcon;
        SoundSystem.PlaySE("SE_Gacha");

        m_ChangeColor = Color.white;
        GemIcon.color = m_ChangeColor;
        ObjectSpine.color = m_ChangeColor;

        ObjectMeteor.transform.localScale = Vector2.one;
        ObjectMeteor.transform.localPosition = MeteorStartPos;
        LTGemMove = LeanTween.moveLocal(ObjectMeteor, MeteorCenterPos, 1f).setEaseOutCubic().setOnComplete(MoveCompleteMeteor);
    }

    void MoveCompleteMeteor()
    {
        SoundSystem.PlaySE("SE_Good");
        LTGemMove = LeanTween.value(0f, 1f, 1f).setEaseInCubic().setOnComplete(HideMeteor);
        NewIcon.SetActive(true);
    }

    void HideMeteor()
    {
        LTGemMove = LeanTween.moveLocal(ObjectMeteor, MeteorOutPos, 1f).setEaseInCubic().setOnUpdate(OnHideUpate).setOnComplete(OnCompleteMeteorChange);
    }

    void OnHideUpate(float a_value)
    {
        // a_value is the tween's progress from 0 to 1; for example, 0.25 gives alpha 0.75, and the
        // end of the tween gives 0.
        m_ChangeColor.a = 1f - a_value;
        GemIcon.color = m_ChangeColor;
        ObjectSpine.color = m_ChangeColor;
    }

    void OnCompleteMeteorChange()
    {
        TweenResetMove ();

        // Cleared after the call so the handler fires once per ShowChangeFx.
        if (m_ResultHandler != null) {
            m_ResultHandler ();
            m_ResultHandler = null;
        }

        ObjectMeteor.transform.localScale = Vector2.zero;
        ObjectShadow.transform.localScale = Vector2.zero;
        NewIcon.SetActive (false);
    }
}
