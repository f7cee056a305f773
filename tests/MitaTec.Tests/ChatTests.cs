using System.Collections.Generic;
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
                List<string> tips = new List<string>();
                object tipReceipt = LogicForGfxThread.EventForGfx.Subscribe<string, UIScreenTipPosEnum, Vector3>("ge_screen_tip", "ui", (tip, pos, at) => tips.Add(tip));
                try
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
                        tips.Clear();
                        UICamera.Notify(panel.Find("panel/send").gameObject, "OnClick", null);
                        Assert.Equal(new string[] { ChatHelper.GetChatStatusTip(ChatStatus.CS_LevelLimit) }, tips);

                        UICamera.Notify(panel.Find("tabs/private").gameObject, "OnClick", null);
                        input.value = "/friend you idiot";
                        UICamera.Notify(panel.Find("panel/send").gameObject, "OnClick", null);
                        Msg_LC_ChatResult line = null;
                        Assert.True(LobbyTests.Frames(() => (line = other.Received<Msg_LC_ChatResult>(JsonMessageID.ChatResult)) != null, 5000));
                        Assert.Equal("you *****", line.m_Content);
                        Assert.Equal(LobbyClient.Instance.CurrentRole.Nickname, line.m_SenderNickName);
                        Assert.Equal("/friend ", input.value);
                    }
                }
                finally
                {
                    LogicForGfxThread.EventForGfx.Unsubscribe(tipReceipt);
                }
            });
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
        /// Holding the chat window's voice button records through the platform SDK's voice (started
        /// by the chat voice on GfxGameRoot); releasing it after a second completes and uploads the
        /// recording, and the chat line sent carries the uploaded voice, named by its id.
        /// </summary>
        [Fact]
        public void VoiceLineRecordsAndUploadsThroughTheSdkAndCarriesItsId()
        {
            TestData.NewProcess();
            HomePath.CurHomePath = TestData.Folder();
            Application.temporaryCachePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mitatec-chat-" + TestData.FreePort());
            PlatformSdk.Install();
            RoleInfo role = new RoleInfo();
            role.Guid = 77;
            LobbyClient.Instance.CurrentRole = role;
            ChatSystem.Instance.Init();
            List<string> sent = new List<string>();
            object sendReceipt = GfxForLogicThread.EventForLogic.Subscribe<int, string, string>("ge_send_chat", "lobby", (type, name, text) => sent.Add(text));
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<ChatVoice>();
                EngineLoop.RunFrame(0.02f);
                Assert.True(System.IO.Directory.Exists(ChatVoice.m_CachePath));

                UIManager.Instance.ShowWindowByName("ChatMainPanel");
                EngineLoop.RunFrame(0.02f);
                GameObject voice = UIManager.Instance.GetWindowGoByName("ChatMainPanel").transform.Find("panel/voice").gameObject;
                UICamera.Notify(voice, "OnPress", true);
                Assert.True(UIManager.Instance.IsWindowVisible("ChatRecordPanel"));
                uint id = ChatVoice.CurRecordVoiceInfo.m_VoiceId;
                Assert.NotEqual(0u, id);
                System.Threading.Thread.Sleep(1100);
                EngineLoop.RunFrame(0.02f);
                UICamera.Notify(voice, "OnPress", false);
                LogicForGfxThread.TickLogic();

                Assert.False(UIManager.Instance.IsWindowVisible("ChatRecordPanel"));
                string line = Assert.Single(sent);
                Assert.Equal(ChatVoice.m_UploadUrl + "/" + id + ".amr", ChatHelper.GetVoiceUrl(line));
                Assert.StartsWith("<vo=77#1#", line);
            }
            finally
            {
                GfxForLogicThread.EventForLogic.Unsubscribe(sendReceipt);
                ChatSystem.Instance.Release();
                TestData.NewProcess();
                PlatformSdk.Uninstall();
            }
        }
    }
}
