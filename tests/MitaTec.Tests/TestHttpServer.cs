/*
 * Serves fixed byte bodies over HTTP on a loopback port for tests that fetch files. The
 * constructor takes a port from TestData.FreePort, starts the listener and hands requests to a
 * background thread. That thread looks each request's absolute path up in Files under a lock on
 * Files, so entries added while it serves should take the same lock. Dispose closes the listener,
 * which ends the thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace MitaTec.Tests
{
    /// <summary>
    /// A small HTTP server on 127.0.0.1 that answers the paths in Files and 404 otherwise.
    /// </summary>
    internal sealed class TestHttpServer : IDisposable
    {
        private readonly HttpListener m_Listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Url;

        public TestHttpServer()
        {
            Url = "http://127.0.0.1:" + TestData.FreePort();
            m_Listener.Prefixes.Add(Url + "/");
            m_Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    // GetContext blocks until a request comes; once Dispose closes the listener it
                    // throws and the thread returns.
                    ctx = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body;
                lock (Files)
                    Files.TryGetValue(ctx.Request.Url.AbsolutePath, out body);
                // An unknown path leaves body null and answers 404; a found body goes out with the
                // default status 200.
                if (body != null)
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                else
                    ctx.Response.StatusCode = 404;
                // Close sends the response.
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            // as the lobby stand-in's stop: a kept-alive connection the client closed has nothing left to send
            try { m_Listener.Close(); }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }
    }
}
