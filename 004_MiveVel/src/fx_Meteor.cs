/*
 * Shows an icon and name, waits for the intro to finish, then on tap flies the icon to a target
 * and reports back. OnCompleteState allows the tap, and OnClick_Close hides the panel and hands
 * the sprite to Fx_Manager.FX_MoveIcon, whose completion calls the stored handler.
 */
using UnityEngine;
using UnityEngine.UI;

using Spine.Unity;
using OwlDataAssetComponent;
using ClientConsts;

public class fx_Meteor : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    delegate_ResultHandler m_ResultHandler;

    public Image MeteorIcon;
    public Text TextName;
    public bool IsEnableFx;
    bool isTouch;

    Transform m_Target;

    public void ShowFx(Sprite a_icon, string a_Name, Transform a_Target, delegate_ResultHandler a_result)
    {
        SoundSystem.PlaySE("SE_StarDust");

        m_ResultHandler = a_result;
        m_Target = a_Target;

        MeteorIcon.sprite = a_icon;
        TextName.text = a_Name;
        gameObject.SetActive (true);
        isTouch = false;
        IsEnableFx = true;
    }

    public void OnCompleteState()
    {
        isTouch = true;
        IsEnableFx = false;
    }

    public void OnClick_Close()
    {
        if (isTouch) {
            gameObject.SetActive (false);

            Fx_Manager.FX_MoveIcon.FxMoveIcon (Vector3.zero, m_Target, MeteorIcon.sprite, 1f, OnCompleteMoveIcon);
        }
    }

    void OnCompleteMoveIcon()
    {
        m_ResultHandler();
    }
}
