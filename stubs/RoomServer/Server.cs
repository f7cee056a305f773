// Stand-in for the game's room (battle) server: rooms of the clients the lobby matched, kept in memory.
using System;
using System.Collections.Generic;
using System.Threading;
using Lidgren.Network;
using MitaTec;
using SyleDor;

namespace RoomServer
{
    /// <summary>
    /// Takes a client into the room its shake-hands key names (a lobby stand-in's port and room number), echoes the
    /// clients' Msg_CRC_* to the room's clients, keeps where each client's player is from its moves, and answers an
    /// attack request with the damage and rage it causes, from its own count of each player's hp and rage. Every step
    /// is written to the console.
    /// </summary>
    public sealed class Server
    {
        // Chosen (no message tells the room a player's hp, energy or the damage of a plain attack): every player enters
        // with this hp and energy, an attack in range takes this much hp, and gives the attacker this much rage.
        public const int EnterHp = 1000;
        public const int EnterEnergy = 100;
        public const int AttackDamage = 100;
        public const int AttackRage = 10;

        private sealed class Member
        {
            public NetConnection Connection;
            // the room's key (0: in no room)
            public uint Room;
            public int RoleId = -1;
            public float X;
            public float Z;
            public int Hp = EnterHp;
            public int Rage;
        }

        private readonly NetServer m_Server;
        private readonly Dictionary<NetConnection, Member> m_Members = new Dictionary<NetConnection, Member>();
        private Thread m_Thread;
        private volatile bool m_Running;

        public Server(int port)
        {
            var config = new NetPeerConfiguration("RoomServer");
            config.Port = port;
            m_Server = new NetServer(config);
        }

        public void Start()
        {
            m_Server.Start();
            m_Running = true;
            m_Thread = new Thread(Loop);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        public void Stop()
        {
            m_Running = false;
            m_Server.Shutdown("stop");
            m_Thread.Join();
            foreach (Member member in m_Members.Values)
                member.Connection.Disconnect("stop");
        }

        private void Loop()
        {
            while (m_Running)
            {
                NetIncomingMessage msg = m_Server.ReadMessage();
                if (msg == null)
                {
                    Thread.Sleep(5);
                    continue;
                }
                lock (m_Members)
                {
                    if (msg.MessageType == NetIncomingMessageType.StatusChanged)
                        OnStatusChanged(msg.SenderConnection, (NetConnectionStatus)msg.ReadByte(), msg.ReadString());
                    else if (msg.MessageType == NetIncomingMessageType.Data)
                        OnData(msg);
                }
            }
        }

        private void OnStatusChanged(NetConnection connection, NetConnectionStatus status, string reason)
        {
            Log(connection.RemoteEndPoint + " " + status + (string.IsNullOrEmpty(reason) ? "" : " (" + reason + ")"));
            if (status == NetConnectionStatus.Connected)
                m_Members[connection] = new Member { Connection = connection };
            else if (status == NetConnectionStatus.Disconnected)
                m_Members.Remove(connection);
        }

        private void OnData(NetIncomingMessage data)
        {
            Member member;
            if (!m_Members.TryGetValue(data.SenderConnection, out member))
                return;
            MessageDefine id;
            object msg;
            try { msg = MessageTable.Decode(data.Data, out id); }
            catch (Exception ex) { Log("bad message: " + ex.Message); return; }
            Log("<- " + id + (member.Room > 0 ? " room " + member.Room : "") + (member.RoleId >= 0 ? " role " + member.RoleId : ""));
            if (member.Room == 0)
            {
                ShakeHands(member, msg as Msg_CR_ShakeHands);
                return;
            }
            switch (msg)
            {
                case Msg_CRC_MoveStart move:
                    Place(member, move.role_id, move.position);
                    break;
                case Msg_CRC_MoveStop stop:
                    Place(member, stop.role_id, stop.position);
                    break;
                case Msg_CRC_Face face:
                    member.RoleId = face.role_id;
                    break;
                case Msg_CRC_MoveMeetObstacle obstacle:
                    member.RoleId = obstacle.role_id;
                    member.X = ProtoHelper.DecodeFloat(obstacle.cur_pos_x);
                    member.Z = ProtoHelper.DecodeFloat(obstacle.cur_pos_z);
                    break;
                case Msg_CRC_InteractObject interact:
                    // the client names the object only; the room names who interacts
                    interact.initiator_id = member.RoleId;
                    break;
                case Msg_CR_UserMoveToPos moveTo:
                    // the room's player walks there at once
                    member.X = ProtoHelper.DecodeFloat(moveTo.target_pos_x);
                    member.Z = ProtoHelper.DecodeFloat(moveTo.target_pos_z);
                    break;
                case Msg_CR_UserMoveToAttack attack:
                    member.X = ProtoHelper.DecodeFloat(attack.cur_pos_x);
                    member.Z = ProtoHelper.DecodeFloat(attack.cur_pos_z);
                    Attack(member, attack.target_id, ProtoHelper.DecodeFloat(attack.attack_range));
                    break;
                case Msg_CR_Quit quit:
                    Log("   role " + member.RoleId + " leaves room " + member.Room + (quit.is_force ? " (forced)" : ""));
                    member.Room = 0;
                    break;
            }
            if (id.ToString().StartsWith("Msg_CRC_"))
                ToRoom(member.Room, id, msg);
        }

        private void ShakeHands(Member member, Msg_CR_ShakeHands shakeHands)
        {
            if (shakeHands == null)
                return;
            int lobbyPort, room;
            bool ok = RoomKey.TryOpen(shakeHands.auth_key, out lobbyPort, out room);
            var ret = new Msg_RC_ShakeHands_Ret();
            ret.auth_result = ok ? Msg_RC_ShakeHands_Ret.RetType.SUCCESS : Msg_RC_ShakeHands_Ret.RetType.ERROR;
            Send(member.Connection, MessageDefine.Msg_RC_ShakeHands_Ret, ret);
            if (ok)
            {
                member.Room = shakeHands.auth_key;
                Log("   " + member.Connection.RemoteEndPoint + " enters room " + member.Room + " (room " + room + " of the lobby on port " + lobbyPort + ")");
            }
            else
            {
                Log("   key " + shakeHands.auth_key + " names no lobby room: refused");
                member.Connection.Disconnect("refused");
            }
        }

        private void Place(Member member, int roleId, ulong position)
        {
            float y;
            member.RoleId = roleId;
            ProtoHelper.DecodePosition3D(position, out member.X, out y, out member.Z);
        }

        // A plain attack of the room's own rule: in range (attacker and target in one room), the target loses
        // AttackDamage hp (a kill at 0) and the attacker gains AttackRage rage; the room's clients hear both.
        private void Attack(Member attacker, int targetId, float range)
        {
            Member target = null;
            foreach (Member member in m_Members.Values)
                if (member != attacker && member.Room == attacker.Room && member.RoleId == targetId) target = member;
            if (target == null || attacker.RoleId < 0 || target.Hp <= 0)
            {
                Log("   no living target " + targetId + " in room " + attacker.Room);
                return;
            }
            float dx = target.X - attacker.X, dz = target.Z - attacker.Z;
            if (dx * dx + dz * dz > range * range)
            {
                Log("   target " + targetId + " out of range " + range);
                return;
            }
            target.Hp = Math.Max(0, target.Hp - AttackDamage);
            attacker.Rage += AttackRage;
            var damage = new Msg_RC_ImpactDamage();
            damage.role_id = target.RoleId;
            damage.attacker_id = attacker.RoleId;
            damage.hp = target.Hp;
            damage.energy = EnterEnergy;
            damage.damage_status = target.Hp == 0 ? 1 : 0;
            ToRoom(attacker.Room, MessageDefine.Msg_RC_ImpactDamage, damage);
            var rage = new Msg_RC_ImpactRage();
            rage.role_id = attacker.RoleId;
            rage.rage = attacker.Rage;
            ToRoom(attacker.Room, MessageDefine.Msg_RC_ImpactRage, rage);
        }

        private void ToRoom(uint room, MessageDefine id, object msg)
        {
            var recipients = new List<NetConnection>();
            foreach (Member member in m_Members.Values)
                if (member.Room == room) recipients.Add(member.Connection);
            if (recipients.Count == 0)
                return;
            NetOutgoingMessage om = m_Server.CreateMessage();
            om.Write(MessageTable.Encode(id, msg));
            m_Server.SendMessage(om, recipients, NetDeliveryMethod.ReliableOrdered, 0);
            Log("-> " + id + " room " + room + " (" + recipients.Count + " clients)");
        }

        private void Send(NetConnection connection, MessageDefine id, object msg)
        {
            NetOutgoingMessage om = m_Server.CreateMessage();
            om.Write(MessageTable.Encode(id, msg));
            m_Server.SendMessage(om, connection, NetDeliveryMethod.ReliableOrdered);
            Log("-> " + id + " " + connection.RemoteEndPoint);
        }

        private static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }
    }
}
