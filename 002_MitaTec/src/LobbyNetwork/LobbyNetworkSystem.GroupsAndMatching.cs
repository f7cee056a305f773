/*
 * Builds the client's group and matchmaking requests, sends them to the lobby node, and handles
 * the lobby's replies about groups and matches. Each request puts a typed payload into a
 * LobbyJsonMessage whose header carries m_Guid, then passes it to SendNodeMessage; exceptions are
 * logged and not rethrown. Each incoming handler casts ProtoData to the type it expects and
 * returns quietly on a mismatch. It then updates the current role's GroupInfo or
 * WorldSystem.WaitMatchSceneId and publishes a graphics-thread event with the decoded values.
 * WaitMatchSceneId is shared state: match requests set it to the requested scene, and result
 * handlers set it back to -1 for certain result codes.
 */
using System;

namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
    {
        /// <summary>
        /// Sends both nicknames in a PinviteTeam payload. If there is no local user info, it
        /// returns without sending; userInfo is not read after that check, so it only gates the
        /// send.
        /// </summary>
        private void RequestPinviteTeam(string firstNick, string secondNick)
        {
            try
            {
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null)
                {
                    return;
                }
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.PinviteTeam);
                // The message header is filled from m_Guid under the guid key before the
                // payload is attached. This order is repeated in every request method here.
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_PinviteTeam protoMsg = new SyleDor.Msg_CL_PinviteTeam();
                protoMsg.m_FirstNick = firstNick; protoMsg.m_SecondNick = secondNick;
                msg.ProtoData = protoMsg;
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                // An exception from building or sending the message is logged here and swallowed,
                // so the caller gets no sign that nothing went out.
                MitaTec.LogSystem.Error("RequestPinviteTeam exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Same guard and header as RequestPinviteTeam, but the payload carries the group nickname
        /// and the invitee's guid under the RequestJoinGroup message id.
        /// </summary>
        private void RequestJoinGroup(string groupNick, ulong inviteeGuid)
        {
            try
            {
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null)
                {
                    return;
                }
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestJoinGroup);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_RequestJoinGroup protoMsg = new SyleDor.Msg_CL_RequestJoinGroup();
                protoMsg.m_InviteeGuid = inviteeGuid; protoMsg.m_GroupNick = groupNick;
                msg.ProtoData = protoMsg;
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestInviteTeam exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Same fields as RequestJoinGroup; only the message id and payload type differ, so those
        /// two alone tell the receiver whether this is a request or a confirmation.
        /// </summary>
        private void ConfirmJoinGroup(string groupNick, ulong inviteeGuid)
        {
            try
            {
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null)
                {
                    return;
                }
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ConfirmJoinGroup);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_ConfirmJoinGroup protoMsg = new SyleDor.Msg_CL_ConfirmJoinGroup();
                protoMsg.m_InviteeGuid = inviteeGuid; protoMsg.m_GroupNick = groupNick;
                msg.ProtoData = protoMsg;
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestConfirmJoinGroup exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Unlike the join methods, this has no local-user check, so it sends even when
        /// GetLocalUserInfo would return null; only m_Guid and the dropout nickname are needed.
        /// </summary>
        private void QuitGroup(string dropoutNick)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QuitGroup);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_QuitGroup protoMsg = new SyleDor.Msg_CL_QuitGroup();
                protoMsg.m_DropoutNick = dropoutNick;
                msg.ProtoData = protoMsg;
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestQuitGroup exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends the requester's guid in a refusal payload. Like QuitGroup, it sends without
        /// checking for local user info.
        /// </summary>
        private void RefuseGroupRequest(ulong requesterGuid)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RefuseGroupRequest);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_RefuseGroupRequest protoMsg = new SyleDor.Msg_CL_RefuseGroupRequest();
                protoMsg.m_RequesterGuid = requesterGuid;
                msg.ProtoData = protoMsg;
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestRefuseGroupRequest exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Requests a match on scene type 3005 with raw difficulty -1, which is not taken from
        /// SceneDifficulty. It sends only when WaitMatchSceneId is not already 3005. For example,
        /// the first call with the id at -1 sends and sets it to 3005. Later calls send nothing
        /// until a result handler resets the id.
        /// </summary>
        internal void RequestDefaultSceneMatch()
        {
            try
            {
                if (MitaTec.WorldSystem.Instance.WaitMatchSceneId != 3005)
                {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestMatch);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                    SyleDor.Msg_CL_RequestMatch protoMsg = new SyleDor.Msg_CL_RequestMatch();
                    protoMsg.m_SceneType = 3005; protoMsg.m_SceneDifficulty = -1;
                    msg.ProtoData = protoMsg;
                    SendNodeMessage(msg);
                    // This is set only after SendNodeMessage returns. If the send throws, the
                    // catch runs with the id unchanged, so a later call tries again.
                    MitaTec.WorldSystem.Instance.WaitMatchSceneId = 3005;
                }
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestMatch exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Sends a match request only when WorldSystem reports no pair; otherwise it logs a warning
        /// and sends nothing. Difficulty goes out as its integer enum value. Unlike
        /// RequestDefaultSceneMatch, it does not check the current WaitMatchSceneId, so it
        /// overwrites any pending value with sceneType.
        /// </summary>
        internal void RequestMatch(int sceneType, MitaTec.SceneDifficulty difficulty)
        {
            try
            {
                bool isPair = MitaTec.WorldSystem.Instance.IsPair();
                if (!isPair)
                {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestMatch);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                    SyleDor.Msg_CL_RequestMatch protoMsg = new SyleDor.Msg_CL_RequestMatch();
                    protoMsg.m_SceneType = sceneType; protoMsg.m_SceneDifficulty = (int)difficulty;
                    msg.ProtoData = protoMsg;
                    SendNodeMessage(msg);
                    MitaTec.WorldSystem.Instance.WaitMatchSceneId = sceneType;
                }
                else
                {
                    MitaTec.LogSystem.Warn("Request Match When User {0} In Group({1})", m_Guid, difficulty);
                }
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestMatch exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Sends a StartMpve request with m_IgnoreFightScoreWarn false. It has no pair check and
        /// does not touch WaitMatchSceneId; that is set only when HandleMpveGeneralResult gets
        /// result 0 with a positive type.
        /// </summary>
        internal void RequestMpveMatch(int sceneType, MitaTec.SceneDifficulty difficulty)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.StartMpve);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_StartMpve protoMsg = new SyleDor.Msg_CL_StartMpve();
                protoMsg.m_SceneType = sceneType; protoMsg.m_SceneDifficulty = (int)difficulty;
                protoMsg.m_IgnoreFightScoreWarn = false;
                msg.ProtoData = protoMsg;
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestMpveMatch exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds the same StartMpve payload as RequestMpveMatch but with m_IgnoreFightScoreWarn
        /// true. The two methods differ only in that flag, so any change to the StartMpve payload
        /// must be made in both.
        /// </summary>
        internal void RequestMpveMatchConfirmFightScore(int sceneType, MitaTec.SceneDifficulty difficulty)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.StartMpve);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_StartMpve protoMsg = new SyleDor.Msg_CL_StartMpve();
                protoMsg.m_SceneType = sceneType; protoMsg.m_SceneDifficulty = (int)difficulty;
                protoMsg.m_IgnoreFightScoreWarn = true;
                msg.ProtoData = protoMsg;
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestMpveMatchConfirmFightScore exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends only the header with no ProtoData; the m_Guid in the header is the only data the
        /// request carries.
        /// </summary>
        internal void RequestGroupInfo()
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestGroupInfo);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(msg);
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("RequestGroupInfo exp:\n{1}\n{2}", ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// If ProtoData is missing or of another type, the as-cast yields null and the reply is
        /// dropped without an event. The header guid is read before that check but plays no part in
        /// what is published.
        /// </summary>
        private void HandleRequestJoinGroupResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            ulong header = JsonDataExtensions.JsonDataExtensions2.GetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            SyleDor.Msg_LC_RequestJoinGroupResult protoMsg = msg.ProtoData as SyleDor.Msg_LC_RequestJoinGroupResult;
            if (protoMsg == null)
            {
                return;
            }
            string nick = protoMsg.m_Nick;
            // The integer is cast to TeamOperateResult without a range check, so a value outside
            // the enum reaches listeners as an undefined enum value.
            MitaTec.TeamOperateResult result = (MitaTec.TeamOperateResult)protoMsg.m_Result;
            MitaTec.GfxForLogicThread.PublishGfxEvent(qFY1Uy9fTy.JBO1a5fB0OoMKYpcmER, qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[] { nick, result });
        }

        /// <summary>
        /// Same decoding as HandleRequestJoinGroupResult, published under a different event id so
        /// listeners can tell a confirm result from a request result.
        /// </summary>
        private void HandleConfirmJoinGroupResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            ulong header = JsonDataExtensions.JsonDataExtensions2.GetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            SyleDor.Msg_LC_ConfirmJoinGroupResult protoMsg = msg.ProtoData as SyleDor.Msg_LC_ConfirmJoinGroupResult;
            if (protoMsg == null)
            {
                return;
            }
            string nick = protoMsg.m_Nick;
            MitaTec.TeamOperateResult result = (MitaTec.TeamOperateResult)protoMsg.m_Result;
            MitaTec.GfxForLogicThread.PublishGfxEvent(qFY1Uy9fTy.cAG1eRleWgXcmSwQ0Ij, qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[] { nick, result });
        }
        /// <summary>
        /// The current role and its group must exist before the payload is read; if either is null,
        /// the message is dropped and no event is published.
        /// </summary>
        private void HandleSyncLeaveGroup(LobbyMessaging.LobbyJsonMessage msg)
        {

            MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return;
            }
            MitaTec.GroupInfo group = role.Group;
            if (group == null)
            {
                return;
            }
            ulong header = JsonDataExtensions.JsonDataExtensions2.GetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            SyleDor.Msg_LC_SyncLeaveGroup protoMsg = msg.ProtoData as SyleDor.Msg_LC_SyncLeaveGroup;
            if (protoMsg == null)
            {
                return;
            }
            string groupNick = protoMsg.m_GroupNick; bool needTip = protoMsg.m_NeedTip;
            MitaTec.TeamOperateResult result = (MitaTec.TeamOperateResult)protoMsg.m_Result;

            // Only a successful result clears local group state. Other results leave membership as
            // it was, but the event below still goes out with that result.
            if (result == MitaTec.TeamOperateResult.OR_Succeed)
            {
                group.Reset();
            }
            MitaTec.GfxForLogicThread.PublishGfxEvent(qFY1Uy9fTy.ow3OYpCUMvcCstkU2Xg, qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[] { groupNick, needTip, result });
        }

        /// <summary>
        /// Publishes an event with no arguments only when the new creator guid equals the local
        /// role's guid, so other members get nothing from here. group.CreatorGuid is not changed
        /// here; in this file it is written only by HandleSyncGroupUsers.
        /// </summary>
        private void HandleChangeCaptain(LobbyMessaging.LobbyJsonMessage msg)
        {
            MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return;
            }
            MitaTec.GroupInfo group = role.Group;
            if (group == null)
            {
                return;
            }
            ulong header = JsonDataExtensions.JsonDataExtensions2.GetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            SyleDor.Msg_LC_ChangeCaptain protoMsg = msg.ProtoData as SyleDor.Msg_LC_ChangeCaptain;
            if (protoMsg == null)
            {
                return;
            }
            ulong creatorGuid = protoMsg.m_CreatorGuid;
            if (role.Guid == creatorGuid)
            {
                MitaTec.GfxForLogicThread.PublishGfxEvent(qFY1Uy9fTy.IX51ehOsEXjy3YfSz7d, qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[0]);
            }
        }

        /// <summary>
        /// Rebuilds the local group from a full snapshot. Reset runs first because the loops below
        /// only append to Members and Confirms. Without it, each sync would add a second copy of
        /// every entry.
        /// </summary>
        private void HandleSyncGroupUsers(LobbyMessaging.LobbyJsonMessage msg)
        {
            MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return;
            }
            MitaTec.GroupInfo group = role.Group;
            if (group == null)
            {
                return;
            }
            ulong header = JsonDataExtensions.JsonDataExtensions2.GetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            SyleDor.Msg_LC_SyncGroupUsers protoMsg = msg.ProtoData as SyleDor.Msg_LC_SyncGroupUsers;
            if (protoMsg == null)
            {
                return;
            }
            group.Reset();
            // Count is copied from m_Count and not computed from m_Members, so it can differ from
            // Members.Count if the two disagree in the message.
            group.CreatorGuid = protoMsg.m_Creator; group.Count = protoMsg.m_Count;
            // A null or empty member list skips the loop and leaves Members as Reset left it.
            if (protoMsg.m_Members != null && protoMsg.m_Members.Count > 0)
            {
                // The list size is read once before the loop, and each entry is copied field by
                // field into a new GroupMemberInfo.
                for (int memberCount = protoMsg.m_Members.Count, i = 0; i < memberCount; i++)
                {
                    MitaTec.GroupMemberInfo member = new MitaTec.GroupMemberInfo();
                    member.Guid = protoMsg.m_Members[i].m_Guid; member.HeroId = protoMsg.m_Members[i].m_HeroId; member.Nick = protoMsg.m_Members[i].m_Nick; member.Level = protoMsg.m_Members[i].m_Level; member.FightingScore = protoMsg.m_Members[i].m_FightingScore; member.VipMedalId = protoMsg.m_Members[i].m_VipMedalId;
                    member.Status = (MitaTec.UserState)protoMsg.m_Members[i].m_Status;
                    group.Members.Add(member);
                }
            }
            // Pending confirmations get the same field-by-field copy into Confirms, kept apart
            // from Members. Status is cast to UserState without a range check, as for members.
            if (protoMsg.m_Confirms != null && protoMsg.m_Confirms.Count > 0)
            {
                for (int confirmCount = protoMsg.m_Confirms.Count, i = 0; i < confirmCount; i++)
                {
                    MitaTec.GroupMemberInfo confirm = new MitaTec.GroupMemberInfo();
                    confirm.Guid = protoMsg.m_Confirms[i].m_Guid; confirm.HeroId = protoMsg.m_Confirms[i].m_HeroId; confirm.Nick = protoMsg.m_Confirms[i].m_Nick; confirm.Level = protoMsg.m_Confirms[i].m_Level; confirm.FightingScore = protoMsg.m_Confirms[i].m_FightingScore; confirm.VipMedalId = protoMsg.m_Confirms[i].m_VipMedalId;
                    confirm.Status = (MitaTec.UserState)protoMsg.m_Confirms[i].m_Status;
                    group.Confirms.Add(confirm);
                }
            }
            // Listeners receive the GroupInfo that was just rebuilt, after both lists are filled
            // and CreatorGuid and Count are set.
            MitaTec.GfxForLogicThread.PublishGfxEvent(qFY1Uy9fTy.Ru71rHgp9jWoyT7QYff, qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[] { group });
        }

        /// <summary>
        /// The role and group are checked only to gate the event; the group is not read or changed.
        /// The sponsor and leader nicknames are published under an event name fetched at run time
        /// from the string table, not from the qFY1Uy9fTy fields the other handlers use.
        /// </summary>
        private void HandleSyncPinviteTeam(LobbyMessaging.LobbyJsonMessage msg)
        {
            MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return;
            }
            MitaTec.GroupInfo group = role.Group;
            if (group == null)
            {
                return;
            }
            ulong header = JsonDataExtensions.JsonDataExtensions2.GetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            SyleDor.Msg_LC_SyncPinviteTeam protoMsg = msg.ProtoData as SyleDor.Msg_LC_SyncPinviteTeam;
            if (protoMsg == null)
            {
                return;
            }
            string sponsor = protoMsg.m_Sponsor; string leaderNick = protoMsg.m_LeaderNick;
            MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(22674), qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[] { sponsor, leaderNick });
        }
        /// <summary>
        /// Reads no payload at all. It resets the group and reuses the leave-group event id with an
        /// empty nickname and OR_Succeed, so listeners handle it through the same path as a
        /// successful leave.
        /// </summary>
        private void HandleGroupReset(LobbyMessaging.LobbyJsonMessage msg)
        {
            MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return;
            }
            MitaTec.GroupInfo group = role.Group;
            if (group == null)
            {
                return;
            }

            group.Reset();
            MitaTec.GfxForLogicThread.PublishGfxEvent(qFY1Uy9fTy.ow3OYpCUMvcCstkU2Xg, qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[] { "", MitaTec.TeamOperateResult.OR_Succeed });
        }

        /// <summary>
        /// Result 0 with a positive m_Type stores that type as the scene being waited on. Any of
        /// the listed codes sets the wait back to -1. Every other result leaves it unchanged. For
        /// example, result 0 with type 0 changes nothing, result 3 changes nothing, and result 12
        /// sets it to -1. The event is published in all three cases.
        /// </summary>
        private void HandleMpveGeneralResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            ulong header = JsonDataExtensions.JsonDataExtensions2.GetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            SyleDor.Msg_LC_MpveGeneralResult protoMsg = msg.ProtoData as SyleDor.Msg_LC_MpveGeneralResult;
            if (protoMsg == null)
            {
                return;
            }
            if (protoMsg.m_Result == 0 && protoMsg.m_Type > 0)
            {
                MitaTec.WorldSystem.Instance.WaitMatchSceneId = protoMsg.m_Type;
            }
            else if (12 == protoMsg.m_Result || 2 == protoMsg.m_Result || 4 == protoMsg.m_Result
                || 10 == protoMsg.m_Result || 11 == protoMsg.m_Result || 13 == protoMsg.m_Result
                || 15 == protoMsg.m_Result || 16 == protoMsg.m_Result || 17 == protoMsg.m_Result)
            {
                MitaTec.WorldSystem.Instance.WaitMatchSceneId = -1;
            }
            // The difficulty integer is cast back to SceneDifficulty for listeners, reversing the
            // int cast applied in the match requests.
            MitaTec.GfxForLogicThread.PublishGfxEvent(qFY1Uy9fTy.eNY1xmCDNWzYiOVUIQq, qFY1Uy9fTy.WV01MosDpYUxUOzg85K, new object[] { protoMsg.m_Nick, protoMsg.m_Result, protoMsg.m_Type, (MitaTec.SceneDifficulty)protoMsg.m_Difficulty });
        }


        /// <summary>
        /// Unlike the other handlers, this reads no header. Any nonzero result sets the wait back
        /// to -1, while result 0 keeps the scene id set by the request. It publishes only the
        /// result code, with a different second event argument than the other handlers.
        /// </summary>
        internal void HandleMpvpMatchResult(LobbyMessaging.LobbyJsonMessage msg)
        {

            SyleDor.Msg_LC_MpvpMatchResult protoMsg = msg.ProtoData as SyleDor.Msg_LC_MpvpMatchResult;
            if (protoMsg == null)
            {
                return;
            }
            if (protoMsg.m_Result != 0)
            {
                MitaTec.WorldSystem.Instance.WaitMatchSceneId = -1;
            }

            MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(22768), qFY1Uy9fTy.fcB1ciT2sc, new object[] { protoMsg.m_Result });
        }

    }
}
