/*
 * The friend list window in the Town scene. Awake shows the loading overlay and adds the request
 * components. Start asks for recommended users; the friend list then comes from MainSystem's
 * cache, or is fetched when the cache is empty. UpdateFriendList builds one slot per recommended
 * user, then one per friend, hides the overlay and slides the panel in. Closing slides the panel
 * back to its starting height and destroys the window.
 */
using UnityEngine;
using UnityEngine.UI;
using SM_Share.ClientServerPacket.ShareFormat;
using System.Collections.Generic;

public class UI_Comp_TownFriendList : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ListContent;
    public GameObject GenSlot;

    /// <summary>
    /// Starting height saved in Start, so closing returns the panel to where it began.
    /// </summary>
    float OriginalPosY;
    bool isRecommendUser = false;

    /// <summary>
    /// Set by CompleteRecommendFriend and read by UpdateFriendList, which depends on that order.
    /// </summary>
    List<OpenUserPublicData> m_ReCommendFriendList;

    void Awake()
    {
        // The overlay stays up until the end of UpdateFriendList.
        UI_Public.Loading(true);
        // Added here so the GetComponent calls in Start and CompleteRecommendFriend find them.
        this.gameObject.AddComponent<ajax_FriendFind>();
        this.gameObject.AddComponent<ajax_FriendList>();
    }

    void Start()
    {
        OriginalPosY = MainPanel.transform.localPosition.y;

        // The number of recommended users asked for comes from settings.
        this.GetComponent<ajax_FriendFind>().GetRecommendFriendList(CompleteRecommendFriend, OwlCodeExtensions.OwlStringExtensions.ToInt(MainSystem.Instance.SettingDB["town_friend_recommend_cnt"]));
    }

    void CompleteRecommendFriend(bool Result, Dictionary<ClientConsts.FriendCount, int> arg_FriendCount, List<SM_Share.ClientServerPacket.ShareFormat.OpenUserPublicData> FriendList)
    {
        // The list is stored without looking at Result or the counts.
        m_ReCommendFriendList = FriendList;

        // A non-empty cached friend list is reused; an empty one means a server request, with
        // UpdateFriendList as the callback.
        if (MainSystem.Instance.FriendList.Count > 0)
        {
            UpdateFriendList(true);
        }
        else
        {
            this.GetComponent<ajax_FriendList>().GetFriendList(UpdateFriendList);
        }
    }

    void UpdateFriendList(bool Result)
    {

        // Recommended slots are built first, so they sit above the friends in ListContent.
        for (int cnt = 0; cnt < m_ReCommendFriendList.Count; cnt++)
        {
            Transform new_Slot = Instantiate(GenSlot).GetComponent<Transform>();
            // After parenting, the scale is reset to one, since parenting keeps the world scale
            // and can leave the local scale changed.
            new_Slot.SetParent(ListContent);
            new_Slot.localScale = Vector3.one;
            UI_Comp_TownFriendList_Slot m_FSlot = new_Slot.GetComponent<UI_Comp_TownFriendList_Slot>();
            m_FSlot.IsRecommendFriend = true;
            m_FSlot.UserKey = m_ReCommendFriendList[cnt].UserKey;
            m_FSlot.FriendLevel = m_ReCommendFriendList[cnt].Level;
            // String 1153 is a format with the level put in.
            m_FSlot.AvataLv.text = string.Format(MainSystem.Instance.StringDB[1153], m_ReCommendFriendList[cnt].Level);
            m_FSlot.ArtistCount.text = m_ReCommendFriendList[cnt].MandrakeCount.ToString();
            m_FSlot.IllustCount.text = m_ReCommendFriendList[cnt].IllustCount.ToString();
            m_FSlot.AvataName.text = m_ReCommendFriendList[cnt].NickName;
            // Turns the seconds since the last login into display text.
            m_FSlot.LoginTime.text = MainSystem.Instance.Get_BeforeTime(m_ReCommendFriendList[cnt].LastLoginIntervalSecond);
            m_FSlot.AvataComment.text = m_ReCommendFriendList[cnt].Comment;
            m_FSlot.Recommend.SetActive(true);
            CheckVisitButton(m_FSlot.ButtonVisit, m_FSlot.NowVisiting, m_FSlot.AvataName.text);

            // A zero illustration id or one missing from IllustDB falls back to the default file;
            // otherwise the "avata_friend" column names the file.
            if (m_ReCommendFriendList[cnt].AvataIllustId == 0)
            {
                m_FSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
            }
            else if (!MainSystem.Instance.IllustDB.ContainsKey(m_ReCommendFriendList[cnt].AvataIllustId.ToString()))
            {
                m_FSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
            }
            else
            {
                m_FSlot.IllustFileName = MainSystem.Instance.IllustDB[m_ReCommendFriendList[cnt].AvataIllustId.ToString()]["avata_friend"];
            }
            // Each slot starts its own download, and the texture arrives later.
            m_FSlot.LoadTextureIllust();
        }

        // Friends get the same fields, but IsRecommendFriend is false and the Recommend mark is
        // hidden.
        for (int cnt = 0; cnt < MainSystem.Instance.FriendList.Count; cnt++)
        {
            Transform new_Slot = Instantiate(GenSlot).GetComponent<Transform>();
            new_Slot.SetParent(ListContent);
            new_Slot.localScale = Vector3.one;
            UI_Comp_TownFriendList_Slot m_FSlot = new_Slot.GetComponent<UI_Comp_TownFriendList_Slot>();
            m_FSlot.IsRecommendFriend = false;
            m_FSlot.UserKey = MainSystem.Instance.FriendList[cnt].UserKey;
            m_FSlot.FriendLevel = MainSystem.Instance.FriendList[cnt].Level;
            m_FSlot.AvataLv.text = string.Format(MainSystem.Instance.StringDB[1153], MainSystem.Instance.FriendList[cnt].Level);
            m_FSlot.ArtistCount.text = MainSystem.Instance.FriendList[cnt].MandrakeCount.ToString();
            m_FSlot.IllustCount.text = MainSystem.Instance.FriendList[cnt].IllustCount.ToString();
            m_FSlot.AvataName.text = MainSystem.Instance.FriendList[cnt].NickName;
            m_FSlot.LoginTime.text = MainSystem.Instance.Get_BeforeTime(MainSystem.Instance.FriendList[cnt].LastLoginIntervalSecond);
            m_FSlot.AvataComment.text = MainSystem.Instance.FriendList[cnt].Comment;
            m_FSlot.Recommend.SetActive(false);
            CheckVisitButton(m_FSlot.ButtonVisit, m_FSlot.NowVisiting, m_FSlot.AvataName.text);

            if (MainSystem.Instance.FriendList[cnt].AvataIllustId == 0)
            {
                m_FSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
            }
            else if (!MainSystem.Instance.IllustDB.ContainsKey(MainSystem.Instance.FriendList[cnt].AvataIllustId.ToString()))
            {
                m_FSlot.IllustFileName = MainSystem.Instance.SettingDB["default_illust_filename"];
            }
            else
            {
                m_FSlot.IllustFileName = MainSystem.Instance.IllustDB[MainSystem.Instance.FriendList[cnt].AvataIllustId.ToString()]["avata_friend"];
            }
            m_FSlot.LoadTextureIllust();
        }

        UI_Public.Loading(false);
        SoundSystem.PlaySE("SE_windowopen", false);
        // Slides the panel to local Y -15 over 0.3 seconds.
        LeanTween.moveLocalY(MainPanel, -15, 0.3f).setEaseInOutQuad();
    }

    void CheckVisitButton(GameObject VisitButton, GameObject VisiteNowText ,string FriendName)
    {
        // Until tutorial index 2 is complete, neither the visit button nor the visiting text
        // shows.
        if (!MainSystem.Instance.TutorialComplete[2])
        {
            VisitButton.SetActive(false);
            VisiteNowText.SetActive(false);
            return;
        }
        // The friend being visited is matched by nickname and shows the visiting text instead of
        // the button.
        if (MainSystem.Instance.IsVisitFriend && MainSystem.Instance.VisitFriendName == FriendName)
        {
            VisitButton.SetActive(false);
            VisiteNowText.SetActive(true);
        }
        else
        {
            VisitButton.SetActive(true);
            VisiteNowText.SetActive(false);
        }
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch", false);
        // The window is destroyed only after the slide-out finishes, and the slots go with it as
        // children of ListContent.
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    void OnComplete_CloseWin()
    {
        Destroy(this.gameObject);
    }
}
