/*
 * Flies an icon sprite across the screen while a blocking panel is up, then reports back. One
 * FxMoveIcon overload starts at a given local position and moves to a target Transform. The other
 * starts at the local origin and moves to the world point (0, a_move_y). Both take 0.6 seconds
 * with in-out quad easing and end in OnCompleteCoin, which hides the panel and icon and runs the
 * handler.
 */
using UnityEngine;
using UnityEngine.UI;

using OwlDataAssetComponent;

public class fx_MoveIcon : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    delegate_ResultHandler m_ResultHandler;

    public GameObject BlockPanel;
    public GameObject IconPanel;
    public Image IconImage;
    LTDescr LTid;

    void Awake()
    {
        BlockPanel.SetActive(false);
        IconImage.gameObject.SetActive(false);
        IconPanel.transform.localPosition = Vector2.zero;
        IconPanel.transform.localScale = Vector2.one;
    }

    public void FxMoveIcon(Vector3 a_start, Transform a_target, Sprite a_sprite, float a_icon_scale, delegate_ResultHandler ResultHandler)
    {
        BlockPanel.SetActive(true);
        m_ResultHandler = ResultHandler;

        IconImage.gameObject.SetActive(true);
        IconImage.sprite = a_sprite;
        IconPanel.transform.localPosition = a_start;
        IconPanel.transform.localScale = Vector2.one * a_icon_scale;

        LTid = LeanTween.move(IconPanel, a_target, 0.6f).setEaseInOutQuad().setOnComplete(OnCompleteCoin);
    }

    public void FxMoveIcon(Sprite a_sprite, float a_move_y, float a_icon_scale, delegate_ResultHandler ResultHandler)
    {
        BlockPanel.SetActive(true);
        m_ResultHandler = ResultHandler;

        IconImage.gameObject.SetActive(true);
        IconImage.sprite = a_sprite;
        IconPanel.transform.localPosition = Vector2.zero;
        IconPanel.transform.localScale = Vector2.one * a_icon_scale;

        Vector2 tmp_Vec = Vector2.zero;
        tmp_Vec.y += a_move_y;
        LTid = LeanTween.move(IconPanel, tmp_Vec, 0.6f).setEaseInOutQuad().setOnComplete(OnCompleteCoin);
    }

    void OnCompleteCoin()
    {
        BlockPanel.SetActive(false);
        IconImage.gameObject.SetActive(false);
        // Zero scale collapses the panel; the next FxMoveIcon call restores it from a_icon_scale.
        IconPanel.transform.localScale = Vector2.zero;
        LeanTween.cancel (LTid.uniqueId);

        if (m_ResultHandler != null) {
            // The handler is cleared before it runs, so a handler that starts another FxMoveIcon
            // keeps the new handler it sets.
            delegate_ResultHandler tmp_Handler = m_ResultHandler;
            m_ResultHandler = null;
            tmp_Handler();
        }
    }
}
