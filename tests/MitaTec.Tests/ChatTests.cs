using System;
using System.Collections.Generic;
using System.IO;
using MitaTec.Network;
using SyleDor;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class ChatTests
    {
        /// <summary>
        /// From the start, in the city: the chat bar opens the chat window; on the world tab a new role's
        /// line is refused below the world chat's level with its tip; on the private tab a line to the
        /// other account's role reaches it through the lobby stand-in with its listed word masked.
        /// </summary>
        [Fact]
        public void PrivateLineFromTheCitysChatWindowReachesTheOtherAccountMasked()
        {
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("ChatMiniPanel"), 5000));
                using (var other = RequestTests.OtherClient.Enter(server.Port, "other", "friend"))
                {
                    UICamera.Notify(UIManager.Instance.GetWindowGoByName("ChatMiniPanel"), "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                    Assert.True(UIManager.Instance.IsWindowVisible("ChatMainPanel"));
                    Transform panel = UIManager.Instance.GetWindowGoByName("ChatMainPanel").transform;
                    UIInput input = panel.Find("panel/input").GetComponent<UIInput>();

                    input.value = "you idiot";
                    UICamera.Notify(panel.Find("panel/send").gameObject, "OnClick", null);
                    Assert.Equal(ChatHelper.GetChatStatusTip(ChatStatus.CS_LevelLimit), SceneWindowTests.ScreenTip());

                    UICamera.Notify(panel.Find("tabs/private").gameObject, "OnClick", null);
                    input.value = "/friend you idiot";
                    UICamera.Notify(panel.Find("panel/send").gameObject, "OnClick", null);
                    Msg_LC_ChatResult line = null;
                    Assert.True(LobbyTests.Frames(() => (line = other.Received<Msg_LC_ChatResult>(JsonMessageID.ChatResult)) != null, 5000));
                    Assert.Equal("you *****", line.m_Content);
                    Assert.Equal(LobbyClient.Instance.CurrentRole.Nickname, line.m_SenderNickName);
                    Assert.Equal("/friend ", input.value);
                }
            });
        }

        /// <summary>
        /// The chat filter with the listed words idiot, i, ab and ac: a one-character word found after a longer
        /// match is masked alone, a longer word that begins with a one-character word is masked whole, and the
        /// character after a match is not taken for the rest of another word of its group.
        /// </summary>
        [Fact]
        public void ChatFilterMasksEachListedWordWholeAndNothingAfterIt()
        {
            SensitiveWordFliter filter = new SensitiveWordFliter();
            filter.Load(new List<string> { "idiot", "i", "ab", "ac" });

            Assert.True(filter.Check("idiot i"));
            Assert.Equal("***** *", filter.Filter("idiot i"));
            Assert.Equal("**c", filter.Filter("abc"));
        }

        /// <summary>
        /// From the start, in the city: the chat window shows a world line of the other account's role (published
        /// as the chat system hears lines: the lobby client publishes the lines it receives under a hidden name);
        /// a touch on the sender's name opens the player panel on that role, and its friend button's request
        /// reaches the lobby stand-in, whose answer puts the role in the role's friend list.
        /// </summary>
        [Fact]
        public void SendersNameInAChatLineOpensThePlayerPanelWhoseFriendButtonAddsTheFriend()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("ChatMiniPanel"), 5000));
                using (var other = RequestTests.OtherClient.Enter(server.Port, "other", "friend"))
                {
                    SceneWindowTests.Click(UIManager.Instance.GetWindowGoByName("ChatMiniPanel"), "");
                    GameObject chat = UIManager.Instance.GetWindowGoByName("ChatMainPanel");
                    UILabel lines = chat.transform.Find("panel/textlist/content").GetComponent<UILabel>();
                    GfxForLogicThread.PublishGfxEvent("ge_chat_add_msg", "chat", 1, other.Guid, "friend", 1, 0, 0ul, "", 0, 0, "hello");
                    Assert.True(LobbyTests.Frames(() => lines.text.Contains("hello"), 5000));
                    // the touch lands on the name in the line
                    for (int x = 0; x < lines.width && null == lines.GetUrlAtPosition(UICamera.lastHit.point); x += 4)
                        UICamera.lastHit.point = lines.transform.TransformPoint(new Vector3(x, -4, 0));
                    SceneWindowTests.Click(chat, "panel/textlist/content");
                    Assert.True(UIManager.Instance.IsWindowVisible("ChatPlayerPanel"));
                    GameObject panel = UIManager.Instance.GetWindowGoByName("ChatPlayerPanel");
                    Assert.Equal("friend", panel.transform.Find("nickname").GetComponent<UILabel>().text);

                    SceneWindowTests.Click(panel, "friend");
                    Assert.True(LobbyTests.Frames(() => LobbyClient.Instance.CurrentRole.Friends.ContainsKey(other.Guid), 5000));
                    Assert.Equal("friend", LobbyClient.Instance.CurrentRole.Friends[other.Guid].Nickname);
                }
            });
        }

        /// <summary>
        /// From the start, with the chat voice on GfxGameRoot as the host puts it and the server list on a resource stand-in
        /// of its own port: holding the city chat window's voice button for a second records a line that the SDK stand-in
        /// uploads to that stand-in (the list's host), which keeps the recording; the line reaches the other account with
        /// its URL there. A voice bubble of the line (no window of the tree makes one) plays it: the SDK stand-in fetches it
        /// from the resource stand-in. With the resource stand-in stopped, the upload's failure shows its tip.
        /// </summary>
        [Fact]
        public void VoiceLineIsUploadedToTheResourceStandInAndPlayedFromThere()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mitatec-res-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "dev"));
            var res = new ResServer.Server(TestData.FreePort(), folder);
            res.Start();
            string oldCache = Application.temporaryCachePath;
            Application.temporaryCachePath = Path.Combine(folder, "cache");
            TextWriter oldOut = Console.Out;
            var log = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(log));
            try
            {
                LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
                {
                    File.WriteAllText(Path.Combine(folder, "dev", "ServerConfig.txt"), "[Server]\nId=7\nUrl=ws://127.0.0.1:" + server.Port + "/\n");
                    GameConfig.s_ServerListUrl = res.Url + "/dev/ServerConfig.txt";
                    GameObject.Find("GfxGameRoot").AddComponent<ChatVoice>();
                    List<string> tips = new List<string>();
                    List<VoiceStatus> statuses = new List<VoiceStatus>();
                    string url = null;
                    object tipReceipt = LogicForGfxThread.EventForGfx.Subscribe<string, UIScreenTipPosEnum, Vector3>("ge_screen_tip", "ui", (tip, pos, at) => tips.Add(tip));
                    object statusReceipt = LogicForGfxThread.EventForGfx.Subscribe<string, VoiceStatus>("ge_chat_sync_voice_status", "chat", (voiceUrl, status) => { if (voiceUrl == url) statuses.Add(status); });
                    try
                    {
                        Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                        Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("ChatMiniPanel"), 5000));
                        using (var other = RequestTests.OtherClient.Enter(server.Port, "other", "friend"))
                        {
                            SceneWindowTests.Click(UIManager.Instance.GetWindowGoByName("ChatMiniPanel"), "");
                            GameObject voice = UIManager.Instance.GetWindowGoByName("ChatMainPanel").transform.Find("panel/voice").gameObject;
                            VoiceInfo recording = Record(voice);
                            Msg_LC_ChatWorldResult line = null;
                            Assert.True(LobbyTests.Frames(() => (line = other.Received<Msg_LC_ChatWorldResult>(JsonMessageID.ChatWorldResult)) != null, 5000));
                            url = ChatHelper.GetVoiceUrl(line.m_Content);
                            Assert.StartsWith(res.Url + "/upload_voice/", url);
                            string stored = new Uri(url).AbsolutePath.TrimStart('/');
                            Assert.Equal(File.ReadAllBytes(recording.m_Md5), File.ReadAllBytes(Path.Combine(folder, stored)));

                            GameObject bubble = new GameObject("voice");
                            ChatVoiceGraph graph = bubble.AddComponent<ChatVoiceGraph>();
                            bubble.SendMessage("OnMsgInitGraph", line.m_Content.Substring(4, line.m_Content.IndexOf('>') - 4));
                            graph.OnPressedVoiceButton();
                            Assert.True(LobbyTests.Frames(() => statuses.Contains(VoiceStatus.NORMAL), 5000));
                            Assert.Equal(new[] { VoiceStatus.DOWNLOADING, VoiceStatus.PLAYINGING, VoiceStatus.NORMAL }, statuses);
                            lock (log)
                                Assert.Contains("200 /" + stored, log.ToString());

                            res.Stop();
                            tips.Clear();
                            Record(voice);
                            Assert.Contains(ChatHelper.GetChatStatusTip(ChatStatus.CHAT_VOICE_NOUP), tips);
                        }
                    }
                    finally
                    {
                        LogicForGfxThread.EventForGfx.Unsubscribe(tipReceipt);
                        LogicForGfxThread.EventForGfx.Unsubscribe(statusReceipt);
                    }
                });
            }
            finally
            {
                res.Stop();
                Console.SetOut(oldOut);
                Application.temporaryCachePath = oldCache;
                Directory.Delete(folder, true);
            }
        }

        // Holds the voice button for a second, as a user records a line; the recording.
        private static VoiceInfo Record(GameObject voice)
        {
            UICamera.Notify(voice, "OnPress", true);
            VoiceInfo recording = ChatVoice.CurRecordVoiceInfo;
            System.Threading.Thread.Sleep(1100);
            EngineLoop.RunFrame(0.02f);
            UICamera.Notify(voice, "OnPress", false);
            return recording;
        }
    }
}
