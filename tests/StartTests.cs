// The start, headless and in-process: the player (stubs/UnityPlayer) against the GameServer stand-in
// on a free loopback port serving 004_MiveVel/Content. From the Logo through the Update chain to the
// Title's first-login panel; and with saved account keys, through the login chain into the Game scene.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    [Collection("Engine")]
    public class StartTests : GameTestBase
    {
        static bool Active(string name)
        {
            return GameObject.Find(name) != null;
        }

        /// <summary>
        /// Runs until the object is active and its opening animation is over, then taps (the input
        /// lines a person's taps stand for).
        /// </summary>
        void Tap(string waitFor, params string[] lines)
        {
            Assert.True(player.RunUntil(() => Active(waitFor), 30f), "not shown: " + waitFor);
            player.RunFor(1f);
            foreach (string line in lines) player.Handle(line);
        }

        /// <summary>Logo, Update chain (download warning), Title: both terms and the notice.</summary>
        void StartToTitle()
        {
            player.Start(url, data);
            Tap("UI_MsgBox", "send UI_MsgBox OnClick_Close");
            Tap("UI_Terms(Clone)", "type CheckAgree on", "send UI_Terms(Clone) OnClick_Close");
            player.RunFor(1f);   // the first terms close; the second opens
            Tap("UI_Terms(Clone)", "type CheckAgree on", "send UI_Terms(Clone) OnClick_Close");
            Tap("UI_Notice", "send UI_Notice OnClick_Close");
        }

        [Fact]
        public void LogoToFirstLoginPanel()
        {
            StartToTitle();

            Assert.True(player.RunUntil(() => Active("PanelFirstLogin"), 10f));
            Assert.Equal("Title", SceneManager.GetActiveScene().name);
            Assert.False(Active("PanelAleadyLogin"));
            Assert.Equal("eng", MainSystem.Instance.Lang);
            Assert.Equal("1", MainSystem.Instance.SettingDB["content_ver"]);
            Assert.True(MainSystem.Instance.StringDB.Count > 0);
            Assert.True(MainSystem.Instance.UIImage.ContainsKey("title_image"));
            Assert.NotNull(MainSystem.Instance.TitleBGM);
            Assert.True(File.Exists(Path.Combine(data, "db.unity3d")));
            Assert.Equal("1", PlayerPrefs.GetString("TermsOfPrivacy"));
        }

        [Fact]
        public void SavedKeysLoginToGameScene()
        {
            Application.PersistentDataPathOverride = data;
            PlayerPrefs.SetString("UUID", "11111111-2222-3333-4444-555555555555");
            PlayerPrefs.SetString("UserKey", "7");
            PlayerPrefs.SetString("SVKey", "1");
            StartToTitle();

            Tap("PanelAleadyLogin", "send PanelAleadyLogin OnClick_Button PanelAleadyLogin");
            Assert.False(Active("PanelFirstLogin"));
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 60f), "no Game scene");
            player.RunFor(1f);

            Assert.True(Active("Scene_Game"));
            Assert.Equal(1, MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]);
            Assert.Equal(20, MainSystem.Instance.FlowerData.Count);
            Assert.Equal("7", MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey]);
            Assert.True(MainSystem.Instance.isIllustShow);
        }
    }
}
