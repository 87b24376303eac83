// Stand-in for the game server's process: starts the listener on 127.0.0.1 and runs until Enter or end of input.
//   GameServer [port]     (default 9301, the port the IPConfig row points at)
using System;

namespace GameServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9301;
            Server server = new Server(port);
            server.Start();
            Console.WriteLine("GameServer: listening on 127.0.0.1:" + port);
            Console.ReadLine();
            server.Stop();
            return 0;
        }
    }
}
