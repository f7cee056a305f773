// Stand-in for the game's resource server (CDN), as a console program (Server.cs). Usage: ResServer [port] [folder]; defaults 8090
// and www/ beside the program.
using System;
using System.IO;
using System.Threading;

namespace ResServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            string root = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "www");
            new Server(port, root).Start();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
