// Stand-in for the game server and its resource server: `GameServer.exe PORT CONTENT_DIR` serves
// http://127.0.0.1:PORT/ until it is killed. See GameServerStandIn.cs.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: GameServer.exe PORT CONTENT_DIR");
                return 1;
            }

            new GameServerStandIn().Start(port, args[1]);
            Console.WriteLine("GameServer stand-in listening on http://127.0.0.1:{0}/, content from {1}", port, args[1]);
            // Runs until killed; stdin is not read, so it keeps running in the background.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
