// Stand-in for the Unity player's executable: `UnityPlayer.exe http://127.0.0.1:PORT [DATA_DIR]` plays
// the game against the server at that address (the GameServer stand-in), in real time. DATA_DIR (else
// $UNITYPLAYER_DATA, else ./PersistentData) is Application.persistentDataPath. Standard input lines,
// handled between frames: send OBJECT METHOD [ARG], type OBJECT TEXT, list, wait SECONDS, quit
// (OBJECT#N: the Nth object of that name, see Player.Handle).
// At the end of input it exits once the last `wait` is over.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityPlayer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: UnityPlayer.exe http://127.0.0.1:PORT [DATA_DIR]");
                return 1;
            }
            string data = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("UNITYPLAYER_DATA") ?? "PersistentData";

            var lines = new Queue<string>();
            bool eof = false;
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    lock (lines) lines.Enqueue(line);
                lock (lines) eof = true;
            }) { IsBackground = true, Name = "stdin" }.Start();

            var player = new Player();
            player.Start(args[0], data);
            while (true)
            {
                player.Frame();
                if (player.Waiting) continue;
                string next = null;
                lock (lines)
                {
                    if (lines.Count > 0) next = lines.Dequeue();
                    else if (eof) return 0;
                }
                if (next != null && !player.Handle(next)) return 0;
            }
        }
    }
}
