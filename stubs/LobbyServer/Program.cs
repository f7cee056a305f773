// Stand-in for the game's lobby ("node") server: a console program on 127.0.0.1 that speaks the client's frames.
using System;
using System.Threading;

namespace LobbyServer
{
    /// <summary>
    /// Usage: LobbyServer &lt;port&gt; [--city &lt;sceneId&gt;] [--level &lt;n&gt;] [--money &lt;coins&gt;] [--room &lt;port&gt;] [--queue &lt;places&gt;]. Listens on ws://127.0.0.1:&lt;port&gt;/ until Ctrl+C.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: LobbyServer <port> [--city <sceneId>] [--level <n>] [--money <coins>] [--room <port>] [--queue <places>]");
                return 2;
            }
            int citySceneId = Server.DefaultCitySceneId;
            int level = 1;
            int money = 0;
            int queue = 0;
            int roomPort = 0;
            for (int i = 1; i + 1 < args.Length; i++)
            {
                if (args[i] == "--city") citySceneId = int.Parse(args[i + 1]);
                if (args[i] == "--level") level = int.Parse(args[i + 1]);
                if (args[i] == "--money") money = int.Parse(args[i + 1]);
                if (args[i] == "--queue") queue = int.Parse(args[i + 1]);
                if (args[i] == "--room") roomPort = int.Parse(args[i + 1]);
            }
            var server = new Server(port, citySceneId) { RoleLevel = level, RoleMoney = money, QueueLength = queue, RoomPort = roomPort };
            server.Start();
            Console.WriteLine("lobby stand-in listening on ws://127.0.0.1:" + port + "/");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
