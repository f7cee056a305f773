using System;
using Lidgren.Network;
using SyleDor;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class RoomTests
    {
        private const int c_RoomSceneId = 3001;

        // From the start in the city, a match request for the room scene: the lobby stand-in matches the role into a
        // room and names the room stand-in, the client shakes hands with it and enters the room scene. A second player
        // in the same room sees the player's move echoed, and its attack in range comes back from the room as a
        // Msg_RC_ImpactDamage that ImpactDamageHandler applies to the player's hp.
        [Fact]
        public void MatchLeadsIntoTheRoomSceneWhereMovesReachTheRoomAndItsDamageReachesThePlayer()
        {
            int roomPort = TestData.FreePort();
            var room = new RoomServer.Server(roomPort);
            room.Start();
            NetClient other = null;
            try
            {
                LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
                {
                    server.RoomPort = roomPort;
                    Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                    lobby.RequestMatch(c_RoomSceneId, SceneDifficulty.Easy);
                    WorldSystem world = WorldSystem.Instance;
                    Assert.True(LobbyTests.Frames(() => world.GetCurSceneId() == c_RoomSceneId && world.GetRunningSceneLogicData().IsStarted(), 10000));
                    Assert.True(NetworkSystem.Instance.IsConnected());
                    UserInfo player = world.GetLocalUserInfo();

                    other = new NetClient(new NetPeerConfiguration("RoomServer"));
                    other.Connect("127.0.0.1", roomPort);
                    Assert.True(LobbyTests.Frames(() => other.ConnectionStatus == NetConnectionStatus.Connected, 5000));
                    Send(other, MessageDefine.Msg_CR_ShakeHands, new Msg_CR_ShakeHands { auth_key = RoomServer.RoomKey.Issue(server.Port, LobbyClient.Instance.CurrentRole.MatchKey) });
                    Msg_RC_ShakeHands_Ret ret = Receive<Msg_RC_ShakeHands_Ret>(other);
                    Assert.Equal(Msg_RC_ShakeHands_Ret.RetType.SUCCESS, ret.auth_result);

                    UnityEngine.Input.SimulateKeyDown(UnityEngine.KeyCode.W);
                    Msg_CRC_MoveStart move = Receive<Msg_CRC_MoveStart>(other);
                    UnityEngine.Input.SimulateKeyUp(UnityEngine.KeyCode.W);
                    Assert.Equal(player.GetId(), move.role_id);

                    Send(other, MessageDefine.Msg_CRC_MoveStart, new Msg_CRC_MoveStart { role_id = 99, position = move.position });
                    Send(other, MessageDefine.Msg_CR_UserMoveToAttack, new Msg_CR_UserMoveToAttack { target_id = move.role_id, attack_range = ProtoHelper.EncodeFloat(3) });
                    Assert.True(LobbyTests.Frames(() => player.Hp == RoomServer.Server.EnterHp - RoomServer.Server.AttackDamage, 5000));
                });
            }
            finally
            {
                UnityEngine.Input.SimulateKeyUp(UnityEngine.KeyCode.W);
                if (null != other)
                {
                    other.Disconnect("done");
                }
                NetworkSystem.Instance.Close();
                room.Stop();
            }
        }

        // The room's damage message carries the target's hp and energy after the hit, as the room encodes it: both are
        // the player's from then on.
        [Fact]
        public void TheRoomsDamageSetsThePlayersHpAndEnergy()
        {
            try
            {
                WorldSystem world = TestData.StartWorld(new RoleInfo());
                Assert.True(world.ChangeScene(1, true));
                for (int i = 0; i < 2; ++i)
                {
                    System.Threading.Thread.Sleep(45);
                    world.Update();
                }
                UserInfo player = world.GetLocalUserInfo();
                Msg_RC_ImpactDamage damage = new Msg_RC_ImpactDamage { role_id = player.GetId(), attacker_id = 99, hp = player.Hp - 80, energy = player.Energy - 30 };
                MessageDefine id;
                ClientHandlers.ImpactDamageHandler.Execute(MessageTable.Decode(MessageTable.Encode(MessageDefine.Msg_RC_ImpactDamage, damage), out id), null);
                Assert.Equal(damage.hp, player.Hp);
                Assert.Equal(damage.energy, player.Energy);
            }
            finally
            {
                TestData.NewProcess();
            }
        }

        private static void Send(NetClient client, MessageDefine id, object msg)
        {
            NetOutgoingMessage om = client.CreateMessage();
            om.Write(MessageTable.Encode(id, msg));
            client.SendMessage(om, NetDeliveryMethod.ReliableOrdered);
        }

        // The next message of type T the room sends this client, while the engine runs frames (others are skipped).
        private static T Receive<T>(NetClient client) where T : class
        {
            T found = null;
            LobbyTests.Frames(() =>
            {
                NetIncomingMessage msg;
                while (null == found && null != (msg = client.ReadMessage()))
                {
                    MessageDefine id;
                    if (NetIncomingMessageType.Data == msg.MessageType)
                    {
                        found = MessageTable.Decode(msg.Data, out id) as T;
                    }
                }
                return null != found;
            }, 5000);
            Assert.NotNull(found);
            return found;
        }
    }
}
