// The room-server (battle) client: connects to the room the lobby's StartGameResult names, shakes hands with the
// key it handed out, sends the world's room messages and dispatches the room's messages to the ClientHandlers.
using System;
using System.Collections.Generic;
using Lidgren.Network;
using ScriptRuntime;
using SyleDor;

namespace MitaTec
{
    /// <summary>
    /// One instance lives in s_Instance from type initialization, and Instance and GetInstance both
    /// return it. The connect state runs None, Connecting, ShakingHands, ShakenHands on success and
    /// goes back to None on Close, a refused shake-hands or a dropped link.
    /// </summary>
    internal sealed class NetworkSystem
    {
        // Connect states. No file shows the numbers; they are chosen so that OnLoadFinish's "18 and below is not
        // ready" holds until the room accepted the shake-hands.
        private const int c_StateNone = 0;
        private const int c_StateConnecting = 10;
        /// <summary>
        /// Set when the transport reports Connected and the key has gone out; IsConnected still
        /// answers false here.
        /// </summary>
        private const int c_StateShakingHands = 15;
        /// <summary>
        /// Set only by a SUCCESS shake-hands reply, and the only state IsConnected accepts.
        /// </summary>
        private const int c_StateShakenHands = 20;

        internal static NetworkSystem Instance
        {
            get { return s_Instance; }
        }
        internal static NetworkSystem GetInstance()
        {
            return s_Instance;
        }

        /// <summary>
        /// Fills the id-to-handler table OnData dispatches through, ten ids each with its
        /// ClientHandlers Execute. Dictionary.Add throws on a repeated id, so each id can be listed
        /// once.
        /// </summary>
        internal NetworkSystem()
        {
            m_Handlers.Add(MessageDefine.Msg_RC_ControlObject, ClientHandlers.ControlObjectHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_RC_HighlightPrompt, ClientHandlers.HighlightPromptHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_RC_ImpactDamage, ClientHandlers.ImpactDamageHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_RC_ImpactRage, ClientHandlers.ImpactRageHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_CRC_InteractObject, ClientHandlers.InteractObjectHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_RC_RefreshItemSkills, ClientHandlers.RefreshItemSkillsHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_CRC_SendImpactToEntity, ClientHandlers.SendImpactToEntityHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_CRC_SendImpactToEntityInPvp, ClientHandlers.SendImpactToEntityInPvpHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_CRC_StopGfxImpact, ClientHandlers.StopGfxImpactHandler.Execute);
            m_Handlers.Add(MessageDefine.Msg_RC_UpdateUserBattleInfo, ClientHandlers.UpdateUserBattleInfoHandler.Execute);
        }

        /// <summary>
        /// Connects to the room server at ip:port; once connected the key goes out in the shake-hands, and the scene is
        /// the target once the room accepts it.
        /// </summary>
        internal void Connect(string ip, int port, uint key, int campId, int sceneId)
        {
            // Close drops any earlier link and resets the state, so each Connect starts from None
            // with a fresh NetClient.
            Close();
            m_Key = key;
            m_RoomSceneId = sceneId;
            // The camp goes to the world at once, before the room has accepted the client.
            WorldSystem.Instance.CampId = campId;
            m_NetClient = new NetClient(new NetPeerConfiguration("RoomServer"));
            m_NetClient.Start();
            m_NetClient.Connect(ip, port);
            // Stays Connecting until Tick reads the Connected status; the key waits in m_Key until
            // then.
            m_ConnectState = c_StateConnecting;
            LogSystem.Info("NetworkSystem.Connect {0}:{1} scene {2} camp {3}", ip, port, sceneId, campId);
        }

        /// <summary>
        /// Once a frame: the link's status changes, the round trip and the room's messages, dispatched by id.
        /// </summary>
        internal void Tick()
        {
            // Nothing to read before Connect, after Close or after a dropped link.
            if (null == m_NetClient)
            {
                return;
            }
            NetIncomingMessage msg;
            // The null check repeats on each pass because a Disconnected status or a refused
            // shake-hands (through Close) sets m_NetClient to null mid-loop. The loop then stops
            // with the rest of the queue unread.
            while (null != m_NetClient && null != (msg = m_NetClient.ReadMessage()))
            {
                if (NetIncomingMessageType.StatusChanged == msg.MessageType)
                {
                    // A status message carries the new status as a byte, then a reason string,
                    // read in that order.
                    OnStatusChanged((NetConnectionStatus)msg.ReadByte(), msg.ReadString());
                }
                else if (NetIncomingMessageType.ConnectionLatencyUpdated == msg.MessageType)
                {
                    // the room answered the link's ping: the round trip (seconds) and the time of the answer
                    TimeUtility.AverageRoundtripTime = (long)(msg.ReadFloat() * 1000);
                    // Before this, a float of 0.25 seconds becomes 250 ms, the cast dropping any
                    // fraction; the answer's arrival time is then stamped.
                    TimeUtility.LastResponseTime = TimeUtility.GetLocalMilliseconds();
                }
                else
                {
                    // Everything else, including the room's data messages, goes to OnData.
                    OnData(msg);
                }
            }
        }

        private void OnStatusChanged(NetConnectionStatus status, string reason)
        {
            LogSystem.Info("NetworkSystem: room link {0}{1}", status, string.IsNullOrEmpty(reason) ? "" : " (" + reason + ")");
            // Connected means only that the transport link is up; the room accepts or refuses the
            // client later, in the reply OnData handles.
            if (NetConnectionStatus.Connected == status)
            {
                m_ConnectState = c_StateShakingHands;
                Msg_CR_ShakeHands shakeHands = new Msg_CR_ShakeHands();
                shakeHands.auth_key = m_Key;
                // Send, not SendMessage: IsConnected is false while ShakingHands, so SendMessage
                // would drop the shake-hands.
                Send(MessageDefine.Msg_CR_ShakeHands, shakeHands);
            }
            else if (NetConnectionStatus.Disconnected == status)
            {
                // The link dropped: the state returns to None and the null client ends Tick's
                // loop.
                m_ConnectState = c_StateNone;
                m_NetClient = null;
            }
        }

        private void OnData(NetIncomingMessage data)
        {
            // Any data from the room counts as a response, even data that cannot be decoded.
            TimeUtility.LastResponseTime = TimeUtility.GetLocalMilliseconds();
            MessageDefine id;
            object msg;
            try
            {
                // Decode returns the message object and hands back its id through the out
                // parameter.
                msg = MessageTable.Decode(data.Data, out id);
            }
            catch (Exception ex)
            {
                // An undecodable message is logged and skipped, and Tick goes on with the next
                // one.
                LogSystem.Error("NetworkSystem: undecodable room message ({0} bytes): {1}", data.LengthBytes, ex.Message);
                return;
            }
            // The shake-hands reply is handled here rather than through m_Handlers, because it
            // moves the connect state.
            Msg_RC_ShakeHands_Ret ret = msg as Msg_RC_ShakeHands_Ret;
            if (null != ret)
            {
                LogSystem.Info("NetworkSystem <- Msg_RC_ShakeHands_Ret {0}", ret.auth_result);
                if (Msg_RC_ShakeHands_Ret.RetType.SUCCESS == ret.auth_result)
                {
                    m_ConnectState = c_StateShakenHands;
                    // Only now does the room's scene become the target, and the world is asked to
                    // check it.
                    m_TargetSceneId = m_RoomSceneId;
                    WorldSystem.Instance.CheckTargetScene();
                }
                else
                {
                    // Any result other than SUCCESS closes the link and returns the state to None.
                    Close();
                }
                return;
            }
            MyAction<object, NetConnection> handler;
            // A null message or an id with no entry in m_Handlers is logged and skipped.
            if (null == msg || !m_Handlers.TryGetValue(id, out handler))
            {
                LogSystem.Info("NetworkSystem <- {0}: no handler", id);
                return;
            }
            LogSystem.Info("NetworkSystem <- {0}", id);
            try
            {
                // A throwing handler is logged; the exception does not escape Tick, so later
                // messages in the queue are still read.
                handler(msg, data.SenderConnection);
            }
            catch (Exception ex)
            {
                LogSystem.Error("NetworkSystem: handler of {0}: {1}\n{2}", id, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>Whether the room accepted the shake-hands (the link is up).</summary>
        internal bool IsConnected()
        {
            // True only in ShakenHands with a live client; ShakingHands (15) and below give false.
            return m_ConnectState > c_StateShakingHands && null != m_NetClient;
        }
        internal int GetConnectState()
        {
            return m_ConnectState;
        }
        internal int GetTargetSceneId()
        {
            return m_TargetSceneId;
        }
        /// <summary>
        /// The room scene is loaded and the room accepted the client: the scene starts (the world ticks it from now).
        /// </summary>
        internal void StartGame()
        {
            // The running scene is started at most once; a started scene is left as it is, and
            // with no running scene nothing happens.
            hyKVlS1zWGNUAwyPND1.RunningScene scene = WorldSystem.Instance.GetRunningSceneLogicData();
            if (null != scene && !scene.IsStarted())
            {
                scene.SetStarted();
                LogSystem.Info("NetworkSystem.StartGame: room scene {0} started", scene.ResId);
            }
        }
        internal void SendMessage(MessageDefine id, object msg)
        {
            // Before the room accepts the client, outgoing messages are logged and lost, not
            // queued.
            if (!IsConnected())
            {
                LogSystem.Warn("NetworkSystem.SendMessage({0}): not connected, dropped", id);
                return;
            }
            Send(id, msg);
        }
        internal void SendQuitRoom(string reason)
        {
            LogSystem.Info("NetworkSystem.SendQuitRoom({0})", reason);
            Msg_CR_Quit msg = new Msg_CR_Quit();
            // A quit sent through SendQuitRoom is never forced; the reason goes only to the log.
            msg.is_force = false;
            SendMessage(MessageDefine.Msg_CR_Quit, msg);
        }
        internal void QuitBattle(bool isForce)
        {
            // The quit goes out only over an accepted link; either way the team-end flag is
            // cleared and the link closed.
            if (IsConnected())
            {
                Msg_CR_Quit msg = new Msg_CR_Quit();
                msg.is_force = isForce;
                Send(MessageDefine.Msg_CR_Quit, msg);
            }
            m_IsTeamEnd = false;
            Close();
        }
        internal void Close()
        {
            if (null != m_NetClient)
            {
                // The reference is dropped at once, so Tick never reads the final Disconnected
                // status of this link.
                m_NetClient.Disconnect("close");
                m_NetClient = null;
            }
            m_ConnectState = c_StateNone;
        }
        /// <summary>No room message in the tree carries the AI state, so nothing is sent.</summary>
        internal void SyncAiState()
        {
        }
        internal void SyncGfxStateFlag(CharacterInfo character)
        {
            // Like the other Sync methods, this goes through SendMessage and is dropped when not
            // connected.
            Msg_CR_SyncCharacterGfxState msg = new Msg_CR_SyncCharacterGfxState();
            msg.obj_id = character.GetId();
            msg.gfx_state = character.GfxStateFlag;
            SendMessage(MessageDefine.Msg_CR_SyncCharacterGfxState, msg);
        }
        internal void SyncNpcDeadFlag(int npcId)
        {
            Msg_CR_DeleteDeadNpc msg = new Msg_CR_DeleteDeadNpc();
            msg.npc_id = npcId;
            SendMessage(MessageDefine.Msg_CR_DeleteDeadNpc, msg);
        }

        // The player's own controls, from where the player stands now.
        internal void SyncMoveStart(float moveDir)
        {
            // Without a local user nothing is sent.
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (null == user)
            {
                return;
            }
            Msg_CRC_MoveStart msg = new Msg_CRC_MoveStart();
            msg.role_id = user.GetId();
            // X, Y and Z are packed into one ulong by ProtoHelper.EncodePosition3D.
            msg.position = EncodePosition(user);
            // Directions go on the wire through ProtoHelper.EncodeFloat, the same encoding
            // SyncFace uses.
            msg.dir = ProtoHelper.EncodeFloat(moveDir);
            // Always false: this path is the player's own control, not a skill's movement.
            msg.is_skill_moving = false;
            SendMessage(MessageDefine.Msg_CRC_MoveStart, msg);
        }
        internal void SyncMoveStop()
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (null == user)
            {
                return;
            }
            Msg_CRC_MoveStop msg = new Msg_CRC_MoveStop();
            msg.role_id = user.GetId();
            msg.position = EncodePosition(user);
            SendMessage(MessageDefine.Msg_CRC_MoveStop, msg);
        }
        internal void SyncFace(float faceDir)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (null == user)
            {
                return;
            }
            Msg_CRC_Face msg = new Msg_CRC_Face();
            msg.role_id = user.GetId();
            msg.face_direction = ProtoHelper.EncodeFloat(faceDir);
            SendMessage(MessageDefine.Msg_CRC_Face, msg);
        }
        internal void SyncMoveToPos(Vector3 target)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (null == user)
            {
                return;
            }
            // Only X and Z of the target and the current position are sent; the height stays out.
            Vector3 pos = user.GetMovementStateInfo().GetPosition3D();
            Msg_CR_UserMoveToPos msg = new Msg_CR_UserMoveToPos();
            msg.target_pos_x = ProtoHelper.EncodeFloat(target.X);
            msg.target_pos_z = ProtoHelper.EncodeFloat(target.Z);
            msg.cur_pos_x = ProtoHelper.EncodeFloat(pos.X);
            msg.cur_pos_z = ProtoHelper.EncodeFloat(pos.Z);
            SendMessage(MessageDefine.Msg_CR_UserMoveToPos, msg);
        }
        internal void SyncMoveToAttack(int targetId, float attackRange)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (null == user)
            {
                return;
            }
            Vector3 pos = user.GetMovementStateInfo().GetPosition3D();
            Msg_CR_UserMoveToAttack msg = new Msg_CR_UserMoveToAttack();
            msg.target_id = targetId;
            // The range is float-encoded like the positions, and the current position goes with
            // it.
            msg.attack_range = ProtoHelper.EncodeFloat(attackRange);
            msg.cur_pos_x = ProtoHelper.EncodeFloat(pos.X);
            msg.cur_pos_z = ProtoHelper.EncodeFloat(pos.Z);
            SendMessage(MessageDefine.Msg_CR_UserMoveToAttack, msg);
        }

        internal bool IsTeamEnd()
        {
            return m_IsTeamEnd;
        }
        internal void SetTeamEnd(bool isEnd)
        {
            m_IsTeamEnd = isEnd;
        }
        /// <summary>Sequence number stamped on each lobby request.</summary>
        internal int GetNewMsgSeq()
        {
            // Interlocked makes the increment atomic across threads. From 0 the first call returns
            // 1, and past int.MaxValue it wraps to int.MinValue.
            return System.Threading.Interlocked.Increment(ref m_MsgSeq);
        }
        internal void OnBattleEnd(bool succeed)
        {
            m_IsTeamEnd = false;
        }
        internal void OnReturnToCity()
        {
            // Back to 0, the value before any shake-hands succeeds.
            m_TargetSceneId = 0;
        }

        private static ulong EncodePosition(UserInfo user)
        {
            // Unlike SyncMoveToPos, the height Y is included.
            Vector3 pos = user.GetMovementStateInfo().GetPosition3D();
            return ProtoHelper.EncodePosition3D(pos.X, pos.Y, pos.Z);
        }

        private void Send(MessageDefine id, object msg)
        {
            // Needs a live m_NetClient: callers check IsConnected first or, as with the
            // shake-hands, call it right after the Connected status.
            NetOutgoingMessage om = m_NetClient.CreateMessage();
            om.Write(MessageTable.Encode(id, msg));
            // ReliableOrdered: Lidgren resends lost packets and delivers them in send order, so a
            // move start reaches the room before the stop that follows it.
            m_NetClient.SendMessage(om, NetDeliveryMethod.ReliableOrdered);
            LogSystem.Info("NetworkSystem -> {0}", id);
        }

        private NetClient m_NetClient = null;
        private uint m_Key = 0;
        private int m_RoomSceneId = 0;
        private int m_ConnectState = c_StateNone;
        private int m_TargetSceneId = 0;
        private bool m_IsTeamEnd = false;
        private int m_MsgSeq = 0;
        /// <summary>
        /// Filled once in the constructor and only read afterwards, by OnData.
        /// </summary>
        private readonly Dictionary<MessageDefine, MyAction<object, NetConnection>> m_Handlers = new Dictionary<MessageDefine, MyAction<object, NetConnection>>();
        /// <summary>
        /// Type initialization runs the constructor, which fills m_Handlers before any use.
        /// </summary>
        private static NetworkSystem s_Instance = new NetworkSystem();
    }
}
