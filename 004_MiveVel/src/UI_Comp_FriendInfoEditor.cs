/*
 * Shows a panel for editing the player's own profile: nickname, comment, avatar icon and
 * illustration. Each edit goes through an input or selection window, then a server call through
 * ajax_Account or ajax_UserData. On success it redraws from MainSystem.PlayerData and sets
 * isChangeValue. ShowInfoEditor must be called first: it adds the request components, fills the
 * fields and slides the panel in. Closing slides the panel back to its starting height and, if
 * anything changed, sends m_Method to m_Target so the window that opened the editor can refresh.
 */
using UnityEngine;
using SM_Share.ClientServerPacket.ShareFormat;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_FriendInfoEditor : MonoBehaviour
{
    public GameObject MainPanel;

    public Image ArtistIcon;
    public Image IllustImage;
    public Text Text_Nickname;
    public Text Text_Comment;
    public Image Icon_PriceNick;
    public Text Text_PriceNick;

    /// <summary>
    /// Panel height before the open animation, restored on close.
    /// </summary>
    private float OriginalPosY;
    private int PriceChangeNickname;
    /// <summary>
    /// Set by any successful edit; decides whether the caller is notified on close.
    /// </summary>
    private bool isChangeValue;

    private GameObject m_Target;
    private string m_Method;

    public void ShowInfoEditor (GameObject a_target, string a_method)
    {
        gameObject.AddComponent<ajax_Account> ();
        gameObject.AddComponent<ajax_UserData> ();

        m_Target = a_target;
        m_Method = a_method;

        // The price is read once at open as a number, while the label below shows the raw setting
        // text.
        PriceChangeNickname = MainSystem.Instance.SettingDB ["change_nick_cash"].ToInt ();

        Text_Nickname.text = MainSystem.Instance.PlayerData [ClientConsts.PlayerData.Nick];
        Text_Comment.text = MainSystem.Instance.PlayerData [ClientConsts.PlayerData.Comment];

        Icon_PriceNick.sprite = MainSystem.Instance.PublicIcon ["icon_Cash"]; 
        Text_PriceNick.text = MainSystem.Instance.SettingDB ["change_nick_cash"];

        UpdateInfoAvata ();
        UpdateInfoIllust ();

        // Read before the slide-in starts, so it holds the resting height that OnClick_Close
        // returns to.
        OriginalPosY = MainPanel.transform.localPosition.y;

        SoundSystem.PlaySE ("SE_windowopen");
        LeanTween.moveLocalY (MainPanel, -15f, 0.3f).setEaseInOutQuad ();
    }

    private void UpdateInfoAvata ()
    {
        // With no leader ("0") the icon keeps whatever sprite it already has.
        if (MainSystem.Instance.PlayerData [ClientConsts.PlayerData.LeaderID] == "0") {
            return;
        }

        // The player's avatar icon id maps through AvataIconDB to an image name, which then keys
        // the sprite.
        if (MainSystem.Instance.AvataIconDB.ContainsKey (MainSystem.Instance.PlayerData [ClientConsts.PlayerData.AvataIcon])) {
            ArtistIcon.sprite = MainSystem.Instance.AvataIcon [MainSystem.Instance.AvataIconDB [MainSystem.Instance.PlayerData [ClientConsts.PlayerData.AvataIcon]] ["image"]];
        }
    }

    private void UpdateInfoIllust ()
    {
        if (MainSystem.Instance.PlayerData [ClientConsts.PlayerData.IllustID] == "0") {
            // The default illustration's file name is turned into a sprite key. The text before
            // the first '.' has its first character dropped, and "i" is put back in front, so a
            // name like i12.png gives i12.
            string[] tmp_DefaultIllustID = MainSystem.Instance.SettingDB ["default_illust_filename"].Split ('.');
            string TmpIllustID = tmp_DefaultIllustID [0].Remove (0, 1); // remove 'i'
            IllustImage.sprite = MainSystem.Instance.IllustIcon [string.Format ("i{0}", TmpIllustID)];
        }
        else {
            IllustImage.sprite = MainSystem.Instance.IllustIcon [MainSystem.Instance.IllustDB [MainSystem.Instance.PlayerData [ClientConsts.PlayerData.IllustID]] ["icon"]];
        }
    }

    public void OnClick_Close ()
    {
        SoundSystem.PlaySE ("SE_Touch");

        LeanTween.moveLocalY (MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad ().setOnComplete (OnComplete_CloseWin);
    }

    private void OnComplete_CloseWin ()
    {
        // Unity reports a destroyed m_Target as null, so a caller closed in the meantime is
        // skipped. DontRequireReceiver keeps the message from raising an error if no method of
        // that name exists.
        if (isChangeValue && m_Target != null) {
            Debug.Log ("Change Prvious Window Info!");
            m_Target.SendMessage (m_Method, SendMessageOptions.DontRequireReceiver);
        }

        GameObject.Destroy (gameObject);
    }

    // Change Nickname
    public void OnClick_ChangeNickName ()
    {
        SoundSystem.PlaySE ("SE_Touch");

        // The input window opens only when Check_Cost passes for the nickname price.
        if (!MainSystem.Instance.Check_Cost (GlobalConsts.ItemTypes.CURRENCY, 2, PriceChangeNickname)) {
            return;
        }

        UI_Public.m_Input.ShowInput (MainSystem.Instance.StringDB [106], MainSystem.Instance.PlayerData [ClientConsts.PlayerData.Nick], MainSystem.Instance.StringDB [501], ResultInputNickname, 2, 10);
    }

    private void ResultInputNickname (ClientConsts.Confirm Result, string InputString)
    {
        if (Result == ClientConsts.Confirm.Cancel) {
            return;
        }

        if (!MainSystem.Instance.IsApprovedWord (InputString)) {
            SoundSystem.PlaySE ("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [163], null, false);
            return;
        }
        UI_Public.Loading (true);
        GetComponent<ajax_Account> ().CheckNickname (InputString, ResultCheckNickname);
    }

    /// <summary>
    /// The loading overlay stays on across both requests. It is cleared here when the name is
    /// rejected, or in ResultChangeNickname after the update.
    /// </summary>
    private void ResultCheckNickname (bool Result, string InputNick)
    {
        if (Result) {
            GetComponent<ajax_UserData> ().UpdateUserNickname (InputNick, ResultChangeNickname);
        }
        else {
            UI_Public.Loading (false);
        }
    }

    private void ResultChangeNickname (bool Result)
    {
        UI_Public.Loading (false);

        if (Result) {
            isChangeValue = true;
            // Shown from PlayerData rather than the typed text, and the top bar info is refreshed
            // as well.
            Text_Nickname.text = MainSystem.Instance.PlayerData [ClientConsts.PlayerData.Nick];
            UI_Main.m_Top.Update_UI_Info ();
        }
    }

    // Change Comment
    public void OnClick_ChangeComment ()
    {
        SoundSystem.PlaySE ("SE_Touch");
        UI_Public.m_Input.ShowInput (MainSystem.Instance.StringDB [266], MainSystem.Instance.PlayerData [ClientConsts.PlayerData.Comment], MainSystem.Instance.StringDB [501], ResultInputComment, 2, 30);
    }

    private void ResultInputComment (ClientConsts.Confirm Result, string InputString)
    {
        if (Result == ClientConsts.Confirm.Cancel) {
            return;
        }

        if (!MainSystem.Instance.IsApprovedWord (InputString)) {
            SoundSystem.PlaySE ("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [163], null, false);
            return;
        }

        UI_Public.Loading (true);
        GetComponent<ajax_UserData> ().UpdateUserComment (InputString, ResultChangeComment);
    }

    private void ResultChangeComment (bool Result)
    {
        UI_Public.Loading (false);

        if (Result) {
            isChangeValue = true;
            Text_Comment.text = MainSystem.Instance.PlayerData [ClientConsts.PlayerData.Comment];
        }
    }

    // Select Artist
    public void OnClick_OpenAvataSelectWindow ()
    {
        SoundSystem.PlaySE ("SE_Touch");
        // The result method is passed by name as a string, so renaming ResultSelectAvataID
        // requires changing this argument too.
        UI_Game.OpenSelectAvataIcon (gameObject, "ResultSelectAvataID");
    }

    private void ResultSelectAvataID (object AvataIconID)
    {
        Debug.Log ("SelectArtistData " + AvataIconID);
        UI_Public.Loading (true);
        // Sends the chosen avatar value together with the current IllustID; the illustration path
        // below does the reverse, keeping the current LeaderID.
        GetComponent<ajax_UserData> ().UpdateUserAvata ((string)AvataIconID, MainSystem.Instance.PlayerData [ClientConsts.PlayerData.IllustID], GlobalConsts.CurrencyTypes.COIN, "0", ResultChangeAvata);
    }

    private void ResultChangeAvata (bool Result)
    {
        UI_Public.Loading (false);

        if (Result) {
            isChangeValue = true;
            UpdateInfoAvata ();
        }
    }

    // Select Illust
    public void OnClick_OpenIllustSelectWindow ()
    {
        // The selector opens only if at least one illustration is unlocked; otherwise an alert is
        // shown instead.
        if (MainSystem.Instance.GetTotalCountOfUnlockIllust () > 0) {
            SoundSystem.PlaySE ("SE_Touch");
            UI_Game.OpenSelectIllust (gameObject, "ResultSelectIllustID");
        }
        else {
            SoundSystem.PlaySE ("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox (MainSystem.Instance.StringDB [141], null, false);
        }
    }

    private void ResultSelectIllustID (object IllustID)
    {
        Debug.Log ("SelectIllustData " + IllustID);
        UI_Public.Loading (true);
        GetComponent<ajax_UserData> ().UpdateUserAvata (MainSystem.Instance.PlayerData [ClientConsts.PlayerData.LeaderID], (string)IllustID, GlobalConsts.CurrencyTypes.COIN, "0", ResultChangeIllust);
    }

    private void ResultChangeIllust (bool Result)
    {
        UI_Public.Loading (false);

        if (Result) {
            isChangeValue = true;
            UpdateInfoIllust ();
        }
    }
}
