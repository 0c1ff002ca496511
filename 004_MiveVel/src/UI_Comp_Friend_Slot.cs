/*
 * One row in the friend panels, holding the display widgets and passing clicks to the panel that
 * owns it along with DataIndex. It downloads an illustration texture from the resource server and
 * sets up a Spine avatar with its dress. Friend deletion goes through a confirm box first. The
 * visit button checks a level setting, writes the visit target into MainSystem and then loads the
 * Town scene.
 */
using ClientConsts;
using UnityEngine;
using UnityEngine.UI;
using SM_Share.ClientServerPacket.ShareFormat;
using ShareUserGameDataFormat;
using Spine.Unity;

public class UI_Comp_Friend_Slot : MonoBehaviour
{
    /// <summary>
    /// Each click handler calls into one of these four panels, so a slot only reaches the panel its
    /// buttons lead to.
    /// </summary>
    public UI_Comp_Friend MainPanel;
    public UI_Comp_FriendFind MainPanelFind;
    public UI_Comp_FriendRequest MainPanelRequest;
    public UI_Comp_FriendDel MainPanelDelete;
    public bool isPlayer = false;
    /// <summary>
    /// Position in the owning panel's data, handed back unchanged with every click.
    /// </summary>
    public int DataIndex = 0;

    public SkeletonGraphic FriendSpine;
    public AvataDressEnableStore FriendDress;
    public GameObject MasterShadowImage;
    public GameObject ShadowImage;

    /// <summary>
    /// File name relative to the resource folder.
    /// </summary>
    public string IllustFileName = "";

    public RawImage IllustSlot;
    public Text AvataLv;
    public Text ArtistCount;
    public Text IllustCount;
    public Text AvataName;
    public Text AvataComment;
    public Text LoginTime;

    public GameObject SubMenu_Edit;
    public GameObject SubMenu_Take;
    public GameObject SubMenu_Send;
    public GameObject SubMenu_Aleady;
    public GameObject SubMenu_Del;
    public GameObject ButtonVisit;

    public bool IsRecommendFriend = false;
    public long UserKey = 0;
    public int FriendLevel = 0;

    public void LoadTextureIllust()
    {

        // A folder "res" and a file name "a.png" give "res/a.png".
        string m_ImgURL = string.Format("{0}/{1}", MainSystem.Instance.ResFolder[ServerURL.Resource], IllustFileName);

        Public_Control.m_WebDownloader.Load_WebImage(m_ImgURL, dlg_ReloadTexture);
    }

    /// <summary>
    /// Called by the web downloader when the image arrives, replacing whatever texture the slot
    /// showed.
    /// </summary>
    void dlg_ReloadTexture(Texture arg_Texture)
    {
        IllustSlot.texture = arg_Texture;
    }
    void OnDisable()
    {
        // The downloaded texture is destroyed every time the slot is disabled, so showing it again
        // needs another LoadTextureIllust.
        DestroyImmediate(IllustSlot.texture);
    }

    public void OnClick_SendRequest()
    {
        MainPanelFind.OnClick_SendRequset(DataIndex);
    }

    public void OnClick_RequestAccept()
    {
        MainPanelRequest.OnClick_RequestConfirm(DataIndex, Confirm.Confirm);
    }
    public void OnClick_RequestCancel()
    {
        MainPanelRequest.OnClick_RequestConfirm(DataIndex, Confirm.Cancel);
    }

    public void OnClick_SubMenu(GameObject a_Button)
    {
        // "TakeAleady" returns before the touch sound, so that button does nothing at all.
        if (a_Button.name == "TakeAleady")
        {
            return;
        }
        SoundSystem.PlaySE("SE_Touch", false);
        Debug.Log(a_Button.name);
        // Dispatch is by the clicked GameObject's name; a name not listed here only gets the sound
        // and the log line.
        switch (a_Button.name)
        {
            case "MyInfoEdit":
                MainPanel.OnClick_MyInfoEdit();
                break;
            case "Take":
                MainPanel.OnClick_Friend_PresentTake(DataIndex);
                break;
            case "Send":
                MainPanel.OnClick_Friend_PresentSend(DataIndex);
                break;
            case "FriendDel":
                // Deletion waits for the confirm box, which calls ConfirmDeleteFriend.
                UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[231], MainSystem.Instance.StringDB[30], ConfirmDeleteFriend);
                break;
        }
    }

    void ConfirmDeleteFriend(Confirm result)
    {
        if (result == Confirm.Confirm)
        {
            MainPanelDelete.OnClick_Friend_FriendDel(DataIndex);
        }
    }

    public void SetArtistSpine(SkeletonDataAsset sda, string SkinName)
    {
        FriendSpine.skeletonDataAsset = sda;
        FriendSpine.initialSkinName = SkinName;
        // The stand animation loops.
        FriendSpine.startingAnimation = ArtistAnimationName.stand.ToString();
        FriendSpine.startingLoop = true;
        FriendSpine.Initialize(true);

        // The dress is applied after Initialize because Initialize rebuilds the skeleton.
        SpineSlotManager.Instance.SetArtistDress(FriendSpine.Skeleton, FriendDress);
    }

    public void OnClick_VisitFriend()
    {
        int Open_Lv = OwlCodeExtensions.OwlStringExtensions.ToInt(MainSystem.Instance.SettingDB["town_friend_visit_limit_lv"]);
        // Friends below the setting's level get an alert with that level put into the message, and
        // no scene change.
        if (FriendLevel < Open_Lv)
        {
            SoundSystem.PlaySE("SE_Alert", false);
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[153], Open_Lv));
            return;
        }

        SoundSystem.PlaySE("SE_Touch", false);

        // These values are written before LoadScene so the Town scene can read whom to visit.
        MainSystem.Instance.IsVisitFriend = true;
        MainSystem.Instance.IsVisitRecommendFriend = IsRecommendFriend;
        MainSystem.Instance.VisitFriendName = AvataName.text;
        MainSystem.Instance.VisitFriendLevel = FriendLevel;
        MainSystem.Instance.VisitFriendUserKey = UserKey;

        MainSystem.Instance.LoadScene(Scene.Town, true);

    }
}
