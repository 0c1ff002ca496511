using UnityEngine;
using UnityEngine.UI;

/**
 * @brief 로그인 및 로비 씬에서 사용자에게 의사를 묻는 팝업창
*/

/**
 * @brief 사용자 확인창에 대한 스크립트 입니다.
 * - 본 스크립트는 ShowConfirm() 함수로 팝업창의 내용과 결과에 대한 콜백(Callback) 함수를 매개 변수로 하여 팝업창을 삽입하고 결과값을 받습니다.
*/
public class UI_Comp_Confirm : MonoBehaviour
{
    // 팝업창 결과 처리를 지배자
    public delegate void delegate_ResultHandler(ClientConsts.Confirm result);
	
    private delegate_ResultHandler m_ResultHandler = null;		// 결과 처리기	
    private ClientConsts.Confirm m_Result;						// 결과값

	// 각 종 오브젝트 참조
	public GameObject Frame;
	public GameObject Content_Normal;
	public GameObject CloseBGButton;
    /// <summary>
    /// Content_Normal and Content_Sprite stay hidden until the open tween ends.
    /// </summary>
    public Text lbl_text;
    public Text lbl_button_text;
	public GameObject Content_Sprite;
	public Image ItemSprite;
	public Text lbl_text2;
	public Text lbl_button_text2;

	// 초기값으로 설정
    private bool isTouched = true;
    /// <summary>
    /// The Y scale starts at 0, so the frame grows vertically from flat.
    /// </summary>
    private Vector3 DefaultScale = new Vector3(1.0f, 0f, 1f);

	// Sprite or Normal
	private GameObject Content;

	//=====================================================================
	//
	// Controller
	//
	//=====================================================================

	// 팝업창 삽입(간단하게 OK버튼으로 확인만 할 때 쓰임)
    public void ShowConfirm(string a_txt, string a_btn_txt, delegate_ResultHandler a_dlg = null, bool a_isBGTouchForClose = true)
	{
        this.gameObject.SetActive(true);
        m_ResultHandler = a_dlg;

        Content_Normal.SetActive(false);
        Content_Sprite.SetActive(false);
        Content = Content_Normal;

		CloseBGButton.SetActive(a_isBGTouchForClose);
        lbl_text.text = a_txt;
        lbl_button_text.text = a_btn_txt;
        StartAnimation();
    }

	// 팝업창 삽입(Sprite 이미지 창)
    public void ShowConfirmWithSprite(string a_txt, string a_btn_txt, Sprite a_Sprite, float a_Scale=1f, delegate_ResultHandler a_dlg = null, bool a_isBGTouchForClose = true)
	{
        this.gameObject.SetActive(true);
        m_ResultHandler = a_dlg;

        Content_Normal.SetActive(false);
        Content_Sprite.SetActive(false);
        Content = Content_Sprite;

		ItemSprite.sprite = a_Sprite;
        ItemSprite.SetNativeSize();
        ItemSprite.transform.localScale = Vector2.one * a_Scale;

		CloseBGButton.SetActive(a_isBGTouchForClose);
        lbl_text2.text = a_txt;
        lbl_button_text2.text = a_btn_txt;
        StartAnimation();
    }

	// 애니메이션 시작
    void StartAnimation()
    {
		SoundSystem.PlaySE("SE_WindowOpen");
		Frame.transform.localScale = DefaultScale;
        iTween.ScaleTo(Frame, iTween.Hash("y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", gameObject, "oncomplete", "StartAnimationComplete"));
    }

	// 애니메이션 완료
    void StartAnimationComplete()
    {
        // Clicks are ignored until the open animation finishes, and again after the first click,
        // so each popup reports only one result.
        isTouched = false;
		Content.SetActive(true);
        // This always targets the normal label, even in sprite mode.
        lbl_text.gameObject.SetActive(true);
    }

	// 애니메이션 닫기
    void CloseAnimation()
    {
		Content.SetActive(false);
        lbl_text.gameObject.SetActive(false);
		iTween.ScaleTo(Frame, iTween.Hash("y", 0, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", gameObject, "oncomplete", "CloseAnimationComplete"));
    }

	// 애니메이션 닫기 완료
    void CloseAnimationComplete()
    {
        // Deactivating before the callback lets the handler reopen the popup without this method
        // then hiding it again.
        this.gameObject.SetActive(false);

        // The handler is cleared before the call, so a handler set during the callback is
        // kept.
        delegate_ResultHandler handler = m_ResultHandler;
        m_ResultHandler = null;

        if (handler != null)
            handler(m_Result);
    }

	//=====================================================================
	//
	// Event Function
	//
	//=====================================================================

	// 닫기
    public void OnClick_Close()
    {
        if (isTouched) return;
        isTouched = true;

        SoundSystem.PlaySE("SE_Touch");

        m_Result = ClientConsts.Confirm.Cancel;
        CloseAnimation();
    }

	// 확인
    public void OnClick_Confirm()
    {
        if (isTouched) return;
        isTouched = true;

        SoundSystem.PlaySE("SE_Touch");

        m_Result = ClientConsts.Confirm.Confirm;
        CloseAnimation();
    }
}
