// Stand-in for the game's room (battle) server: a console program on 127.0.0.1 that speaks the room link's frames.
using System;
using System.Threading;

namespace RoomServer
{
    /// <summary>
    /// Usage: RoomServer &lt;port&gt;. Listens on 127.0.0.1:&lt;port&gt; until Ctrl+C; the lobby stand-in names this port
    /// in StartGameResult when started with --room &lt;port&gt;.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: RoomServer <port>");
                return 2;
            }
            var server = new Server(port);
            server.Start();
            Console.WriteLine("room stand-in listening on 127.0.0.1:" + port);
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
