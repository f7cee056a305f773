/*
 * Builds and sends lobby requests for the current player: skill lifting, stamina and gold
 * purchases, exchange shops, secret-area trials, mail, VIP medal, extra boxes and the expedition
 * flow, plus the scene handoff back to the main city. Most request methods follow one path: create
 * a LobbyJsonMessage for a message ID, stamp string-table key 3776 with a fresh sequence number
 * from GetNetworkSystem, attach an optional SyleDor proto payload as ProtoData, and pass the
 * message to SendNodeMessage. Several first check cached state (local user info, CurrentRole,
 * config providers) and, when a purchase limit or gold check fails, publish a Gfx failure event
 * instead of sending. FinishSecretArea and FinishExpedition also write the outcome back into the
 * role's cached trial or expedition state. Methods wrapped in try/catch log the exception message
 * and stack trace and swallow it, so callers never see the failure.
 */
using System;
using System.Collections.Generic;

namespace LobbyNetwork {
    internal sealed partial class LobbyNetworkSystem {
        /// <summary>
        /// Sends a lift-skill request only when local user info exists and itemId is positive; an
        /// id of zero or below returns silently, with no event and no log.
        /// </summary>
        internal void RequestLiftSkill(int itemId) {
            try {
                MitaTec.UserInfo ui = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (ui == null) {
                    return;
                }

                if (itemId > 0) {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.LiftSkill);
                    // Uses the same key and a new sequence number from the network system, as do
                    // most requests below; each call takes a new sequence value.
                    LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                    SyleDor.Msg_CL_LiftSkill lyricMsg = new SyleDor.Msg_CL_LiftSkill();
                    lyricMsg.m_SkillId = itemId;
                    msg.ProtoData = lyricMsg;
                    SendNodeMessage(msg);
                }
            } catch (Exception ex) {
                // Any exception is logged under string-table key 3792 and swallowed, so the caller
                // gets no signal that nothing was sent.
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Checks the role's purchase limit and gold locally, then sends a payload-free buy-stamina
        /// request; each failed check publishes a failure result through the same event instead.
        /// Nothing happens if either the local user info or CurrentRole is null.
        /// </summary>
        internal void RequestBuyStamina() {
            try {
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null) {
                    return;
                }

                if (MitaTec.LobbyClient.Instance.CurrentRole != null) {
                    MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                    MitaTec.VipConfig vipConfig = MitaTec.VipConfigProvider.Instance.GetVipConfig(roleInfo.Vip);
                    // The daily limit is the VIP config's m_Stamina, or Vip + 1 when no config
                    // exists for that VIP level; for example, Vip 2 with no config gives a limit
                    // of 3, so BuyStaminaCount 3 falls to the overflow branch.
                    if (roleInfo.BuyStaminaCount < (vipConfig != null ? vipConfig.m_Stamina : (roleInfo.Vip + 1))) {
                        int nextBuyStaminaCount = roleInfo.BuyStaminaCount + 1;
                        // The cost is looked up for the purchase about to happen, not the last
                        // one: with BuyStaminaCount 1 the config for count 2 is used.
                        MitaTec.BuyStaminaConfig buyConfig = MitaTec.BuyStaminaConfigProvider.Instance.GetBuyStaminaConfig(nextBuyStaminaCount);
                        // A missing config for the next count ends the call silently, sending
                        // nothing and publishing no failure result.
                        if (buyConfig != null) {
                            // Too little gold publishes LC_Failure_CostError with the same event
                            // name and key as the overflow result below, so the receiver tells the
                            // two apart by the result value.
                            if (roleInfo.GoldTotal < buyConfig.m_CostGold) {
                                MitaTec.GeneralOperationResult lcr = MitaTec.GeneralOperationResult.LC_Failure_CostError;
                                MitaTec.GfxForLogicThread.PublishGfxEvent(StringData.StringTable.Get(7302), StringData.StringTable.Get(12992), lcr);
                            } else {
                                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.BuyStamina);
                                LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                                SendNodeMessage(msg);
                            }
                        }
                    } else {
                        MitaTec.GeneralOperationResult lcr = MitaTec.GeneralOperationResult.LC_Failure_Overflow;
                        MitaTec.GfxForLogicThread.PublishGfxEvent(StringData.StringTable.Get(7302), StringData.StringTable.Get(12992), lcr);
                    }
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends the gold-purchase request unless the next purchase is known to cost more gold than
        /// the role has; unlike RequestBuyStamina, no purchase-count limit is checked here.
        /// </summary>
        internal void RequestMidasTouch() {
            try {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo == null) {
                    return;
                }

                // Defaults to true, so a missing config or a count beyond the config table still
                // lets the request go out.
                bool enoughGold = true;
                int nextBuyMoneyCount = roleInfo.BuyMoneyCount + 1;
                int totalBuyMoneyCount = MitaTec.BuyMoneyConfigProvider.Instance.GetBuyMoneyConfigCount();
                // The gold check only runs while the next count is below the config count: with 10
                // entries and BuyMoneyCount 9, next is 10, the test fails, and the request is sent
                // without a cost check.
                if (nextBuyMoneyCount < totalBuyMoneyCount) {
                    MitaTec.BuyMoneyConfig buyConfig = MitaTec.BuyMoneyConfigProvider.Instance.GetBuyMoneyConfig(nextBuyMoneyCount);
                    if (buyConfig != null && roleInfo.GoldTotal < buyConfig.m_CostGold) {
                        enoughGold = false;
                    }
                }

                if (enoughGold) {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.MidasTouch);
                    LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                    SendNodeMessage(msg);
                } else {
                    MitaTec.GeneralOperationResult lcr = MitaTec.GeneralOperationResult.LC_Failure_CostError;
                    // Failure uses a different event name and key than the stamina failures, with
                    // the same LC_Failure_CostError result.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(StringData.StringTable.Get(7988), StringData.StringTable.Get(13010), lcr);
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Requests the goods list of one exchange shop; the argument is written unchecked to
        /// m_ExchangeShopConfigId, the same field RequestRefreshExchange fills.
        /// </summary>
        internal void RequestAllExchangeGoods(int unionShopId) {
            try {
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null) {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.GetAllExchangeGoods);
                LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                SyleDor.Msg_CL_GetAllExchangeGoods gReq = new SyleDor.Msg_CL_GetAllExchangeGoods();
                gReq.m_ExchangeShopConfigId = unionShopId;
                msg.ProtoData = gReq;
                SendNodeMessage(msg);
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends one exchange by id with no local check of cost, stock or which shop it belongs to.
        /// </summary>
        internal void RequestExchangeGoods(int exchangeId) {
            try {
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null) {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ExchangeGoods);
                LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                SyleDor.Msg_CL_ExchangeGoods gReq = new SyleDor.Msg_CL_ExchangeGoods();
                gReq.m_ExchangeId = exchangeId;
                msg.ProtoData = gReq;
                SendNodeMessage(msg);
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Publishes the cached exchange state of one shop to the Gfx side without contacting the
        /// server; it does nothing if CurrentRole is null.
        /// </summary>
        internal void InitExchangeInfo(int shopId) {
            try {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null) {
                    // ids and times are parallel lists: the entry at index i in times is the
                    // ExchangeGoodsDic value for the goods id at index i in ids, in dictionary
                    // enumeration order.
                    List<int> ids = new List<int>();
                    List<int> times = new List<int>();
                    MitaTec.ExchangeShop exchangeShop = null;
                    foreach (KeyValuePair<int, int> keyValuePair in roleInfo.ExchangeGoodsDic) {
                        int goodsId = keyValuePair.Key;
                        // Goods with no ExchangeOriginalData entry, or a null one, are skipped, so
                        // a goods id is listed only when its shop is known to be shopId.
                        if (roleInfo.ExchangeOriginalData.TryGetValue(goodsId, out exchangeShop) && exchangeShop != null) {
                            if (exchangeShop.m_ExchangeShopId == shopId) {
                                ids.Add(goodsId);
                                times.Add(keyValuePair.Value);
                            }
                        }
                    }
                    // Published even when both lists are empty, so the receiver always gets an
                    // update for the requested shop.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(StringData.StringTable.Get(8110), StringData.StringTable.Get(13034), shopId, ids, times);
                    // A shop with no RefreshDic entry publishes 0 for its refresh value rather
                    // than skipping the event.
                    if (roleInfo.RefreshDic.ContainsKey(shopId)) {
                        MitaTec.GfxForLogicThread.PublishGfxEvent(StringData.StringTable.Get(13048), StringData.StringTable.Get(13034), shopId, roleInfo.RefreshDic[shopId]);
                    } else {
                        MitaTec.GfxForLogicThread.PublishGfxEvent(StringData.StringTable.Get(13048), StringData.StringTable.Get(13034), shopId, 0);
                    }
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Requests a refresh of one exchange shop; exchangeId is written to
        /// m_ExchangeShopConfigId, and isInitiative is passed through unchanged.
        /// </summary>
        internal void RequestRefreshExchange(int exchangeId, bool isInitiative) {
            try {
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null) {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestRefreshExchange);
                LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                SyleDor.Msg_CL_RequestRefreshExchange gReq = new SyleDor.Msg_CL_RequestRefreshExchange();
                gReq.m_IsInitiative = isInitiative;
                gReq.m_ExchangeShopConfigId = exchangeId;
                msg.ProtoData = gReq;
                SendNodeMessage(msg);
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Reports secret-area progress for difficulty 0 to 2 and mirrors it into the role's
        /// SecretAreaTrialInfo. The per-difficulty arrays are indexed by difficulty, which is why
        /// anything outside 0 to 2 returns at once. HP and energy are read from the local user
        /// info, and a nonzero finish counts as finished.
        /// </summary>
        internal void FinishSecretArea(int difficulty, int segment, int hp, int mp, int finish) {
            try {
                if (difficulty < 0 || difficulty > 2) {
                    return;
                }

                bool isFinish = (finish == 0 ? false : true);
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                MitaTec.UserInfo userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (roleInfo != null && userInfo != null) {
                    // HP and energy are later sent and stored as per-mille of their maximums,
                    // using integer division.
                    int targetheroHp = userInfo.Hp;
                    int targetheroEnergy = userInfo.Energy;
                    // -1 marks that no partner HP could be read, either because the partner
                    // character or its property is missing; it is sent as-is but keeps the stored
                    // PartnerHp from being overwritten.
                    int targetpartnerHp = -1;
                    MitaTec.CharacterInfo ch = MitaTec.WorldSystem.Instance.GetCharacter(userInfo.PartnerId);
                    MitaTec.CharacterProperty prop = null;
                    if (ch != null) {
                        prop = ch.GetActualProperty();
                        if (prop != null) {
                            // Per-mille with truncation: partner Hp 450 of HpMax 900 gives 500,
                            // and 1 of 3 gives 333.
                            targetpartnerHp = ch.Hp * 1000 / prop.HpMax;
                        }
                    }

                    MitaTec.CharacterProperty heroProp = userInfo.GetActualProperty();
                    // The message and every state update below run only inside a secret-area scene
                    // with a readable hero property; the award check after this block runs either
                    // way.
                    if (MitaTec.WorldSystem.Instance.IsSecretArea() && heroProp != null) {
                        LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.SecretAreaFightingInfo);
                        LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                        SyleDor.Msg_CL_SecretAreaFightingInfo sgReq = new SyleDor.Msg_CL_SecretAreaFightingInfo();
                        sgReq.m_Difficulty = difficulty;
                        sgReq.m_Segment = segment;
                        sgReq.m_Hp = targetheroHp * 1000 / heroProp.HpMax;
                        sgReq.m_Mp = targetheroEnergy * 1000 / heroProp.EnergyMax;
                        sgReq.m_Finish = isFinish;
                        sgReq.m_PartnerHp = targetpartnerHp;

                        // Takes the last stored check number and sends it minus the role Guid cast
                        // to int, then removes it. For example, 1000 with a cast Guid of 250 sends
                        // 750. Each call uses up at most one entry. When the list is empty,
                        // m_CheckNumber is not set here.
                        int count = roleInfo.SecretAreaTrialInfo.CheckNumbers.Count;
                        if (count > 0) {
                            sgReq.m_CheckNumber = roleInfo.SecretAreaTrialInfo.CheckNumbers[count - 1] - (int)roleInfo.Guid;
                            roleInfo.SecretAreaTrialInfo.CheckNumbers.RemoveAt(count - 1);
                        }

                        msg.ProtoData = sgReq;
                        // The message is sent before the local state changes, so the cached values
                        // below reflect what was just reported.
                        SendNodeMessage(msg);

                        if (isFinish) {
                            // Only a finish at a higher difficulty than the recorded one raises
                            // SecretAreaFought, so the highest finished difficulty is kept.
                            if (difficulty > (int)roleInfo.SecretAreaTrialInfo.SecretAreaFought) {
                                roleInfo.SecretAreaTrialInfo.SecretAreaFought = (MitaTec.Difficulty)difficulty;
                            }
                        } else {
                            // An unfinished report records the segment reached, which the reset
                            // below clears again if the hero has died.
                            roleInfo.SecretAreaTrialInfo.SecretAreafightSegments[difficulty] = segment;
                        }

                        // Recomputes the same per-mille values that were sent, so the cached HP
                        // and energy match the message.
                        roleInfo.SecretAreaTrialInfo.SecretAreaHp[difficulty] = targetheroHp * 1000 / heroProp.HpMax;
                        roleInfo.SecretAreaTrialInfo.SecretAreaMp[difficulty] = targetheroEnergy * 1000 / heroProp.EnergyMax;
                        if (targetpartnerHp != -1) {
                            roleInfo.SecretAreaTrialInfo.PartnerHp[difficulty] = targetpartnerHp;
                        }

                        // A finished run or a dead hero ends the attempt. This overwrites the HP
                        // just stored with 0, counts one more fight, resets the segment to 0 and
                        // clears every remaining check number.
                        if (isFinish || targetheroHp <= 0) {
                            roleInfo.SecretAreaTrialInfo.SecretAreaHp[difficulty] = 0;
                            roleInfo.SecretAreaTrialInfo.SecretAreafightNum[difficulty]++;
                            roleInfo.SecretAreaTrialInfo.SecretAreafightSegments[difficulty] = 0;
                            roleInfo.SecretAreaTrialInfo.CheckNumbers.Clear();
                        }

                        MitaTec.SecretArea area = MitaTec.SecretAreaProvider.Instance.GetSecretArea(difficulty);
                        if (area != null) {
                            // Caps the fight count at the area's m_FightNum: with a cap of 3, a
                            // count pushed to 4 by the reset above goes back to 3.
                            if (roleInfo.SecretAreaTrialInfo.SecretAreafightNum[difficulty] > area.m_FightNum) {
                                roleInfo.SecretAreaTrialInfo.SecretAreafightNum[difficulty] = area.m_FightNum;
                            }
                        }
                    }

                    // Only a living hero in an unfinished run can trigger an award. m_Awards is
                    // read at segment - 1, so segment 3 checks m_Awards[2], and it triggers when
                    // that entry is 0 and the list holds more than 3 entries.
                    if (targetheroHp > 0 && !isFinish) {
                        MitaTec.SecretArea area = MitaTec.SecretAreaProvider.Instance.GetSecretArea(difficulty);
                        if (area != null) {
                            if (area.m_Awards.Count > segment && area.m_Awards[segment - 1] == 0) {
                                TriggerSecretAreaAward();
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends a trial request with no role check and no try/catch, so any exception while
        /// building or sending reaches the caller; sweep is written to the proto field m_Sweept.
        /// </summary>
        internal void RequestSecretAreaTrial(int difficulty, bool sweep, bool refresh) {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.SecretAreaTrial);
            LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
            SyleDor.Msg_CL_SecretAreaTrial gReq = new SyleDor.Msg_CL_SecretAreaTrial();
            gReq.m_Difficulty = difficulty;
            gReq.m_Sweept = sweep;
            gReq.m_Refresh = refresh;
            msg.ProtoData = gReq;
            SendNodeMessage(msg);
        }

        /// <summary>
        /// Does not contact the server; it posts a story-system message under string-table key
        /// 13098 and leaves the rest to the story scripts.
        /// </summary>
        internal void TriggerSecretAreaAward() {
            MitaTec.ClientStorySystem.Instance.SendMessage(StringData.StringTable.Get(13098));
        }

        /// <summary>
        /// Deletes one mail by its Guid; the id is passed through without a local lookup.
        /// </summary>
        internal void RequestDeleteMail(ulong mailGuid) {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.DeleteMail);
            LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
            SyleDor.Msg_CL_DeleteMail gReq = new SyleDor.Msg_CL_DeleteMail();
            gReq.m_MailGuid = mailGuid;
            msg.ProtoData = gReq;
            SendNodeMessage(msg);
        }

        /// <summary>
        /// Payload-free request: the message ID and sequence number are all the server receives.
        /// </summary>
        internal void RequestActiveVipMedal() {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ActiveVipMedal);
            LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
            SendNodeMessage(msg);
        }

        /// <summary>
        /// gridIndex goes to m_BoxPlace and sceneId to m_SceneId, both unchecked.
        /// </summary>
        internal void RequestDiamondExtraBuyBox(int sceneId, int gridIndex) {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.DiamondExtraBuyBox);
            LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
            SyleDor.Msg_CL_DiamondExtraBuyBox gReq = new SyleDor.Msg_CL_DiamondExtraBuyBox();
            gReq.m_BoxPlace = gridIndex;
            gReq.m_SceneId = sceneId;
            msg.ProtoData = gReq;
            SendNodeMessage(msg);
        }

        /// <summary>
        /// Publishes the world's current fight type to the Gfx side without any network traffic.
        /// </summary>
        internal void PublishCurrentFightType() {
            MitaTec.GfxForLogicThread.PublishGfxEvent(StringData.StringTable.Get(13142), StringData.StringTable.Get(2520), MitaTec.WorldSystem.Instance.GetCurrentFightType());
        }

        /// <summary>
        /// Chooses how to leave the current scene by checking the scene type in order, so a scene
        /// that matches an earlier test never reaches a later one. CurrentRole is read without a
        /// null check on the city-scene paths.
        /// </summary>
        internal void ReturnMainCity(bool succeed) {
            if (MitaTec.WorldSystem.Instance.IsPvpScene() || MitaTec.WorldSystem.Instance.IsMpvpScene() || MitaTec.WorldSystem.Instance.IsCorpsBattleScene()) {
                // Battle scenes first report the battle end, flag the result system as non-PvE,
                // and hand ChangeScene to QueueAction rather than calling it directly.
                GetNetworkSystem().OnBattleEnd(succeed);
                BattleResults.BattleResultSystem.Instance().SetIsPve(false);
                MitaTec.WorldSystem.Instance.QueueAction(MitaTec.WorldSystem.Instance.ChangeScene, MitaTec.LobbyClient.Instance.CurrentRole.CitySceneId, true);
                return;
            }

            // Multi-player PvE follows the same steps as the battle scenes, but flags the result
            // as PvE.
            if (MitaTec.WorldSystem.Instance.IsMultiPveScene()) {
                GetNetworkSystem().OnBattleEnd(succeed);
                BattleResults.BattleResultSystem.Instance().SetIsPve(true);
                MitaTec.WorldSystem.Instance.QueueAction(MitaTec.WorldSystem.Instance.ChangeScene, MitaTec.LobbyClient.Instance.CurrentRole.CitySceneId, true);
                return;
            }

            // Story scenes only post a story message and return, without changing scene here.
            if (MitaTec.WorldSystem.Instance.IsStoryScene()) {
                MitaTec.ClientStorySystem.Instance.SendMessage(StringData.StringTable.Get(13192));
                return;
            }

            // Every other scene changes to the role's city scene directly, then notifies the
            // network system, in that order.
            MitaTec.WorldSystem.Instance.ChangeScene(MitaTec.LobbyClient.Instance.CurrentRole.CitySceneId, true);
            GetNetworkSystem().OnReturnToCity();
        }

        /// <summary>
        /// Writes the expedition result into the cached ExpeditionPlayerInfo, then reports it to
        /// the server. The message is sent whenever CurrentRole exists, even if no expedition info
        /// is cached.
        /// </summary>
        internal void FinishExpedition(int sceneId, int finishNum, int hp, int mp, int rage, int partnerId, int partnerHpPer, int hpMax, int mpMax) {
            try {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null) {
                    MitaTec.ExpeditionPlayerInfo expeditionInfo = roleInfo.GetExpeditionInfo();
                    if (expeditionInfo != null) {
                        expeditionInfo.Hp = hp;
                        expeditionInfo.Mp = mp;
                        expeditionInfo.Rage = rage;
                        if (expeditionInfo.Partners != null && expeditionInfo.Partners.Length > 0) {
                            // With a positive partnerId, partners before the match get 0 HP, the
                            // match gets partnerHpPer, and the loop stops. For example, partners
                            // with ids 1, 2 and 3 and partnerId 2 leave partner 3's HP unchanged,
                            // while a missing id zeroes every partner.
                            if (partnerId > 0) {
                                for (int i = 0; i < expeditionInfo.Partners.Length; ++i) {
                                    if (expeditionInfo.Partners[i] != null) {
                                        if (expeditionInfo.Partners[i].Id == partnerId) {
                                            expeditionInfo.Partners[i].Hp = partnerHpPer;
                                            break;
                                        } else {
                                            expeditionInfo.Partners[i].Hp = 0;
                                        }
                                    }
                                }
                            } else {
                                // No active partner: every non-null partner's HP is set to 0.
                                for (int i = 0; i < expeditionInfo.Partners.Length; ++i) {
                                    if (expeditionInfo.Partners[i] != null) {
                                        expeditionInfo.Partners[i].Hp = 0;
                                    }
                                }
                            }
                        }
                    }

                    // The server receives the raw values, including hpMax and mpMax, not the
                    // per-mille form FinishSecretArea sends; finishNum goes into m_TollgateNum.
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.FinishExpedition);
                    LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                    SyleDor.Msg_CL_FinishExpedition gReq = new SyleDor.Msg_CL_FinishExpedition();
                    gReq.m_SceneId = sceneId;
                    gReq.m_TollgateNum = finishNum;
                    gReq.m_Hp = hp;
                    gReq.m_Mp = mp;
                    gReq.m_HpMax = hpMax;
                    gReq.m_MpMax = mpMax;
                    gReq.m_Rage = rage;
                    gReq.m_PartnerId = partnerId;
                    gReq.m_PartnerHpPer = partnerHpPer;
                    msg.ProtoData = gReq;
                    SendNodeMessage(msg);
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Claims the award for tollgate num; sent only when CurrentRole exists.
        /// </summary>
        internal void RequestExpeditionAward(int num) {
            try {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null) {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ExpeditionAward);
                    LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                    SyleDor.Msg_CL_ExpeditionAward gReq = new SyleDor.Msg_CL_ExpeditionAward();
                    gReq.m_TollgateNum = num;
                    msg.ProtoData = gReq;
                    SendNodeMessage(msg);
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// start and count are sent unchanged, so any paging bounds are left to the server.
        /// </summary>
        internal void RequestGowStarList(int start, int count) {
            try {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.GetGowStarList);
                // This request and the expedition info query use the field m_Guid as the
                // sequence value, instead of getting a new sequence number as the other requests
                // do.
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, StringData.StringTable.Get(3776), m_Guid);
                SyleDor.Msg_CL_GetGowStarList gReq = new SyleDor.Msg_CL_GetGowStarList();
                gReq.m_Start = start;
                gReq.m_Count = count;
                msg.ProtoData = gReq;
                SendNodeMessage(msg);
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Payload-free query, sent without a role or user check.
        /// </summary>
        internal void RequestExpeditionInfo() {
            try {
                LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QueryExpeditionInfo);
                JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, StringData.StringTable.Get(3776), m_Guid);
                SendNodeMessage(msg);
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// tollgateNum is written to the proto's m_MissionId field.
        /// </summary>
        internal void RequestFinishMission(int tollgateNum) {
            try {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null) {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.FinishMission);
                    LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                    SyleDor.Msg_CL_FinishMission gReq = new SyleDor.Msg_CL_FinishMission();
                    gReq.m_MissionId = tollgateNum;
                    msg.ProtoData = gReq;
                    SendNodeMessage(msg);
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Payload-free failure report, sent only when CurrentRole exists.
        /// </summary>
        internal void RequestExpeditionFailure() {
            try {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null) {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ExpeditionFailure);
                    LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                    SendNodeMessage(msg);
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Payload-free sweep request with the same CurrentRole requirement.
        /// </summary>
        internal void RequestExpeditionSweep() {
            try {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null) {
                    LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ExpeditionSweep);
                    LobbyMessageUtils.JsonMessageUtil.SetMessageExtAttr(msg.Json, StringData.StringTable.Get(3776), GetNetworkSystem().GetNewMsgSeq());
                    SendNodeMessage(msg);
                }
            } catch (Exception ex) {
                MitaTec.LogSystem.Error(StringData.StringTable.Get(3792), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// The room-server client, which stamps each lobby request with its sequence number.
        /// </summary>
        private MitaTec.NetworkSystem GetNetworkSystem() {
            // Fetches the singleton on every call instead of caching it, so each call sees
            // whatever instance is current.
            return MitaTec.NetworkSystem.Instance;
        }
    }
}
