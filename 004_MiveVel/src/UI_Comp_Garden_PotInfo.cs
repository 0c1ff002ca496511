/*
 * Popup for a pot slot that shows a focus ring over the tapped pot, a message, and either a
 * seed-inventory button or a meteor button, then reports the player's choice. ShowPotInfo stores
 * the callback and opens with tweens. Each button sets m_index and plays the close tween. When
 * that tween completes, the object is hidden and the callback is called once with the index.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Garden_PotInfo : MonoBehaviour {

    public delegate void delegate_ResultHandler(int result);
    private delegate_ResultHandler m_ResultHandler;

    public GameObject Focus;
    public GameObject MainPanel;
    public Text InfoText;
    public Image PotImage;
    public GameObject Button_Inven;
    public GameObject Button_Meteor;

    /// <summary>
    /// Choice passed to the callback: 0 close, 1 meteor, 2 inventory.
    /// </summary>
    private int m_index;

    private LTDescr LTid_Move;
    private LTDescr LTid_Scale;
    private LTDescr LTid_Size;

    public void ShowPotInfo(int SlotID, Sprite PotSprite, Transform a_pos, delegate_ResultHandler a_dlg = null)
    {
        gameObject.SetActive(true);
        m_ResultHandler = a_dlg;

        // 일정 Pot 이상이면 Seed
        // 아니면 Meteor
        if (SlotID > 10)
        {
            // Slots above 10 take this branch; the same split at 10 picks the pot sprite in
            // UI_Comp_Garden_PotSlot.
            InfoText.text = MainSystem.Instance.StringDB[110];
            Button_Inven.SetActive(true);
            Button_Meteor.SetActive(false);
        }
        else
        {
            InfoText.text = MainSystem.Instance.StringDB[109];
            Button_Inven.SetActive(false);
            Button_Meteor.SetActive(true);
        }

        PotImage.sprite = PotSprite;
        
        // Focus starts 12 times too large at the center, jumps to a_pos with a zero-length tween,
        // then shrinks to 1.2 over 0.3 s.
        Focus.transform.localScale = Vector2.one * 12;
        Focus.transform.localPosition = Vector2.zero;
        Focus.SetActive(true);

        SoundSystem.PlaySE("SE_WindowOpen");
        LTid_Move = LeanTween.move(Focus, a_pos, 0f);
        LTid_Scale = LeanTween.scale(Focus, Vector2.one * 1.2f, 0.3f).setEase(LeanTweenType.easeOutQuad);

        LTid_Size = LeanTween.scaleY(MainPanel, 1f, 0.3f).setEase(LeanTweenType.easeInOutQuad); 
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        m_index = 0;
        CloseAnimation();
    }

    void CloseAnimation()
    {
        Focus.SetActive(false);
        Button_Inven.SetActive(false);
        Button_Meteor.SetActive(false);
        LTid_Size = LeanTween.scaleY(MainPanel, 0f, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
    }

    void OnComplete_CloseWin()
    {
        this.gameObject.SetActive(false);
        if (m_ResultHandler != null)
        {
            m_ResultHandler(m_index);
        }
        // Cleared so that a later close cannot call the previous caller again.
        m_ResultHandler = null;        
    }


    /// <summary>
    /// Cancels any tween still tracked so it does not keep running on the hidden panel.
    /// </summary>
    void OnDisable()
    {
        if (LTid_Size != null)
        {
            LeanTween.cancel(LTid_Size.uniqueId);
        }

        if (LTid_Scale != null)
        {
            LeanTween.cancel(LTid_Scale.uniqueId);
        }

        if (LTid_Move != null)
        {
            LeanTween.cancel(LTid_Move.uniqueId);
        }
    }


    public void OnClick_Meteor()
    {
        SoundSystem.PlaySE("SE_Touch");
        m_index = 1;
        CloseAnimation();
    }

    public void OnClick_Inventory()
    {
        SoundSystem.PlaySE("SE_Touch");
        m_index = 2;
        CloseAnimation();
    }
}
