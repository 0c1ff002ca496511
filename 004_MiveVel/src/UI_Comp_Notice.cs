/*
 * Fetches a list of notices over HTTP and shows them one page at a time, either as text or as a
 * downloaded image, with an optional link button. Pages the player marked "don't show today" are
 * skipped unless the popup was force-opened. Closing a page saves that mark if the toggle was
 * ticked and advances NowLoadPage. Moving past the last page, or a failed fetch, hides the popup
 * and calls the handler once, then resets the paging state.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UI_Comp_Notice : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    private delegate_ResultHandler m_ResultHandler;

    public GameObject BGCloseButton;
    public GameObject Button;
    public GameObject Close;

    public RawImage NoticeImage;
    public GameObject TextNoticeFrame;               // 이미지 레벨
    public Text NoticeText;                          // 이미지 텍스트

    public GameObject NoShowTodayPanel;              // 오늘 보지 않기 체크 화면
    public Toggle NoShowTodayToggle;                 // 체크 상태
    public Text ButtonText;                          // 버튼 텍스트    

    /// <summary>
    /// When true, the per-day skip check is bypassed and the "don't show today" toggle is hidden.
    /// </summary>
    private bool isForceShow;                        // Setting에서 켰을때 코드
    private List<Dictionary<ClientConsts.NoticeData, string>> ResultList;

    private int NowLoadPage;                          // 현재 읽는 페이지

    private bool isNoShowToday;
    private bool isTouched = true;

    private Vector3 DefaultScale = new Vector3(1f, 0f, 1f);

    #region Open
    public void ShowNotice(delegate_ResultHandler a_dlg = null, bool a_ForceShow = false)
    {
        this.gameObject.SetActive(true);
        
        this.m_ResultHandler = a_dlg;
        this.isForceShow = a_ForceShow;

        this.NowLoadPage = 0;
        // NowLoadPage is reset before the asynchronous fetch, because every later step indexes
        // ResultList with it.
        Public_Control.m_HttpDataLoader.GetNoticeData(this.OnCompleteNoticeData);
    }

    private void OnCompleteNoticeData(List<Dictionary<ClientConsts.NoticeData, string>> a_lst)
    {
        // A null list means the fetch failed, so the popup ends at once and the handler still
        // runs.
        if (a_lst == null)
        {
            CloseAnimationComplete();
            return;
        }

        this.ResultList = a_lst;
        
        // An empty list goes through NextNotice, which bumps the page to 1, finds 1 ≥ 0, and
        // closes.
        if (this.ResultList.Count > 0)
            ShowNoticePanel();
        else
            NextNotice();
    }

    private void ResetPanels()
    {
        this.isNoShowToday = false;
        this.TextNoticeFrame.transform.localScale = DefaultScale;
        this.NoticeImage.transform.localScale = DefaultScale;
        this.Button.SetActive(false);
        this.BGCloseButton.SetActive(false);
        this.Close.SetActive(false);
        this.NoShowTodayPanel.SetActive(false);
    }

    // 다음 페이지로 옮긴다
    private void NextNotice()
    {
        ResetPanels();

        // With 3 notices, closing page 2 makes the index 3, which is ≥ 3, so the popup ends.
        this.NowLoadPage++;
        if (this.NowLoadPage >= this.ResultList.Count)
        {
            CloseAnimation();
            return;
        }

        ShowNoticePanel();
    }

    public void OnClickNoShowToday(bool isValue)
    {
        this.isNoShowToday = isValue;

        Debug.Log(this.isNoShowToday);
    }
                
    // 패널 타입에 따른 
    private void ShowNoticePanel()
    {
        // 오늘만 닫기 조건을 확인
        if (this.isForceShow || MainSystem.Instance.LoadLocal_String(string.Format("NoToday{0}", ResultList[NowLoadPage][ClientConsts.NoticeData.No]), "0") != System.DateTime.Today.ToString())
        {
            // A page shows when forced, or when its stored date (default "0" if never saved)
            // differs from today's date string; otherwise it is skipped.
            switch (ResultList[NowLoadPage][ClientConsts.NoticeData.Type])
            {
                case "text":
                    this.NoticeText.text = ResultList[NowLoadPage][ClientConsts.NoticeData.TextOrImageFile];
                    StartAnimation("text");
                    break;
                case "image":
                    // A random 0–999 key is appended, so repeated loads of the same file request
                    // differing URLs.
                    string url = string.Format("{0}/{1}?key={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Notice], ResultList[NowLoadPage][ClientConsts.NoticeData.TextOrImageFile], UnityEngine.Random.Range(0, 1000));
                    Public_Control.m_WebDownloader.Load_WebImage(url, this.LoadNoticeTexture);
                    break;
            }
        }
        else
        {
            NextNotice();
        }
    }

    // 이미지 이미지 로딩 도중입니다.
    private void LoadNoticeTexture(Texture arg_Texture)
    {
        if (arg_Texture == null)
        {
            // A failed image download skips that page rather than showing an empty frame.
            NextNotice();
        }
        else
        {
            this.NoticeImage.texture = arg_Texture;

            StartAnimation("image");
        }                
    }

    private void StartAnimation(string a_type)
    {
        SoundSystem.PlaySE("SE_WindowOpen", false, 0);

        if (a_type == "text")
        {
            // Text pages finish through StartAnimationCompleteText, which also clears isTouched
            // and then runs the shared completion; iTween finds both methods by name.
            iTween.ScaleTo(TextNoticeFrame, iTween.Hash("y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "StartAnimationCompleteText"));

        }
        else if (a_type == "image")
        {
            iTween.ScaleTo(this.NoticeImage.gameObject, iTween.Hash("y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "StartAnimationComplete"));
        }
    }

    // 공지 텍스트 기능
    private void StartAnimationCompleteText()
    {
        this.isTouched = false;
        this.StartAnimationComplete();       
    }

    // 관리 페이지 이너 애니매이션
    private void StartAnimationComplete()
    {
        this.isTouched = false;

        if(isForceShow == false)
            this.NoShowTodayPanel.SetActive(true);

        this.BGCloseButton.SetActive(true);
        this.Close.SetActive(true);

        // 링크 삽입여부
        if (ResultList[NowLoadPage][ClientConsts.NoticeData.Link] != "-")
        {
            // A link value of "-" means the notice has no link, so the button stays hidden;
            // OnClick_Link checks the same marker.
            this.ButtonText.text = ResultList[NowLoadPage][ClientConsts.NoticeData.ButtonText];
            this.Button.SetActive(true);
        }
        else
        {
            this.Button.SetActive(false);
        }
    }
    #endregion
    #region Close
    private void CloseAnimation()
    {
        // Closing has no tween: the panels reset and the popup ends immediately.
        this.ResetPanels();
        CloseAnimationComplete();
    }

    private void CloseAnimationComplete()
    {
        this.gameObject.SetActive(false);

        delegate_ResultHandler handler = this.m_ResultHandler;
        this.m_ResultHandler = null;

        // Paging and force state are cleared before the handler runs, so a handler that reopens
        // notices starts fresh.
        this.NowLoadPage = 0;
        this.isForceShow = false;
        this.isNoShowToday = false;

        if (handler != null)
            handler();
    }

    // 버튼 클릭
    public void OnClick_Close()
    {
        if (this.isTouched)
            return;

        this.isTouched = true;
        SoundSystem.PlaySE("SE_Touch", false, 0);

        Debug.Log(this.isNoShowToday);

        // Stores today's date string under this notice's number, which ShowNoticePanel compares
        // against for the rest of the day.
        if (isNoShowToday)
            MainSystem.Instance.SaveLocal_String(string.Format("NoToday{0}", ResultList[NowLoadPage][ClientConsts.NoticeData.No]), System.DateTime.Today.ToString());

        NextNotice();
    }

    public void OnClick_Link()
    {
        if (ResultList[NowLoadPage][ClientConsts.NoticeData.Link] == "-")
            return;

        SoundSystem.PlaySE("SE_Touch", false, 0);

        Application.OpenURL(ResultList[NowLoadPage][ClientConsts.NoticeData.Link]);
    }
    #endregion
}
