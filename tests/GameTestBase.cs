// What every test of the running game starts from: the GameServer stand-in on a free loopback port
// serving 004_MiveVel/Content, a data folder of its own, and the player (stubs/UnityPlayer) at ten game
// seconds per real second (the game's stall timeouts, 10 s of game time, still outlast a loopback
// download). The game's log is not printed. Dispose stops the server and resets the engine. The
// helpers below are the taps and waits the job tests share.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GameServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityPlayer;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    public abstract class GameTestBase : IDisposable
    {
        protected readonly GameServerStandIn server = new GameServerStandIn();
        protected readonly string url;
        // (a test may use more folders named data + a suffix; they are deleted too)
        protected readonly string data;
        protected readonly Player player = new Player { Step = 1f / 30f, Speed = 10f };
        readonly TextWriter console = Console.Out;

        protected GameTestBase()
        {
            data = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server.Start(port, ContentFolder());
            url = "http://127.0.0.1:" + port;
            Console.SetOut(TextWriter.Null);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            server.Stop();
            EngineLoop.Reset();
            Application.PersistentDataPathOverride = null;
            foreach (string dir in Directory.GetDirectories(Path.GetTempPath(), Path.GetFileName(data) + "*"))
                try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        protected static MainSystem Game { get { return MainSystem.Instance; } }
        protected static bool Active(string name) { return GameObject.Find(name) != null; }
        /// <summary>The message box's text while it is shown, else null.</summary>
        protected static string MsgBox() { return Active("UI_MsgBox") ? UI_Public.m_MsgBox.lbl_text.text : null; }
        /// <summary>How many times the server answered the page.</summary>
        protected int Sent(string page) { return server.Answered.Count(p => p == page + ".aspx"); }

        /// <summary>Runs until the object is shown and its opening animation is over, then taps (the input lines).</summary>
        protected void Tap(string waitFor, params string[] lines)
        {
            Assert.True(player.RunUntil(() => Active(waitFor), 30f), "not shown: " + waitFor);
            player.RunFor(1f);
            foreach (string line in lines) player.Handle(line);
        }

        /// <summary>Taps the shown object (a path) with the method its button calls.</summary>
        protected void Press(string path, string method = "OnClick_Slot") { Tap(path, "send " + path + " " + method); }

        /// <summary>Runs until a message box is up; closes it and waits for what it leads to; its text.</summary>
        protected string Message()
        {
            Tap("UI_MsgBox");
            string text = UI_Public.m_MsgBox.lbl_text.text;
            player.Handle("send UI_MsgBox OnClick_Close");
            Assert.True(player.RunUntil(() => !Active("UI_MsgBox") && !UI_Public.isLoading, 10f), "message not closed");
            player.RunFor(0.5f);
            return text;
        }

        /// <summary>Types the text into the shown input box and confirms it.</summary>
        protected void Type(string text)
        {
            Tap("UI_InputText", "type InputObj " + text, "send UI_InputText OnChange_Input " + text, "send UI_InputText OnClick_Confirm");
        }

        /// <summary>Logo, Update chain (download warning), Title: both terms and the notice.</summary>
        protected void StartToTitle(string dataDir)
        {
            player.Start(url, dataDir);
            Tap("UI_MsgBox", "send UI_MsgBox OnClick_Close");
            Tap("UI_Terms(Clone)", "type CheckAgree on", "send UI_Terms(Clone) OnClick_Close");
            player.RunFor(1f);   // the first terms close; the second opens
            Tap("UI_Terms(Clone)", "type CheckAgree on", "send UI_Terms(Clone) OnClick_Close");
            Tap("UI_Notice", "send UI_Notice OnClick_Close");
        }

        /// <summary>
        /// Saved keys of account 7 (terms, download warning and today's notice already seen), the login
        /// chain, the Game scene. `account` gives the account's state as its server would (applied as the
        /// login loads the Game scene); unless `tutorial`, the tutorials are done (quests 593-600 claimed).
        /// </summary>
        protected void ToGame(Action account = null, bool tutorial = false)
        {
            Application.PersistentDataPathOverride = data;
            foreach (string[] pref in new[] { new[] { "UUID", "11111111-2222-3333-4444-555555555555" }, new[] { "UserKey", "7" }, new[] { "SVKey", "1" },
                     new[] { "DownloadWarning", "1" }, new[] { "TermsOfService", "1" }, new[] { "TermsOfPrivacy", "1" }, new[] { "NoToday1", DateTime.Today.ToString() } })
                PlayerPrefs.SetString(pref[0], pref[1]);
            player.Start(url, data);
            Action<string> build = SceneManager.OnLoadRequested;
            bool loggedIn = false;
            SceneManager.OnLoadRequested = scene =>
            {
                if (scene == "Game" && !loggedIn)
                {
                    loggedIn = true;
                    for (int quest = 593; quest <= 600 && !tutorial; quest++)
                        Game.DataList_BoolType[ClientConsts.GameData.CollectionReward].SetEnable(quest);
                    if (account != null) account();
                }
                build(scene);
            };
            Assert.True(player.RunUntil(() => Active("PanelAleadyLogin"), 60f), "no title");
            Tap("PanelAleadyLogin", "send PanelAleadyLogin OnClick_Button PanelAleadyLogin");
            // An account with a leader sees its cut-in first: a tap finishes its text, the next closes it.
            for (int tap = 0; tap < 3 && !player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 20f); tap++)
                if (Object.FindObjectOfType<UI_Comp_Cutin>() != null) Object.FindObjectOfType<UI_Comp_Cutin>().OnClick_Close();
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Game", 20f), "no Game scene");
            player.RunFor(1f);
        }

        static string ContentFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "MiveVel.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "004_MiveVel", "Content");
        }
    }
}
