/*
 * Shows a modal text-input popup and reports the entered text to a delegate with Confirm or
 * Cancel. ShowInput and ShowInputUseItem configure the labels and limits, with the second also
 * showing an item cost and the amount owned, and both scale the frame open with iTween. isTouched
 * blocks every tap until the open animation ends and again once a close or confirm begins.
 * OnClick_Confirm trims and length-checks the text, checks the item cost when one applies, then
 * closes and calls the handler with Confirm, while OnClick_Close closes and calls it with Cancel.
 * The handler is cleared after its call, so each opening reports at most once.
 */
using UnityEngine;

using UnityEngine.UI;

public class UI_Comp_Input : MonoBehaviour
{
    public delegate void delegate_ResultHandler(ClientConsts.Confirm a_confirm, string a_result_txt);
    private delegate_ResultHandler m_ResultHandler;

    private string m_Result;

    /// <summary>
    /// Starts true, so taps are ignored until StartAnimationComplete clears it, and it is set true
    /// again when closing or confirming to block double taps.
    /// </summary>
    private bool isTouched = true;

    /// <summary>
    /// Y scale 0 collapses the frame, the starting point of the open tween.
    /// </summary>
    private Vector3 DefaultScale = new Vector3(1f, 0f, 1f);
  
    public GameObject ContentPanel;

    public GameObject Frame;
    public InputField InputObj;
    public Text Button;

    public Text lbl_text;
    public Text lbl_default;

    private int MinCharCount;
    private int MaxCharCount;

    public GameObject UseItemPanel;                 // 아이템을 사용하는지
    public Image UseItemIcon;                       // 아이템 이미지
    public Text UseItemCount;                       // 아이템 개수

    public GameObject HaveItemPanel;                // 아이템을 가지고 있는지
    public Image HaveItemIcon;                      // 아이템 이미지
    public Text HaveItemCount;                      // 아이템 개수
    
    /// <summary>
    /// NONE means no item cost, and OnClick_Confirm then skips the Check_Cost step.
    /// </summary>
    GlobalConsts.ItemTypes UseItemType;
    int UseItemID;
    int UseCount;

    #region Open
    public void ShowInput(string a_txt, string a_default_txt, string a_btn_txt, delegate_ResultHandler a_dlg = null, int min_char = 1, int max_char = 20)
    {
        this.gameObject.SetActive(true);

        this.m_ResultHandler = a_dlg;

        this.MinCharCount = min_char;
        this.MaxCharCount = max_char;

        this.UseItemType = GlobalConsts.ItemTypes.NONE;

        this.UseItemPanel.SetActive(false);
        this.HaveItemPanel.SetActive(false);

        this.InputObj.text = string.Empty;
        // The field's own limit stops typing past max_char, and OnClick_Confirm's length check
        // backs this up for the trimmed result.
        this.InputObj.characterLimit = max_char;
        this.lbl_default.text = a_default_txt;
        this.lbl_text.text = a_txt;
        this.Button.GetComponentInChildren<Text>().text = a_btn_txt;

        StartAnimation();
    }

    public void ShowInputUseItem(string a_txt, string a_default_txt, string a_btn_txt, GlobalConsts.ItemTypes a_use_item_type, int a_use_item_id, int a_use_item_count, delegate_ResultHandler a_dlg = null, int min_char = 1, int max_char = 20)
    {
        this.gameObject.SetActive(true);

        this.m_ResultHandler = a_dlg;

        this.MinCharCount = min_char;
        this.MaxCharCount = max_char;

        this.UseItemType = a_use_item_type;
        this.UseItemID = a_use_item_id;

        this.UseCount = a_use_item_count;

        this.UseItemPanel.SetActive(true);
        this.HaveItemPanel.SetActive(true);

        this.UseItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(UseItemType, UseItemID);
        // Uses thousands grouping; for example, 12345 shows as 12,345 in cultures that group with
        // commas.
        this.UseItemCount.text = string.Format("{0:#,##0}", UseCount);

        this.HaveItemIcon.sprite = this.UseItemIcon.sprite;
        this.HaveItemCount.text = string.Format("{0:#,##0}", MainSystem.Instance.Get_ItemCount(UseItemType, UseItemID));

        this.InputObj.text = string.Empty;
        this.InputObj.characterLimit = max_char;
        this.lbl_default.text = a_default_txt;
        this.lbl_text.text = a_txt;
        this.Button.GetComponentInChildren<Text>().text = a_btn_txt;

        StartAnimation();
    }

    private void StartAnimation()
    {
        SoundSystem.PlaySE("SE_WindowOpen", false, 0);

        this.Frame.transform.localScale = DefaultScale;
        // iTween calls StartAnimationComplete by name on this.gameObject, so renaming that method
        // stops the popup from ever becoming tappable.
        iTween.ScaleTo(this.Frame, iTween.Hash("y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "StartAnimationComplete"));
    }

    private void StartAnimationComplete()
    {
        this.isTouched = false;
        this.ContentPanel.SetActive(true);
    }
    #endregion
    #region Close
    public void OnClick_Close()
    {
        if (this.isTouched)
            return;

        this.isTouched = true;
        SoundSystem.PlaySE("SE_Touch", false, 0);

        CloseAnimation();
    }

    private void CloseAnimation()
    {
        this.ContentPanel.SetActive(false);
        iTween.ScaleTo(this.Frame, iTween.Hash("y", 0, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "CloseAnimationComplete"));
    }

    private void CloseAnimationComplete()
    {
        this.gameObject.SetActive(false);

        if (this.m_ResultHandler != null)
            this.m_ResultHandler(ClientConsts.Confirm.Cancel, this.m_Result);
        this.m_ResultHandler = null;
    }

    public void OnChange_Input(string a_name)
    {
        // Bound to the input field's change event and is the only place m_Result is updated from
        // typing.
        this.m_Result = a_name;
    }

    public void OnClick_Confirm()
    {
        if (this.isTouched)
            return;
        
        // Null becomes empty before trimming, and the trimmed text is written back so the field
        // shows what will be validated; for example, "  ab " becomes "ab".
        this.m_Result = (this.m_Result ?? string.Empty).Trim();
        this.InputObj.text = this.m_Result;        

        // Empty and too-short text show the same minimum-length message, formatted with
        // MinCharCount; over-long text shows the maximum message.
        if (string.IsNullOrEmpty(this.m_Result))
        {
            SoundSystem.PlaySE("SE_Alert", false, 0);
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[264], this.MinCharCount));
            return;
        }
        else if (this.m_Result.Length < this.MinCharCount)
        {
            SoundSystem.PlaySE("SE_Alert", false, 0);
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[264], this.MinCharCount));
            return;
        }
        else if (this.m_Result.Length > this.MaxCharCount)
        {
            SoundSystem.PlaySE("SE_Alert", false, 0);
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[265], this.MaxCharCount));
            return;
        }

        if (this.UseItemType != GlobalConsts.ItemTypes.NONE)
        {
            // When the cost check fails, the popup closes through CloseAnimation, which ends in a
            // Cancel result.
            if (MainSystem.Instance.Check_Cost(this.UseItemType, this.UseItemID, this.UseCount, true, this.gameObject, "OnClick_Close") == true)
            {
                this.isTouched = true;

                SoundSystem.PlaySE("SE_Touch", false, 0);

                ConfirmAnimation();
            }
            else
            {
                CloseAnimation();
            }
        }
        else
        {
            this.isTouched = true;

            SoundSystem.PlaySE("SE_Touch", false, 0);

            ConfirmAnimation();
        }
    }


    private void ConfirmAnimation()
    {
        this.ContentPanel.SetActive(false);
        // Confirm uses a LeanTween delegate callback, unlike the iTween-by-name close path, and
        // both end by hiding the object and calling the handler once.
        LeanTween.scaleY(this.Frame, 0f, 0.3f).setEaseInOutQuad().setOnComplete(this.ConfirmAnimationComplete);        
    }


    private void ConfirmAnimationComplete()
    {
        this.gameObject.SetActive(false);

        if (this.m_ResultHandler != null)
            this.m_ResultHandler(ClientConsts.Confirm.Confirm, this.m_Result);
        this.m_ResultHandler = null;
    }
    #endregion
}
