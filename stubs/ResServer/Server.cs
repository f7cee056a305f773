// Stand-in for the game's resource server (CDN): serves a folder over HTTP on 127.0.0.1 (the version files, the table sheets,
// the notice, the server list, the channel config) and takes the voice SDK's uploads: a POST under /upload_voice/ is stored in
// the folder's upload_voice/ under a number of its own and answered with the URL that serves it back.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ResServer
{
    public sealed class Server
    {
        private const string c_UploadFolder = "upload_voice";
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly string m_Root;
        public readonly string Url;

        public Server(int port, string root)
        {
            Url = "http://127.0.0.1:" + port;
            m_Root = Path.GetFullPath(root);
            m_Listener.Prefixes.Add(Url + "/");
        }

        public void Start()
        {
            m_Listener.Start();
            Console.WriteLine("ResServer: {0}/ serves {1}", Url, m_Root);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            try { m_Listener.Close(); }
            catch (ObjectDisposedException) { }
        }

        // One request at a time, so an upload's number is not taken twice.
        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_Listener.GetContext(); }
                catch (Exception) { return; }
                string rel = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
                if (ctx.Request.HttpMethod == "POST" && rel.StartsWith(c_UploadFolder + "/", StringComparison.Ordinal))
                    Upload(ctx, rel);
                else
                    Get(ctx, rel);
                ctx.Response.Close();
            }
        }

        private void Get(HttpListenerContext ctx, string rel)
        {
            string path = Path.GetFullPath(Path.Combine(m_Root, rel));
            if (path.StartsWith(m_Root, StringComparison.Ordinal) && File.Exists(path))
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
        }

        // The posted file keeps its extension under the next free number in upload_voice/.
        private void Upload(HttpListenerContext ctx, string rel)
        {
            string folder = Path.Combine(m_Root, c_UploadFolder);
            Directory.CreateDirectory(folder);
            string ext = Path.GetExtension(rel);
            int n = 1;
            while (File.Exists(Path.Combine(folder, n + ext)))
                ++n;
            string name = c_UploadFolder + "/" + n + ext;
            string path = Path.Combine(folder, n + ext);
            using (FileStream file = File.Create(path))
                ctx.Request.InputStream.CopyTo(file);
            byte[] url = Encoding.UTF8.GetBytes(Url + "/" + name);
            ctx.Response.StatusCode = 201;
            ctx.Response.ContentLength64 = url.Length;
            ctx.Response.OutputStream.Write(url, 0, url.Length);
            Console.WriteLine("201 POST /{0} stored as /{1} ({2} bytes)", rel, name, new FileInfo(path).Length);
        }
    }
}
