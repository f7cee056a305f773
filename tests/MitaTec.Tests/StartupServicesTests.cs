using System;
using System.Net;
using System.Text;
using System.Threading;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class StartupServicesTests
    {
        /// <summary>
        /// A small HTTP server on 127.0.0.1 that answers fixed paths.
        /// </summary>
        private sealed class LocalServer : IDisposable
        {
            private readonly HttpListener m_Listener = new HttpListener();
            private readonly System.Collections.Generic.Dictionary<string, string> m_Files;
            public readonly string Url;

            public LocalServer(System.Collections.Generic.Dictionary<string, string> files)
            {
                m_Files = files;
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
                        ctx = m_Listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    string body;
                    if (m_Files.TryGetValue(ctx.Request.Url.AbsolutePath, out body))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                    else
                    {
                        ctx.Response.StatusCode = 404;
                    }
                    ctx.Response.Close();
                }
            }

            public void Dispose()
            {
                m_Listener.Close();
            }
        }

        private static bool RunUntil(Func<bool> done)
        {
            for (int i = 0; i < 400 && !done(); ++i)
            {
                EngineLoop.RunFrame(0.02f);
                Thread.Sleep(5);
            }
            return done();
        }

        [Fact]
        public void NoticeAndChannelConfigLoadFromTheLocalServer()
        {
            EngineLoop.Reset();
            new GameObject("GfxGameRoot");
            var files = new System.Collections.Generic.Dictionary<string, string>
            {
                { "/dev/Notice.txt", "\uFEFFServer maintenance at 5" },
                { "/dev/ChannelConfig.txt", "; channel\r\n[Config]\r\nIsShowConformTip = True\r\nForceDownloadUrl=http://127.0.0.1/app\r\n" },
            };
            using (LocalServer server = new LocalServer(files))
            {
                GameConfig.s_NoticeConfigUrl = server.Url + "/dev/Notice.txt";
                GameConfig.s_ChannelConfigUrl = server.Url + "/dev/ChannelConfig.txt";

                ResAsyncInfo notice = GameConfigLoader.RequestGameConfig();
                ResAsyncInfo channel = ChannelConfigLoader.RequestChannelConfig();
                Assert.True(RunUntil(() => notice.IsDone && channel.IsDone));

                Assert.Equal("Server maintenance at 5", GameConfigLoader.s_NoticeContent);
                Assert.True(ChannelConfig.s_IsShowConformTip);
                Assert.Equal("http://127.0.0.1/app", ChannelConfig.s_ForceDownloadUrl);
            }
            EngineLoop.Reset();
        }
        [Fact]
        public void VersionFileSectionsReadOneAfterAnotherFromOneStream()
        {
            string text = "AssetName\tFileName\tShortName\tMD5\tSize\tDependency\r\n"
                + "ui.ab\tui.prefab\tui\taaa\t100\t\r\n"
                + "\r\n"
                + "AssetName\tFileName\tShortName\tMD5\tSize\tDependency\n"
                + "ui.ab\tui.prefab\tui\tbbb\t120\t\n"
                + "\n"
                + "AssetName\tMD5\tSize\n"
                + "sheet2.ab\tccc\t300\n";
            ResVersionProvider provider = new ResVersionProvider();
            using (var stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                Assert.True(provider.ReadVersionFile(stream, ResVersionMgr.VERSION_TYPE_SERVER));
                Assert.True(provider.AddPatchVersionData(stream, ResVersionMgr.VERSION_TYPE_SERVER));
                Assert.True(provider.AddSheetVersionData(stream, ResVersionMgr.VERSION_TYPE_SERVER));
            }
            ResVersionData ui = provider.GetDataByAssetBundleName("ui.ab");
            Assert.Equal("bbb", ui.m_MD5);
            Assert.Equal(120L, ui.m_Size);
            Assert.False(ui.m_IsSheet);
            ResVersionData sheet = provider.GetDataByAssetBundleName("sheet2.ab");
            Assert.True(sheet.m_IsSheet);
            Assert.Equal(300L, sheet.m_Size);
            Assert.Equal(2, provider.GetDatas(ResVersionMgr.VERSION_TYPE_SERVER).Count);
        }
    }
}
