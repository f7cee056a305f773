/*
 * Handles the lobby's role-related messages and sends a few role requests. Each OnMsg handler
 * reads msg.ProtoData as its expected response type (or reads msg.Json), returns early when that
 * fails, writes the result into LobbyClient.Instance.CurrentRole, and in most cases publishes a
 * named event through GfxForLogicThread.PublishGfxEvent so logic or UI code can react. A Result or
 * m_ResultCode of 0 means success. On a nonzero code most handlers leave role state unchanged but
 * still publish the code. Each outgoing method builds a LobbyJsonMessage for one JsonMessageID,
 * writes m_Guid under the key from BycMlY98Yu3(3776), usually attaches a proto payload, and passes
 * it to SendNodeMessage, logging any exception instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using LitJson;

namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
    {
        #region 玩家角色相关

        /// <summary>
        /// Copies the server's combat snapshot into the current role section by section: skills,
        /// legacies, equipment, XSouls, fashions, then partners. The skill, legacy and equipment
        /// sections change only when their incoming list is non-null and non-empty. Otherwise the
        /// role keeps what it already had for that section.
        /// </summary>
        private void OnMsgSyncCombatData(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_SyncCombatData syncCombat = msg.ProtoData as SyleDor.Msg_LC_SyncCombatData;
            if (syncCombat == null)
            {
                return;
            }

            RoleInfo role = LobbyClient.Instance.CurrentRole;

            //技能信息
            if(syncCombat.m_Skills != null && syncCombat.m_Skills.Count > 0)
            {
                if (role.SkillInfos != null)
                {
                    // Clearing before re-adding drops any skill the message leaves out. For
                    // example, a role holding 5 skills that receives 3 ends with exactly those 3.
                    // Nothing changes when SkillInfos itself is null.
                    role.SkillInfos.Clear();
                    int skillCount = syncCombat.m_Skills.Count;
                    for (int i = 0; i < skillCount; ++i)
                    {
                        int skillId = syncCombat.m_Skills[i].ID;
                        SkillInfo skillInfo = new SkillInfo(skillId);
                        skillInfo.SkillLevel = syncCombat.m_Skills[i].Level;

                        //平台传给客户端的技能位图都放在了第0套上
                        skillInfo.Postions.Presets[0] = (SlotPosition)syncCombat.m_Skills[i].Postions;
                        role.SkillInfos.Add(skillInfo);
                    }
                }
            }

            //遗产信息
            if(syncCombat.m_Legacys != null && syncCombat.m_Legacys.Count > 0)
            {
                // Entry i is written straight into role.Legacys[i], so the message's order fixes
                // the slot. A null entry leaves that slot's previous value. Slots past the
                // message's count are not touched.
                int count = syncCombat.m_Legacys.Count;
                for (int i = 0; i < count; ++i)
                {
                    if (syncCombat.m_Legacys[i] != null)
                    {
                        role.Legacys[i] = new ItemDataInfo();
                        role.Legacys[i].ItemId = syncCombat.m_Legacys[i].ItemId;
                        role.Legacys[i].Level = syncCombat.m_Legacys[i].Level;
                        role.Legacys[i].RandomProperty = syncCombat.m_Legacys[i].AppendProperty;
                        role.Legacys[i].IsUnlock = syncCombat.m_Legacys[i].IsUnlock; 
                    }
                }
            }

            //装备背包信息
            if (syncCombat.m_Equipments != null && syncCombat.m_Equipments.Count > 0)
            {
                if (role.Equips != null)
                {
                    // Entry i goes to equip slot i through SetEquip. Null entries skip their slot
                    // and keep whatever it held.
                    int count = syncCombat.m_Equipments.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        if (syncCombat.m_Equipments[i] != null)
                        {
                            ItemDataInfo equip = new ItemDataInfo();
                            equip.ItemGuid = syncCombat.m_Equipments[i].Guid;
                            equip.ItemId = syncCombat.m_Equipments[i].ItemId;
                            equip.Level = syncCombat.m_Equipments[i].Level;
                            equip.ItemNum = syncCombat.m_Equipments[i].Num;
                            equip.RandomProperty = syncCombat.m_Equipments[i].AppendProperty;
                            equip.EnhanceStarLevel = syncCombat.m_Equipments[i].EnhanceStarLevel;
                            equip.StrengthLevel = syncCombat.m_Equipments[i].StrengthLevel;
                            equip.StrengthenFailCount = syncCombat.m_Equipments[i].StrengthFailCount;
                            equip.IsCanTrade = syncCombat.m_Equipments[i].IsCanTrade;
                            // ParseExact throws FormatException unless CreateTime matches the
                            // pattern exactly, and the null provider means the current culture is
                            // used.
                            equip.CreateTime = DateTime.ParseExact(syncCombat.m_Equipments[i].CreateTime, "yyyy-MM-dd HH:mm:ss", null);
                            role.SetEquip(i, equip);
                        }
                    }
                }
            }

            for (int i = 0; i < syncCombat.m_XSouls.Count; ++i)
            {
                SyleDor.XSoulDataMsg xsoul = syncCombat.m_XSouls[i];
                if (xsoul != null)
                {
                    ItemDataInfo xSoulData = new ItemDataInfo();
                    xSoulData.ItemId = xsoul.ItemId;
                    xSoulData.Level = xsoul.Level;
                    xSoulData.Experience = xsoul.Experience;
                    //给ItemData的Config赋值
                    ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(xSoulData.ItemId);
                    // The config is looked up by ItemId. When GetItemConfig returns null, the
                    // XSoul data is built but never placed in the role's XSoul info.
                    xSoulData.ItemConfig = config;
                    //构造XSoulPartInfo准备放到XSoulInfo中
                    if (null != config)
                    {
                        // The config's m_WearParts value, cast to XSoulPart, is used both as the
                        // part stored in XSoulPartInfo and as the key passed to SetXSoulPartData.
                        XSoulPart part = (XSoulPart)config.m_WearParts;
                        XSoulPartInfo info = new XSoulPartInfo(part, xSoulData);
                        info.ShowModelLevel = xsoul.ModelLevel;
                        role.GetXSoulInfo().SetXSoulPartData(part, info);
                    }
                }
            }
            //时装信息
            for (int i = 0; i < syncCombat.m_Fashions.Count; ++i)
            {
                FashionDataInfo data = new FashionDataInfo();
            }

            // The active partner list is emptied first, then rebuilt in message order. Ids that
            // GetPartnerInfoById cannot find are skipped, so they neither update nor become
            // active. For example, message ids 3, 9, 5 with 9 unknown give the active list 3, 5.
            role.PartnerStateInfo.ClearActiveParnters();
            for (int i = 0; i < syncCombat.m_PartnerDatas.Count; ++i)
            {
                PartnerInfo partner = role.PartnerStateInfo.GetPartnerInfoById(syncCombat.m_PartnerDatas[i].m_Id);
                if (partner != null)
                {
                    partner.CurAdditionLevel = syncCombat.m_PartnerDatas[i].m_AdditionLevel;
                    partner.CurSkillStage = syncCombat.m_PartnerDatas[i].m_SkillStage;

                    //设置出战列表
                    role.PartnerStateInfo.AddActivePartnerBack(partner.Id);
                }
            }
        }

        #endregion

        #region 天赋竞技相关

        /// <summary>
        /// Refreshes talent-dungeon match candidates and query counters after a match-group query.
        /// </summary>
        private void OnMsgQueryTDMatchGroup(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_QueryTDMatchGroupResult res = msg.ProtoData as SyleDor.Msg_LC_QueryTDMatchGroupResult;
            if(res == null)
            {
                return;
            }

            // A nonzero Result skips every state change, but the TDQueryResultEvent below is still
            // published with that code for any non-null response.
            if(res.Result == 0)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if(role != null)
                {
                    // When IsFull is set, the server's counters replace the local ones. Otherwise
                    // the client applies the query itself: it deducts the current QueryCost from
                    // Money, increments QueryCount, then recomputes the cost.
                    if(res.IsFull)
                    {
                        role.TalentDungeon.LeftFightCount = res.LeftFightCount;
                        role.TalentDungeon.BuyFightCount = res.BuyFightCount;
                        role.TalentDungeon.QueryCount = res.QueryCount;
                        // UpdateQueryCost receives the index of the next query. With QueryCount 3
                        // it is called with 4.
                        role.TalentDungeon.UpdateQueryCost(role.TalentDungeon.QueryCount + 1);
                        // LastQueryTime is stamped only in the full-sync branch.
                        role.TalentDungeon.LastQueryTime = DateTime.Now;
                    }
                    else
                    {
                        //扣消耗
                        role.Money -= role.TalentDungeon.QueryCost;

                        //处理消息
                        role.TalentDungeon.QueryCount++;
                        // This order matters. Money was charged using the cost computed before the
                        // increment. For example, with QueryCount 2 the cost for query 3 is
                        // charged, QueryCount becomes 3, and the cost for query 4 is prepared.
                        role.TalentDungeon.UpdateQueryCost(role.TalentDungeon.QueryCount + 1);
                    }

                    //刷新匹配数据
                    role.TalentDungeon.MatchGroup.Clear();
                    // MatchGroup is cleared and refilled, so after this point it holds exactly the
                    // converted entries in message order.
                    foreach (SyleDor.TDMatchInfoMsg info in res.MatchGroup)
                    {
                        role.TalentDungeon.MatchGroup.Add(ConvertMatchInfo(info));
                    }
                }
            }
            //回调通知逻辑层竞技系统
            GfxForLogicThread.PublishGfxEvent("TDQueryResultEvent", "LogicOnly", res.Result);
        }

        /// <summary>
        /// Copies one match entry field by field into a new TDTargetInfo, mapping NickName to Name.
        /// </summary>
        private TDTargetInfo ConvertMatchInfo(SyleDor.TDMatchInfoMsg info)
        {
            TDTargetInfo res = new TDTargetInfo();
            res.Guid = info.Guid;
            res.Level = info.Level;
            res.Name = info.NickName;
            res.FightScore = info.FightScore;
            res.HeroId = info.HeroId;
            res.DropId = info.DropId;

            return res;
        }

        /// <summary>
        /// On success, starts the talent-dungeon challenge locally and switches scene. On failure,
        /// it only publishes TDStartChallengeFailed with the code.
        /// </summary>
        private void OnMsgStartTDChallengeResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_StartTDChallengeResult res = msg.ProtoData as SyleDor.Msg_LC_StartTDChallengeResult;
            if(res == null)
            {
                return;
            }

            if (res.Result == 0)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if(role != null)
                {
                    // The message's target is converted with ToArenaTargetInfo and passed to
                    // StartChallenge together with the server's Sign value.
                    ArenaTargetInfo target = ToArenaTargetInfo(res.TargetInfo);


                    role.TalentDungeon.StartChallenge(target, res.Sign);
                    role.PvapSubType = PvapScene_SubType.kTalentDungeon;

                    // Counters are overwritten only when the server marks the data as full, with
                    // the next query's cost recomputed the same way as in OnMsgQueryTDMatchGroup.
                    if (res.IsFull)
                    {
                        role.TalentDungeon.QueryCount = res.QueryCount;
                        role.TalentDungeon.LeftFightCount = res.LeftFightCount;
                        role.TalentDungeon.BuyFightCount = res.BuyFightCount;
                        role.TalentDungeon.UpdateQueryCost(role.TalentDungeon.QueryCount + 1);
                    }
                }

                // This runs for every successful result, even when CurrentRole is null and no role
                // state was updated.
                WorldSystem.Instance.ChangeScene(3004);
            }
            else
            {
                //向逻辑层发送挑战失败的回调
                GfxForLogicThread.PublishGfxEvent("TDStartChallengeFailed", "LogicOnly", res.Result);
            }
        }

        /// <summary>
        /// Hands a successful challenge outcome to TalentDungeon.DealChallengeResult. Nonzero
        /// results and a null role are dropped without publishing any event.
        /// </summary>
        private void OnMsgTDChallengeResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_TDChallengeResult res = msg.ProtoData as SyleDor.Msg_LC_TDChallengeResult;
            if(res == null)
            {
                return;
            }

            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if(role == null)
            {
                return;
            }

            if(res.Result == 0)
            {
                // ToChallengeInfo converts the message's challenge data before it is applied.
                ChallengeInfo challengeInfo = ToChallengeInfo(res.ChallengeInfo);
                role.TalentDungeon.DealChallengeResult(challengeInfo);
            }
        }

        /// <summary>
        /// Applies a bought fight-count purchase and charges its price locally.
        /// </summary>
        private void OnMsgBuyTDFightCountResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_BuyTDFightCountResult res = msg.ProtoData as SyleDor.Msg_LC_BuyTDFightCountResult;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if(res == null || role == null)
            {
                return;
            }

            if(res.Result == 0)
            {
                // The server's current and bought counts are taken as they are rather than
                // incremented locally.
                role.TalentDungeon.LeftFightCount = res.CurFightCount;
                role.TalentDungeon.BuyFightCount = res.BuyCount;

                //扣消耗
                BuyFightCountConfig config = BuyFightCountConfigProvider.Instance.GetBuyFightCountConfig((int)res.BuyCount);
                if(config != null)
                {
                    // Gold pays first and GoldCash covers any shortfall.
                    if(role.Gold >= config.CostGold)
                    {
                        role.Gold -= config.CostGold;
                    }
                    else
                    {
                        // For example, a CostGold of 50 with Gold at 30 gives needToSub 20, so
                        // Gold drops to 0 and GoldCash is reduced by 20.
                        int needToSub = config.CostGold - role.Gold;
                        role.Gold = 0;
                        role.GoldCash -= needToSub;
                    }
                }
            }

            // Published with the result code for any non-null response while a role exists,
            // whether the purchase succeeded or failed.
            GfxForLogicThread.PublishGfxEvent("BuyTDFightCountResultEvent", "LogicOnly", res.Result);
        }

        #endregion

        #region 战魂排行榜相关

        /// <summary>
        /// Replaces the role's fighting-score ranking with the received entries, then announces the
        /// refresh.
        /// </summary>
        private void OnMsgQueryFightingScoreRank(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_CLC_QueryFightingScoreRank rankData = msg.ProtoData as SyleDor.Msg_CLC_QueryFightingScoreRank;
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;

            if (rankData == null || roleInfo == null)
                return;

            // The list is rebuilt in message order. A null entry converts to null and is still
            // added.
            roleInfo.FightingScoreRank.Clear();
            for (int i = 0; i < rankData.RankEntities.Count; ++i)
            {
                roleInfo.FightingScoreRank.Add(ConvertFightingScore(rankData.RankEntities[i]));
            }

            //发送排行榜接收完毕的消息
            GfxForLogicThread.PublishGfxEvent("FightingScoreRankRefreshed", "Rank");
        }

        #endregion

        #region 出售物品

        /// <summary>
        /// Applies a completed item sale to the bag and currencies, then reports it to the UI.
        /// </summary>
        private void OnMsgSellItemResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_SellItemResult result = msg.ProtoData as SyleDor.Msg_LC_SellItemResult;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (result == null || role == null)
            {
                return;
            }

            // These three values stay 0 when Result is nonzero, so the failure event reports zero
            // remaining count and zero gains.
            int num = 0;
            int addMoney = 0;
            int addDiamond = 0;
            if (result.Result == 0)
            {
                role.SellItemGoldIncome = result.TotalIncome;

                //将出售的物品从背包中删除
                role.DepartItemData(result.ItemGuid, result.ItemNum);
                // After DepartItemData removes the sold quantity, the remaining stack count is
                // read back. If the item is no longer found, num stays 0.
                ItemDataInfo item = role.GetItemData(result.ItemGuid);
                if (item != null)
                {
                    num = item.ItemNum;
                }

                // The gains must be computed before the role's values are overwritten below. For
                // example, Money 100 and result.Money 160 give addMoney 60. Diamand is compared
                // with role.Gold, which these handlers use for diamonds.
                addMoney = result.Money - role.Money;
                addDiamond = result.Diamand - role.Gold;

                //更新金币，钻石，点券
                role.Money = result.Money;
                role.Gold = result.Diamand;
                role.GoldCash = result.GoldCash;
            }

            // Event arguments in order: guid, sold count, count left, result code, money gained,
            // diamonds gained.
            GfxForLogicThread.PublishGfxEvent("ItemSoldEvent", "UI", result.ItemGuid, result.ItemNum, num, result.Result, addMoney, addDiamond);
        }

        #endregion

        #region 答题相关

        /// <summary>
        /// Forwards the result of a dare this client sent, with the target's nickname, to listeners
        /// on the XianYu channel.
        /// </summary>
        private void OnMsgRequestDareResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_RequestDareResult res = msg.ProtoData as SyleDor.Msg_LC_RequestDareResult;
            if (res == null)
            {
                return;
            }
            GfxForLogicThread.PublishGfxEvent("RequestDareResult", "XianYu", res.m_Nickname, res.m_Result);
        }

        /// <summary>
        /// Handles only replies whose guid field matches m_Guid and only when a role exists. It
        /// marks the prize as no longer acquirable before notifying Gow listeners.
        /// </summary>
        private void OnMsgRequestGowPrizeResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            JsonData jsonData = msg.Json;
            ulong guid = JsonDataExtensions.JsonDataExtensions2.GetULong(jsonData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (guid == m_Guid && role != null)
            {
                role.Gow.IsAcquirePrize = false;
                GfxForLogicThread.PublishGfxEvent("RequestGowPrizeOfferlineResult", "Gow");
            }
        }

        /// <summary>
        /// Publishes the same RequestGowPrizeOfferlineResult event as OnMsgRequestGowPrizeResult,
        /// without its guid check or state change.
        /// </summary>
        private void OnMsgSyncGowPrizeStatus(LobbyMessaging.LobbyJsonMessage msg)
        {
            JsonData jsonData = msg.Json;
            JsonDataExtensions.JsonDataExtensions2.GetULong(jsonData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            GfxForLogicThread.PublishGfxEvent("RequestGowPrizeOfferlineResult", "Gow");
        }

        /// <summary>
        /// Sends the prize request carrying only this client's guid and no proto payload.
        /// </summary>
        private void RequestGowPrize()
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage jm = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestGowPrize);
                JsonDataExtensions.JsonDataExtensions2.SetULong(jm.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SendNodeMessage(jm);
            }
            catch (Exception ex)
            {
                // Failures are logged with their stack trace and swallowed, so callers get no
                // signal that the send failed.
                LogSystem.Error("{0} {1}", ex.Message, ex.StackTrace);
            }
        }

        #endregion

        #region 装备天赋/卸载天赋

        /// <summary>
        /// Asks the server to equip the talent card identified by its item guid.
        /// </summary>
        private void EquipTalent(ulong id)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage jm = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.EquipTalent);
                JsonDataExtensions.JsonDataExtensions2.SetULong(jm.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                SyleDor.Msg_CL_EquipTalentCard msg = new SyleDor.Msg_CL_EquipTalentCard();
                msg.ItemGuid = id;
                jm.ProtoData = msg;
                SendNodeMessage(jm);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0} {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Asks the server to unequip whatever occupies the given slot, sent as the enum's integer
        /// value.
        /// </summary>
        private void UnequipTalent(EquipSlot slot)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage jm = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UnequipTalent);
                JsonDataExtensions.JsonDataExtensions2.SetULong(jm.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);

                SyleDor.Msg_CLC_UnequipTalentCard msg = new SyleDor.Msg_CLC_UnequipTalentCard();
                msg.Slot = (int)slot;
                jm.ProtoData = msg;
                SendNodeMessage(jm);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0} {1}", ex.Message, ex.StackTrace);
            }
        }
        #endregion

        #region 挑战

        /// <summary>
        /// Sends a dare aimed at a player chosen by nickname.
        /// </summary>
        private void ChallengeAt(string content)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage jm = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestDare);
                JsonDataExtensions.JsonDataExtensions2.SetULong(jm.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_RequestDare msg = new SyleDor.Msg_CL_RequestDare();
                msg.m_TargetNickname = content;
                jm.ProtoData = msg;
                SendNodeMessage(jm);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0} {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Same as ChallengeAt, but the target is chosen by guid and a different message id is
        /// used.
        /// </summary>
        private void RequestDareByGuid(ulong guid)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage jm = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestDareByGuid);
                JsonDataExtensions.JsonDataExtensions2.SetULong(jm.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_RequestDareByGuid msg = new SyleDor.Msg_CL_RequestDareByGuid();
                msg.m_TargetGuid = guid;
                jm.ProtoData = msg;
                SendNodeMessage(jm);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0} {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Incoming dares are ignored unless the world is in a pure client scene. Otherwise the
        /// challenger's nickname is passed on through the REQUESTDARE event.
        /// </summary>
        private void OnMsgRequestDare(LobbyMessaging.LobbyJsonMessage msg)
        {
            if (!WorldSystem.Instance.IsPureClientScene())
                return;

            SyleDor.Msg_LC_RequestDare res = msg.ProtoData as SyleDor.Msg_LC_RequestDare;
            if (res == null)
            {
                return;
            }
            string nickName = res.m_ChallengerNickname;

            GfxForLogicThread.PublishGfxEvent("REQUESTDARE", "XianYu", nickName);
        }

        /// <summary>
        /// Replies to a received dare by echoing the challenger's nickname back with the
        /// AcceptedDare message id.
        /// </summary>
        private void AcceptedDare(string content)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage jm = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.AcceptedDare);
                JsonDataExtensions.JsonDataExtensions2.SetULong(jm.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_AcceptedDare msg = new SyleDor.Msg_CL_AcceptedDare();
                msg.m_ChallengerNickname = content;
                jm.ProtoData = msg;
                SendNodeMessage(jm);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0} {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Declines a received dare, identifying it by the challenger's nickname like AcceptedDare
        /// does.
        /// </summary>
        private void RefusedDare(string content)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage jm = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RefusedDare);
                JsonDataExtensions.JsonDataExtensions2.SetULong(jm.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), m_Guid);
                SyleDor.Msg_CL_RefusedDare msg = new SyleDor.Msg_CL_RefusedDare();
                msg.m_ChallengerNickname = content;
                jm.ProtoData = msg;
                SendNodeMessage(jm);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0} {1}", ex.Message, ex.StackTrace);
            }
        }

        #endregion

        #region 结伴作战

        /// <summary>
        /// On success, stores the match data and enters the partner battle scene. Otherwise it
        /// publishes PartnerBattleStartFailed with the code.
        /// </summary>
        private void OnMsgStartPartnerBattle(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_StartPartnerBattleResult partnerCombatData = msg.ProtoData as SyleDor.Msg_LC_StartPartnerBattleResult;
            if (partnerCombatData == null)
                return;

            if (partnerCombatData.m_ResultCode == 0)
            {
                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                // MatchKey and PropertyKey are assigned before ChangeScene, so they are already
                // set when the scene change begins.
                roleInfo.MatchKey = partnerCombatData.m_MatchKey;
                LobbyClient.Instance.PropertyKey = partnerCombatData.m_HideAttrKey;

                roleInfo.PartnerCombat.SelectedIndex = partnerCombatData.m_Index;
                WorldSystem.Instance.ChangeScene(4033);
            }
            else
            {
                GfxForLogicThread.PublishGfxEvent("PartnerBattleStartFailed", "LogicOnly", partnerCombatData.m_ResultCode);
            }
        }

        /// <summary>
        /// On success, updates partner-combat counters and publishes the result-screen data. On
        /// failure, it logs the code and leaves the room without publishing an event.
        /// </summary>
        private void OnMsgEndPartnerBattle(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_EndPartnerBattleResult endResult = msg.ProtoData as SyleDor.Msg_LC_EndPartnerBattleResult;
            if (endResult != null)
            {
                if (endResult.m_ResultCode == 0)
                {
                    RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                    // The partner list is replaced only when the message carries partners, so an
                    // empty list keeps the previous partners.
                    if (endResult.m_Partners != null && endResult.m_Partners.Count > 0)
                    {
                        roleInfo.PartnerCombat.Partners.Clear();
                        for (int i = 0; i < endResult.m_Partners.Count; ++i)
                        {
                            roleInfo.PartnerCombat.Partners.Add(endResult.m_Partners[i]);
                        }
                    }

                    UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                    List<Teammate> teamMates = new List<Teammate>();
                    Teammate selfTeammate = new Teammate();
                    // Without local user info, the reported teammate keeps Teammate's default
                    // values.
                    if (null != userInfo)
                    {
                        CombatStatisticInfo combatInfo = userInfo.GetCombatStatisticInfo();
                        selfTeammate.HitCount = combatInfo.HitCount;
                        selfTeammate.Level = userInfo.GetLevel();
                        selfTeammate.Nick = userInfo.GetNickName();
                        selfTeammate.ReliveTime = combatInfo.ReliveTime;
                        selfTeammate.TotalDamage = combatInfo.TotalDamageFromMyself;
                        selfTeammate.ResId = userInfo.GetHeroID();
                    }

                    // Only one reward item is reported, as parallel id and count lists of length
                    // 1.
                    List<int> itemSeq = new List<int>();
                    List<int> itemNum = new List<int>();

                    itemSeq.Add(endResult.m_RewardItemId);
                    itemNum.Add(endResult.m_RewardItemNum);
                    roleInfo.PartnerCombat.RemainCount = endResult.m_RemainCount;
                    roleInfo.PartnerCombat.FinishedCount = endResult.m_FinishedCount;

                    //构造Teammate
                    teamMates.Add(selfTeammate);

                    //发送结算界面需求的消息
                    long usedTime = TimeUtility.GetLocalMilliseconds() - WorldSystem.Instance.StartTime;
                    // Elapsed time is in milliseconds and converted to whole seconds by
                    // truncation. For example, 95,600 ms gives 95. The win flag and score are
                    // always sent as 0.
                    GfxForLogicThread.PublishGfxEvent("EnterPartnerStageFinished", "LogicOnly", 0/*winFlag*/, 0/*winnterScore*/, (int)(usedTime / 1000.0f), teamMates, itemSeq, itemNum);
                    return;
                }
                else
                {
                    LogSystem.Error("Failed To End Partner Stage, Error Code:{0}", endResult.m_ResultCode);
                    WorldSystem.Instance.HandleQuitRoom();
                }
            }
        }

        /// <summary>
        /// Takes the ticket count, remaining count and currencies directly from the server, then
        /// publishes the event with no arguments whatever the result code.
        /// </summary>
        private void OnMsgBuyPartnerCombatTicket(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_BuyPartnerCombatTicketResult response = msg.ProtoData as SyleDor.Msg_LC_BuyPartnerCombatTicketResult;
            if (response != null)
            {
                if (response.m_ResultCode == 0)
                {
                    RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                    roleInfo.PartnerCombat.BuyCount = response.m_BuyCount;
                    roleInfo.PartnerCombat.RemainCount = response.m_RemainCount;
                    roleInfo.Gold = response.m_CurDiamond;
                    roleInfo.GoldCash = response.m_GoldCash;
                }
                GfxForLogicThread.PublishGfxEvent("BuyPartnerCombatResultEvent", "LogicOnly");
            }
        }

        /// <summary>
        /// Overwrites partner-combat counters from a server sync. Unlike the end-of-battle handler,
        /// it always clears the partner list, so an empty message leaves no partners. No event is
        /// published.
        /// </summary>
        private void OnMsgPartnerCombatInfo(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_PartnerCombatInfo partnerCombatInfo = msg.ProtoData as SyleDor.Msg_LC_PartnerCombatInfo;
            if (partnerCombatInfo != null)
            {
                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                roleInfo.PartnerCombat.BuyCount = partnerCombatInfo.m_BuyCount;
                roleInfo.PartnerCombat.FinishedCount = partnerCombatInfo.m_FinishedCount;
                roleInfo.PartnerCombat.RemainCount = partnerCombatInfo.m_RemainCount;
                roleInfo.PartnerCombat.Partners.Clear();

                if(partnerCombatInfo.m_Partners != null && partnerCombatInfo.m_Partners.Count > 0)
                {
                    for (int i = 0; i < partnerCombatInfo.m_Partners.Count; ++i)
                    {
                        roleInfo.PartnerCombat.Partners.Add(partnerCombatInfo.m_Partners[i]);
                    }
                }
            }
        }

        /// <summary>
        /// On success, applies the server's currencies, with m_Diamond going to Gold and m_Gold
        /// going to Money, and replaces the partner list. The event carries the result code either
        /// way.
        /// </summary>
        private void OnMsgRefreshPartnerCombatResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_RefreshPartnerCombatResult response = msg.ProtoData as SyleDor.Msg_LC_RefreshPartnerCombatResult;
            if (response != null)
            {
                if (response.m_ResultCode == 0)
                {
                    RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                    if (roleInfo != null)
                    {
                        roleInfo.Gold = response.m_Diamond;
                        roleInfo.Money = response.m_Gold;
                        roleInfo.GoldCash = response.m_GoldCash;

                        roleInfo.PartnerCombat.Partners.Clear();
                        if (response.m_Partners != null && response.m_Partners.Count > 0)
                        {
                            for (int i = 0; i < response.m_Partners.Count; ++i)
                            {
                                roleInfo.PartnerCombat.Partners.Add(response.m_Partners[i]);
                            }
                        }
                    }
                }

                GfxForLogicThread.PublishGfxEvent("RefrashPartnerCombatResultEvent", "UI", response.m_ResultCode);
            }
        }

        #endregion

        #region 转换方法

        /// <summary>
        /// Returns null for a null entry. Otherwise it copies each rank field into a new
        /// FightingScoreEntity.
        /// </summary>
        private FightingScoreEntity ConvertFightingScore(SyleDor.FightingScoreEntityMsg source)
        {
            if (source == null)
                return null;

            FightingScoreEntity target = new FightingScoreEntity();
            target.Guid = source.Guid;
            target.HeroId = source.HeroId;
            target.Level = source.Level;
            target.NickName = source.NickName;
            target.Rank = source.Rank;
            target.FightingScore = source.FightingScore;
            target.VipMedalId = source.VipMedalId;

            return target;
        }

        #endregion

    }
}
