// What every test of the running game starts from: the GameServer stand-in on a free loopback port
// serving 004_MiveVel/Content, a data folder of its own, and the player (stubs/UnityPlayer) at ten game
// seconds per real second (the game's stall timeouts, 10 s of game time, still outlast a loopback
// download). The game's log is not printed. Dispose stops the server and resets the engine. The
// helpers below are the taps and waits the job tests share.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using OwlLibForUnity.Network.Packet.DataSerializer;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientSupport;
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
        // the test's account on the server (see UserKey), and the quest ids its gifts are claimed under
        long userKey;
        string uuid;
        int gift = 1100;
        bool loggedIn;
        // the pages of the test's own requests (Request), which Sent leaves out
        readonly List<string> requested = new List<string>();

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
        /// <summary>How many times the server answered the game's requests for the page.</summary>
        protected int Sent(string page) { return server.Answered.Count(p => p == page + ".aspx") - requested.Count(p => p == page + ".aspx"); }

        /// <summary>Sends the request through the packet library, as the game does, and waits for the server's answer.</summary>
        protected TResponse Request<TRequest, TResponse>(TRequest request) where TRequest : IToServerPacketBase where TResponse : class, IToClientPacketBase
        {
            var worker = new SMClientSupportLogicWorker();
            worker.CreateHttpRequester(url + "/", (message, e) => { }, new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerRequest()),
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerResponse()));
            TResponse answer = null;
            requested.Add(request.PageName);
            worker.HttpGameRequster.RequestNormal<TRequest, TResponse>(request, (response, sent) => answer = response, (state, message) => { }, false);
            worker.ResetTimer();
            for (var watch = Stopwatch.StartNew(); answer == null && watch.Elapsed < TimeSpan.FromSeconds(10); Thread.Sleep(5)) worker.Update();
            Assert.NotNull(answer);
            return answer;
        }

        /// <summary>
        /// The test's account: made on the server the first time, as a new game makes it (CreateAccount,
        /// nickname Tester), its keys saved in the data folder as the game saves them.
        /// </summary>
        protected long UserKey
        {
            get
            {
                if (userKey == 0)
                {
                    CreateAccountResponse made = Request<CreateAccountRequest, CreateAccountResponse>(new CreateAccountRequest { Nick = "Tester" });
                    userKey = made.UserKey;
                    uuid = made.UUID;
                    Application.PersistentDataPathOverride = data;
                    PlayerPrefs.SetString("UUID", uuid);
                    PlayerPrefs.SetString("UserKey", userKey.ToString());
                    PlayerPrefs.SetString("SVKey", made.ServiceSerial.ToString());
                }
                return userKey;
            }
        }

        /// <summary>
        /// Gives the account this much on its server, as a collect quest's reward (a quest id past the
        /// content's); once logged in, the client's copy too, as a reward's reply does.
        /// </summary>
        protected void Give(GlobalConsts.ItemTypes type, int id, int count)
        {
            Claim(++gift, type, id, count);
            if (loggedIn) Game.SetUpdateData(type, id, count);
        }

        void Claim(int quest, GlobalConsts.ItemTypes type = GlobalConsts.ItemTypes.NONE, int id = 0, int count = 0)
        {
            var claim = new CompleteCollectQuestRequest { CollectQuestID = quest, RewardItemType = type, RewardItemID = id, RewardItemCount = count };
            Assert.Equal(0, Request<CompleteCollectQuestRequest, CompleteCollectQuestResponse>(AsTester(claim)).ResultNumber);
        }

        /// <summary>The request with the test's account's keys, as the game sends it from another data folder.</summary>
        protected T AsTester<T>(T request) where T : IToServerPacketUser
        {
            request.UserKey = UserKey;
            request.UserUUID = uuid;
            return request;
        }

        /// <summary>Runs until the object is shown and its opening animation is over, then taps (the input lines).</summary>
        protected void Tap(string waitFor, params string[] lines)
        {
            Assert.True(player.RunUntil(() => Active(waitFor), 30f), "not shown: " + waitFor);
            player.RunFor(1f);
            foreach (string line in lines) player.Handle(line);
        }

        /// <summary>Taps the shown object (a path) with the method its button calls.</summary>
        protected void Press(string path, string method = "OnClick_Slot") { Tap(path, "send " + path + " " + method); }

        /// <summary>Runs until a message box is up; closes it and waits for what it leads to (another message, or the end of loading); its text.</summary>
        protected string Message()
        {
            Tap("UI_MsgBox");
            string text = UI_Public.m_MsgBox.lbl_text.text;
            player.Handle("send UI_MsgBox OnClick_Close");
            Assert.True(player.RunUntil(() => !Active("UI_MsgBox") || UI_Public.m_MsgBox.lbl_text.text != text, 10f), "message not closed");
            player.RunUntil(() => !UI_Public.isLoading || Active("UI_MsgBox"), 10f);
            player.RunFor(0.5f);
            return text;
        }

        /// <summary>Types the text into the shown input box and confirms it.</summary>
        protected void Type(string text)
        {
            Tap("UI_InputText", "type InputObj " + text, "send UI_InputText OnClick_Confirm");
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
        /// The account's saved keys (terms, download warning and today's notice already seen), the login
        /// chain, the Game scene. `account` gives the client state the test needs beyond the server's
        /// (applied as the login loads the Game scene); unless `tutorial`, the account has claimed the
        /// tutorials' quests (593-600) on its server; unless `dailyLogin`, the client takes today's login
        /// reward as taken (its window would cover the garden).
        /// </summary>
        protected void ToGame(Action account = null, bool tutorial = false, bool dailyLogin = false)
        {
            for (int quest = 593; quest <= 600 && !tutorial; quest++) Claim(quest);
            Assert.NotEqual(0, UserKey);   // (its keys saved)
            Application.PersistentDataPathOverride = data;
            foreach (string[] pref in new[] { new[] { "DownloadWarning", "1" }, new[] { "TermsOfService", "1" }, new[] { "TermsOfPrivacy", "1" }, new[] { "NoToday1", DateTime.Today.ToString() } })
                PlayerPrefs.SetString(pref[0], pref[1]);
            player.Start(url, data);
            Action<string> build = SceneManager.OnLoadRequested;
            loggedIn = false;
            SceneManager.OnLoadRequested = scene =>
            {
                if (scene == "Game" && !loggedIn)
                {
                    loggedIn = true;
                    if (!dailyLogin) Game.CoolTimeData[ClientConsts.CoolTimeType.DailyLogin] = DateTime.Now.AddDays(1);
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

        /// <summary>A meteor flower of artist (and seed) 1 or 2 in the client's pot, ripe in that many seconds.</summary>
        protected static void Flower(int slot, int artist, int seconds = 0)
        {
            Game.FlowerData[slot] = new ShareUserGameDataFormat.UserFlowerpotData
            {
                SlotId = (short)slot, PlantType = GlobalConsts.PlantTypes.Meteor, SeedId = artist, MandrakeId = artist, IsUnlock = true,
                CompleteTime = DateTime.Now.AddSeconds(seconds), HarvestInterval = TimeSpan.FromSeconds(Math.Max(seconds, 30)),
            };
        }

        static string ContentFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "MiveVel.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "004_MiveVel", "Content");
        }
    }
}
