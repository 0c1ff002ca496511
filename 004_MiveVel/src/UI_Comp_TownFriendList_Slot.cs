/*
 * One row of the Town friend list, filled in by UI_Comp_TownFriendList. It downloads its
 * illustration from the resource server and destroys that texture when disabled. Its visit button
 * checks a level setting, writes the visit target into MainSystem and loads the Town scene again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_TownFriendList_Slot : MonoBehaviour
{
    /// <summary>
    /// Passed on to MainSystem on a visit, to tell a recommended user apart from a friend.
    /// </summary>
    public bool IsRecommendFriend = false;
    public long UserKey = 0;

    public string IllustFileName = "";

    public RawImage IllustSlot;
    public int FriendLevel = 0;
    public Text AvataLv;
    public Text ArtistCount;
    public Text IllustCount;
    public Text AvataName;
    public Text AvataComment;
    public Text LoginTime;
    public GameObject Recommend;
    public GameObject ButtonVisit;
    public GameObject NowVisiting;
    public void LoadTextureIllust()
    {

        // Built the same way as in UI_Comp_Friend_Slot: the resource folder, a slash, then
        // IllustFileName.
        string m_ImgURL = string.Format("{0}/{1}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], IllustFileName);

        Public_Control.m_WebDownloader.Load_WebImage(m_ImgURL, dlg_ReloadTexture);
    }

    void OnDisable()
    {
        // A disabled slot loses its texture and needs LoadTextureIllust again.
        DestroyImmediate(IllustSlot.texture);
    }

    void dlg_ReloadTexture(Texture arg_Texture)
    {
        IllustSlot.texture = arg_Texture;
    }


    public void OnClick_VisitFriend()
    {
        int Open_Lv = OwlCodeExtensions.OwlStringExtensions.ToInt(MainSystem.Instance.SettingDB["town_friend_visit_limit_lv"]);
        // Users below the setting's level get an alert and no visit.
        if (FriendLevel < Open_Lv)
        {
            SoundSystem.PlaySE("SE_Alert", false);
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[153], Open_Lv));
            return;
        }

        SoundSystem.PlaySE("SE_Touch", false);

        // Set before LoadScene so the Town scene loads the chosen user's town.
        MainSystem.Instance.IsVisitFriend = true;
        MainSystem.Instance.IsVisitRecommendFriend = IsRecommendFriend;
        MainSystem.Instance.VisitFriendName = AvataName.text;
        MainSystem.Instance.VisitFriendLevel = FriendLevel;
        MainSystem.Instance.VisitFriendUserKey = UserKey;

        MainSystem.Instance.LoadScene(ClientConsts.Scene.Town, true);
    }
}
