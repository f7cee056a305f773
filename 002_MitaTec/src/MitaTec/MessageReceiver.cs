/*
 * Builds client requests for the lobby server and replays cached role state to the UI layer, all
 * inside the partial LobbyNetworkSystem. Most request methods follow one path: check that a local
 * user or role exists, create a LobbyJsonMessage for a message ID, store the shared m_Guid field
 * under the key returned by vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), attach a
 * typed message object as ProtoData, and hand it to SendNodeMessage. The mail list and
 * daily-mission reset instead send bare JsonData through SendJsonMessage. Other methods never
 * touch the network: they publish GFX events from local data or change scene directly. Most bodies
 * catch and log every exception, but the arena and GM methods let exceptions reach the caller, and
 * PlayerManager only forwards to ReturnMainCity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MitaTec.Network;
using UnityEngine;
using LitJson;
using SyleDor;

using MitaTec;

namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
    {
        // 请求完成任务状态
        internal void RequestFinishMissionState()
        {
            try
            {
                // Without a current role there is nothing to sync, so the method returns and the
                // UI gets no event at all.
                RoleInfo curRole = LobbyClient.Instance.CurrentRole;
                if (curRole == null)
                {
                    return;
                }

                MissionStateInfo missionState = curRole.GetMissionStateInfo();
                if (missionState == null) 
                {
                    return;
                }

                // Publishes one event per mission, using cached data and not a server round trip.
                // For example, two completed and three uncompleted missions give five events, with
                // the two FINISH events first. If both dictionaries are empty, nothing is
                // published.
                foreach (var keyPair in missionState.CompletedMissions)
                {
                    MissionInfo missionInfo = keyPair.Value;
                    // The payload is a positional array of mission id, operation and progress, so
                    // the slot order here is what the listener reads.
                    GfxForLogicThread.PublishGfxEvent((int)GFX_EVENT_TYPE.GFX_EVENT_TYPE_MISSION_SYNC, 0,
                        new object[]{
                            missionInfo.MissionId,
                            MissionOperationType.FINISH,
                            missionInfo.Progress,
                        }
                    );
                }

                // Missions that are not yet completed go out as ADD, after every FINISH event has
                // been published.
                foreach (var keyPair in missionState.UnCompletedMissions)
                {
                    MissionInfo missionInfo = keyPair.Value;
                    GfxForLogicThread.PublishGfxEvent((int)GFX_EVENT_TYPE.GFX_EVENT_TYPE_MISSION_SYNC, 0,
                        new object[]{
                            missionInfo.MissionId,
                            MissionOperationType.ADD,
                            missionInfo.Progress,
                        }
                    );
                }
            }
            catch (System.Exception ex)
            {
                // An exception partway through a loop stops the sync. Events already published are
                // not withdrawn, so the UI may hold a partial mission list.
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 角色面板请求服务器数据
        /// </summary>
        internal void RequestPlayerProperty()
        {

            try
            {
                // This reads the world's local user rather than LobbyClient's current role, which
                // is what the mission sync above uses.
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null)
                {
                    return;
                }

                // The result starts as failure and becomes success only when actual properties
                // exist.
                GeneralOperationResult operRet = GeneralOperationResult.LC_Failure_Unknown;
                CharacterProperty actualProperty = userInfo.GetActualProperty();
                if (actualProperty != null)
                {
                    operRet = GeneralOperationResult.LC_Succeed;
                }

                // The event is published in both cases, so on failure the listener receives a null
                // property array entry together with LC_Failure_Unknown.
                GfxForLogicThread.PublishGfxEvent((int)GFX_EVENT_TYPE.GFX_EVENT_TYPE_ROLE_PROPERTY_SYNC, 0,
                    new object[] { actualProperty, operRet});
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        // 放弃本次战斗：回主城
        private void CancelNowGameStart()
        {
            // Giving up the battle is the same as returning to the main city with a false
            // argument.
            ReturnMainCity(false);
        }
        // 停止向代理服务器发消息：这里没有代理服务器的连接，无事可做
        private void StopSendMessageToAgentServer(bool isStop)
        {
        }
        /// <summary>
        /// 请求购买死亡后生命值
        /// </summary>
        private void RequestBuyLife()
        {
			bool isTestMode = true;
            try
            {
                if (isTestMode)
                {
                    // In this branch BuyLife carries only the guid entry; no ProtoData is
                    // attached.
                    LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.BuyLife);

                    //UUID
                    JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                    // The server's reply, not this method, decides the outcome of the purchase.
                    SendNodeMessage(JsonObject);
                }
                else
                {
                    // The scene type picks the fallback. A single-player PVE scene fires the
                    // revive-choice event and then returns to the main city, in that order. A
                    // multi-PVE scene reacts only when it is an attempt or platform-defense scene.
                    // Any other scene goes back to the lobby.
                    if (WorldSystem.Instance.IsPveScene())
                    {
                        EventCenter.Instance.FireEvent("KingdomPvp_ReviveChoose");
                        CancelNowGameStart();
                    }
                    else if (WorldSystem.Instance.IsMultiPveScene())
                    {
                        // Other multi-PVE scenes match neither condition and fall through with no
                        // action.
                        if (WorldSystem.Instance.IsAttemptScene() || WorldSystem.Instance.IsPlatformDefense() )
                        {
                            StopSendMessageToAgentServer(true);
                        }
                    }
                    else
                    {
                        PlayerSystem.PlayerManager.EnterLobby();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 返回主城
        /// </summary>
        private void RequestReturnCity()
        {
            try
            {
                // Switches scene locally to the role's city scene id without sending any server
                // message. Any exception, including a missing current role, ends in the catch log.
                WorldSystem.Instance.ChangeScene(LobbyClient.Instance.CurrentRole.CitySceneId);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 请求英灵升级
        /// </summary>
        private void RequestUpgradeLegacy(int index, int itemId, bool allowCostGold)
        {
            try
            {
                UserInfo theUser = WorldSystem.Instance.GetLocalUserInfo();
                if (null == theUser)
                {
                    return;
                }

                // Only indexes 0 to 3 are accepted. For example, an index of 4 or -1 returns with
                // no message sent and no event for the UI.
                if (index < 0 || index >= 4)
                {
                    return;
                }

                // The guid entry goes into the JSON envelope, while the request fields travel in
                // the typed message set as ProtoData.
                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UpgradeLegacy);
                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_UpgradeLegacy msg = new SyleDor.Msg_CL_UpgradeLegacy();
                msg.m_Index = index;
                msg.m_ItemID = itemId;
                msg.m_AllowCostGold = allowCostGold;
                // ProtoData has to be assigned before SendNodeMessage so that the payload goes out
                // with the envelope.
                JsonObject.ProtoData = msg;
                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 请求XSoul附加经验
        /// </summary>
        private void RequestXSoulAddExperience(XSoulPart part, int itemId, int itemNum)
        {
            try
            {
                RoleInfo curRoleInfo = LobbyClient.Instance.CurrentRole;
                if (null == curRoleInfo)
                {
                    return;
                }

                // The item must be present in the role's cached data. If it is not, the request is
                // dropped silently with no UI feedback.
                ItemDataInfo item = curRoleInfo.GetItemData(itemId, 0);
                if (null == item)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.AddXSoulExperience);
                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_AddXSoulExperience msg = new SyleDor.Msg_CL_AddXSoulExperience();
                msg.m_XSoulPart = (int)part;
                // Sends the item's ItemGuid, not the itemId the caller passed in. itemNum is
                // forwarded without being checked against the owned count.
                msg.m_UseItemId = item.ItemGuid;
                msg.m_ItemNum = itemNum;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 请求切换XSoul形态
        /// </summary>
        private void RequestXSoulChangeModel(XSoulPart part, int level)
        {
            try
            {
                UserInfo theUser = WorldSystem.Instance.GetLocalUserInfo();
                if (null == theUser)
                {
                    return;
                }

                // The requested model level is checked locally against the level of the part's
                // item before anything is sent.
                XSoulPartInfo info = theUser.GetXSoulInfo().GetXSoulPartData(part);
                // This fails when the part has no data or its level is below the request. For
                // example, part level 2 with a requested level of 3 fails, while a requested level
                // of 2 passes. Equal levels are allowed.
                if (info == null || info.XSoulPartItem.Level < level)
                {
                    // When info is null the log shows 0 as the current level.
                    LogSystem.Info("Difineded XSoulModelLevel[{0}] is higher than {1}", level, null != info ? info.XSoulPartItem.Level : 0);
                    // Unlike the other silent guards, this failure path tells the UI through a
                    // result event carrying the part, the level and the not-unlocked code.
                    GfxForLogicThread.PublishGfxEvent(
                        (int)GFX_EVENT_TYPE.GFX_EVENT_TYPE_XSOUL_CHANGE_MODEL_RESULT,
                        0,
                        new object[] { (int)part, level, (int)GeneralOperationResult.LC_Failure_XSOUL_MODEL_NOT_UNLOCK });
                    return;
                }

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.XSoulChangeShowModel);
                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_XSoulChangeShowModel msg = new SyleDor.Msg_CL_XSoulChangeShowModel();
                msg.m_XSoulPart = (int)part;
                msg.m_ModelLevel = level;
                JsonObject.ProtoData = msg;
                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        private void RequestMpveAward(int type, int index)
        {
            try
            {
                // The user object is used only as a presence check; none of its data goes into the
                // request.
                UserInfo theUser = WorldSystem.Instance.GetLocalUserInfo();
                if (null == theUser)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestMpveAward);
                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_RequestMpveAward msg = new SyleDor.Msg_CL_RequestMpveAward();
                // type and index are forwarded as given, with no range check here; validation is
                // left to the server.
                msg.m_Type = type;
                msg.m_Index = index;
                JsonObject.ProtoData = msg;
                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        private void RequestPlayerInfo(string nick)
        {
            try
            {
                // Both the local user and the current role must exist, even though neither is read
                // when the message is built.
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (null == userInfo)
                {
                    return;
                }

                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                if (null == roleInfo)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestPlayerInfo);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_RequestPlayerInfo msg = new SyleDor.Msg_CL_RequestPlayerInfo();
                // The nick is sent as it is, so an empty or null value is not rejected on the
                // client.
                msg.m_Nick = nick;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        private void RequestPlayerDetail(string nick)
        {
            try
            {
                // Same guards and payload shape as RequestPlayerInfo; only the message ID differs.
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (null == userInfo)
                {
                    return;
                }

                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                if (null == roleInfo)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestPlayerDetail);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_RequestPlayerDetail msg = new SyleDor.Msg_CL_RequestPlayerDetail();
                msg.m_Nick = nick;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 请求解锁活动副本
        /// </summary>
        private void RequestUpdateActivityUnlock(int sceneId)
        {
            try
            {
                // The scene id is not checked locally; the only precondition is a local user.
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (null == userInfo)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UpdateActivityUnlock);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_UpdateActivityUnlock msg = new SyleDor.Msg_CL_UpdateActivityUnlock();
                msg.m_SceneId = sceneId;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        private void RequestMailList()
        {
            try
            {
                // The request body is bare JsonData with the guid entry only, sent through
                // SendJsonMessage rather than SendNodeMessage, so there is no ProtoData.
                JsonData jsonData = new JsonData();
                JsonDataExtensions.JsonDataExtensions2.SetULong(jsonData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                SendJsonMessage(JsonMessageID.GetMailList, jsonData);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        private void RequestReadMail(ulong mailUID)
        {
            try
            {
                // Mail requests make no local user or role check; the mail guid goes straight into
                // the typed message.
                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ReadMail);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_ReadMail msg = new SyleDor.Msg_CL_ReadMail();
                msg.m_MailGuid = mailUID;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        private void RequestReceiveMail(ulong mailUID)
        {
            try
            {
                // Same shape as reading a mail; only the message ID tells the server to claim the
                // mail rather than mark it read.
                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ReceiveMail);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_ReceiveMail msg = new SyleDor.Msg_CL_ReceiveMail();
                msg.m_MailGuid = mailUID;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        internal void RequestUpdateFightingScore(float score)
        {
            try
            {
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                // Scores of zero or below are dropped along with a missing user, so the server
                // never sees a non-positive value.
                if (null == userInfo || score <= 0.0f)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UpdateFightingScore);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_UpdateFightingScore msg = new SyleDor.Msg_CL_UpdateFightingScore();
                // The cast truncates toward zero. For example, 1234.9 is sent as 1234, and 0.5
                // passes the guard above but is sent as 0.
                msg.score = (int)score;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 重置远征副本
        /// </summary>
        internal void RequestResetExpedition(
            int hp,
            int mp,
            int rage,
            int requestNum,
            bool isReset,
            bool allowCostGold
            )
        {
            try
            {
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (null == userInfo)
                {
                    return;
                }

                // Every argument is forwarded unchanged. The only local guard is that a user
                // exists.
                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ExpeditionReset);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_ExpeditionReset msg = new SyleDor.Msg_CL_ExpeditionReset();
                msg.m_Hp = hp;
                msg.m_Mp = mp;
                msg.m_Rage = rage;
                msg.m_RequestNum = requestNum;
                msg.m_IsReset = isReset;
                msg.m_AllowCostGold = allowCostGold;
                // Stamps the request with the client's current time. If CurTimestamp is
                // fractional, Convert.ToInt64 rounds to the nearest value instead of truncating.
                msg.m_Timestamp = Convert.ToInt64(TimeUtility.CurTimestamp);
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }

        internal void RequestResetDailyMissions()
        {
            // Has no try/catch, so an exception here reaches the caller. The body holds the guid
            // entry only.
            JsonData jsonData = new JsonData();
            JsonDataExtensions.JsonDataExtensions2.SetULong(jsonData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SendJsonMessage(JsonMessageID.GMResetDailyMissions, jsonData);
        }
        private void RequestTestSaiYa(LobbyMessaging.LobbyJsonMessage JsonObject)
        {
            // Raises a local game event only; the message argument is not read and nothing is
            // sent.
            WorldSystem.Instance.TriggerGameEvent("RaceCarGetMsg");
        }
        // 竞技场请求流程PB版本
        internal void RequestQueryArenaInfo()
        {
            // The arena query messages carry an empty typed object, so only the message ID and
            // guid tell the server what is asked. None of these arena methods catch exceptions.
            LobbyMessaging.LobbyJsonMessage jsonRequest = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QueryArenaInfo);
            JsonDataExtensions.JsonDataExtensions2.SetULong(jsonRequest.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

            SyleDor.Msg_CL_QueryArenaInfo msg = new SyleDor.Msg_CL_QueryArenaInfo();
            jsonRequest.ProtoData = msg;
            SendNodeMessage(jsonRequest);
        }
        internal void RequestQueryArenaMatchGroup()
        {
            LobbyMessaging.LobbyJsonMessage jsonRequest = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QueryArenaMatchGroup);
            JsonDataExtensions.JsonDataExtensions2.SetULong(jsonRequest.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

            SyleDor.Msg_CL_QueryArenaMatchGroup msg = new SyleDor.Msg_CL_QueryArenaMatchGroup();
            jsonRequest.ProtoData = msg;
            SendNodeMessage(jsonRequest);
        }
        internal void RequestStartChallenge(ulong targetGuid)
        {
            // A positive WaitMatchSceneId blocks a new challenge. The UI receives a wait result of
            // -1 and no request is sent.
            if (WorldSystem.Instance.WaitMatchSceneId > 0)
            {
                int waitResult = -1;
                GfxForLogicThread.PublishGfxEvent((int)GFX_EVENT_TYPE.GFX_EVENT_TYPE_ARENA_CHALLENSE_WAIT_RET, 0, new object[] { waitResult });
                return;
            }
            LobbyMessaging.LobbyJsonMessage jsonRequest = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ArenaStartChallenge);
            JsonDataExtensions.JsonDataExtensions2.SetULong(jsonRequest.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

            SyleDor.Msg_CL_ArenaStartChallenge msg = new SyleDor.Msg_CL_ArenaStartChallenge();
            // The target guid is the only field; the server decides whether the challenge is
            // allowed.
            msg.m_TargetGuid = targetGuid;
            jsonRequest.ProtoData = msg;
            SendNodeMessage(jsonRequest);
        }
        internal void RequestRefreshArena(bool isAutoTrigger)
        {
            RequestQueryArenaInfo(); // 使用现有的请求竞技场信息的流程替代原来的刷新竞技场比赛协议
        }

        void RequestQueryArenaRank()
        {
            // Same empty-payload pattern as the other arena queries, using the rank message ID.
            LobbyMessaging.LobbyJsonMessage jsonRequest = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ArenaQueryRank);
            JsonDataExtensions.JsonDataExtensions2.SetULong(jsonRequest.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SyleDor.Msg_CL_ArenaQueryRank msg = new SyleDor.Msg_CL_ArenaQueryRank();
            jsonRequest.ProtoData = msg;
            SendNodeMessage(jsonRequest);
        }

        void RequestChangePartnersInfo(int[] partners)
        {
            LobbyMessaging.LobbyJsonMessage jsonRequest = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ArenaChangePartners);
            JsonDataExtensions.JsonDataExtensions2.SetULong(jsonRequest.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SyleDor.Msg_CL_ArenaChangePartner msg = new SyleDor.Msg_CL_ArenaChangePartner();
            // Partner ids are copied in array order. Without a try/catch here, an exception from
            // AddRange reaches the caller.
            msg.Partners.AddRange(partners);
            jsonRequest.ProtoData = msg;
            SendNodeMessage(jsonRequest);
        }


        void RequestQueryArenaHistory()
        {
            // History is queried with an empty payload, just like the rank query.
            LobbyMessaging.LobbyJsonMessage jsonRequest = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ArenaQueryHistory);
            JsonDataExtensions.JsonDataExtensions2.SetULong(jsonRequest.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
            SyleDor.Msg_CL_ArenaQueryHistory msg = new SyleDor.Msg_CL_ArenaQueryHistory();
            jsonRequest.ProtoData = msg;
            SendNodeMessage(jsonRequest);
        }

        internal void RequestCompoundEquip(int partId)
        {
            try
            {
                // Clicks are forbidden before the request is built. This method never lifts the
                // lock, not even in the catch, so a later FORBID_CLICK event must do it.
                GfxForLogicThread.PublishGfxEvent(
                    (int)GFX_EVENT_TYPE.GFX_EVENT_TYPE_FORBID_CLICK,
                    0,
                    new object[] { true }
                    );

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CompoundEquip);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_CompoundEquip msg = new SyleDor.Msg_CL_CompoundEquip();
                // Only the part id is sent; there is no local check of materials.
                msg.m_PartId = partId;
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }

        // 合并命运卡请求流程PB版本
        internal void RequestCompoundTalentCard(List<ulong> partGuid, List<int> partNum)
        {
            try
            {

                LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CompoundTalentCard);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                //msg
                SyleDor.Msg_CL_CombinTalentCard msg = new SyleDor.Msg_CL_CombinTalentCard();
                // Guids and counts are appended in order with no length check, so callers keep the
                // two lists aligned index by index.
                msg.m_PartGuid.AddRange(partGuid);
                msg.m_ItemNum.AddRange(partNum);
                JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }

        internal void RequestBuyEliteCount(int eliteId)
        {
            try
            {                

				// No local user check is made; the elite id goes to the server unchecked.
				LobbyMessaging.LobbyJsonMessage JsonObject = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.BuyEliteCount);

                //UUID
                JsonDataExtensions.JsonDataExtensions2.SetULong(JsonObject.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

				//msg
				SyleDor.Msg_CL_BuyEliteCount msg = new SyleDor.Msg_CL_BuyEliteCount();
				msg.m_EliteId = eliteId;
				JsonObject.ProtoData = msg;

                SendNodeMessage(JsonObject);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("Exception found! Msg={0}, Stack={1}", ex.Message, ex.StackTrace);
            }
        }
    }
}

namespace PlayerSystem
{
    /// <summary>
    /// A static helper that lets the BuyLife fallback reach the lobby-return flow without holding
    /// an instance.
    /// </summary>
    internal static class PlayerManager
    {
        // 回大厅：回主城
        internal static void EnterLobby()
        {
            // Goes through the LobbyNetworkSystem singleton, so the same ReturnMainCity(false)
            // path as abandoning a battle is used.
            LobbyNetwork.LobbyNetworkSystem.Instance.ReturnMainCity(false);
        }
    }
}
