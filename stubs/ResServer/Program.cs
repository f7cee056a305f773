// Stand-in for the game's resource server (CDN): serves a folder over HTTP on 127.0.0.1 — the version files, the table sheets,
// the notice, the server list and the channel config. Usage: ResServer [port] [folder]; defaults 8090 and www/ beside the program.
using System;
using System.IO;
using System.Net;

namespace ResServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            string root = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "www"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("ResServer: http://127.0.0.1:{0}/ serves {1}", port, root);
            while (listener.IsListening)
            {
                HttpListenerContext ctx = listener.GetContext();
                string rel = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
                string path = Path.GetFullPath(Path.Combine(root, rel));
                if (path.StartsWith(root, StringComparison.Ordinal) && File.Exists(path))
                {
                    byte[] bytes = File.ReadAllBytes(path);
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    Console.WriteLine("200 /{0}", rel);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                    Console.WriteLine("404 /{0}", rel);
                }
                ctx.Response.Close();
            }
            return 0;
        }
    }
}
