/*
 * Carries the local player's friend and team-invite traffic between UI events and the lobby
 * server. Subscribe and SubscribeTeam bind UI event names to request senders and register reply
 * handlers by message id. Each sender returns when there is no local user; otherwise it builds a
 * LobbyJsonMessage with m_Guid in its JSON header and a typed body, then sends it. Reply handlers
 * cast the decoded body, update the Friends dictionary of LobbyClient.Instance.CurrentRole, which
 * they all share, and publish a UI event. Subscribe must run before friend replies can be handled,
 * and SubscribeTeam before team replies can be handled.
 */
namespace LobbyNetwork
{
    using System;
    using System.Collections.Generic;
    using MitaTec;
    using MitaTec.Network;
    using SyleDor;

    internal sealed partial class LobbyNetworkSystem
    {
        #region Intenral method (GFX线程用)
        
        /// <summary>
        /// 订阅消息
        /// </summary>
        private void Subscribe()
        {
            // Each subscription's type arguments must match the handler's parameter list. For
            // example, the add-by-guid event delivers a UInt64, while Friend.AddFriendName
            // delivers a string to a different handler.
            GfxForLogicThread.EventForLogic.Subscribe<UInt64>("ge_add_friend_by_guid", "lobby", this.OnAddFriend);
            GfxForLogicThread.EventForLogic.Subscribe<string>("Friend.AddFriendName", "GfxModule", this.OnAddFriendName);
            GfxForLogicThread.EventForLogic.Subscribe<UInt64>("Friend.ConfirmFriend", "GfxModule", this.OnConfirmFriend);
            GfxForLogicThread.EventForLogic.Subscribe<UInt64>("Friend.DelFriend", "GfxModule", this.OnDelFriend);
            // This event carries no payload. The handler is internal rather than private, so code
            // outside this class can also call it directly to request a refresh.
            GfxForLogicThread.EventForLogic.Subscribe("Friend.RefreshFriendList", "GfxModule", this.OnRefreshFriendListRequest);
            
            // 资料获取
            GfxForLogicThread.EventForLogic.Subscribe<QueryType, string, int, int, int, int>(
                "Friend.QueryFriendInfo", "GfxModule", this.OnQueryFriendInfo);
            
            // 分享
            GfxForLogicThread.EventForLogic.Subscribe("Ui.FriendListCall", "GfxModule", this.OnSharePreLoad);

            // 向服务注册网络消息的回调
            this.SubscribeBinaryPacket();
        }

        /// <summary>
        /// Each registration ties a message id to the body type used for decoding and to the
        /// handler. The handlers then cast msg.ProtoData to that same type, so the id, the type and
        /// the cast must stay in step, or the cast yields null and the reply is dropped.
        /// </summary>
        private void SubscribeBinaryPacket()
        {
            this.RegisterMsgHandler(JsonMessageID.AddFriendResult, typeof(Msg_LC_AddFriendResult), this.OnAddFriendResult);
            this.RegisterMsgHandler(JsonMessageID.DelFriendResult, typeof(Msg_LC_DelFriendResult), this.OnDelFriendResult);
            this.RegisterMsgHandler(JsonMessageID.SyncFriendList, typeof(Msg_LC_SyncFriendList), this.OnSyncFriendList);
            this.RegisterMsgHandler(JsonMessageID.QueryFriendInfoResult, typeof(Msg_LC_QueryFriendInfoResult), this.OnQueryFriendInfoResult);
            this.RegisterMsgHandler(JsonMessageID.FriendOnline, typeof(Msg_LC_FriendOnline), this.OnFriendOnline);
            this.RegisterMsgHandler(JsonMessageID.FriendOffline, typeof(Msg_LC_FriendOffline), this.OnFriendOffline);
        }

        /// <summary>
        /// Add an friend by guid
        /// </summary>
        /// <param name="friendGuid"></param>
        private void OnAddFriend(UInt64 friendGuid)
        {
            // Any exception while building or sending is logged and swallowed, so a failed request
            // never escapes into the event dispatch that called this handler.
            try
            {
                // Without a local user no request is built, and the method returns without any log
                // or UI feedback.
                UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
                if (currentUser == null)
                {
                    return;
                }

                // Each request is built the same way: a message id, then the sender guid written
                // into the JSON header, then an optional typed body placed in ProtoData.
                LobbyMessaging.LobbyJsonMessage reqMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.AddFriend);
                // The sender id is taken from m_Guid in every request of this class.
                JsonDataExtensions.JsonDataExtensions2.SetULong(reqMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                Msg_CL_AddFriend reqBody = new Msg_CL_AddFriend();
                // Only the target guid is filled here. OnAddFriendName fills m_TargetNick instead,
                // so one AddFriend message id carries either form of lookup.
                reqBody.m_TargetGuid = friendGuid;
                reqMessage.ProtoData = reqBody;

                this.SendNodeMessage(reqMessage);
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at FriendClient.OnAddFriend(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Add an friend by name
        /// </summary>
        /// <param name="targetName"></param>
        private void OnAddFriendName(string targetName)
        {
            try
            {
                UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
                if (currentUser == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage reqMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.AddFriend);
                JsonDataExtensions.JsonDataExtensions2.SetULong(reqMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_AddFriend reqBody = new Msg_CL_AddFriend();
                // This is the by-name counterpart of OnAddFriend: the same message id is used, and
                // the nickname takes the place of the guid.
                reqBody.m_TargetNick = targetName;
                reqMessage.ProtoData = reqBody;

                this.SendNodeMessage(reqMessage);
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at FriendClient.OnAddFriend(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Unlike the senders, this reply handler has no try/catch. An exception here, such as a
        /// null m_FriendInfo on success, propagates to whatever dispatches the message.
        /// </summary>
        private void OnAddFriendResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
            if (currentUser == null)
            {
                return;
            }

            // The "as" cast gives null when the body is of another type, and then the reply is
            // ignored without publishing anything.
            Msg_LC_AddFriendResult resbody = msg.ProtoData as Msg_LC_AddFriendResult;
            if (resbody != null)
            {
                string targetName = resbody.m_TargetNick;
                // The integer result code from the wire is cast to AddFriendResult. Only Success
                // enters the local-update branch.
                AddFriendResult result = (AddFriendResult)resbody.m_Result;

                // A Success that arrives while no role is loaded takes the else branch. The UI
                // then gets guid 0, the echoed name and the Success result.
                if (result == AddFriendResult.Success && MitaTec.LobbyClient.Instance.CurrentRole !=null)
                {
                    Dictionary<UInt64, FriendInfo> srcFriendInfo = MitaTec.LobbyClient.Instance.CurrentRole.Friends;
                    // The cached list is only extended while it holds fewer than 40 entries. For
                    // example, with 39 friends cached the new one becomes the 40th.
                    if (srcFriendInfo != null && srcFriendInfo.Count < 40)
                    {
                        // The friend's fields are copied one by one from the wire record into a
                        // new FriendInfo, so the cache holds its own object rather than the
                        // message's.
                        UInt64 guid = resbody.m_FriendInfo.Guid;
                        string nickname = resbody.m_FriendInfo.Nickname;
                        int heroID = resbody.m_FriendInfo.HeroId;
                        int level = resbody.m_FriendInfo.Level;
                        int fightingScore = resbody.m_FriendInfo.FightingScore;
                        bool isOnline = resbody.m_FriendInfo.IsOnline;
                        bool isBlack = resbody.m_FriendInfo.IsBlack;
                        int vipMedalID = resbody.m_FriendInfo.VipMedalId;
                        
                        FriendInfo newFriend = new FriendInfo();
                        newFriend.Guid = guid;
                        newFriend.Nickname = nickname;
                        newFriend.HeroId = heroID;
                        newFriend.Level = level;
                        newFriend.FightingScore = fightingScore;
                        newFriend.IsOnline = isOnline;
                        newFriend.IsBlack = isBlack;
                        newFriend.VipMedalId = vipMedalID;

                        // If the guid is already cached, the existing entry is kept unchanged. The
                        // success event below is still published.
                        if (!srcFriendInfo.ContainsKey(guid))
                        {
                            srcFriendInfo.Add(guid, newFriend);
                        }

                        // The UI receives the guid and nickname from the server's friend record,
                        // not the name the player typed.
                        GfxForLogicThread.PublishGfxEvent("Ui.UpdateFriendAddResult", "GfxModule", guid, nickname, result);
                        return ;
                    }
                }
                else
                {
                    // Guid 0 tells the UI that no friend record came with this result. The name is
                    // the one the server echoed in m_TargetNick.
                    UInt64 guid = 0;
                    GfxForLogicThread.PublishGfxEvent("Ui.UpdateFriendAddResult", "GfxModule", guid, targetName, result);
                    return ;
                }
            }
        }

        /// <summary>
        /// This only sends the confirmation with the target guid. Nothing in the cached Friends
        /// dictionary changes here.
        /// </summary>
        private void OnConfirmFriend(UInt64 friendGuid)
        {
            try
            {
                UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
                if (currentUser == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage reqMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ConfirmFriend);
                JsonDataExtensions.JsonDataExtensions2.SetULong(reqMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_ConfirmFriend reqBody = new Msg_CL_ConfirmFriend();
                reqBody.m_TargetGuid = friendGuid;
                reqMessage.ProtoData = reqBody;
                
                this.SendNodeMessage(reqMessage);
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at FriendClient.OnConfirmFriend(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// This only sends the delete request. The cached entry is removed later, by
        /// OnDelFriendResult, and only on a Success reply.
        /// </summary>
        private void OnDelFriend(UInt64 friendGuid)
        {
            try
            {
                UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
                if (currentUser == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage reqMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.DelFriend);
                JsonDataExtensions.JsonDataExtensions2.SetULong(reqMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_DeleteFriend reqBody = new Msg_CL_DeleteFriend();
                reqBody.m_TargetGuid = friendGuid;
                reqMessage.ProtoData = reqBody;

                this.SendNodeMessage(reqMessage);
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at FriendClient.OnDelFriend(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        private void OnDelFriendResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
            if (currentUser == null)
            {
                return;
            }

            // A body of another type makes resbody null, so neither the cache nor the UI is
            // touched.
            Msg_LC_DelFriendResult resbody = msg.ProtoData as Msg_LC_DelFriendResult;
            if (resbody != null)
            {
                UInt64 targetGuid = resbody.m_TargetGuid;
                DelFriendResult result = (DelFriendResult)resbody.m_Result;

                // The cache is changed only on Success with a loaded role. The UI event below is
                // published for every decoded reply, whether or not it succeeded.
                if (result == DelFriendResult.Success && MitaTec.LobbyClient.Instance.CurrentRole!=null)
                {
                    // 1. 更新本地好友信息
                    Dictionary<UInt64, FriendInfo> srcFriendInfo = MitaTec.LobbyClient.Instance.CurrentRole.Friends;
                    // A guid that is not cached, or an empty cache, leaves the dictionary as it
                    // was. A repeated delete reply is therefore harmless.
                    if (srcFriendInfo != null && srcFriendInfo.Count > 0 && srcFriendInfo.ContainsKey(targetGuid))
                    {
                        srcFriendInfo.Remove(targetGuid);
                    }
                }

                GfxForLogicThread.PublishGfxEvent("Ui.UpdateFriendDelResult", "GfxModule", targetGuid, result);
            }
        }

        internal void OnRefreshFriendListRequest()
        {
            try
            {
                UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
                if (currentUser == null)
                {
                    return;
                }

                // This request has no ProtoData body; it carries only the message id and the
                // sender guid in the header.
                LobbyMessaging.LobbyJsonMessage reqMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.FriendList);
                JsonDataExtensions.JsonDataExtensions2.SetULong(reqMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                this.SendNodeMessage(reqMessage);
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at FriendClient.OnUiFriendListCalled(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// This handler replaces the cached friend list with the server's list. It has no
        /// try/catch, so exceptions reach the message dispatcher.
        /// </summary>
        private void OnSyncFriendList(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
            if (currentUser == null)
            {
                return;
            }

            Msg_LC_SyncFriendList resbody = msg.ProtoData as Msg_LC_SyncFriendList;
            if (resbody != null)
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    // 1. 更新好友信息
                    Dictionary<UInt64, FriendInfo> srcFriendInfo = MitaTec.LobbyClient.Instance.CurrentRole.Friends;
                    if (srcFriendInfo != null)
                    {
                        // A null or empty list from the server leaves the previous cache intact
                        // instead of clearing it. The update event below is still published
                        // whenever a role and a dictionary exist.
                        if (resbody.m_FriendInfo != null && resbody.m_FriendInfo.Count > 0)
                        {
                            // The cache is cleared before it is rebuilt, so friends missing from
                            // the new list drop out of the cache.
                            srcFriendInfo.Clear();
                            // The count is read once into i, and j walks indexes 0 to i-1 in
                            // server order.
                            for (int i = resbody.m_FriendInfo.Count, j = 0; j < i; j++)
                            {
                                FriendInfoForMsg friend = resbody.m_FriendInfo[j];
                                FriendInfo newFriend = new FriendInfo();
                                UInt64 guid = friend.Guid;
                                newFriend.Guid = guid;
                                newFriend.Nickname = friend.Nickname;
                                newFriend.HeroId = friend.HeroId;
                                newFriend.Level = friend.Level;
                                newFriend.FightingScore = friend.FightingScore;
                                newFriend.IsOnline = friend.IsOnline;
                                newFriend.IsBlack = friend.IsBlack;
                                newFriend.VipMedalId = friend.VipMedalId;
                                
                                // If a guid appears more than once in one sync, the first
                                // occurrence wins. For example, guids 5, 7, 5 give two keys, and
                                // key 5 keeps the first record's data.
                                if (!srcFriendInfo.ContainsKey(guid))
                                {
                                    srcFriendInfo.Add(guid, newFriend);
                                }
                            }
                        }

                        // The event carries no data, so listeners must read CurrentRole.Friends to
                        // see the rebuilt list.
                        GfxForLogicThread.PublishGfxEvent("Ui.UpdateFriendList", "GfxModule");
                    }
                }
            }
        }

        /// <summary>
        /// The search filters are passed through unchanged. The QueryType value is sent as its int
        /// code in m_QueryType.
        /// </summary>
        private void OnQueryFriendInfo(QueryType type, string name, int level, int score, int fortune ,int gender)
        {
            try
            {
                UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
                if (currentUser == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage reqMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.QueryFriendInfo);
                JsonDataExtensions.JsonDataExtensions2.SetULong(reqMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                Msg_CL_QueryFriendInfo reqBody = new Msg_CL_QueryFriendInfo();
                reqBody.m_QueryType = (int)type;
                reqBody.m_TargetName = name;
                reqBody.m_TargetLevel = level;
                reqBody.m_TargetScore = score;
                reqBody.m_TargetFortune = fortune;
                reqBody.m_TargetGender = gender;
                reqMessage.ProtoData = reqBody;

                this.SendNodeMessage(reqMessage);
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at FriendClient.OnQueryFriendInfo(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        private void OnQueryFriendInfoResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
            if (currentUser == null)
            {
                return;
            }

            // Query results are never merged into the Friends cache. They go only to the UI as a
            // separate list.
            Msg_LC_QueryFriendInfoResult resbody = msg.ProtoData as Msg_LC_QueryFriendInfoResult;
            if (resbody != null)
            {
                List<FriendInfo> suggestInfo = new List<FriendInfo>();
                // m_Friends must be non-null, or Count throws. Because there is no try/catch, that
                // exception leaves the handler.
                for (int i = resbody.m_Friends.Count, j = 0; j < i; j++)
                {
                    FriendInfo friend = new FriendInfo();

                    FriendInfoForMsg friendinfo = resbody.m_Friends[j];
                    friend.Guid = friendinfo.Guid;
                    friend.Nickname = friendinfo.Nickname;
                    friend.HeroId = friendinfo.HeroId;
                    friend.Level = friendinfo.Level;
                    friend.FightingScore = friendinfo.FightingScore;
                    friend.IsOnline = friendinfo.IsOnline;
                    friend.IsBlack = friendinfo.IsBlack;
                    friend.VipMedalId = friendinfo.VipMedalId;
                    suggestInfo.Add(friend);
                }                

                // The published list keeps the server's order. An empty result still publishes, as
                // an empty list.
                GfxForLogicThread.PublishGfxEvent("Ui.UpdateQueryFriendInfo", "GfxModule", suggestInfo);
            }
        }

        /// <summary>
        /// 一键分享
        /// </summary>
        private void OnSharePreLoad()
        {
            try
            {
                // This handler answers from the cached Friends dictionary without a server
                // request. It publishes nothing when no role or no dictionary exists.
                RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;

                if (currentRole != null && currentRole.Friends != null)
                {
                    GfxForLogicThread.PublishGfxEvent("Ui.UpdateShareFriendList", "GfxModule", currentRole.Friends);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at FriendClient.OnSharePreLoad(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// This handler marks a cached friend as online. OnFriendOffline mirrors it, with the flag
        /// set to false and a different UI event.
        /// </summary>
        private void OnFriendOnline(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
            if (currentUser == null)
            {
                return;
            }

            Msg_LC_FriendOnline resbody = msg.ProtoData as Msg_LC_FriendOnline;
            if (resbody != null)
            {
                UInt64 guid = resbody.m_Guid;
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    Dictionary<UInt64, FriendInfo> friends = MitaTec.LobbyClient.Instance.CurrentRole.Friends;
                    // A guid that is not in the cache is ignored, and no UI event is sent for it.
                    // Status changes are therefore only reflected for friends already synced.
                    if (friends != null && friends.Count > 0)
                    {
                        FriendInfo friend = null;
                        if (friends.TryGetValue(guid, out friend))
                        {
                            // The flag is changed on the cached FriendInfo object itself, so
                            // anything holding that same entry sees the new state.
                            friend.IsOnline = true;

                            GfxForLogicThread.PublishGfxEvent("Ui.UpdateFriendOnline", "GfxModule", guid);                           
                        }
                    }
                }
            }
        }

        private void OnFriendOffline(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
            if (currentUser == null)
            {
                return;
            }

            Msg_LC_FriendOffline resbody = msg.ProtoData as Msg_LC_FriendOffline;
            if (resbody != null)
            {
                UInt64 guid = resbody.m_Guid;
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    Dictionary<UInt64, FriendInfo> friends = MitaTec.LobbyClient.Instance.CurrentRole.Friends;
                    if (friends != null && friends.Count > 0)
                    {
                        FriendInfo friend = null;
                        // Like the online path, an unknown guid changes nothing and publishes
                        // nothing.
                        if (friends.TryGetValue(guid, out friend))
                        {
                            friend.IsOnline = false;

                            GfxForLogicThread.PublishGfxEvent("Ui.UpdateFriendOffline", "GfxModule", guid);
                        }
                    }
                }
            }
        }

        #region pushTeam

        /// <summary>
        /// 订阅消息
        /// </summary>
        private void SubscribeTeam()
        {
            // 组队
            GfxForLogicThread.EventForLogic.Subscribe<UInt64>("ge_pinvite_team_by_guid", "lobby", this.OnTeamPinvite);
            // Each subscription's type arguments must match the handler's parameters. For example,
            // Team.TargetRequest and Team.TargetConfirm deliver a string and a UInt64.
            GfxForLogicThread.EventForLogic.Subscribe<string, string>("Team.StringPairRequest", "GfxModule", this.RequestPinviteTeam);
            GfxForLogicThread.EventForLogic.Subscribe<string, UInt64>("Team.TargetRequest", "GfxModule", this.RequestJoinGroup);
            GfxForLogicThread.EventForLogic.Subscribe<string, UInt64>("Team.TargetConfirm", "GfxModule", this.ConfirmJoinGroup);
            GfxForLogicThread.EventForLogic.Subscribe<string>("Team.NameRequest", "GfxModule", this.QuitGroup);
            GfxForLogicThread.EventForLogic.Subscribe<UInt64>("Team.PinviteBattle", "GfxModule", this.RefuseGroupRequest);
            GfxForLogicThread.EventForLogic.Subscribe("Team.ReqGroupInfo", "GfxModule", this.RequestDefaultSceneMatch);
            // The three match requests share the signature of an int plus a SceneDifficulty.
            GfxForLogicThread.EventForLogic.Subscribe<int, SceneDifficulty>("ge_request_match_mpve", "lobby", this.RequestMatch);
            GfxForLogicThread.EventForLogic.Subscribe<int, SceneDifficulty>("ge_start_mpve", "lobby", this.RequestMpveMatch);
            GfxForLogicThread.EventForLogic.Subscribe<int, SceneDifficulty>("ge_start_mpve_ignore_fightsocre", "lobby", this.RequestMpveMatchConfirmFightScore);
            GfxForLogicThread.EventForLogic.Subscribe("Team.CancelInstanceTimer", "GfxModule", this.RequestGroupInfo);
            this.SubscribeTeamBinaryPacket();
        }

        /// <summary>
        /// These registrations pair team message ids with body types and handlers, in the same way
        /// as SubscribeBinaryPacket does for friends.
        /// </summary>
        private void SubscribeTeamBinaryPacket()
        {
            this.RegisterMsgHandler(JsonMessageID.PinviteTeam, typeof(Msg_LC_SyncPinviteTeam), this.HandleSyncPinviteTeam);
            this.RegisterMsgHandler(JsonMessageID.RequestJoinGroupResult, typeof(Msg_LC_RequestJoinGroupResult), this.HandleRequestJoinGroupResult);
            this.RegisterMsgHandler(JsonMessageID.ConfirmJoinGroupResult, typeof(Msg_LC_ConfirmJoinGroupResult), this.HandleConfirmJoinGroupResult);
            this.RegisterMsgHandler(JsonMessageID.SyncLeaveGroup, typeof(Msg_LC_SyncLeaveGroup), this.HandleSyncLeaveGroup);
            this.RegisterMsgHandler(JsonMessageID.SyncGroupUsers, typeof(Msg_LC_SyncGroupUsers), this.HandleSyncGroupUsers);
            this.RegisterMsgHandler(JsonMessageID.ChangeCaptain, typeof(Msg_LC_ChangeCaptain), this.HandleChangeCaptain);
            this.RegisterMsgHandler(JsonMessageID.MpveResult, typeof(Msg_LC_MpveGeneralResult), this.HandleMpveGeneralResult);
            // NoticeQuitGroup is registered through the overload that takes no body type, unlike
            // the other ids here.
            this.RegisterMsgHandler(JsonMessageID.NoticeQuitGroup, this.HandleGroupReset);
            this.RegisterMsgHandler(JsonMessageID.MpvpMatchResult, typeof(Msg_LC_MpvpMatchResult), this.HandleMpvpMatchResult);
        }

        private void OnTeamPinvite(UInt64 targetID)
        {
            // Errors while building or sending the invite are logged and swallowed, in the same
            // way as the friend senders.
            try
            {
                UserInfo currentUser = WorldSystem.Instance.GetLocalUserInfo();
                if (currentUser == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage reqMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.PinviteTeam);
                JsonDataExtensions.JsonDataExtensions2.SetULong(reqMessage.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_PinviteTeam reqBody = new Msg_CL_PinviteTeam();
                // The inviter is sent as m_FirstGuid and the target as m_SecondGuid; the same
                // m_Guid value is also the header sender.
                reqBody.m_FirstGuid = m_Guid;
                // The target guid comes straight from the UI event and is sent as given. A value
                // of 0 is not filtered out.
                reqBody.m_SecondGuid = targetID;
                reqMessage.ProtoData = reqBody;

                this.SendNodeMessage(reqMessage);
            }
            catch (Exception ex)
            {
                LogSystem.Error("Catch exception at TeamClient.OnTeamPinvite(), exception={0} !\nCallStack={1}", ex.Message, ex.StackTrace);
            }
        }

        #endregion

#endregion
    }
}
