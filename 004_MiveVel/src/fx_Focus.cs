/*
 * Places a highlight over a spot on screen, and once its intro has finished, a tap dismisses it
 * and notifies a caller. Both ShowFocus overloads store the target and method name, move
 * PositionPanel and scale ScalePanel. OnCompleteAnimation enables touch, and OnClick_Touch then
 * destroys the object and sends the named message.
 */
using UnityEngine;

public class fx_Focus : MonoBehaviour
{
    public Transform PositionPanel;
    public Transform ScalePanel;
    bool isTouch;

    GameObject m_target;
    string m_method;

    float ScreenW;
    float ScreenH;

    public void ShowFocus(Vector2 a_pos, float a_scaleX, float a_scaleY, GameObject a_target, string a_method)
    {
        m_target = a_target;
        m_method = a_method;

        RectTransform rt = GetComponent<RectTransform>();
        ScreenW = rt.sizeDelta.x;
        ScreenH = rt.sizeDelta.y;

        ScalePanel.localScale = new Vector2(1f * a_scaleX, 1f * a_scaleY);
        PositionPanel.localPosition = a_pos;
    }

    public void ShowFocus(Vector2 a_pos, float a_scale, GameObject a_target, string a_method)
    {
        m_target = a_target;
        m_method = a_method;

        RectTransform rt = GetComponent<RectTransform>();
        ScreenW = rt.sizeDelta.x;
        ScreenH = rt.sizeDelta.y;

        ScalePanel.localScale = Vector2.one * a_scale;
        PositionPanel.localPosition = a_pos;
    }

    public void OnCompleteAnimation()
    {
        isTouch = true;
    }

    public void OnClick_Touch()
    {
        if (isTouch) {
            SoundSystem.PlaySE("SE_Touch");
            // Destroy takes effect at the end of the frame, so the message below is still sent.
            Destroy(gameObject);

            if (m_target != null) {
                // With DontRequireReceiver, a target lacking the method is skipped without an
                // error.
                m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
