using System;
using System.Diagnostics;
using System.IO;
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
            RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(Frames(InCity, 20000));
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                Assert.Equal(PlatformSdk.AccountId, LobbyClient.Instance.AccountInfo.Account);
                Assert.Single(LobbyClient.Instance.AccountInfo.Players);
                Assert.Equal(role.Guid, lobby.Guid);
                Assert.Equal(1, role.CitySceneId);
                Assert.True(lobby.IsConnected);
            });
        }

        // The lobby server goes away after role entry and a new one, empty and with a login queue, comes up on the same
        // port: the client's Tick reconnects in the city and logs in again on its re-login path, which closes on the
        // queue's answer and reconnects; the new server queues only an account's first login, knows no role, so the
        // world returns to login once (the reconnect tick stopped) and the start logs in again into a new role.
        [Fact]
        public void RestartedEmptyLobbyBringsTheClientBackToLoginOnceThenIntoANewRole()
        {
            TextWriter oldOut = Console.Out;
            var log = new StringWriter();
            TextWriter output = TextWriter.Synchronized(log);
            RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(Frames(InCity, 20000));
                RoleInfo before = LobbyClient.Instance.CurrentRole;
                server.Stop();
                Assert.True(Frames(() => !lobby.IsConnected, 5000));
                var restarted = new LobbyServer.Server(server.Port, 1) { QueueLength = 2 };
                restarted.Start();
                Console.SetOut(output);
                try
                {
                    Assert.True(Frames(() => InCity() && LobbyClient.Instance.CurrentRole != before && lobby.IsConnected && !lobby.IsConnecting, 30000));
                    Assert.False(Frames(() => !lobby.IsConnected, 4000));
                    string text;
                    lock (output) text = log.ToString();
                    Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "GameLogic lobby: back to login"));
                    Assert.Equal(LobbyClient.Instance.CurrentRole.Guid, Assert.Single(LobbyClient.Instance.AccountInfo.Players).Guid);
                }
                finally
                {
                    Console.SetOut(oldOut);
                    lobby.Logout();
                    restarted.Stop();
                }
            });
        }

        // A lobby with a login queue answers the login with 6: the client waits in the queue, polls its place until
        // the queue lets it through, and goes on to the city.
        [Fact]
        public void QueuedLoginWaitsItsTurnThenEntersTheCity()
        {
            RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                server.QueueLength = 2;
                Assert.True(Frames(() => lobby.IsQueueing, 20000));
                Assert.Null(LobbyClient.Instance.AccountInfo.Account);
                Assert.True(Frames(InCity, 20000));
                Assert.False(lobby.IsQueueing);
            });
        }

        // A server that refuses the client's version: the client logs out at once, sends no login and stops
        // ticking, so it does not reconnect either.
        [Fact]
        public void RefusedVersionStopsTheLoginWithoutReconnecting()
        {
            RunStart(LobbyServer.Server.ClientVersion + 1, (server, lobby) =>
            {
                Assert.True(Frames(() => lobby.IsConnected, 20000));
                Assert.True(Frames(() => !lobby.IsConnected, 5000));
                Assert.False(Frames(() => lobby.IsConnected, 4000));
                Assert.Null(LobbyClient.Instance.AccountInfo.Account);
                Assert.Empty(LobbyClient.Instance.AccountInfo.Players);
            });
        }

        // Logged out and logging in again, the account's role list holds the role created before: the start enters it
        // directly (no new role) and the world goes to the city again.
        [Fact]
        public void LoginWithAnExistingRoleEntersItDirectly()
        {
            RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(Frames(InCity, 20000));
                ulong guid = lobby.Guid;
                lobby.Logout();
                LobbyClient.Instance.CurrentRole = null;
                // as the start does: log in again once the old connection is closed
                Assert.True(Frames(() => !lobby.IsConnected, 5000));
                lobby.DirectLogin();
                Assert.True(Frames(InCity, 10000));
                Assert.Equal(guid, Assert.Single(LobbyClient.Instance.AccountInfo.Players).Guid);
                Assert.Equal(guid, LobbyClient.Instance.CurrentRole.Guid);
            });
        }

        // Runs the start on GfxGameRoot (beside NGUI's UI root, as the host) against a lobby stand-in that accepts the given
        // client version, then the check.
        // serverList: the server list's text, {0} standing for the stand-in's port.
        internal static void RunStart(uint clientVersion, Action<LobbyServer.Server, LobbyNetwork.LobbyNetworkSystem> check, string serverList = "[Server]\nId=7\nUrl=ws://127.0.0.1:{0}/\n")
        {
            TestData.NewProcess();
            int port = TestData.FreePort();
            var server = new LobbyServer.Server(port, 1, clientVersion);
            server.Start();
            string list = Path.Combine(Path.GetTempPath(), "mitatec-servers-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(list, string.Format(serverList, port));
            string oldListUrl = GameConfig.s_ServerListUrl;
            GameConfig.s_ServerListUrl = new Uri(list).AbsoluteUri;
            PlatformSdk.Install();
            var lobby = LobbyNetwork.LobbyNetworkSystem.Instance;
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<GameLogic>();
                root.AddComponent<PRIBEVIAConnector>();
                UnityEngine.Object.DontDestroyOnLoad(NGUITools.CreateUI(false));
                check(server, lobby);
            }
            finally
            {
                TestData.NewProcess();
                server.Stop();
                // the lobby's socket closes on its own thread: its closing events land here, not in the next test
                var socket = (WebSocket4Net.WebSocket)typeof(LobbyNetwork.LobbyNetworkSystem).GetField("m_WebSocket", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(lobby);
                var clock = Stopwatch.StartNew();
                while (null != socket && socket.State != WebSocket4Net.WebSocketState.Closed && socket.State != WebSocket4Net.WebSocketState.None && clock.ElapsedMilliseconds < 3000)
                    Thread.Sleep(10);
                Thread.Sleep(20);
                TestData.NewProcess();
                PlatformSdk.Uninstall();
                GameConfig.s_ServerListUrl = oldListUrl;
                PRIBEVIAConnector.s_IsAutoLogin = false;
                PRIBEVIAConnector.s_IsLogined = false;
                PRIBEVIAConnector.s_LoginMsg = string.Empty;
                File.Delete(list);
            }
        }

        // The start against a lobby stand-in of this client's version whose roles start at the level with the coins,
        // into the city, then the check.
        internal static void StartInCity(Action<LobbyServer.Server, LobbyNetwork.LobbyNetworkSystem> check, int level = 1, int money = 0)
        {
            RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                server.RoleLevel = level;
                server.RoleMoney = money;
                Assert.True(Frames(InCity, 20000));
                check(server, lobby);
            });
        }

        // In the city as a user is: the role entered, the player made and the scene entered (its windows in).
        internal static bool InCity()
        {
            return LobbyClient.Instance.CurrentRole != null && WorldSystem.Instance.GetCurSceneId() == 1 && WorldSystem.Instance.GetLocalUserInfo() != null
                && WorldSystem.Instance.GetRunningSceneLogicData().IsSuccessEnter();
        }

        // Runs engine frames until the condition holds or the time runs out; whether it holds.
        internal static bool Frames(Func<bool> done, int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < milliseconds)
            {
                EngineLoop.RunFrame(0.033f);
                Thread.Sleep(10);
            }
            return done();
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

        // The lobby's add-item reply for an item made at 15:30 (the server writes 24-hour times) puts it in the bag.
        [Fact]
        public void ItemAddedInTheAfternoonLandsInTheBag()
        {
            StartInCity((server, lobby) =>
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                Assert.Null(role.GetItemData(900001UL));
                var reply = new Msg_LC_AddItemResult { m_ItemGuid = 900001, m_ItemId = 20002, m_ItemCount = 2,
                    m_Result = (int)GeneralOperationResult.LC_Succeed, m_CreateTime = "2026-01-01 15:30:00" };
                Messaging2.MessageRouter.DispatchMessage(LobbyServer.Frame.Pack(JsonMessageID.AddItemResult, new LitJson.JsonData(), reply));
                Assert.True(Frames(() => null != role.GetItemData(900001UL), 2000));
                Assert.Equal(20002, role.GetItemData(900001UL).ItemId);
                Assert.Equal(2, role.GetItemData(900001UL).ItemNum);
            });
        }

        // A successful draw whose result lists no lottery leaves the role's lotteries as they were.
        [Fact]
        public void DrawResultKeepsTheLotteriesItDoesNotList()
        {
            StartInCity((server, lobby) =>
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                role.Lottery[1] = new LotteryData();
                var reply = new Msg_LC_DrawRewardResult { m_Result = (int)LotteryOpResult.Success, m_LotteryType = 2 };
                Messaging2.MessageRouter.DispatchMessage(LobbyServer.Frame.Pack(JsonMessageID.LuckyDraw, new LitJson.JsonData(), reply));
                Assert.True(role.Lottery.ContainsKey(1));
            });
        }

    }
}
