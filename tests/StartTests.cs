// The start, headless and in-process: the player (stubs/UnityPlayer) against the GameServer stand-in
// on a free loopback port serving 004_MiveVel/Content. From the Logo through the Update chain to the
// Title's first-login panel; and with saved account keys, through the login chain into the Game scene.
using System;
using System.IO;
using SM_Share.ClientServerPacket.ToClient;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    [Collection("Engine")]
    public class StartTests : GameTestBase
    {
        [Fact]
        public void LogoToFirstLoginPanel()
        {
            StartToTitle(data);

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
            long key = UserKey;   // (its keys saved)
            StartToTitle(data);

            // refused currency: the login stops at the title, to be tapped again
            lock (server.ResultNumbers) server.ResultNumbers["GetCurrency.aspx"] = (int)GetCurrencyResponse.Results.NotExistAccountFromUUID;
            Tap("PanelAleadyLogin", "send PanelAleadyLogin OnClick_Button PanelAleadyLogin");
            Assert.True(player.RunUntil(() => !UI_Public.isLoading, 10f));
            Assert.Equal(0, Sent("GetMeteorList"));
            lock (server.ResultNumbers) server.ResultNumbers.Remove("GetCurrency.aspx");

            Tap("PanelAleadyLogin", "send PanelAleadyLogin OnClick_Button PanelAleadyLogin");
            Assert.False(Active("PanelFirstLogin"));
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 60f), "no Game scene");
            player.RunFor(1f);

            Assert.True(Active("Scene_Game"));
            Assert.Equal(1, MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv]);
            Assert.Equal(GlobalConsts.MAX_FLOWER_COUNT, MainSystem.Instance.FlowerData.Count);
            Assert.Equal(key.ToString(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey]);
            Assert.True(MainSystem.Instance.isIllustShow);
        }
    }
}
