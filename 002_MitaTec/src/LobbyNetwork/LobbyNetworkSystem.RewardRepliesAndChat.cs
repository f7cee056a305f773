/*
 * Applies lobby server replies about sign-in rewards, server time, the promotion shop, AFK rewards
 * and daily first payment to the current RoleInfo, then publishes GFX events so the UI can
 * refresh. It also sets up chat: YF2Rpbtobr subscribes the request senders to logic-thread events
 * and then calls RegisterReceivePacket to bind the reply handlers. Each outgoing chat request
 * builds a LobbyJsonMessage, stamps it with this client's m_Guid and passes it to SendNodeMessage.
 * Incoming chat replies are cast from ProtoData, dropped when the cast fails, and turned into GFX
 * events. Shield replies also update the role's ChatShieldInfo dictionary.
 */
using System;
using System.Collections.Generic;
using SyleDor;
using MitaTec;
using MitaTec.Network;

//--------------[LC]--------------
namespace LobbyNetwork
{
    sealed partial class LobbyNetworkSystem
    {
        //收到大厅同步最后上线时的福利签到数据
        void I2mRo8JwII(LobbyMessaging.LobbyJsonMessage packet)
        {
            // ProtoData is cast with as, so a payload of any other type gives null and the handler
            // returns without touching the role or publishing anything.
            Msg_LC_SyncRecentLoginState msg = packet.ProtoData as Msg_LC_SyncRecentLoginState;
            if (msg == null)
            {
                return;
            }

            RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            // Role fields are written only when a current role exists, but UpdateLoginChargeInfo
            // is published in either case, so the UI refreshes even when nothing was stored.
            if (roleInfo != null)
            {
                roleInfo.RecentLoginState = msg.m_RecentLoginState;
                roleInfo.SumLoginDayCount = msg.m_SumLoginDayCount;
            }

            GfxForLogicThread.PublishGfxEvent("UpdateLoginChargeInfo", "Local");
        }

        //请求领取累计登陆天数对应奖品的返回
        void DaHRZyJr6K(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_GetLoginLotteryResult msg = packet.ProtoData as Msg_LC_GetLoginLotteryResult;
            if (msg == null)
            {
                return;
            }

            // Only result code 0 updates the used draw count. Any other code leaves the role
            // unchanged, but the code and reward id are still sent in the event below, so the UI
            // sees failures as well.
            if (msg.m_ResultCode == 0)
            {
                RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    roleInfo.UsedLoginDrawLotteryCount = msg.m_UsedLoginDrawLotteryCount;
                }
            }

            GfxForLogicThread.PublishGfxEvent("GetLoginLotteryResult", "Local", msg.m_ResultCode, msg.m_RewardId);
        }

        void yjNR8yX8K3(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_RequestSyncTimeResult msg = packet.ProtoData as Msg_LC_RequestSyncTimeResult;
            if (msg != null)
            {
                RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    // The server sends time as a string. ParseExact needs it to match the format
                    // from BycMlY98Yu3(4332) exactly and throws FormatException otherwise. A null
                    // provider means the current culture's conventions are used.
                    DateTime serverTime = DateTime.ParseExact(msg.m_DateTime, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
                    roleInfo.PromotionShop.ServerTime = serverTime;
                    // The same parsed time goes both to the promotion shop and to TimeUtility as
                    // the lobby clock, so shop timing and general lobby time share one value.
                    TimeUtility.SetLobbyTime(serverTime);
                    // Published only when a role exists, because the whole update sits inside the
                    // role check.
                    GfxForLogicThread.PublishGfxEvent("OnResultTimeChanged", "Local");
                }
            }
        }

        void iRORVnP9Xb(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_BuyPromotionItemResult msg = packet.ProtoData as Msg_LC_BuyPromotionItemResult;
            if (msg != null)
            {
                RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                // Balances are replaced with the server's values rather than adjusted locally.
                roleInfo.Gold = msg.m_Diamonds;
                roleInfo.GoldCash = msg.m_GoldCash;

                //加入到限购列表
                roleInfo.PromotionShop.SetDailyBuyedCount(msg.m_ItemId, msg.m_DailyBuyedCount);
                // Both the daily and the total purchase counts for this item are set from the
                // reply, so per-day and lifetime limits are tracked separately.
                roleInfo.PromotionShop.SetTotalBuyedCount(msg.m_ItemId, msg.m_TotalBuyedCount);

                // The event carries the result code, but the balances and counts above are written
                // whatever that code is.
                GfxForLogicThread.PublishGfxEvent("OnResultBuyPromotionItem", "Local", msg.m_ItemId, msg.m_ResultCode);
            }
        }
        void jSpRTwE0tD(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_PromotionShopChanged msg = packet.ProtoData as Msg_LC_PromotionShopChanged;
            if (msg != null)
            {
                RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                // Uses the same format and time handling as yjNR8yX8K3. Only the published event
                // differs, because this message signals that the shop itself changed.
                DateTime serverTime = DateTime.ParseExact(msg.m_DateTime, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4332), null);
                roleInfo.PromotionShop.ServerTime = serverTime;
                TimeUtility.SetLobbyTime(serverTime);
                GfxForLogicThread.PublishGfxEvent("OnServerPromotionShopChanged", "Local");
            }
        }
        void CABR77lgeB(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_SyncBuyedPromotionItemCount msg = packet.ProtoData as Msg_LC_SyncBuyedPromotionItemCount;
            RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            // Both purchase maps are emptied before they are filled, so each message is a full
            // snapshot: any item missing from it ends up with no recorded purchases.
            if (msg != null)
            {
                //加入到限购列表
                roleInfo.PromotionShop.TotalBuyedItems.Clear();
                roleInfo.PromotionShop.DailyBuyedItems.Clear();

                for (int i = 0; i < msg.m_TotalBuyedItems.Count; ++i)
                {
                    BuyedItemMsg itemInfo = msg.m_TotalBuyedItems[i];
                    // Assigning through the indexer adds or overwrites, so if an Id appears twice,
                    // the later Num in the list wins.
                    roleInfo.PromotionShop.TotalBuyedItems[itemInfo.Id] = itemInfo.Num;
                }

                for (int i = 0; i < msg.m_DailyBuyedItems.Count; ++i)
                {
                    BuyedItemMsg itemInfo = msg.m_DailyBuyedItems[i];
                    // Daily counts are rebuilt the same way, independently of the totals above.
                    roleInfo.PromotionShop.DailyBuyedItems[itemInfo.Id] = itemInfo.Num;
                }
            }
        }

        void SL9RlhJuKc(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_AFKRewardExp msg = packet.ProtoData as Msg_LC_AFKRewardExp;
            if (msg != null)
            {
                RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                // The claimable exp is replaced by the server's value, not added to.
                roleInfo.AFKRewardInfo.CanRewardExp = msg.m_Exp;
            }
        }

        void rovRvcqDYn(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_AFKMpveChest msg = packet.ProtoData as Msg_LC_AFKMpveChest;
            if (msg != null)
            {
                RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                // The chest list is rebuilt from scratch. Each chest is added with the role's
                // current level, so the level must already be up to date when this message
                // arrives.
                roleInfo.AFKRewardInfo.ClearChest();
                for (int i = 0; i < msg.m_Chests.Count; i++)
                {
                    AFKMpveChest data = msg.m_Chests[i];
                    roleInfo.AFKRewardInfo.AddMpveChest(data.m_Type, data.m_Chest, roleInfo.Level);
                }
            }
        }

        void v0XR33tQiC(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_GetAFKExpResult msg = packet.ProtoData as Msg_LC_GetAFKExpResult;
            if (msg != null)
            {
                RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                // Remaining AFK exp is taken from the server whatever the result. The role's total
                // Exp changes only on success (code 0).
                roleInfo.AFKRewardInfo.CanRewardExp = msg.m_AFKExp;
                if (msg.m_ResultCode == 0)
                {
                    roleInfo.Exp = msg.m_Exp;
                }
                GfxForLogicThread.PublishGfxEvent("RefreshAFKReward", "Local", msg.m_ResultCode);
            }
        }

        void L8BRD5v7QM(LobbyMessaging.LobbyJsonMessage packet)
        {
            Msg_LC_GetAFKMpveChestResult msg = packet.ProtoData as Msg_LC_GetAFKMpveChestResult;
            // Both lists start empty and stay empty unless the success branch below fills them, so
            // the event always receives two lists, never null.
            List<int> rewardItemTypes = new List<int>();
            List<int> rewardItemNums = new List<int>();
            if (msg == null)
            {
                return;
            }

            RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            // Money, gold and cash are overwritten before the result code is checked, and so is
            // the chest list below.
            roleInfo.Money = msg.m_Money;
            roleInfo.Gold = msg.m_Gold;
            roleInfo.GoldCash = msg.m_GoldCash;

            roleInfo.AFKRewardInfo.ClearChest();
            for (int i = 0; i < msg.m_Chests.Count; i++)
            {
                AFKMpveChest data = msg.m_Chests[i];
                roleInfo.AFKRewardInfo.AddMpveChest(data.m_Type, data.m_Chest, roleInfo.Level);
            }

            // Reward pairs are collected only for code 0 with a non-empty item list. For example,
            // items (101, 2) and (205, 1) give types [101, 205] and nums [2, 1], which are matched
            // by index.
            if (msg != null && msg.m_ResultCode == 0 && msg.m_Items != null && msg.m_Items.Count > 0)
            {
                int rewardItemCount = msg.m_Items.Count;
                for (int i = 0; i < rewardItemCount; ++i)
                {
                    int id = msg.m_Items[i].m_Id;
                    int cnt = msg.m_Items[i].m_Num;

                    rewardItemTypes.Add(id);
                    rewardItemNums.Add(cnt);
                }
            }

            // Type and count travel as two parallel lists, so the UI must read them at the same
            // index.
            GfxForLogicThread.PublishGfxEvent("Result_GetAFKMpveChest", "Local", msg.m_ResultCode, rewardItemTypes, rewardItemNums);
        }

        //大厅->角色: 收到首次充值信息同步
        void uh9ROVYI9T(LobbyMessaging.LobbyJsonMessage arg)
        {
            RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            // The cast result is passed straight to SetServerData, so a payload of another type
            // arrives there as null.
            roleInfo.EveryDayFirstPayActivity.SetServerData(arg.ProtoData as Msg_LC_TodayFirstPaymentInfoMsg);
        }

        private void YF2Rpbtobr()
        {
            // Each subscription binds an event name and group to a sender method. The generic
            // arguments match that method's parameter list, for example int, string, string for
            // SendChatMessage.
            GfxForLogicThread.EventForLogic.Subscribe<int, string, string>("ge_send_chat", "lobby", SendChatMessage);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("ge_chat_add_shield", "lobby", ChatAddShield);
            // Adding a shield by nickname and requesting equipment info listen on the Local group,
            // while the other chat requests listen on lobby.
            GfxForLogicThread.EventForLogic.Subscribe<string>("ChatAddShieldByName", "Local", ChatAddShieldByName);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("ge_chat_del_shield", "lobby", ChatDelShield);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("ge_require_chat_role_info", "lobby", RequireChatRoleInfo);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("RequireEquipInfo", "Local", RequireEquipInfo);
            GfxForLogicThread.EventForLogic.Subscribe("ge_require_chat_shield_list", "lobby", RequireShieldList);
            // Packet handlers are registered here, after the event subscriptions, so a single call
            // to this method sets up both directions of chat.
            RegisterReceivePacket();
        }

        private void RegisterReceivePacket()
        {
            // Each registration ties a message ID to the payload type expected in ProtoData and to
            // its handler. The handlers' as-casts rely on that pairing.
            RegisterMsgHandler(JsonMessageID.ChatResult, typeof(Msg_LC_ChatResult), HandleChatResult);
            RegisterMsgHandler(JsonMessageID.ChatStatus, typeof(Msg_LC_ChatStatus), HandleChatStatus);
            RegisterMsgHandler(JsonMessageID.ChatAddShieldResult, typeof(Msg_LC_ChatAddShieldResult), HandleChatAddShieldResult);
            RegisterMsgHandler(JsonMessageID.ChatDelShieldResult, typeof(Msg_LC_ChatDelShieldResult), HandleChatDelShieldResult);
            RegisterMsgHandler(JsonMessageID.ChatRoleInfoReturn, typeof(Msg_LC_ChatRoleInfoReturn), HandleChatRoleInfoReturn);
            RegisterMsgHandler(JsonMessageID.ChatEquipInfoReturn, typeof(Msg_LC_ChatEquipInfoReturn), HandleChatEquipInfoReturn);
            RegisterMsgHandler(JsonMessageID.ChatShieldListReturn, typeof(Msg_LC_ChatShieldListReturn), HandleChatShieldListReturn);
            RegisterMsgHandler(JsonMessageID.ChatWorldResult, typeof(Msg_LC_ChatWorldResult), HandleChatWorldResult);
            RegisterMsgHandler(JsonMessageID.SystemChatWorldResult, typeof(Msg_LC_SystemChatWorldResult), HandleSystemChatWorldResult);
        }

        void SendChatMessage(int type, string targetName, string content)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.SendChat);
                // The sender's m_Guid goes into the JSON envelope under the key from
                // BycMlY98Yu3(3776), separately from the proto payload. Every outgoing chat
                // request in this class does the same.
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_SendChat msg = new Msg_CL_SendChat();
                msg.m_Type = type;
                msg.m_TargetNickName = targetName;
                msg.m_Content = content;
                packet.ProtoData = msg;
                // The payload is attached before sending, so the envelope and the body go out as
                // one message.
                SendNodeMessage(packet);
            }
            catch (Exception e)
            {
                // Any exception while building or sending is logged with its message and stack
                // trace and then swallowed. The event publisher never sees it, and the request is
                // not retried.
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        void ChatAddShield(ulong targetGuid)
        {
            try
            {
                // Same request shape as SendChatMessage, but the target is identified by guid.
                LobbyMessaging.LobbyJsonMessage packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ChatAddShield);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_ChatAddShield msg = new Msg_CL_ChatAddShield();
                msg.m_TargetGuid = targetGuid;
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception e)
            {
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        void ChatAddShieldByName(string name)
        {
            try
            {
                // Same as ChatAddShield, except the target is given by nickname. The reply still
                // comes back as ChatAddShieldResult, whose handler looks the target up by guid.
                LobbyMessaging.LobbyJsonMessage packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ChatAddShieldByName);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_ChatAddShieldByName msg = new Msg_CL_ChatAddShieldByName();
                msg.m_TargetNickName = name;
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception e)
            {
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        void ChatDelShield(ulong targetGuid)
        {
            try
            {
                // The reply arrives in HandleChatDelShieldResult, which removes the local entry
                // only on success.
                LobbyMessaging.LobbyJsonMessage packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ChatDelShield);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_ChatDelShield msg = new Msg_CL_ChatDelShield();
                msg.m_TargetGuid = targetGuid;
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception e)
            {
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        void RequireChatRoleInfo(ulong targetGuid)
        {
            try
            {
                // The role data the server returns is handled by HandleChatRoleInfoReturn,
                // registered above.
                LobbyMessaging.LobbyJsonMessage packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequireChatRoleInfo);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_RequireChatRoleInfo msg = new Msg_CL_RequireChatRoleInfo();
                msg.m_TargetGuid = targetGuid;
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception e)
            {
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        void RequireEquipInfo(ulong targetGuid)
        {
            try
            {
                // Uses the RequireChatEquipInfo ID. Its reply, ChatEquipInfoReturn, is bound to
                // HandleChatEquipInfoReturn in RegisterReceivePacket.
                LobbyMessaging.LobbyJsonMessage packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequireChatEquipInfo);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                Msg_CL_RequireChatEquipInfo msg = new Msg_CL_RequireChatEquipInfo();
                msg.m_TargetGuid = targetGuid;
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception e)
            {
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        void RequireShieldList()
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequireChatShieldList);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                // The request has no fields of its own, so only the envelope's guid identifies who
                // is asking.
                Msg_CL_RequireChatShieldList msg = new Msg_CL_RequireChatShieldList();
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception e)
            {
                LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        void HandleChatResult(LobbyMessaging.LobbyJsonMessage arg)
        {
            Msg_LC_ChatResult msg = arg.ProtoData as Msg_LC_ChatResult;
            if (msg == null)
            {
                return;
            }

            // Fields go out in a fixed order: type, then sender guid, name, hero id and VIP level,
            // then the same four for the target, then the content. The world and system handlers
            // below publish the same event in this same shape.
            GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4930), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964),
                msg.m_Type, msg.m_SenderGuid, msg.m_SenderNickName, msg.m_SenderHeroId, msg.m_SenderVipLevel,
                msg.m_TargetGuid, msg.m_TargetNickName, msg.m_TargetHeroId, msg.m_TargetVipLevel, msg.m_Content);
        }

        void HandleChatWorldResult(LobbyMessaging.LobbyJsonMessage arg)
        {
            Msg_LC_ChatWorldResult msg = arg.ProtoData as Msg_LC_ChatWorldResult;
            if (msg == null)
            {
                return;
            }

            // World chat has no target, so the target slots get zero or empty values and the type
            // is fixed at 1. The shared event keeps its shape this way.
            int type = 1;
            ulong targetGuid = 0;
            string targetNickname = "";
            int targetHeroId = 0;
            int targetVipLevel = 0;
            GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4930), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964),
                type, msg.m_SenderGuid, msg.m_SenderNickName, msg.m_SenderHeroId, msg.m_SenderVipLevel,
                targetGuid, targetNickname, targetHeroId, targetVipLevel, msg.m_Content);
        }

        void HandleSystemChatWorldResult(LobbyMessaging.LobbyJsonMessage arg)
        {
            Msg_LC_SystemChatWorldResult msg = arg.ProtoData as Msg_LC_SystemChatWorldResult;
            if (msg == null)
            {
                return;
            }

            // System messages use type 5, with every sender and target field zero or empty. Only
            // the content comes from the message.
            GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4930), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964),
                5, 0ul, "", 0, 0, 0ul, "", 0, 0, msg.m_Content);
        }

        void HandleChatStatus(LobbyMessaging.LobbyJsonMessage arg)
        {
            Msg_LC_ChatStatus msg = arg.ProtoData as Msg_LC_ChatStatus;
            if (msg == null)
            {
                return;
            }

            // The raw int is cast to ChatStatus without a range check, so a value the enum does
            // not define is passed on as it is.
            GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4976), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964), (MitaTec.Network.ChatStatus)msg.m_Result);
        }

        void HandleChatAddShieldResult(LobbyMessaging.LobbyJsonMessage arg)
        {
            // The whole reply is dropped when WorldSystem has no local user info, before the
            // payload is even examined.
            UserInfo WorldMgrPlayer = WorldSystem.Instance.GetLocalUserInfo();
            if (WorldMgrPlayer == null)
            {
                return;
            }

            Msg_LC_ChatAddShieldResult msg = arg.ProtoData as Msg_LC_ChatAddShieldResult;
            if (msg == null)
            {
                return;
            }

            if (msg != null)
            {
                ulong targetGuid = msg.m_TargetGuid;
                AddShieldResult result = (AddShieldResult)msg.m_Result;
                // On Ok with a current role, the shield entry for targetGuid is created or reused
                // and then overwritten from m_ShieldInfo. If either the dictionary or m_ShieldInfo
                // is null, nothing is stored and no event is published.
                if (result == AddShieldResult.Ok && MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    Dictionary<ulong, ChatUserShildInfo> shieldInfo = MitaTec.LobbyClient.Instance.CurrentRole.ChatShieldInfo;
                    if (shieldInfo != null && msg.m_ShieldInfo != null)
                    {
                        ChatUserShildInfo info = null;
                        if (!shieldInfo.ContainsKey(targetGuid))
                        {
                            info = new ChatUserShildInfo();
                            shieldInfo.Add(targetGuid, info);
                        }
                        else
                        {
                            info = shieldInfo[targetGuid];
                        }

                        // The entry is keyed by msg.m_TargetGuid, but its Guid field is copied
                        // from m_ShieldInfo, so the two come from separate fields of the reply.
                        info.Guid = msg.m_ShieldInfo.Guid;
                        info.Nickname = msg.m_ShieldInfo.Nickname;
                        info.HeroId = msg.m_ShieldInfo.HeroId;
                        info.Level = msg.m_ShieldInfo.Level;
                        info.FightingScore = msg.m_ShieldInfo.FightingScore;
                        info.VipMedalId = msg.m_ShieldInfo.VipMedalId;
                        info.IsOnline = msg.m_ShieldInfo.IsOnline;
                        // On success the nickname comes from the stored entry, not from
                        // msg.m_TargetNickName.
                        GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5008), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964), targetGuid, info.Nickname, result);
                    }
                }
                else
                {
                    // ADD_NOTICE passes on the target guid and the message's nickname. Any other
                    // non-Ok result, or Ok with no current role, sends 0 and an empty name along
                    // with the result.
                    if (AddShieldResult.ADD_NOTICE == result)
                    {
                        GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5008), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964), targetGuid, msg.m_TargetNickName, result);
                    }
                    else
                    {
                        GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5008), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964), 0ul, "", result);
                    }
                }
            }
        }

        void HandleChatDelShieldResult(LobbyMessaging.LobbyJsonMessage arg)
        {
            Msg_LC_ChatDelShieldResult msg = arg.ProtoData as Msg_LC_ChatDelShieldResult;
            if (msg == null)
            {
                return;
            }

            DelShieldResult result = (DelShieldResult)msg.m_Result;
            ulong targetGuid = msg.m_TargetGuid;
            // The local entry is removed only when the result is Ok, a role exists and the guid is
            // present in the dictionary.
            if (result == DelShieldResult.Ok && MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                Dictionary<ulong, ChatUserShildInfo> shieldInfo = MitaTec.LobbyClient.Instance.CurrentRole.ChatShieldInfo;
                if (shieldInfo != null && shieldInfo.Count > 0 && shieldInfo.ContainsKey(targetGuid))
                {
                    shieldInfo.Remove(targetGuid);
                }
            }

            // Published for every result, with the raw int result rather than the DelShieldResult
            // value, so the UI is told about failures too.
            GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(5062), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964), msg.m_TargetGuid, msg.m_Result);
        }
    }
}
