using System.Collections.Generic;
using MitaTec.Network;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class ChatTests
    {
        /// <summary>
        /// The city's chat bar opens the chat window; on the world tab a line is refused below the
        /// world chat's level with its tip, and above it goes to the lobby with its listed word masked.
        /// </summary>
        [Fact]
        public void WorldLineFromTheCitysChatWindowIsMaskedAndNeedsTheLevel()
        {
            EngineLoop.Reset();
            RoleInfo role = new RoleInfo();
            role.Level = 1;
            WorldSystem world = TestData.StartWorld(role);
            SensitiveWordManager.Instance.Init();
            UIManager.Instance.Init();
            ChatSystem.Instance.Init();
            List<string> sent = new List<string>();
            List<string> tips = new List<string>();
            object sendReceipt = GfxForLogicThread.EventForLogic.Subscribe<int, string, string>("ge_send_chat", "lobby", (type, name, text) => sent.Add(type + " " + text));
            object tipReceipt = LogicForGfxThread.EventForGfx.Subscribe<string, UIScreenTipPosEnum, Vector3>("ge_screen_tip", "ui", (tip, pos, at) => tips.Add(tip));
            try
            {
                Assert.True(world.ChangeScene(1, true));
                GfxForLogicThread.TickGfx();
                EngineLoop.RunFrame(0.02f);
                UICamera.Notify(UIManager.Instance.GetWindowGoByName("ChatMiniPanel"), "OnClick", null);
                EngineLoop.RunFrame(0.02f);
                Assert.True(UIManager.Instance.IsWindowVisible("ChatMainPanel"));
                Assert.False(UIManager.Instance.IsWindowVisible("ChatMiniPanel"));
                Transform panel = UIManager.Instance.GetWindowGoByName("ChatMainPanel").transform;
                UIInput input = panel.Find("panel/input").GetComponent<UIInput>();

                input.value = "you idiot";
                UICamera.Notify(panel.Find("panel/send").gameObject, "OnClick", null);
                LogicForGfxThread.TickLogic();
                Assert.Empty(sent);
                Assert.Equal(new string[] { ChatHelper.GetChatStatusTip(ChatStatus.CS_LevelLimit) }, tips);

                role.Level = ChatSystem.c_WorldChatUnlockLevel;
                UICamera.Notify(panel.Find("panel/send").gameObject, "OnClick", null);
                LogicForGfxThread.TickLogic();
                Assert.Equal(new string[] { (int)ChatMsgType.CMT_WORLD + " you *****" }, sent);
                Assert.Equal(string.Empty, input.value);
            }
            finally
            {
                GfxForLogicThread.EventForLogic.Unsubscribe(sendReceipt);
                LogicForGfxThread.EventForGfx.Unsubscribe(tipReceipt);
                ChatSystem.Instance.Release();
                UIManager.Instance.UnLoadAllWindow();
                LobbyClient.Instance.CurrentRole = null;
            }
        }

        /// <summary>
        /// Holding the chat window's voice button records through the platform SDK's voice (started
        /// by the chat voice on GfxGameRoot); releasing it after a second completes and uploads the
        /// recording, and the chat line sent carries the uploaded voice, named by its id.
        /// </summary>
        [Fact]
        public void VoiceLineRecordsAndUploadsThroughTheSdkAndCarriesItsId()
        {
            EngineLoop.Reset();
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
                UIManager.Instance.UnLoadAllWindow();
                LobbyClient.Instance.CurrentRole = null;
                PlatformSdk.Uninstall();
            }
        }
    }
}
