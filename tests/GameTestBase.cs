// What every test of the running game starts from: the GameServer stand-in on a free loopback port
// serving 004_MiveVel/Content, a data folder of its own, and the player (stubs/UnityPlayer) at ten game
// seconds per real second (the game's stall timeouts, 10 s of game time, still outlast a loopback
// download). The game's log is not printed. Dispose stops the server and resets the engine.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GameServer;
using UnityEngine;
using UnityPlayer;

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

        static string ContentFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "MiveVel.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "004_MiveVel", "Content");
        }
    }
}
