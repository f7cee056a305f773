/*
 * Keeps a WebSocket4Net connection to the lobby server alive and carries the lobby traffic over
 * it. SetUrl builds the socket and Connect opens it. Tick, called once per frame, drives
 * reconnects, heartbeats and queue-position polls from the millisecond stamps in m_LongValue1 to
 * m_LongValue5. Socket events arrive on the library's side, and each On* handler pushes the
 * matching Handle* method onto the action queue passed to Init, so socket-driven work runs
 * whenever that queue is drained. Outgoing messages and incoming dispatch both go through
 * MessageRouter, and a few reply handlers copy chat data into the current role or republish it as
 * gfx events.
 */
namespace LobbyNetwork {
    internal sealed partial class LobbyNetworkSystem {
        /// <summary>
        /// Returns silently when the payload is not a role-info reply. Otherwise it forwards seven
        /// fields as one positional argument array, so any change to the field order changes what
        /// each listener receives at each index.
        /// </summary>
        private void HandleChatRoleInfoReturn(LobbyMessaging.LobbyJsonMessage msg) {
            SyleDor.Msg_LC_ChatRoleInfoReturn protoData = msg.ProtoData as SyleDor.Msg_LC_ChatRoleInfoReturn;
            if (protoData == null) {
                return;
            }
            MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5116), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964), new object[]{
                protoData.m_TargetGuid,
                protoData.m_TargetNickName,
                protoData.m_TargetLevel,
                protoData.m_TargetPower,
                protoData.m_IsShield,
                protoData.m_IsOnline,
                protoData.m_HeroId});
        }

        /// <summary>
        /// Works like the role-info handler but forwards only the target guid in a one-element
        /// array.
        /// </summary>
        private void HandleChatEquipInfoReturn(LobbyMessaging.LobbyJsonMessage msg) {
            SyleDor.Msg_LC_ChatEquipInfoReturn protoData = msg.ProtoData as SyleDor.Msg_LC_ChatEquipInfoReturn;
            if (protoData == null) {
                return;
            }
            MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5158), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964), new object[]{protoData.m_TargetGuid});
        }

        /// <summary>
        /// Replaces the current role's shield dictionary with the server's list. Nothing happens,
        /// and no event is published, when there is no current role or the role has no dictionary.
        /// </summary>
        private void HandleChatShieldListReturn(LobbyMessaging.LobbyJsonMessage msg) {
            SyleDor.Msg_LC_ChatShieldListReturn protoData = msg.ProtoData as SyleDor.Msg_LC_ChatShieldListReturn;
            if (protoData == null) {
                return;
            }
            if (protoData != null) {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null) {
                    System.Collections.Generic.Dictionary<ulong, MitaTec.ChatUserShildInfo> shieldInfo = MitaTec.LobbyClient.Instance.CurrentRole.ChatShieldInfo;
                    if(shieldInfo != null) {
                        // Clearing before the rebuild means a null or empty list leaves the
                        // dictionary empty rather than keeping stale entries.
                        shieldInfo.Clear();
                        if(protoData.m_ShieldInfoList != null && protoData.m_ShieldInfoList.Count > 0) {
                            shieldInfo.Clear();
                            for (int count = protoData.m_ShieldInfoList.Count, i = 0; i < count; i++) {
                                SyleDor.ChatShieldInfoForMsg info = protoData.m_ShieldInfoList[i];
                                // Null entries are skipped, and for duplicate guids the first
                                // entry wins. For a list A, B, A' the dictionary ends up holding A
                                // and B, and A' is dropped. Without the ContainsKey check, Add
                                // would throw on the duplicate.
                                if (info != null && shieldInfo.ContainsKey(info.Guid) == false) {
                                    MitaTec.ChatUserShildInfo userInfo = new MitaTec.ChatUserShildInfo();
                                    userInfo.Guid = info.Guid;
                                    userInfo.Nickname = info.Nickname;
                                    userInfo.HeroId = info.HeroId;
                                    userInfo.Level = info.Level;
                                    userInfo.FightingScore = info.FightingScore;
                                    userInfo.VipMedalId = info.VipMedalId;
                                    userInfo.IsOnline = info.IsOnline;
                                    shieldInfo.Add(info.Guid, userInfo);
                                }
                            }
                        }
                        // Published after every rebuild, including an empty one, so listeners can
                        // re-read the dictionary that was just refilled.
                        MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5212), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the queue that all socket callbacks hand their work to, so it has to run before
        /// the socket opens. Every subscription and registration below runs once per call, in this
        /// order.
        /// </summary>
        internal void Init(MitaTec.IActionQueue queue) {
            this.m_ActionQueue = queue;
            // RegisterMsgHandler, SendJsonMessage and SendNodeMessage all go through this router.
            Messaging2.MessageRouter.EnsureInitialized();
            XYxioU5hGQ();
            RegisterGiftRewardEvents();
            InitLottery();
            SubscribeLootEvents();
            InitAuction();
            InitTitle();
            YF2Rpbtobr();
            InitCorpsEventHandlers();
            Subscribe();
            SubscribeTeam();
            RegisterEventHandler();
            RegisterAnotherEventHandler();
            SubscribeScreenRequests();
            this.m_Flag1 = true;
            // IsLogining, IsConnecting and IsQueueing start cleared, so even after m_Flag1 is
            // cleared Tick takes no heartbeat or queue branch until login or Connect sets them.
            this.m_Flag2 = false;
            this.m_Flag3 = false;
            this.m_Flag4 = false;
            this.m_LongValue1 = 0L;
            this.m_LongValue2 = 0L;
            this.m_LongValue3 = 0L;
            this.m_LongValue4 = 0L;
            this.m_LongValue5 = 0L;
        }

        /// <summary>
        /// The request methods nothing else subscribes, under the names and arguments their screens publish.
        /// </summary>
        private void SubscribeScreenRequests() {
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>("ge_item_use", "lobby", RequestItemUse);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>("ge_buy_fashion", "lobby", SendMsg_CL_BuyFashion);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>("ge_mount_fashion", "lobby", SendMsg_CL_MountFashion);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>("ge_unmount_fashion", "lobby", SendMsg_CL_UnmountFashion);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool>("ge_fashion_hide_char", "lobby", SendMsg_CL_SetFashionShow);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>("collect_chapter_award", "lobby", CollectChapterAward);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>("ge_request_invite", "lobby", RequestInvite);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>("ge_request_invite_reward", "lobby", RequestInviteReward);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>("collect_growth_fund", "lobby", CollectGrowthFund);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot, System.Collections.Generic.List<ulong>>("add_talent_experience", "talent", RequestAddTalentCardExp);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>("equip_talent", "lobby", EquipTalent);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot>("unequip_talent", "lobby", UnequipTalent);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe("refresh_partner_combat", "lobby", RefreshPartnerCombat);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe("buy_partner_challenge_ticket", "lobby", BuyPartnerCombatTicket);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>("start_partner_challenge", "lobby", StartPartnerBattle);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>("ge_set_newbie_action_flag", "lobby", SetNewbieActionFlag);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>("ge_request_mpve_award", "lobby", RequestMpveAward);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>("ge_request_dare_by_guid", "lobby", RequestDareByGuid);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.MatchSceneEnum>("ge_cancel_match", "lobby", CancelMatch);
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>("ge_change_scene", "game", RequestMatch);
        }

        /// <summary>
        /// Stores the URL and force-closes any live socket, then builds a new socket for the new
        /// address. It does not open the socket; Connect must follow. Any exception is logged as a
        /// warning and swallowed.
        /// </summary>
        internal void SetUrl(string url) {
            try {
                m_Text1 = url;
                if(IsConnected == true) {
                    this.Disconnect(true);
                }
                CreateWebSocket();
            }
            catch(System.Exception ex) {
                MitaTec.LogSystem.Warn(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }

        /// <summary>
        /// Does nothing while already connected. Zeroing the heartbeat and queue stamps makes the
        /// first heartbeat or queue query go out on the first tick after the socket opens.
        /// m_LongValue5 takes the attempt time, and Tick's 10 s retry and 45 s connecting caps both
        /// measure from it.
        /// </summary>
        internal void Connect() {
            if(IsConnected == false) {
                this.m_LongValue1 = 0L;
                this.m_LongValue2 = 0L;
                this.m_LongValue3 = 0L;
                this.m_LongValue4 = 0L;
                this.m_LongValue5 = MitaTec.TimeUtility.GetLocalMilliseconds();
                // Zeroed so anything reading the last response time sees no reply yet on this new
                // attempt.
                MitaTec.TimeUtility.LobbyLastResponseTime = 0L;
                MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5254), new object[]{m_LongValue5, m_Text1});
                MitaTec.WorldSystem.Instance.WaitMatchSceneId = -1;
                // IsConnecting is raised and IsQueueing dropped; Tick's heartbeat branch stays off
                // until IsConnecting is cleared.
                this.m_Flag3 = true;
                this.m_Flag4 = false;
                try {
                    this.m_WebSocket.Open();
                }
                catch(System.Exception ex) {
                    MitaTec.LogSystem.Warn(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5350), new object[]{ex.Message, ex.StackTrace});
                    // A fresh socket replaces the one that failed to open. Zeroing m_LongValue5
                    // makes the 10 s check in Tick due at once: 0 + 10000 is below any real clock
                    // value, so the next tick reacts according to the scene type.
                    this.CreateWebSocket();
                    this.m_LongValue5 = 0L;
                }
            }
        }

        /// <summary>
        /// Runs once per frame on the logic thread and does nothing while m_Flag1 is set. Init
        /// and Logout set it, so no reconnect, heartbeat or queue poll happens until something
        /// clears it. Every timer below compares a stored millisecond stamp plus a period against
        /// the current time. A stamp of 0 therefore counts as long overdue and fires on the next
        /// tick.
        /// </summary>
        internal void Tick() {
            try {
                if(m_Flag1 == false) {
                    long curTime = MitaTec.TimeUtility.GetLocalMilliseconds();
                    if(IsConnected == false) {
                        // m_LongValue5 holds the time of the last connect attempt. Ten seconds after
                        // it, a socket that is still closed is handled by scene type. On the
                        // server-select scene the client gives up and stops ticking. On
                        // pure-client and field scenes it reconnects. On any other scene nothing
                        // happens.
                        if(m_LongValue5 + 10000L < curTime) {
                            if(MitaTec.WorldSystem.Instance.IsServerSelectScene() == true) {
                                Disconnect(true);
                                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5434), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[0]);
                                m_Flag1 = true;
                                m_Flag2 = false;
                            }
                            else {
                                if(MitaTec.WorldSystem.Instance.IsPureClientScene() == true) {
                                    Disconnect(true);
                                    Connect();
                                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5504), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]{true, 10f});
                                }
                                else {
                                    if(MitaTec.WorldSystem.Instance.IsFieldScene() == true) {
                                        Disconnect(true);
                                        Connect();
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // While queued, no heartbeat is sent and the silence check does not run.
                        // The queue position is requested every 5 s, and because Connect zeroes
                        // m_LongValue3 the first request goes out on the first tick.
                        if(this.m_Flag4 == true) {
                            if(m_LongValue3 + 5000L < curTime) {
                                m_LongValue3 = curTime;
                                QueryQueueingCount();
                            }
                            // The 1 s stamp advances only while QueueingCount is above zero.
                            if(m_LongValue4 + 1000L < curTime && m_IntValue1 > 0) {
                                m_LongValue4 = curTime;
                            }
                        }
                        else {
                            // Heartbeats and timeouts run only once IsLogining is set. While
                            // IsConnecting is still set, the only check is the 45 s cap. For
                            // example, with a connect at t=0 and still connecting at t=45001, a
                            // graceful Disconnect moves m_LongValue5 to 38001. Once the socket
                            // reads as closed, the 10 s retry check then fires just after 48001.
                            if(m_Flag2 == true) {
                                if(m_Flag3 == true) {
                                    if(m_LongValue5 + 45000L < curTime) {
                                        MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5548), new object[]{curTime, m_LongValue5});
                                        if(IsConnected == true) {
                                            Disconnect();
                                        }
                                    }
                                }
                                else {
                                    // A heartbeat goes out every 5 s, and m_LongValue1 keeps the
                                    // send time used for the round-trip measurement. m_LongValue2 is
                                    // seeded on the first send so the silence check has a starting
                                    // point. After that only replies move it.
                                    if(m_LongValue1 + 5000L < curTime) {
                                        m_LongValue1 = curTime;
                                        if(m_LongValue2 == 0L) {
                                            m_LongValue2 = curTime;
                                        }
                                        SendHeartbeat();
                                    }
                                    // For example, the first send at t=5000 seeds m_LongValue2 to
                                    // 5000. With no reply, the check fires once curTime passes
                                    // 25000. Resetting m_LongValue2 to 0 keeps the check off until
                                    // the next send seeds it again.
                                    if(m_LongValue2 > 0L && m_LongValue2 + 20000L < curTime) {
                                        MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5706), new object[]{curTime, m_LongValue2, m_LongValue1, m_LongValue5});
                                        if(IsConnected == true) {
                                            Disconnect();
                                            m_LongValue2 = 0L;
                                            MitaTec.TimeUtility.LobbyLastResponseTime = 0L;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(System.Exception ex) {
                // Logged and swallowed so one failing tick does not stop the following ones.
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }

        /// <summary>
        /// A graceful close, which also pulls the next reconnect check closer, as in the overload
        /// below.
        /// </summary>
        internal void Disconnect() {
            Disconnect(false);
        }

        /// <summary>
        /// Passes isForce through to the socket's Close. Only a non-forced close moves
        /// m_LongValue5. A forced close leaves it as it is; in Tick the Connect call that follows
        /// stamps it again.
        /// </summary>
        internal void Disconnect(bool isForce) {
            try {
                if(this.m_WebSocket != null) {
                    this.m_WebSocket.Close(isForce);
                    long curTime = MitaTec.TimeUtility.GetLocalMilliseconds();
                    if(isForce == false) {
                        // Backdates the attempt stamp by 7 s so the 10 s retry check in Tick comes
                        // due 3 s from now. For example, now=100000 stores 93000, and the check
                        // fires once the time passes 103000.
                        this.m_LongValue5 = curTime - 10000L + 3000L;
                    }
                }
            }
            catch(System.Exception ex) {
                MitaTec.LogSystem.Warn(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5974), new object[]{ex.Message, ex.StackTrace});
                // After a failed close a new socket is built, and the zeroed stamp makes the next
                // tick treat the 10 s retry as already due.
                CreateWebSocket();
                this.m_LongValue5 = 0L;
            }
        }

        /// <summary>
        /// Sends only when a role guid is known; with m_Guid at 0 nothing goes out. The guid
        /// travels in the JSON part and the quit flag in the proto body.
        /// </summary>
        internal void QuitRoom(bool isQuitRoom) {
            if(this.m_Guid != 0) {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QuitRoom);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_QuitRoom protoData = new SyleDor.Msg_CL_QuitRoom();
                protoData.m_IsQuitRoom = isQuitRoom;
                msg.ProtoData = protoData;
                SendNodeMessage(msg);
            }
        }

        /// <summary>
        /// Same guid guard as QuitRoom, but the message has no proto body.
        /// </summary>
        internal void QuitPve() {
            if(m_Guid != 0) {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QuitPve);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(msg);
            }
        }

        /// <summary>
        /// The role logout and the account logout are checked and sent independently, so either,
        /// both or neither may go out. Both are handed to the router before the socket is closed.
        /// Setting m_Flag1 suspends Tick, so the earlier reconnect stamp that Disconnect sets is
        /// not acted on until m_Flag1 is cleared again.
        /// </summary>
        internal void Logout() {
            if(m_Guid != 0) {
                LitJson.JsonData logoutMsg = new LitJson.JsonData();
                logoutMsg.SetJsonType(LitJson.JsonType.Object);
                JsonDataExtensions.JsonDataExtensions2.SetULong(logoutMsg, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
                SendJsonMessage(MitaTec.JsonMessageID.Logout, logoutMsg);
            }
            if(MitaTec.LobbyClient.Instance.AccountInfo.Account != string.Empty) {
                LitJson.JsonData accountLogoutMsg = new LitJson.JsonData();
                accountLogoutMsg.SetJsonType(LitJson.JsonType.Object);
                JsonDataExtensions.JsonDataExtensions2.SetString(accountLogoutMsg, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060), this.m_Text2);
                SendJsonMessage(MitaTec.JsonMessageID.AccountLogout, accountLogoutMsg);
            }
            this.m_Flag1 = true;
            this.m_Flag2 = false;
            Disconnect();
        }

        /// <summary>
        /// CitySceneId is updated only for a known scene whose config type is 0. An unknown id or
        /// another type still sends the change request, and it is sent even when m_Guid is 0.
        /// </summary>
        internal void ChangeScene(int sceneId) {
            MitaTec.SceneConfig cfg = MitaTec.SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
            if(cfg != null && cfg.m_Type == 0) {
                MitaTec.LobbyClient.Instance.CurrentRole.CitySceneId = sceneId;
            }
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ChangeScene);
            JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SyleDor.Msg_CL_ChangeScene protoData = new SyleDor.Msg_CL_ChangeScene();
            protoData.m_SceneId = sceneId;
            msg.ProtoData = protoData;
            SendNodeMessage(msg);
        }

        /// <summary>
        /// Reports false for a missing socket. Otherwise it needs both the Open state and the
        /// socket's own connected flag, so a socket still marked Open but no longer connected
        /// counts as closed and lets Tick's retry branch run.
        /// </summary>
        internal bool IsConnected {
            get {
                bool connected = false;
                if(m_WebSocket != null) {
                    connected = (m_WebSocket.State == WebSocket4Net.WebSocketState.Open) && m_WebSocket.IsSocketConnected;
                }
                return connected;
            }
        }

        /// <summary>
        /// Backed by m_IntValue1. HandleQueueingCountResult writes it and Tick's 1 s check reads
        /// it.
        /// </summary>
        internal int QueueingCount {
            get {
                return this.m_IntValue1;
            }
            set {
                this.m_IntValue1 = value;
            }
        }

        /// <summary>
        /// Backed by m_Flag4. While it is set, Tick polls the queue position instead of sending
        /// heartbeats; Connect clears it.
        /// </summary>
        public bool IsQueueing {
            get {
                return this.m_Flag4;
            }
            set {
                this.m_Flag4 = value;
            }
        }

        /// <summary>
        /// Backed by m_Flag3. Connect sets it, and while it is set together with IsLogining, Tick
        /// applies only the 45 s cap.
        /// </summary>
        internal bool IsConnecting {
            get {
                return this.m_Flag3;
            }
            set {
                this.m_Flag3 = value;
            }
        }

        /// <summary>
        /// Backed by m_Flag2. Tick's heartbeat and timeout logic runs only while it is set; Logout
        /// and the server-select give-up clear it.
        /// </summary>
        internal bool IsLogining {
            get {
                return this.m_Flag2;
            }
            set {
                this.m_Flag2 = value;
            }
        }

        /// <summary>
        /// Zero means no role is known, and QuitRoom, QuitPve and Logout skip their role messages
        /// in that case.
        /// </summary>
        internal ulong Guid {
            get {
                return this.m_Guid;
            }
        }

        /// <summary>
        /// Returns true only when the socket was connected and Send did not throw. When
        /// disconnected it returns false without sending, and the text is not kept for later.
        /// </summary>
        internal bool SendRawMessage(string str) {
            bool ret = false;
            try {
                if(IsConnected == true) {
                    this.m_WebSocket.Send(str);
                    ret = true;
                    MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6082), new object[]{str});
                }
            }
            catch(System.Exception ex) {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6116), new object[]{ex.Message, ex.StackTrace});
            }
            return ret;
        }

        /// <summary>
        /// Carries m_Text2, the same value the account logout sends, rather than the role guid.
        /// </summary>
        private void QueryQueueingCount() {
            LitJson.JsonData msg = new LitJson.JsonData();
            msg.SetJsonType(LitJson.JsonType.Object);
            JsonDataExtensions.JsonDataExtensions2.SetString(msg, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060), this.m_Text2);
            SendJsonMessage(MitaTec.JsonMessageID.GetQueueingCount, msg);
        }

        /// <summary>
        /// HandleUserHeartbeat measures the round trip against m_LongValue1, which Tick stamps just
        /// before calling this.
        /// </summary>
        private void SendHeartbeat() {
            LitJson.JsonData msg = new LitJson.JsonData();
            msg.SetJsonType(LitJson.JsonType.Object);
            JsonDataExtensions.JsonDataExtensions2.SetULong(msg, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SendJsonMessage(MitaTec.JsonMessageID.UserHeartbeat, msg);
        }

        /// <summary>
        /// Stores the count and publishes an event only when the value changed, so repeated
        /// identical replies stay silent. Payloads of another type are ignored.
        /// </summary>
        private void HandleQueueingCountResult(LobbyMessaging.LobbyJsonMessage msg) {
            SyleDor.Msg_LC_QueueingCountResult protoData = msg.ProtoData as SyleDor.Msg_LC_QueueingCountResult;
            if(protoData != null) {
                int queueingCount = protoData.m_QueueingCount;
                if(queueingCount != Instance.QueueingCount) {
                    Instance.QueueingCount = protoData.m_QueueingCount;
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6190), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]{queueingCount});
                }
            }
        }

        /// <summary>
        /// A reply restarts the 20 s silence window by stamping m_LongValue2. It also records the
        /// global last response time, then folds the round trip into an exponential average
        /// weighted 70/30.
        /// </summary>
        private void HandleUserHeartbeat(LobbyMessaging.LobbyJsonMessage msg) {
            this.m_LongValue2 = MitaTec.TimeUtility.GetLocalMilliseconds();
            MitaTec.TimeUtility.LobbyLastResponseTime = this.m_LongValue2;
            long roundtripTime = this.m_LongValue2 - this.m_LongValue1;
            // Samples of zero or below are skipped. An average of 0 means nothing is recorded yet,
            // so the first positive sample is taken as is. For example, an average of 200 and a
            // sample of 100 give about 170, and the cast drops any fraction.
            if(roundtripTime > 0L) {
                if(MitaTec.TimeUtility.LobbyAverageRoundtripTime == 0L) {
                    MitaTec.TimeUtility.LobbyAverageRoundtripTime = roundtripTime;
                }
                else {
                    MitaTec.TimeUtility.LobbyAverageRoundtripTime = (long) (MitaTec.TimeUtility.LobbyAverageRoundtripTime * 0.7F + roundtripTime * 0.3F);
                }
            }
        }

        private void RegisterMsgHandler(MitaTec.JsonMessageID id, Messaging.MessageHandler handler) {
            Messaging2.MessageRouter.RegisterHandler((int) (id), null, handler);
        }

        /// <summary>
        /// Router errors are logged and swallowed, so callers such as Tick and Logout carry on.
        /// </summary>
        private void SendJsonMessage(MitaTec.JsonMessageID id, LitJson.JsonData msg) {
            try {
                Messaging2.MessageRouter.SendData((int) (id), msg);
            }
            catch(System.Exception ex) {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6226), new object[]{ex.Message, ex.StackTrace});
            }
        }

        private void RegisterMsgHandler(MitaTec.JsonMessageID id, System.Type type, Messaging.MessageHandler handler) {
            Messaging2.MessageRouter.RegisterHandler((int) (id), type, handler);
        }

        /// <summary>
        /// Sends the whole message, JSON part and proto body, and logs and swallows any failure in
        /// the same way.
        /// </summary>
        private void SendNodeMessage(LobbyMessaging.LobbyJsonMessage msg) {
            try {
                Messaging2.MessageRouter.Send(msg);
            }
            catch(System.Exception ex) {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6226), new object[]{ex.Message, ex.StackTrace});
            }
        }

        /// <summary>
        /// Queued by OnOpened, so it is the first message sent once a socket opens. The version
        /// number is a fixed constant.
        /// </summary>
        private void SendVersionVerify() {
            LitJson.JsonData msg = new LitJson.JsonData();
            JsonDataExtensions.JsonDataExtensions2.SetUInt(msg, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6338), 16847361u);
            SendJsonMessage(MitaTec.JsonMessageID.VersionVerify, msg);
        }

        /// <summary>
        /// A null exception is ignored. Otherwise the error is logged and the socket closed
        /// gracefully, which also moves the reconnect stamp 3 s ahead of the usual 10 s wait.
        /// </summary>
        private void HandleError(System.Exception ex) {
            if (ex != null) {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6360), new object[]{ex.Message, ex.StackTrace});
                Disconnect();
            }
        }

        private void HandleLog(string msg) {
            MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6452), new object[]{msg});
        }

        /// <summary>
        /// Only logs the close. Tick notices the change through IsConnected rather than through
        /// this handler.
        /// </summary>
        private void HandleClosed() {
            MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6512), new object[0]);
        }

        /// <summary>
        /// Null text is dropped. The router decodes everything else and calls the registered
        /// handler while the action queue runs.
        /// </summary>
        private void HandleMessage(string msg) {
            if (msg != null) {
                Messaging2.MessageRouter.DispatchMessage(msg);
            }
        }

        /// <summary>
        /// Binary frames are only logged as hex and never dispatched.
        /// </summary>
        private void HandleData(byte[] data) {
            MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6570), new object[]{MitaTec.Helper.BinToHex(data)});
        }

        /// <summary>
        /// Builds a socket for the stored URL that rejects untrusted certificates. The library's
        /// own pings are turned off, so liveness depends on Tick's heartbeat alone. If the
        /// constructor throws, m_WebSocket keeps its previous socket.
        /// </summary>
        private void CreateWebSocket() {
            try {
                this.m_WebSocket = new WebSocket4Net.WebSocket(m_Text1);
                this.m_WebSocket.AllowUnstrustedCertificate = false;
                this.m_WebSocket.EnableAutoSendPing = false;
                this.m_WebSocket.AutoSendPingInterval = 10;
                this.m_WebSocket.Opened += new System.EventHandler(this.OnOpened);
                this.m_WebSocket.MessageReceived += new System.EventHandler<WebSocket4Net.MessageReceivedEventArgs>(this.OnMessageReceived);
                this.m_WebSocket.DataReceived += new System.EventHandler<WebSocket4Net.DataReceivedEventArgs>(this.OnDataReceived);
                this.m_WebSocket.Error += new System.EventHandler<SuperSocket.ClientEngine.ErrorEventArgs>(this.OnError);
                this.m_WebSocket.Log += new WebSocket4Net.LogHandler(this.OnLog);
                this.m_WebSocket.Closed += new System.EventHandler(this.OnClosed);
            }
            catch(System.Exception ex) {
                MitaTec.LogSystem.Warn(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }

        /// <summary>
        /// Socket events are not handled where they arrive. Each On* handler queues its Handle*
        /// counterpart, and this one queues the version check.
        /// </summary>
        private void OnOpened(object sender, System.EventArgs e) {
            if (m_ActionQueue != null) {
                m_ActionQueue.QueueActionWithDelegation(new MitaTec.MyAction(SendVersionVerify), new object[0]);
            }
        }

        /// <summary>
        /// Drops the event when no queue is set or the event arguments are null.
        /// </summary>
        private void OnError(object sender, SuperSocket.ClientEngine.ErrorEventArgs e) {
            if(m_ActionQueue != null) {
                if(e != null) {
                    m_ActionQueue.QueueActionWithDelegation(new MitaTec.MyAction<System.Exception>(HandleError), new object[]{e.Exception});
                }
            }
        }

        /// <summary>
        /// Queues the library's log text for HandleLog.
        /// </summary>
        private void OnLog(object sender, string msg) {
            this.m_ActionQueue.QueueActionWithDelegation(new MitaTec.MyAction<string>(HandleLog), new object[]{msg});
        }

        private void OnClosed(object sender, System.EventArgs e) {
            if (m_ActionQueue != null) {
                m_ActionQueue.QueueActionWithDelegation(new MitaTec.MyAction(HandleClosed), new object[0]);
            }
        }

        /// <summary>
        /// Queues the text frame for HandleMessage, which passes it to the router.
        /// </summary>
        private void OnMessageReceived(object sender, WebSocket4Net.MessageReceivedEventArgs e) {
            if (m_ActionQueue != null) {
                m_ActionQueue.QueueActionWithDelegation(new MitaTec.MyAction<string>(HandleMessage), new object[]{e.Message});
            }
        }

        /// <summary>
        /// Queues binary frames for HandleData, which only logs them.
        /// </summary>
        private void OnDataReceived(object sender, WebSocket4Net.DataReceivedEventArgs e) {
            if (m_ActionQueue != null) {
                m_ActionQueue.QueueActionWithDelegation(new MitaTec.MyAction<byte[]>(HandleData), new object[]{e.Data});
            }
        }

        /// <summary>
        /// Starts from a fixed default string and scans every adapter that supports IPv4. It keeps
        /// the last IPv4 unicast address it sees, so with several adapters the one enumerated last
        /// wins. If anything throws, the error is logged and the value found so far is returned.
        /// </summary>
        private string GetIp() {
            string ip = vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3066);
            try {
                System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                foreach (System.Net.NetworkInformation.NetworkInterface adapter in adapters) {
                    if (adapter.Supports(System.Net.NetworkInformation.NetworkInterfaceComponent.IPv4)) {
                        System.Net.NetworkInformation.UnicastIPAddressInformationCollection addresses = adapter.GetIPProperties().UnicastAddresses;
                        if (addresses.Count > 0) {
                            foreach (System.Net.NetworkInformation.UnicastIPAddressInformation address in addresses) {
                                if (address.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                                    ip = address.Address.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch(System.Exception ex) {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6624), new object[]{ex.Message});
            }
            return ip;
        }

        /// <summary>
        /// Returns s_Instance; HandleQueueingCountResult reads the queue count through it.
        /// </summary>
        internal static LobbyNetworkSystem Instance {
            get {
                return s_Instance;
            }
        }
    }
}
