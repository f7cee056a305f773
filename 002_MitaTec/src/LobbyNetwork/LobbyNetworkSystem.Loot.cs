/*
 * Runs the client side of the loot feature, plus two lottery calls, between the UI event bus and
 * the lobby server. UI events subscribed in SubscribeLootEvents call request methods. Each of
 * these wraps a proto in a LobbyJsonMessage tagged with m_Guid and passes it to SendNodeMessage.
 * Server replies registered in RegisterMessageHandler reach the Handle methods, which copy fields
 * into the current role's LootStateInfo and publish events back to the UI. All state is shared
 * through MitaTec.LobbyClient.Instance.CurrentRole, so a match reply must have stored LootTarget
 * before HandleStartLootResult will accept a start reply.
 */
using System;
using SyleDor;
using MitaTec;
using vTa6KjtcVqQpg83Cmor;
using MitaTec.Network;

namespace LobbyNetwork
{
    /// <summary>
    /// 掠夺相关的模块
    /// </summary>
    internal sealed partial class LobbyNetworkSystem
    {
        // 同步抽奖提示标识
        void HandleSyncLotteryHint(LobbyMessaging.LobbyJsonMessage a)
        {
            // Updates the hint flag of one lottery entry from a server push. The cast yields null
            // when the payload is another type, and such messages are dropped silently.
            Msg_LC_SyncLotteryHint msg = a.ProtoData as Msg_LC_SyncLotteryHint;

            if (msg == null)
            {
                return;
            }

            // Without a role or a lottery table there is nothing to update, so no UI event is
            // published either.
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role == null || role.Lottery == null)
            {
                return;
            }

            int id = msg.m_Id;
            
            LotteryData lotteryData = null;
            // An id missing from role.Lottery is ignored, but the refresh event below is still
            // published, so the UI redraws with unchanged data.
            if (role.Lottery.TryGetValue(id, out lotteryData))
            {
                lotteryData.IsShowHint = msg.m_IsShowHint;
            }

            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24528), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24510));
        }

        /// <summary>
        /// Sends a lucky-draw request unless a local cost check already shows the player cannot
        /// pay. On failure it publishes an event carrying rewardType, null and the failure code
        /// instead of contacting the server. Any exception is logged with its message and stack
        /// trace and is not rethrown.
        /// </summary>
        void RequestDrawReward(RewardType rewardType, LotteryType lotteryType, long time)
        {
            try
            {
                RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
                if (null == role)
                {
                    return;
                }

                LotteryOpResult result = LotteryOpResult.Succeed;
                // The rule config is keyed by the integer value of rewardType; a null config skips
                // the cost check entirely and the request is sent.
                LotteryRuleConfig lotteryRuleConfig = LotteryRuleConfigProvider.Instance.GetLotteryRuleConfig((int)rewardType);
                // Only ten-draws are checked locally; a single draw always goes to the server,
                // which must do its own check. Example: with TenDiamondCost 2800 and GoldTotal
                // 2000 for a type above RTsilver, result becomes Failure_LackOfDiamond and nothing
                // is sent.
                if (lotteryRuleConfig != null && LotteryType.Ten == lotteryType)
                {
                    // Reward types ordered above RTsilver are charged in diamonds (GoldTotal
                    // against TenDiamondCost); RTsilver and below are charged in money. The split
                    // relies on the enum order of RewardType.
                    if (rewardType > RewardType.RTsilver)
                    {
                        if (role.GoldTotal < lotteryRuleConfig.TenDiamondCost)
                        {
                            result = LotteryOpResult.Failure_LackOfDiamond;
                        }
                    }
                    else
                    {
                        if (role.Money < lotteryRuleConfig.TenMoneyCost)
                        {
                            result = LotteryOpResult.Failure_LackOfGold;
                        }
                    }
                }
                
                if (result == LotteryOpResult.Succeed)
                {
                    // Every request in this file uses the same shape: the Json key from the lookup
                    // holds m_Guid and ProtoData holds the typed payload.
                    LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.LuckyDraw);

                    jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

                    // 请求抽奖
                    Msg_CL_DrawReward drawReward = new Msg_CL_DrawReward();
                    drawReward.m_RewardType = (int)rewardType;
                    drawReward.m_LotteryType = (int)lotteryType;
                    drawReward.m_Time = time;

                    jsonMessage.ProtoData = drawReward;
                    SendNodeMessage(jsonMessage);
                }
                else
                {
                    // The UI receives the reward type as an int and the LotteryOpResult, so it can
                    // tell a diamond shortfall from a money shortfall.
                    GfxForLogicThread.PublishGfxEvent(
                        COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24462), 
                        COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24510), 
                        (int)rewardType, null, result);
                }
            }
            catch (System.Exception e)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Binds twelve UI events to the request methods, all under one shared group key, then
        /// registers the server reply handlers. OpenDomain is the only one subscribed with an int
        /// argument; the others take none.
        /// </summary>
        void SubscribeLootEvents()
        {
            GfxForLogicThread.EventForLogic.Subscribe<int>(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24572),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), OpenDomain);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24610),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), QueryLootInfo);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24644),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), MatchLootTarget);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24672),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), ChangeDefenseOrder);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24716),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), ChangeLootOrder);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24754),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), StartLoot);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24778),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), OverLoot);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24800),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), RequestLootHistory);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24826),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), RequestLootAward);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24848),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), RequestLootCostVitality);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24878),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), ChangeLooterPlayer);

            GfxForLogicThread.EventForLogic.Subscribe(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24922),
                COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), ChangeDefenderPlayer);

            RegisterMessageHandler();
        }

        /// <summary>
        /// Maps each reply JsonMessageID to the proto type it must decode to. The Handle methods
        /// rely on this pairing when they cast ProtoData, and a mismatch would make them return
        /// early on a null cast.
        /// </summary>
        void RegisterMessageHandler()
        {
            RegisterMsgHandler(JsonMessageID.QueryLootInfo, typeof(Msg_LC_SyncLootInfo), HandleSyncLootInfo);
            RegisterMsgHandler(JsonMessageID.MatchLootTarget, typeof(Msg_LC_LootMatchResult), HandleLootMatchResult);
            RegisterMsgHandler(JsonMessageID.StartLoot, typeof(Msg_LC_StartLootResult), HandleStartLootResult);
            RegisterMsgHandler(JsonMessageID.OverLoot, typeof(Msg_LC_OverLootResult), HandleOverLootResult);
            RegisterMsgHandler(JsonMessageID.GetLootHistory, typeof(Msg_LC_SyncLootHistory), HandleSyncLootHistory);
            RegisterMsgHandler(JsonMessageID.GetLootAward, typeof(Msg_LC_SyncLootAward), HandleSyncLootAward);
            RegisterMsgHandler(JsonMessageID.LootCostVitality, typeof(Msg_LC_LootCostVitality), HandleLootCostVitality);
        }

        /// <summary>
        /// Asks the server to open a loot domain of the given type. The call is skipped without a
        /// current role, and domainType is passed on unchecked.
        /// </summary>
        void OpenDomain(int domainType)
        {
            try
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.OpenDomain);

                    jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

                    Msg_CL_OpenDomain msg = new Msg_CL_OpenDomain();
                    msg.DomainType = domainType;
                    msg.Key = m_Guid;

                    jsonMessage.ProtoData = msg;
                    SendNodeMessage(jsonMessage);
                }
            }
            catch (System.Exception e)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Requests the loot state; the reply arrives in HandleSyncLootInfo, which also stamps
        /// LastInfoQueryTime.
        /// </summary>
        void QueryLootInfo()
        {
            try
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.QueryLootInfo);

                    jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

                    Msg_CL_QueryLootInfo msg = new Msg_CL_QueryLootInfo();
                    msg.m_Key = m_Guid;

                    jsonMessage.ProtoData = msg;
                    SendNodeMessage(jsonMessage);
                }
            }
            catch (System.Exception e)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Requests a new loot target; the reply is handled by HandleLootMatchResult, which may
        /// rebuild LootTarget.
        /// </summary>
        void MatchLootTarget()
        {
            try
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.MatchLootTarget);

                    jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

                    Msg_CL_LootMatchTarget msg = new Msg_CL_LootMatchTarget();
                    msg.m_Key = m_Guid;

                    jsonMessage.ProtoData = msg;
                    SendNodeMessage(jsonMessage);
                }
            }
            catch (System.Exception e)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Sends the role's current FightOrder as the defense line-up. The list is copied into the
        /// message as it stands, so it must already be edited locally before this event fires.
        /// </summary>
        void ChangeDefenseOrder()
        {
            try
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
                    LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.LootChangeDefenseOrder);

                    jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

                    Msg_LC_LootChangeDefenseOrder msg = new Msg_LC_LootChangeDefenseOrder();
                    msg.Order.AddRange(role.LootStateInfo.FightOrder);
                    msg.Key = m_Guid;

                    jsonMessage.ProtoData = msg;
                    SendNodeMessage(jsonMessage);
                }
            }
            catch (System.Exception e)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Sends the role's current LootOrder after resetting the parallel IsEntityCreated list.
        /// </summary>
        void ChangeLootOrder()
        {
            try
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;

                    // IsEntityCreated is kept index-aligned with LootOrder, one false per entry.
                    // For example, LootOrder [3, -1, 7] gives [false, false, false], so scene code
                    // can mark each entry's entity once it is spawned.
                    role.LootStateInfo.IsEntityCreated.Clear();
                    foreach (var order in role.LootStateInfo.LootOrder)
                    {
                        role.LootStateInfo.IsEntityCreated.Add(false);
                    }

                    LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.LootChangeLootOrder);

                    jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

                    Msg_LC_LootChangeLootOrder msg = new Msg_LC_LootChangeLootOrder();
                    msg.Order.AddRange(role.LootStateInfo.LootOrder);
                    msg.Key = m_Guid;

                    jsonMessage.ProtoData = msg;
                    SendNodeMessage(jsonMessage);
                }
            }
            catch (System.Exception e)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Asks the server to begin a loot fight against the stored target. This method has no
        /// try/catch of its own, unlike the other request methods.
        /// </summary>
        internal void StartLoot()
        {
            // 在预约匹配状态下的，不会显示确认提示，要求，直接停止预约匹配状态，返回预约匹配失败状态
            if (WorldSystem.Instance.WaitMatchSceneId > 0)
            {
                // While WaitMatchSceneId is positive, nothing is sent. The UI instead gets the
                // same start-failure event that HandleStartLootResult uses, with code 18.
                GfxForLogicThread.PublishGfxEvent(
                    COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24970),
                    COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), 18);
                return;
            }

            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                LootStateInfo lootStateInfo = MitaTec.LobbyClient.Instance.CurrentRole.LootStateInfo;
                
                LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.StartLoot);

                jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

                Msg_CL_StartLoot msg = new Msg_CL_StartLoot();
                msg.SelfKey = m_Guid;
                // A missing target is sent as key 0 rather than aborting, so the server decides
                // how to answer.
                ulong targetKey = lootStateInfo.LootTarget == null ? 0 : lootStateInfo.LootTarget.Key;
                msg.TargetKey = targetKey;
                jsonMessage.ProtoData = msg;

                SendNodeMessage(jsonMessage);
            }
        }

        /// <summary>
        /// Copies the server's loot snapshot into the role's LootStateInfo. ParseExact throws
        /// FormatException if either session time does not match the looked-up format, and this
        /// method does not catch it.
        /// </summary>
        void HandleSyncLootInfo(LobbyMessaging.LobbyJsonMessage a)
        {
            Msg_LC_SyncLootInfo msg = a.ProtoData as Msg_LC_SyncLootInfo;
            if (msg == null)
            {
                return;
            }

            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
                role.LootStateInfo.Key = msg.Info.Key;
                // The query time is stamped with the local clock, not with a server time.
                role.LootStateInfo.LastInfoQueryTime = System.DateTime.Now;

                role.LootStateInfo.IsOpen = msg.Info.IsOpen;
                role.LootStateInfo.Income = msg.Info.Income;
                role.LootStateInfo.Loss = msg.Info.Loss;
                role.LootStateInfo.LootType = msg.Info.LootType;
                role.LootStateInfo.IsGetAward = msg.Info.IsGetAward;
                role.LootStateInfo.DomainType = msg.Info.DomainType;

                role.LootStateInfo.SessionStartTime = DateTime.ParseExact(msg.Info.SessionStartTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                role.LootStateInfo.SessionEndTime = DateTime.ParseExact(msg.Info.SessionEndTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);

                // 如果是与战斗相关遭遇的场景掠夺信息，场景需要自己维护
                if (!WorldSystem.Instance.IsLootScene())
                {
                    // Each list is replaced only when the incoming one is non-empty. A null or
                    // empty list leaves the previous local values in place rather than clearing
                    // them. Only partner ids are kept from FightParters.
                    if (msg.Info.FightParters != null && msg.Info.FightParters.Count > 0)
                    {
                        role.LootStateInfo.FightPartners.Clear();
                        foreach (var partner in msg.Info.FightParters)
                        {
                            role.LootStateInfo.FightPartners.Add(partner.Id);
                        }
                    }

                    if (msg.Info.FightOrder != null && msg.Info.FightOrder.Count > 0)
                    {
                        role.LootStateInfo.FightOrder.Clear();
                        foreach (var id2 in msg.Info.FightOrder)
                        {
                            role.LootStateInfo.FightOrder.Add(id2);
                        }
                    }

                    if (msg.Info.LootOrder != null && msg.Info.LootOrder.Count > 0)
                    {
                        role.LootStateInfo.LootOrder.Clear();
                        role.LootStateInfo.IsEntityCreated.Clear();
                        foreach (var id3 in msg.Info.LootOrder)
                        {
                            // 如果是活的侠客，校验一下，看看信息中是否有该侠客
                            bool shouldAdd = true;
                            // Negative ids skip the partner check and are always kept.
                            // Non-negative ids are dropped when PartnerStateInfo has no such
                            // partner, so LootOrder can be shorter than the server's list.
                            if (id3 >= 0)
                            {
                                var partnerInfo = role.PartnerStateInfo.GetPartnerInfoById(id3);
                                if (partnerInfo == null)
                                {
                                    shouldAdd = false;
                                }
                            }

                            if (shouldAdd)
                            {
                                role.LootStateInfo.LootOrder.Add(id3);
                                // One false is added per kept id, keeping IsEntityCreated the same
                                // length as LootOrder.
                                role.LootStateInfo.IsEntityCreated.Add(false);
                            }
                        }
                    }
                }                
            }

            // The refresh event is published in pure client scenes even when there was no current
            // role, and in no other scene.
            if (WorldSystem.Instance.IsPureClientScene())
            {
                GfxForLogicThread.PublishGfxEvent(
                    COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25008),
                    COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598));
            }
        }

        /// <summary>
        /// Rebuilds a full opponent snapshot from a LootInfoMsg so the target can be shown and
        /// fought locally. It returns a new object each call. It throws FormatException on a bad
        /// time string, and the caller does not catch it.
        /// </summary>
        LootTargetInfo BuildLootTargetInfo(LootInfoMsg msg)
        {
            LootTargetInfo info = new LootTargetInfo();
            info.Key = msg.Key;
            info.Guid = msg.Guid;
            info.HeroId = msg.HeroId;
            info.Level = msg.Level;
            info.Nickname = msg.NickName;
            info.TitleId = msg.TitleId;
            info.VipMedalId = msg.VipMedalId;
            info.FightingScore = msg.FightScore;
            info.DomainType = msg.DomainType;
            info.Income = msg.Income;
            info.Loss = msg.Loss;
            info.LootType = msg.LootType;

            info.StartTime = DateTime.ParseExact(msg.SessionStartTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
            info.EndTime = DateTime.ParseExact(msg.SessionEndTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);

            // 恢复该目标的出战侠客与装备信息 
            int equipItemIndex = 0;
            info.FightPartners.Clear();
            // Partners whose id has no config are skipped, so FightPartners can hold fewer entries
            // than the message.
            foreach (var partner in msg.FightParters)
            {
                var partnerConf = PartnerConfigProvider.Instance.GetPartnerConfig(partner.Id);
                if (partnerConf != null)
                {
                    var partnerInfo = new PartnerInfo(partnerConf);
                    partnerInfo.CurAdditionLevel = partner.AdditionLevel;
                    partnerInfo.CurSkillStage = partner.SkillStage;
                    partnerInfo.UpdateEquipState(partner.EquipState);

                    info.FightPartners.Add(partnerInfo);
                }
            }

            // Reset runs after FightPartners is filled and before the order lists are rebuilt; the
            // lists are then cleared explicitly.
            info.Reset();
            info.IsEntityCreated.Clear();
            info.FightOrder.Clear();
            foreach (var id2 in msg.FightOrder)
            {
                // 如果是活的侠客，校验一下，看看信息中是否有该侠客
                bool shouldAdd = true;
                // Non-negative ids are kept only when info.GetPartnerInfoById finds them, and
                // negative ids always pass. IsEntityCreated here stays aligned with FightOrder,
                // not LootOrder. LootOrder below is copied without any check.
                if (id2 >= 0)
                {
                    var partnerInfo = info.GetPartnerInfoById(id2);
                    if (partnerInfo == null)
                    {
                        shouldAdd = false;
                    }
                }

                if (shouldAdd)
                {
                    info.FightOrder.Add(id2);
                    info.IsEntityCreated.Add(false);
                }
            }

            info.LootOrder.Clear();
            foreach (var id2 in msg.LootOrder)
            {
                info.LootOrder.Add(id2);
            }

            foreach (var equip in msg.EquipInfo)
            {
                var equipItemInfo = new ItemDataInfo(0);
                equipItemInfo.ItemId = equip.ItemId;
                equipItemInfo.Level = equip.Level;
                equipItemInfo.RandomProperty = equip.AppendProperty;
                equipItemInfo.EnhanceStarLevel = equip.EnhanceStarLevel;
                equipItemInfo.StrengthLevel = equip.StrengthLevel;
                equipItemInfo.IsCanTrade = equip.IsCanTrade;
                equipItemInfo.CreateTime = DateTime.ParseExact(equip.CreateTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                // Equipment fills Equips from index 0 in message order, so the message order
                // becomes the slot order.
                info.Equips[equipItemIndex++] = equipItemInfo;
            }

            // 镶嵌的宝石
            info.Gems.Clear();
            for (int i = 0; i < msg.Gems.Count; ++i)
            {
                // Null gem entries, or entries without an ItemId list, are skipped. Later entries
                // then shift down, and Gems indices need not match msg.Gems indices.
                if (msg.Gems[i] != null && msg.Gems[i].ItemId != null)
                {
                    var gemArray = new System.Collections.Generic.List<int>();
                    for (int j = 0; j < msg.Gems[i].ItemId.Count; ++j)
                    {
                        gemArray.Add(msg.Gems[i].ItemId[j]);
                    }

                    info.Gems.Add(gemArray);
                }
            }
            
            // 穿戴的术印
            info.Magics.Clear();
            for (int i = 0; i < msg.Magics.Count; ++i)
            {
                int itemId = 0;
                // Non-positive ids become 0 instead of being dropped, so Magics keeps the message
                // length. For example, [-1, 5, 0] gives [0, 5, 0]; Refines below uses the same
                // rule.
                if (msg.Magics[i] > 0)
                {
                    itemId = msg.Magics[i];
                }
                info.Magics.Add(itemId);
            }

            // 精炼的奇门道具
            info.Refines.Clear();
            for (int i = 0; i < msg.Refines.Count; ++i)
            {
                int itemId = 0;
                if (msg.Refines[i] > 0)
                {
                    itemId = msg.Refines[i];
                }
                info.Refines.Add(itemId);
            }

            info.Skills.Clear();
            foreach (var skill in msg.ActiveSkills)
            {
                var skillInfo = new MitaTec.SkillInfo(skill.ID, 0);
                skillInfo.SkillLevel = skill.Level;
                // Only preset 0 receives the slot position; other presets keep whatever the
                // SkillInfo constructor sets.
                skillInfo.Postions.Presets[0] = (SlotPosition)skill.Postions;
                info.Skills.Add(skillInfo);
            }

            // The counter is reset so legacy items also fill Legacys from index 0.
            equipItemIndex = 0;
            foreach (var attr in msg.LegacyAttr)
            {
                var equipItemInfo = new ItemDataInfo(0);
                equipItemInfo.ItemId = attr.ItemId;
                equipItemInfo.Level = attr.Level;
                equipItemInfo.IsUnlock = attr.IsUnlock;
                equipItemInfo.RandomProperty = attr.AppendProperty;
                info.Legacys[equipItemIndex++] = equipItemInfo;
            }

            // 同步扩展侠魂信息
            info.XSoulInfo.Clear();
            foreach (var xsoul in msg.XSouls)
            {
                var xsoulInfo = new LootXSoulInfo();
                xsoulInfo.ItemId = xsoul.ItemId;
                xsoulInfo.Level = xsoul.Level;
                xsoulInfo.ModelLevel = xsoul.ModelLevel;
                xsoulInfo.Experience = xsoul.Experience;
                info.XSoulInfo.Add(xsoulInfo);
            }

            // 同步天赋信息
            info.TalentInfo.Clear();
            foreach (var talentData in msg.Talents)
            {
                var talent = new MitaTec.TalentCardInfo();
                talent.ItemGuid = talentData.ItemGuid;
                talent.ItemId = talentData.ItemId;
                talent.Level = talentData.Level;
                talent.Experience = talentData.Experience;
                // The wire slot number is cast straight to EquipSlot without a range check.
                talent.Slot = (EquipSlot)talentData.Slot;

                info.TalentInfo.Add(talent);
            }

            // 同步时装
            info.FashonInfo.Clear();
            foreach (var fashion in msg.FashionInfo)
            {
                var fashionInfo = new LootFashionInfo();
                fashionInfo.FashionId = fashion.FashionId;
                fashionInfo.IsHide = fashion.IsHide;
                info.FashonInfo.Add(fashionInfo);
            }

            return info;
        }

        /// <summary>
        /// Applies a match reply and tells the UI whether and how to show it. Any result other than
        /// Succeed_Match still updates Money and publishes the event, with isShow left at true.
        /// </summary>
        void HandleLootMatchResult(LobbyMessaging.LobbyJsonMessage a)
        {
            Msg_LC_LootMatchResult msg = a.ProtoData as Msg_LC_LootMatchResult;
            if (msg == null)
            {
                return;
            }

            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
                bool isShow = true;
                if (msg.Result == (int)LootOperateResult.Succeed_Match)
                {
                    // A success without a target is logged and abandoned before Money is updated
                    // or any event is published.
                    if (msg.Target == null)
                    {
                        LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25044));
                        return;
                    }
                    isShow = msg.IsShow;
                    // Income and LootType are overwritten only by positive values, so a zero in
                    // the reply keeps the previous local value.
                    if (msg.Income > 0)
                    {
                        role.LootStateInfo.Income = msg.Income;
                    }
                    if (msg.LootType > 0)
                    {
                        role.LootStateInfo.LootType = msg.LootType;
                    }

                    // 由于更换了战斗场景，只能通过场景来获取并构建 目标信息
                    if (!WorldSystem.Instance.IsLootScene())
                    {
                        if (role.LootStateInfo.LootTarget != null)
                        {
                            // The old target is reset before it is replaced, so anything still
                            // holding the old object sees it cleared.
                            role.LootStateInfo.LootTarget.Reset();
                        }
                        role.LootStateInfo.LootTarget = BuildLootTargetInfo(msg.Target);
                    }
                }

                role.Money = msg.Money;

                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25104),
                    COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), isShow, (LootOperateResult)msg.Result);
            }
        }

        /// <summary>
        /// Accepts the server's go-ahead and enters the fight map. It depends on
        /// HandleLootMatchResult having stored a LootTarget with a matching Guid.
        /// </summary>
        void HandleStartLootResult(LobbyMessaging.LobbyJsonMessage a)
        {
            Msg_LC_StartLootResult msg = a.ProtoData as Msg_LC_StartLootResult;
            if (msg == null)
            {
                return;
            }

            // Any non-zero code is passed to the UI as a start failure, and local state is left
            // untouched.
            if (msg.m_ResultCode != 0)
            {
                GfxForLogicThread.PublishGfxEvent(
                    COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24970),
                    COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), msg.m_ResultCode);
                return;
            }

            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            LootTargetInfo info = role.LootStateInfo.LootTarget;
            // A reply for a target other than the stored one is logged at info level and ignored,
            // so a stale reply cannot start a fight.
            if (info == null || info.Guid != msg.m_TargetGuid)
            {
                LogSystem.Info(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25146), msg.m_TargetGuid);
                return;
            }

            // The sign and the key are stored before the map request so they are already set when
            // the fight begins. OverLoot later sends the same Sign back.
            role.LootStateInfo.StartLoot(info, msg.m_Sign);
            MitaTec.LobbyClient.Instance.PropertyKey = msg.m_Prime;

            GameControler.EnterToPlayMapRequest(4091);
        }

        /// <summary>
        /// Reports the fight outcome and both sides' damage to the server. The Sign stored by
        /// HandleStartLootResult is echoed back with the report.
        /// </summary>
        void OverLoot()
        {
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return;
            }

            LobbyMessaging.LobbyJsonMessage jsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.OverLoot);

            jsonMessage.Json[COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776)] = m_Guid;

            Msg_CL_OverLoot msg = new Msg_CL_OverLoot();
            msg.IsSuccess = role.LootStateInfo.IsLootSuccess;
            // A missing self info or target info counts as 0 damage instead of blocking the
            // report.
            int meFightDamage = role.GetPlayerSelfInfo() == null ? 0 : role.GetPlayerSelfInfo().MakeDamage;
            int otherFightDamage = role.LootStateInfo.TargetInfo == null ? 0 : role.LootStateInfo.TargetInfo.MakeDamage;
            msg.LooterDamage = meFightDamage;
            msg.DefenderDamage = otherFightDamage;
            msg.Sign = role.LootStateInfo.Sign;
            jsonMessage.ProtoData = msg;

            SendNodeMessage(jsonMessage);
        }
    } 
}
