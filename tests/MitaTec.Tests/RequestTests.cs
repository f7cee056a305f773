/*
 * Tests that drive the game's screens against the lobby server run by LobbyTests and check that a
 * request goes out and its answer changes the client: a gem inlay, a corps search by name, and a
 * role name that is already taken. OtherClient is a second account on its own WebSocket. Enter
 * completes login, role creation, role list and role entry one blocking call at a time, then
 * starts a background thread that queues every later frame for Received to scan. Disposing it
 * aborts the socket, which ends that thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using LitJson;
using SyleDor;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class RequestTests
    {
        // The gem screen (the city's Entrance-gemstone) and its tip's inlay button (inlay_gem): the stand-in takes the
        // gem out of the role's bag into the socket, and its answer moves it on the client too (out of the bag, into the
        // role's and the player's equipment socket).
        [Fact]
        public void InlaidGemLeavesTheBagAndShowsInItsSocket()
        {
            // the gem button opens at role level 8
            LobbyTests.StartInCity((server, lobby) =>
            {
                // Taken before the screen opens, so the asserts below read the same role object
                // that the answer updates.
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                try
                {
                    // Clicks the city's entrance, takes the window named Gems and uses its first
                    // gem cell.
                    GemsItem cell = ItemScreenTests.OpenFromCity("Entrance-gemstone", "Gems").GetComponentInChildren<GemsItem>();
                    // The gem's info is kept now because after the inlay its guid must no longer
                    // be found in the bag.
                    ItemDataInfo gem = cell.m_info;
                    UICamera.Notify(cell.gameObject, "OnClick", null);
                    // The cell's click opens GemsTips, and that window's Btn sends the inlay.
                    UICamera.Notify(UIManager.Instance.GetWindowGoByName("GemsTips").transform.Find("Btn").gameObject, "OnClick", null);
                    // the weapon (slot 0) is selected, its first socket free
                    Assert.True(LobbyTests.Frames(() => role.Gems[0].Slots[0] != null, 5000));
                    Assert.Equal(gem.ItemId, role.Gems[0].Slots[0].ItemId);
                    Assert.Null(role.GetItemData(gem.ItemGuid));
                    Assert.Equal(gem.ItemId, WorldSystem.Instance.GetLocalUserInfo().GetEquipmentStateInfo().GetGemData(0, 0).ItemId);
                }
                finally
                {
                    // Runs even when an assert fails, so the next test in the collection does not
                    // start with these windows still loaded.
                    UIManager.Instance.UnLoadAllWindow();
                }
            }, 8);
        }

        // The corps panel's search (the city's Entrance-Corps, the join tab, its search button: ge_query_corps_by_name) finds the corps another account founded: the stand-in's
        // answer reaches the panel's event with that corps.
        [Fact]
        public void CorpsSearchFromThePanelFindsTheCorpsAnotherAccountFounded()
        {
            // the corps button opens at role level 20
            LobbyTests.StartInCity((server, lobby) =>
            {
                // A second account on the same server port whose role is named "friend"; that name
                // is checked as the corps' only member.
                using (var other = OtherClient.Enter(server.Port, "other", "friend"))
                {
                    other.Send(JsonMessageID.CorpsCreate, new Msg_CL_CorpsCreate { m_CorpsName = "band of friends" });
                    List<CorpsInfo> found = null;
                    // Subscribed before the search is sent, so the answer cannot arrive unseen;
                    // the receipt is what Unsubscribe takes back.
                    object receipt = LogicForGfxThread.EventForGfx.Subscribe<int, List<CorpsInfo>>("Logic2UI_Corps_AckCorpsByName", "ui", (count, list) => found = list);
                    try
                    {
                        // The corps info sync to the other account shows that the creation has
                        // been handled, so the search cannot run before the corps exists.
                        Assert.True(LobbyTests.Frames(() => other.Received<Msg_LC_SyncCorpsInfo>(JsonMessageID.QueryCorpsInfo) != null, 5000));
                        UICorpsPanel corps = ItemScreenTests.OpenFromCity("Entrance-Corps", "Corps").GetComponent<UICorpsPanel>();
                        UICamera.Notify(corps.goJoinButton, "OnClick", null);
                        Transform join = corps.transform.Find("RightFramePanel/Join");
                        // Only a part of the name is typed, so the search must match "band" inside
                        // "band of friends".
                        join.GetComponent<UICorpsJoinIn>().lblName.text = "band";
                        UICamera.Notify(join.Find("SearchBtn").gameObject, "OnClick", null);
                        Assert.True(LobbyTests.Frames(() => found != null, 5000));
                        Assert.Equal("band of friends", Assert.Single(found).Name);
                        Assert.Equal("friend", Assert.Single(found[0].Members.Values).Nickname);
                    }
                    finally
                    {
                        UIManager.Instance.UnLoadAllWindow();
                        // Without this the handler would outlive the test and write to a variable
                        // no test reads.
                        LogicForGfxThread.EventForGfx.Unsubscribe(receipt);
                    }
                }
            }, 20);
        }

        // Another account already holds the first name the stand-in offers: the start's role is refused, asks for
        // other names and enters the city under one of them.
        [Fact]
        public void RefusedRoleNameIsRetriedWithAnotherName()
        {
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                // The other account takes "hero1" before the program's own start picks a name, so
                // that first offer is refused.
                using (var other = OtherClient.Enter(server.Port, "other", "hero1"))
                {
                    // A longer wait than elsewhere, because the start has to be refused and ask
                    // again before it reaches the city.
                    Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                    Assert.NotEqual("hero1", LobbyClient.Instance.CurrentRole.Nickname);
                }
            });
        }

        /// <summary>
        /// A second account beside the program: logs in on its own connection, creates a role and enters it, then
        /// keeps what the lobby stand-in sends it.
        /// </summary>
        internal sealed class OtherClient : IDisposable
        {
            private readonly ClientWebSocket m_Socket = new ClientWebSocket();
            /// <summary>
            /// Filled only by the ReceiveLoop thread; Received reads it without removing anything.
            /// </summary>
            private readonly ConcurrentQueue<LobbyServer.Frame> m_Frames = new ConcurrentQueue<LobbyServer.Frame>();
            public ulong Guid;

            /// <summary>
            /// Each step waits for its reply, so the order is login, create, list, enter. The same
            /// JsonData is sent each time: "type" and "name" are added after the login and go along
            /// with every later call.
            /// </summary>
            public static OtherClient Enter(int port, string account, string name)
            {
                var client = new OtherClient();
                client.m_Socket.ConnectAsync(new Uri("ws://127.0.0.1:" + port + "/"), CancellationToken.None).Wait();
                var login = new JsonData();
                login["account"] = account;
                client.Call(JsonMessageID.DirectLogin, login, null, JsonMessageID.AccountLoginResult);
                login["type"] = 1;
                login["name"] = name;
                client.Call(JsonMessageID.CreateRole, login, null, JsonMessageID.CreateRoleResult);
                var roles = client.Call(JsonMessageID.RoleList, login, null, JsonMessageID.RoleListResult).Read<Msg_LC_RoleListResult>();
                // The role just created is taken as the first one in the list.
                client.Guid = roles.m_UserInfos[0].m_UserGuid;
                client.Call(JsonMessageID.RoleEnter, login, new Msg_CL_RoleEnter { m_Guid = client.Guid }, JsonMessageID.RoleEnterResult);
                // Started only after the blocking calls, because Call reads the socket itself and
                // two readers would split the frames between them.
                client.ReceiveLoop();
                return client;
            }

            public void Send(JsonMessageID id, object payload)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(LobbyServer.Frame.Pack(id, new JsonData(), payload));
                // Serializes sends from different test threads; the receive thread does not take
                // this lock.
                lock (m_Socket)
                    m_Socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            }

            /// <summary>
            /// Frames with any other id are dropped while waiting. There is no timeout, so the call
            /// blocks until the expected reply comes.
            /// </summary>
            private LobbyServer.Frame Call(JsonMessageID id, JsonData json, object payload, JsonMessageID reply)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(LobbyServer.Frame.Pack(id, json, payload));
                m_Socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
                for (;;)
                {
                    LobbyServer.Frame frame = Receive();
                    if (frame.Id == (int)reply)
                        return frame;
                }
            }

            private LobbyServer.Frame Receive()
            {
                // A message longer than 64 KB arrives over several reads and is joined until
                // EndOfMessage.
                var buffer = new byte[64 * 1024];
                var text = new StringBuilder();
                WebSocketReceiveResult result;
                do
                {
                    result = m_Socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                    text.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));
                } while (!result.EndOfMessage);
                return LobbyServer.Frame.Parse(text.ToString());
            }

            private void ReceiveLoop()
            {
                new Thread(() =>
                {
                    try
                    {
                        // The loop stops once the socket leaves the Open state. Abort in Dispose
                        // makes the pending receive throw, and the empty catch ends the thread
                        // quietly.
                        while (m_Socket.State == WebSocketState.Open)
                            m_Frames.Enqueue(Receive());
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Scans from the oldest frame and returns the first one with that id. Since nothing is
            /// removed, repeated calls return the same frame, and null means none has arrived yet.
            /// </summary>
            public T Received<T>(JsonMessageID id) where T : class
            {
                foreach (LobbyServer.Frame frame in m_Frames)
                    if (frame.Id == (int)id) return frame.Read<T>();
                return null;
            }

            public void Dispose()
            {
                // Abort closes without a close handshake, which also releases the background
                // thread blocked in Receive.
                m_Socket.Abort();
                m_Socket.Dispose();
            }
        }
    }
}
