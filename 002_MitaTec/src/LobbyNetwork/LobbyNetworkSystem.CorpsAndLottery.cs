/*
 * Sends corps, corps-battle and chapter requests from the lobby client to the server, and applies
 * lottery replies to the current role. Each request method builds a LobbyJsonMessage for one
 * JsonMessageID and stamps it with m_Guid under a fixed key. When the action has parameters, it
 * also attaches a body object, then passes the message to SendNodeMessage. Errors in these methods
 * are logged and swallowed. CreateCorps is the only request that checks something locally: it
 * compares the role's funds with the corps config and can publish a failure event instead of
 * sending. InitLottery must run before lottery replies arrive. It subscribes RequestDrawReward to
 * a logic event and registers the reply handlers, which write server values into
 * LobbyClient.Instance.CurrentRole and then publish events for the graphics side.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LobbyNetwork
{
    using System;
    using System.Collections.Generic;
    using MitaTec;
    using SyleDor;
    using vTa6KjtcVqQpg83Cmor;

    internal sealed partial class LobbyNetworkSystem {
        /// <summary>
        /// Checks funds locally before sending. With no current role it returns without sending or
        /// publishing anything. The cost comes from the config with id 1. If that lookup returns
        /// null, the check is skipped and the request goes out. Example: GoldTotal 80 against
        /// CostDiamond 100 sets canAfford to false, so no message is sent and the UI receives
        /// Failure_Corps_CostError instead.
        /// </summary>
        private void CreateCorps(string corpsName) {
            try {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (role == null) {
                    return;
                }
                bool canAfford = true;
                CorpsConfig config = CorpsConfigProvider.Instance.GetCorpsConfig(1);
                // The test is strictly less-than, so a role whose GoldTotal exactly equals
                // CostDiamond (100 against 100) still passes and the request is sent.
                if (config != null && role.GoldTotal < config.CostDiamond) {
                    canAfford = false;
                }
                if (canAfford) {
                    LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsCreate);
                    // Every request in this file carries the sender's m_Guid under this same key.
                    // The typed body below carries only the action's own parameters.
                    JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                    Msg_CL_CorpsCreate body = new Msg_CL_CorpsCreate();
                    body.m_CorpsName = corpsName;
                    request.ProtoData = body;
                    SendNodeMessage(request);
                } else {
                    MitaTec.CorpsOperateResult result = MitaTec.CorpsOperateResult.Failure_Corps_CostError;
                    // The result is boxed as an int, not as the enum, so subscribers must read the
                    // first argument as an int.
                    GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24122), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(23920), new object[]{(int)result});
                }
            } catch (System.Exception ex) {
                // Any exception from building or sending the message is logged with its message
                // and stack trace and then swallowed, so the caller gets no sign that the request
                // was not sent.
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Sends only the id of the corps to dissolve. No check of the role's membership or title
        /// is made here.
        /// </summary>
        private void DissolveCorps(ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsDissolve);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsDissolve body = new Msg_CL_CorpsDissolve();
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Asks to join the corps with the given id. Unlike CreateCorps, it makes no role or cost
        /// check before sending.
        /// </summary>
        private void JoinCorps(ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsJoin);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsJoin body = new Msg_CL_CorpsJoin();
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Differs from JoinCorps in its body: the only parameter sent is another user's guid, and
        /// no corps guid is included.
        /// </summary>
        private void IndirectJoinCorps(ulong userGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsIndirectJoin);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsIndirectJoin body = new Msg_CL_CorpsIndirectJoin();
                body.m_UserGuid = userGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Same shape as JoinCorps: a body holding just the corps guid, sent with a different
        /// JsonMessageID.
        /// </summary>
        private void QuitCorps(ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsQuit);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsQuit body = new Msg_CL_CorpsQuit();
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Takes the claimer first and the corps second. Both are ulong, so swapping the arguments
        /// still compiles but puts each id in the other field.
        /// </summary>
        private void AgreeCorpsClaimer(ulong claimerGuid, ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsAgreeClaimer);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsAgreeClaimer body = new Msg_CL_CorpsAgreeClaimer();
                body.m_ClaimerGuid = claimerGuid;
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Same body layout and argument order as AgreeCorpsClaimer. Only the JsonMessageID and the
        /// body type differ.
        /// </summary>
        private void RefuseCorpsClaimer(ulong claimerGuid, ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsRefuseClaimer);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsRefuseClaimer body = new Msg_CL_CorpsRefuseClaimer();
                body.m_ClaimerGuid = claimerGuid;
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Target guid comes first, then corps guid. KickoutCorpsMember and AppointCorpsTitle use
        /// the same order for the ids they share.
        /// </summary>
        private void TransferCorps(ulong targetGuid, ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsTransfer);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsTransfer body = new Msg_CL_CorpsTransfer();
                body.m_TargetGuid = targetGuid;
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// This and the next three corps-battle requests send no body. The message carries only its
        /// id and the stamped m_Guid.
        /// </summary>
        private void SignUpCorpsBattle() {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.SignUpCorpsBattle);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        private void RequestMatchCorpsBattle() {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestMatchCorpsBattle);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        private void CancelMatchCorpsBattle() {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CancelMatchCorpsBattle);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        private void RequestSyncCorpsBattleInfo() {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestSyncCorpsBattleInfo);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// The body fields and their order are the same as in TransferCorps. Only the message id
        /// and body type tell the two actions apart.
        /// </summary>
        private void KickoutCorpsMember(ulong targetGuid, ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsKickout);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsKickout body = new Msg_CL_CorpsKickout();
                body.m_TargetGuid = targetGuid;
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// The CorpsTitle is sent as its underlying int. Any value cast into the enum, including
        /// one with no named member, goes out unchecked.
        /// </summary>
        private void AppointCorpsTitle(ulong targetGuid, CorpsTitle title, ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsAppoint);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_CorpsAppoint body = new Msg_CL_CorpsAppoint();
                body.m_TargetGuid = targetGuid;
                body.m_Title = (int)title;
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        private void QueryCorpsInfo(ulong corpsGuid) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.QueryCorpsInfo);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_QueryCorpsInfo body = new Msg_CL_QueryCorpsInfo();
                body.m_CorpsGuid = corpsGuid;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// start and count are passed through without checks, so zero or negative values reach the
        /// server as given. QueryValidCorpsList pages the same way.
        /// </summary>
        private void QueryCorpsStar(int start, int count) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.QueryCorpsStar);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_QueryCorpsStar body = new Msg_CL_QueryCorpsStar();
                body.m_Start = start;
                body.m_Count = count;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Only the notice text is sent. The body carries no corps id, and a null or empty content
        /// is not filtered out first.
        /// </summary>
        private void SetCorpsNotice(string content) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.SetCorpsNotice);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_SetCorpsNotice body = new Msg_CL_SetCorpsNotice();
                body.m_Content = content;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        private void QueryValidCorpsList(int start, int count) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.QueryValidCorpsList);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_QueryValidCorpsList body = new Msg_CL_QueryValidCorpsList();
                body.m_Start = start;
                body.m_Count = count;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Like CorpsClearRequest below, it sends no body, only the message id and m_Guid.
        /// </summary>
        private void CorpsSignIn() {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsSignIn);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        private void CorpsClearRequest() {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CorpsClearRequest);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// The name is written to the body field DimName. It is not trimmed or checked for empty
        /// before sending.
        /// </summary>
        private void QueryCorpsByName(string corpsName) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.QueryCorpsByName);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_QueryCorpsByName body = new Msg_CL_QueryCorpsByName();
                body.DimName = corpsName;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// The chapter id goes into CharpterId. OpenChapter and ResetChapter share this body shape
        /// and differ only in message id and body type.
        /// </summary>
        private void OpenChapter(int chapterId) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.OpenCharpter);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_OpenCharpter body = new Msg_CL_OpenCharpter();
                body.CharpterId = chapterId;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        private void ResetChapter(int chapterId) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ResetCharpter);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_ResetCharpter body = new Msg_CL_ResetCharpter();
                body.CharpterId = chapterId;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// chapterId is written to the body field CarpterId, which is spelled differently from
        /// CharpterId in the two chapter requests above. Keep the exact field name when editing.
        /// </summary>
        private void StartCorpsTollgate(int chapterId, int sceneId) {
            try {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.StartCorpsTollgate);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_StartCorpsTollgate body = new Msg_CL_StartCorpsTollgate();
                body.CarpterId = chapterId;
                body.SceneId = sceneId;
                request.ProtoData = body;
                SendNodeMessage(request);
            } catch (System.Exception ex) {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]{ex.Message, ex.StackTrace});
            }
        }
        /// <summary>
        /// Wires the lottery feature both ways. It subscribes RequestDrawReward to a logic-thread
        /// event with a reward type, a lottery type and a long, then registers the reply handlers.
        /// A publisher must use the same two key strings and the same argument types, in this
        /// order, to reach RequestDrawReward.
        /// </summary>
        private void InitLottery() {
            GfxForLogicThread.EventForLogic.Subscribe<MitaTec.Network.RewardType, MitaTec.Network.LotteryType, long>(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24430), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MitaTec.MyAction<MitaTec.Network.RewardType, MitaTec.Network.LotteryType, long>(RequestDrawReward));
            RegisterLotteryHandlers();
        }
        /// <summary>
        /// Maps three JsonMessageIDs to handlers, each paired with the body type expected in
        /// ProtoData. HandleDrawRewardResult and HandleSyncLotteryInfo cast ProtoData to exactly
        /// these types, so changing a type here means changing the matching cast.
        /// </summary>
        private void RegisterLotteryHandlers() {
            RegisterMsgHandler(JsonMessageID.LuckyDraw, typeof(Msg_LC_DrawRewardResult), new Messaging.MessageHandler(HandleDrawRewardResult));
            RegisterMsgHandler(JsonMessageID.SyncLotteryInfo, typeof(Msg_LC_SyncLotteryInfo), new Messaging.MessageHandler(HandleSyncLotteryInfo));
            RegisterMsgHandler(JsonMessageID.SyncLotteryHint, typeof(Msg_LC_SyncLotteryHint), new Messaging.MessageHandler(HandleSyncLotteryHint));
        }
        /// <summary>
        /// Applies a draw reply to the current role and then tells the UI. A reply whose body is
        /// not a Msg_LC_DrawRewardResult is dropped with no event, and so is one that arrives with
        /// no role or no lottery map. In those cases the UI gets no answer for that draw.
        /// </summary>
        private void HandleDrawRewardResult(LobbyMessaging.LobbyJsonMessage message) {
            Msg_LC_DrawRewardResult msg = message.ProtoData as Msg_LC_DrawRewardResult;
            if (msg == null) {
                return;
            }
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null || role.Lottery == null) {
                return;
            }
            int m_Money = msg.m_Money;
            int m_Diamond = msg.m_Diamond;
            int m_DiamondCash = msg.m_DiamondCash;
            int m_LotteryType = msg.m_LotteryType;
            // m_Result is cast straight to LotteryOpResult. Any value other than Success takes the
            // failure branch, including one with no matching member.
            MitaTec.LotteryOpResult result = (MitaTec.LotteryOpResult)msg.m_Result;
            if (result == MitaTec.LotteryOpResult.Success) {
                // Server totals replace the role's balances rather than adjusting them. With Money
                // 500 locally and m_Money 450 in the reply, Money becomes 450, not 950 or 50.
                role.Money = m_Money;
                role.Gold = m_Diamond;
                role.GoldCash = m_DiamondCash;
                // This is the message's own list reference, not a copy, so the UI event receives
                // the same list object that came with the reply.
                List<int> rewardIds = msg.m_RewardId;
                // Lotteries the message lists are updated or added; the others are kept.
                foreach (Msg_LC_DrawRewardResult.LotteryInfo info in msg.m_Lottery) {
                    LotteryData data = null;
                    // An existing LotteryData is changed in place, so any code holding that object
                    // sees the new values. Both branches write the same four fields.
                    if (role.Lottery.TryGetValue(info.m_Id, out data)) {
                        // ParseExact throws FormatException on a time string that does not match
                        // the format, and nothing in this handler catches it, so the role would be
                        // left with currency updated and the lottery map partly updated.
                        data.LastDrawTime = DateTime.ParseExact(info.m_LastDrawTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                        data.IsShowHint = info.m_IsShowHint;
                        data.CurFreeCount = info.m_CurFreeCount;
                        data.SurplusTime = info.m_SurplusTime;
                    } else {
                        data = new LotteryData();
                        data.LastDrawTime = DateTime.ParseExact(info.m_LastDrawTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                        data.IsShowHint = info.m_IsShowHint;
                        data.CurFreeCount = info.m_CurFreeCount;
                        data.SurplusTime = info.m_SurplusTime;
                        // Add cannot meet an existing key here, because TryGetValue just failed
                        // for this id. If the message lists the same new id twice, the second
                        // occurrence goes through the update branch.
                        role.Lottery.Add(info.m_Id, data);
                    }
                }
                // Published only after every listed lottery is updated, so subscribers read the
                // new state. The arguments are the lottery type, the reward id list and the result
                // enum.
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24462), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24510), new object[]{m_LotteryType, rewardIds, result});
            } else {
                // On failure the role's balances and lotteries are left untouched. The reward list
                // argument is null, so subscribers must check it before use. The event name and
                // argument order match the success case.
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24462), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24510), new object[]{m_LotteryType, null, result});
            }
        }
        /// <summary>
        /// Updates only CurFreeCount, and only for a lottery the role already has. Unlike
        /// HandleDrawRewardResult, an id not in the map is ignored rather than added.
        /// </summary>
        private void HandleSyncLotteryInfo(LobbyMessaging.LobbyJsonMessage message) {
            Msg_LC_SyncLotteryInfo msg = message.ProtoData as Msg_LC_SyncLotteryInfo;
            if (msg == null) {
                return;
            }
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null || role.Lottery == null) {
                return;
            }
            int lotteryId = msg.m_Id;
            LotteryData data = null;
            if (role.Lottery.TryGetValue(lotteryId, out data)) {
                data.CurFreeCount = msg.m_CurFreeCount;
            }
            // Published whether or not the id matched, and with no arguments, so subscribers must
            // re-read the role's lottery data themselves. The early returns above skip this event
            // entirely.
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24528), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24510), new object[0]);
        }
    }
}
