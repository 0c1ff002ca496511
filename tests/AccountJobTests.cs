// The account jobs, headless and in-process: the player against the GameServer
// stand-in on a free loopback port, from the Logo to the title's first-login panel (a new account, a
// recovery code's login) or with saved keys into the Game scene and its Menu -> Account panel; then the taps.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every test here drives the same MainSystem.Instance, PlayerPrefs and scene state, so the
    /// shared xUnit collection keeps these tests from running in parallel with each other.
    /// </summary>
    [Collection("Engine")]
    public class AccountJobTests : GameTestBase
    {
        /// <summary>
        /// Looks up entry id in StringDB and fills its {0} with arg; for example, S(264, 2) puts 2
        /// in that place, while a call without arg passes null, so a {0} in the entry would become
        /// empty.
        /// </summary>
        static string S(int id, object arg = null) { return string.Format(MainSystem.Instance.StringDB[id], arg); }

        /// <summary>Saved keys, the login chain, the Game scene, Menu -> Account.</summary>
        UI_Comp_AccountInfo ToAccountPanel()
        {
            // Goes through the Logo and title with the saved keys into the Game scene, then opens
            // Menu -> Account from the bottom bar.
            ToGame();
            Tap("UI_Bottom", "send UI_Bottom OnClick_Button GardenMenu");
            Tap("Panel_Menu", "send Panel_Menu OnClick_Button Account");
            // The wait ends only once two GetAccountLinkList counts are reached and loading is
            // over. The extra second lets the panel settle before FindObjectOfType, which returns
            // null if no UI_Comp_AccountInfo exists.
            Assert.True(player.RunUntil(() => Sent("GetAccountLinkList") == 2 && !UI_Public.isLoading, 10f));
            player.RunFor(1f);
            return UnityEngine.Object.FindObjectOfType<UI_Comp_AccountInfo>();
        }

        [Fact]
        public void CreateAccountWithNickname()
        {
            StartToTitle(data);
            // A guest account: the novel is closed once before the nickname is typed and once
            // after, and only then does the Game scene load.
            Tap("PanelFirstLogin", "send PanelFirstLogin OnClick_Button NewGame");
            Tap("PanelNewGame(Clone)", "send PanelNewGame(Clone) OnClick_CreateUserData Guest");
            Tap("UI_Novel(Clone)", "send UI_Novel(Clone) OnClick_Close");
            Type("Tester");
            Tap("UI_Novel(Clone)", "send UI_Novel(Clone) OnClick_Close");
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 60f), "no Game scene");

            Assert.Equal(1, Sent("CreateAccount"));
            // The saved UserKey must not be empty, and both saved keys must equal the ones held in
            // PlayerData, so a later start can log in with them.
            Assert.NotEqual("", PlayerPrefs.GetString("UserKey"));
            Assert.Equal(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey], PlayerPrefs.GetString("UserKey"));
            Assert.Equal(MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID], PlayerPrefs.GetString("UUID"));
            Assert.Equal("Tester", MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick]);   // as the server keeps it
        }

        [Fact]
        public void UnlinkedFacebookUserAndRefusedNicknames()
        {
            StartToTitle(data);
            // Facebook's user has no account linked: the server's link check finds none, so a new account is made.
            Tap("PanelFirstLogin", "send PanelFirstLogin OnClick_Button NewGame");
            Tap("PanelNewGame(Clone)", "send PanelNewGame(Clone) OnClick_CreateUserData Facebook");
            Tap("UI_Novel(Clone)", "send UI_Novel(Clone) OnClick_Close");
            Tap("UI_InputText", "send UI_InputText OnClick_Confirm");
            Assert.Equal(S(264, 2), Message());
            Type("A");
            Assert.Equal(S(264, 2), Message());
            Assert.Equal(0, Sent("CheckExistNick"));
            Assert.Equal(1, Sent("CheckAccountLinkWithBender"));

            // The server's "taken": its message, the input again.
            Request<CreateAccountRequest, CreateAccountResponse>(new CreateAccountRequest { Nick = "Taken" });   // another account's
            Type("Taken");
            Assert.Equal(S(204, "Taken"), Message());
            Assert.True(Active("UI_InputText"));
            // After the refusal, the input is still shown and the loading overlay is hidden, so
            // the user can type again.
            Assert.False(UI_Public.m_Loading.activeSelf);

            // The word filter: refused before any request.
            Type("badword");
            // CheckExistNick stays at 1, the count from "Taken", and nothing is created, so the
            // UUID saved in PlayerPrefs stays empty.
            Assert.Equal(S(163), Message());
            Assert.Equal(1, Sent("CheckExistNick"));
            Assert.Equal(0, Sent("CreateAccount"));
            Assert.Equal("", PlayerPrefs.GetString("UUID"));
        }

        [Fact]
        public void RecoveryCodeThenLoginWithItOnANewDevice()
        {
            UI_Comp_AccountInfo info = ToAccountPanel();
            Assert.Equal(S(1177), info.RecoverCode.text);

            Tap("UI_AccountInfo(Clone)", "send UI_AccountInfo(Clone) OnClick_GetRecoverCode");
            // The panel shows the code wrapped in size markup. The regex takes the text between
            // <size=24> and </size>; if nothing matches, Groups[1].Value is "".
            Assert.True(player.RunUntil(() => info.RecoverCode.text.StartsWith("<size"), 10f), "no code shown");
            string code = Regex.Match(info.RecoverCode.text, "<size=24>(.*)</size>").Groups[1].Value;
            Tap("ButtonCopyClipboard", "send UI_AccountInfo(Clone) OnClick_CopyClipboardTicket");
            Assert.Equal(S(123), Message());
            Assert.Equal(code, GUIUtility.systemCopyBuffer);
            // A second code while this one is unexpired: refused.
            player.Handle("send UI_AccountInfo(Clone) OnClick_GetRecoverCode");
            Assert.Equal(S(155), Message());
            // RegistAccountWithLinkBender stays at 1, so the refused second code produced no
            // second request.
            Assert.Equal(1, Sent("RegistAccountWithLinkBender"));

            // Another device: a code no account holds is refused; the code (pasted) logs into the account.
            string[] keys = { PlayerPrefs.GetString("UserKey"), PlayerPrefs.GetString("UUID") };
            StartToTitle(data + "-2");
            // Two tries on the new device: first a code that no account holds, then the clipboard
            // text, which must equal the code. The message is checked only for the refused token,
            // since the real one leads on to the Game scene.
            foreach (string token in new[] { "NOSUCHCODE00", GUIUtility.systemCopyBuffer })
            {
                Tap("PanelFirstLogin", "send PanelFirstLogin OnClick_Button NewGame");
                Tap("PanelNewGame(Clone)", "send PanelNewGame(Clone) OnClick_CreateUserData OwlToken");
                Type(token);
                if (token != code) Assert.Equal(S(288, (int)GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET), Message());
            }
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 60f), "no Game scene");
            // xUnit compares the two arrays element by element, so the new device must end up with
            // the same UserKey and UUID.
            Assert.Equal(keys, new[] { PlayerPrefs.GetString("UserKey"), PlayerPrefs.GetString("UUID") });
            Assert.Equal(0, Sent("CreateAccount"));
        }

        [Fact]
        public void LinkAndUnlinkThenLinkedLoginOnANewDevice()
        {
            UI_Comp_AccountInfo info = ToAccountPanel();

            // Facebook signs in this machine's user; the server keeps the link, and the toggle shows it.
            player.Handle("send UI_AccountInfo(Clone) OnClick_CheckAccountFacebook true");
            // Linking and unlinking alternate between two messages. Each toggle text is waited on,
            // because it changes only after the server's answer arrives.
            Assert.Equal(S(272), Message());
            Assert.True(player.RunUntil(() => info.ConnectButton_FB_State.text == S(166), 10f), "not linked");
            player.Handle("send UI_AccountInfo(Clone) OnClick_CheckAccountFacebook false");
            Assert.Equal(S(285), Message());
            Assert.True(player.RunUntil(() => info.ConnectButton_FB_State.text == S(167), 10f), "still linked");
            player.Handle("send UI_AccountInfo(Clone) OnClick_CheckAccountFacebook true");
            Assert.Equal(S(272), Message());
            // Google Play first asks for the accounts permission, which the device grants.
            player.Handle("send UI_AccountInfo(Clone) OnClick_CheckAccountGoogle true");
            // The Google Play tap shows two messages in order: the permission prompt, then the
            // same link message as before.
            Assert.Equal(S(172), Message());
            Assert.Equal(S(272), Message());

            // Another device: Facebook finds the link and logs into the account.
            string[] keys = { PlayerPrefs.GetString("UserKey"), PlayerPrefs.GetString("UUID") };
            StartToTitle(data + "-2");
            Tap("PanelFirstLogin", "send PanelFirstLogin OnClick_Button NewGame");
            Tap("PanelNewGame(Clone)", "send PanelNewGame(Clone) OnClick_CreateUserData Facebook");
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 60f), "no Game scene");
            Assert.Equal(keys, new[] { PlayerPrefs.GetString("UserKey"), PlayerPrefs.GetString("UUID") });
            Assert.Equal(0, Sent("CreateAccount"));

            // Another account linking the same user: the server's refusal, its message.
            CreateAccountResponse other = Request<CreateAccountRequest, CreateAccountResponse>(new CreateAccountRequest { Nick = "Other" });
            // The override is set before the two SetString calls, so they run with the same
            // directory that StartToTitle is then given; the title then finds this other account's
            // keys.
            Application.PersistentDataPathOverride = data + "-3";
            PlayerPrefs.SetString("UUID", other.UUID);
            PlayerPrefs.SetString("UserKey", other.UserKey.ToString());
            StartToTitle(data + "-3");
            Tap("PanelAleadyLogin", "send PanelAleadyLogin OnClick_Button PanelAleadyLogin");
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 60f), "no Game scene");
            for (int i = 0; i < MainSystem.Instance.TutorialComplete.Length; i++) MainSystem.Instance.TutorialComplete[i] = true;
            Tap("UI_Bottom", "send UI_Bottom OnClick_Button GardenMenu");
            Tap("Panel_Menu", "send Panel_Menu OnClick_Button Account");
            Tap("UI_AccountInfo(Clone)", "send UI_AccountInfo(Clone) OnClick_CheckAccountFacebook true");
            // This account tries to link the same Facebook user that is already linked to the
            // first account, and the message shown is the server's refusal.
            Assert.Equal(S(290), Message());
        }

        [Fact]
        public void DeleteAccount()
        {
            ToAccountPanel();
            string[] keys = { PlayerPrefs.GetString("UserKey"), PlayerPrefs.GetString("UUID") };

            player.Handle("send UI_AccountInfo(Clone) OnClick_DeleteAccount");
            Tap("UI_Confirm", "send UI_Confirm OnClick_Confirm");
            Tap("UI_InputText");
            // The confirm input shows a four-digit code, and the first run of four digits in its
            // label is taken as that code.
            string code = Regex.Match(UI_Public.m_Input.lbl_text.text, @"\d{4}").Value;
            // This always types a wrong code: if the label shows 4821, 1000 is typed, and if it
            // shows 1000, 1001 is typed. Because of that, no DeleteAccount is sent.
            Type(code == "1000" ? "1001" : "1000");
            Assert.Equal(S(284), Message());
            Assert.Equal(0, Sent("DeleteAccount"));

            player.Handle("send UI_AccountInfo(Clone) OnClick_DeleteAccount");
            Tap("UI_Confirm", "send UI_Confirm OnClick_Confirm");
            Tap("UI_InputText");
            Type(Regex.Match(UI_Public.m_Input.lbl_text.text, @"\d{4}").Value);
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Update", 10f), "no Update scene");
            Assert.Equal(1, Sent("DeleteAccount"));
            // The "-" default tells a stored empty value apart from a missing key. Both keys are
            // now empty strings, while TermsOfService has been removed altogether.
            Assert.Equal("", PlayerPrefs.GetString("UUID", "-"));
            Assert.Equal("", PlayerPrefs.GetString("UserKey", "-"));
            Assert.Equal("-", PlayerPrefs.GetString("TermsOfService", "-"));

            // Its keys, saved on another device, are refused: the title can't confirm the account.
            Application.PersistentDataPathOverride = data + "-2";
            PlayerPrefs.SetString("UserKey", keys[0]);
            PlayerPrefs.SetString("UUID", keys[1]);
            StartToTitle(data + "-2");
            Assert.Equal(S(201), Message());
            // Without a confirmed account, the title does not offer the already-logged-in panel.
            Assert.False(Active("PanelAleadyLogin"));
        }
    }
}
