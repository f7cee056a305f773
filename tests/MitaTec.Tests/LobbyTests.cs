using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using LitJson;
using SyleDor;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class LobbyTests
    {
        // The start on GfxGameRoot logs in against the lobby stand-in the server list names: the SDK's account,
        // version check, login, a role created for the empty account, role entry, and the world changes to the
        // role's city scene.
        [Fact]
        public void StartLogsInCreatesAndEntersARoleAndChangesToTheCity()
        {
            EngineLoop.Reset();
            int port = FreePort();
            var server = new LobbyServer.Server(port, 1);
            server.Start();
            string list = Path.Combine(Path.GetTempPath(), "mitatec-servers-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(list, "[Server]\nId=7\nUrl=ws://127.0.0.1:" + port + "/\n");
            string oldListUrl = GameConfig.s_ServerListUrl;
            GameConfig.s_ServerListUrl = new Uri(list).AbsoluteUri;
            PlatformSdk.Install();
            var lobby = tal308mhj1ypFegKIhX.XuQHb0mCcxaNouIIm6n.Instance;
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<GameLogic>();
                root.AddComponent<PRIBEVIAConnector>();
                var clock = Stopwatch.StartNew();
                while (WorldSystem.Instance.GetCurSceneId() != 1 && clock.ElapsedMilliseconds < 20000)
                {
                    EngineLoop.RunFrame(0.033f);
                    Thread.Sleep(10);
                }
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                Assert.NotNull(role);
                Assert.Equal(PlatformSdk.AccountId, LobbyClient.Instance.AccountInfo.Account);
                Assert.Single(LobbyClient.Instance.AccountInfo.Players);
                Assert.Equal(role.Guid, lobby.Guid);
                Assert.Equal(1, role.CitySceneId);
                Assert.Equal(1, WorldSystem.Instance.GetCurSceneId());
                Assert.True(lobby.IsConnected);
            }
            finally
            {
                lobby.Logout();
                server.Stop();
                EngineLoop.Reset();
                PlatformSdk.Uninstall();
                GameConfig.s_ServerListUrl = oldListUrl;
                PRIBEVIAConnector.s_IsAutoLogin = false;
                PRIBEVIAConnector.s_IsLogined = false;
                PRIBEVIAConnector.s_LoginMsg = string.Empty;
                LobbyClient.Instance.CurrentRole = null;
                LobbyClient.Instance.AccountInfo.Players.Clear();
                File.Delete(list);
            }
        }

        // One frame as the router packs it (id, JSON, Base64 protobuf) reaches the handler registered for its id with
        // the payload decoded as the registered type.
        [Fact]
        public void RouterFrameReachesTheHandlerWithTheDecodedPayload()
        {
            // the start initialises the lobby client only while the router is not: leave it as found
            bool wasInitialized = Messaging2.MessageRouter.IsInitialized();
            Messaging2.MessageRouter.EnsureInitialized();
            int id = (int)JsonMessageID.RoleEnter;
            LobbyMessaging.LobbyJsonMessage received = null;
            Messaging2.MessageRouter.RegisterHandler(id, typeof(Msg_CL_RoleEnter), m => received = m);
            try
            {
                var sent = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RoleEnter);
                sent.Json["account"] = "dev_a";
                sent.ProtoData = new Msg_CL_RoleEnter { m_Guid = 1234567890123UL };
                MethodInfo pack = typeof(Messaging2.MessageRouter).GetMethod("PackMessage", BindingFlags.NonPublic | BindingFlags.Static);
                string frame = (string)pack.Invoke(null, new object[] { sent });
                string[] parts = frame.Split('|');
                Assert.Equal(3, parts.Length);
                Assert.Equal(id.ToString(), parts[0]);
                Assert.Equal("dev_a", (string)JsonMapper.ToObject(parts[1])["account"]);

                Messaging2.MessageRouter.DispatchMessage(frame);
                Assert.NotNull(received);
                Assert.Equal(id, received.MessageId);
                Assert.Equal("dev_a", (string)received.Json["account"]);
                Assert.Equal(1234567890123UL, Assert.IsType<Msg_CL_RoleEnter>(received.ProtoData).m_Guid);
            }
            finally
            {
                Messaging2.MessageRouter.RegisterHandler(id, null, null);
                if (!wasInitialized)
                    typeof(Messaging2.MessageRouter).GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
