/*
 * Checks the start's service fetches against a local TestHttpServer: the notice and the channel
 * config over HTTP, once when the server has them and once when it does not. A further test reads
 * a version file with three sections from one stream. The HTTP tests point the static config URLs
 * at the server and wait up to 400 frames for both async requests. They put the URLs back in
 * finally.
 */
using System;
using System.Text;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class StartupServicesTests
    {
        [Fact]
        public void NoticeAndChannelConfigLoadFromTheLocalServer()
        {
            EngineLoop.Reset();
            // A GfxGameRoot object exists for the requests, without a GameLogic component.
            new GameObject("GfxGameRoot");
            string noticeUrl = GameConfig.s_NoticeConfigUrl, channelUrl = GameConfig.s_ChannelConfigUrl;
            // The using disposes the server only after finally has restored the URLs.
            using (TestHttpServer server = new TestHttpServer())
            try
            {
                // The notice begins with a UTF-8 byte order mark, which must not appear in the
                // loaded notice.
                server.Files["/dev/Notice.txt"] = Encoding.UTF8.GetBytes("\uFEFFServer maintenance at 5");
                // An INI text with a ; comment line, CRLF line ends and spaces around one =; the
                // text True is read into a bool.
                server.Files["/dev/ChannelConfig.txt"] = Encoding.UTF8.GetBytes("; channel\r\n[Config]\r\nIsShowConformTip = True\r\nForceDownloadUrl=http://127.0.0.1/app\r\n");
                GameConfig.s_NoticeConfigUrl = server.Url + "/dev/Notice.txt";
                GameConfig.s_ChannelConfigUrl = server.Url + "/dev/ChannelConfig.txt";

                // Both requests start at once and run side by side under the frames below.
                ResAsyncInfo notice = GameConfigLoader.RequestGameConfig();
                ResAsyncInfo channel = ChannelConfigLoader.RequestChannelConfig();
                Assert.True(TestData.RunFramesUntil(400, () => notice.IsDone && channel.IsDone));

                Assert.Equal("Server maintenance at 5", GameConfigLoader.s_NoticeContent);
                Assert.True(ChannelConfig.s_IsShowConformTip);
                Assert.Equal("http://127.0.0.1/app", ChannelConfig.s_ForceDownloadUrl);
            }
            finally
            {
                // the later starts fetch from the start's own addresses, not from this server once it is gone
                GameConfig.s_NoticeConfigUrl = noticeUrl;
                GameConfig.s_ChannelConfigUrl = channelUrl;
            }
            // Reset again after the URLs are restored and the server is disposed, so the next test
            // starts from a clean loop.
            EngineLoop.Reset();
        }
        /// <summary>
        /// Notice and channel config that the server does not have: both requests still finish, marked as errors,
        /// so nothing waiting on them stays waiting.
        /// </summary>
        [Fact]
        public void NoticeAndChannelConfigThatFailToLoadStillFinish()
        {
            EngineLoop.Reset();
            new GameObject("GfxGameRoot");
            string noticeUrl = GameConfig.s_NoticeConfigUrl, channelUrl = GameConfig.s_ChannelConfigUrl;
            using (TestHttpServer server = new TestHttpServer())
            try
            {
                // Nothing is put into server.Files, so both paths are missing on the server.
                GameConfig.s_NoticeConfigUrl = server.Url + "/dev/Notice.txt";
                GameConfig.s_ChannelConfigUrl = server.Url + "/dev/ChannelConfig.txt";

                ResAsyncInfo notice = GameConfigLoader.RequestGameConfig();
                ResAsyncInfo channel = ChannelConfigLoader.RequestChannelConfig();
                Assert.True(TestData.RunFramesUntil(400, () => notice.IsDone && channel.IsDone));
                // A missing file still completes the request, with IsError set, rather than
                // leaving IsDone false.
                Assert.True(notice.IsError);
                Assert.True(channel.IsError);
            }
            finally
            {
                GameConfig.s_NoticeConfigUrl = noticeUrl;
                GameConfig.s_ChannelConfigUrl = channelUrl;
            }
            EngineLoop.Reset();
        }
        [Fact]
        public void VersionFileSectionsReadOneAfterAnotherFromOneStream()
        {
            // Three sections in one text, each a header row followed by tab-separated rows and
            // closed by a blank line. The version rows use CRLF, the patch section repeats ui.ab
            // using LF, and the sheet section has only name, MD5 and size.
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
                // The three reads share one stream, each starting where the previous one stopped,
                // so they must run in the order of the sections.
                Assert.True(provider.ReadVersionFile(stream, ResVersionMgr.VERSION_TYPE_SERVER));
                Assert.True(provider.AddPatchVersionData(stream, ResVersionMgr.VERSION_TYPE_SERVER));
                Assert.True(provider.AddSheetVersionData(stream, ResVersionMgr.VERSION_TYPE_SERVER));
            }
            ResVersionData ui = provider.GetDataByAssetBundleName("ui.ab");
            // The patch row replaced ui.ab's aaa and 100 with bbb and 120 rather than adding a
            // second entry.
            Assert.Equal("bbb", ui.m_MD5);
            Assert.Equal(120L, ui.m_Size);
            Assert.False(ui.m_IsSheet);
            ResVersionData sheet = provider.GetDataByAssetBundleName("sheet2.ab");
            // Rows from the sheet section are flagged as sheets; the others are not.
            Assert.True(sheet.m_IsSheet);
            Assert.Equal(300L, sheet.m_Size);
            // Two entries remain: ui.ab once, and sheet2.ab.
            Assert.Equal(2, provider.GetDatas(ResVersionMgr.VERSION_TYPE_SERVER).Count);
        }
    }
}
