/*
 * Applies lobby server replies to the locally loaded role and tells the presentation side about
 * the changes. Each handler casts the message's ProtoData to the one type it expects and does
 * nothing on a mismatch. It then writes the result into LobbyClient.Instance.CurrentRole, the
 * state that all handlers share, and most handlers publish an event through GfxForLogicThread so
 * views can refresh. The arena handlers rely on ToArenaTargetInfo, ToChallengeInfo and
 * ToChallengeEntityInfo to turn wire records into client models. Some handlers check CurrentRole
 * for null first; others dereference it directly and so assume a role is already loaded.
 */
namespace LobbyNetwork
{
    using System;
    using System.Collections.Generic;

    internal sealed partial class LobbyNetworkSystem
    {
        /// <summary>
        /// Stores the synced vigor on the current role. It then publishes an event whose only
        /// argument is the new value. If no role is loaded, nothing is stored or published.
        /// </summary>
        private void HandleSyncVigor(LobbyMessaging.LobbyJsonMessage message)
        {
            // The JSON text is read and discarded. The handler works only from the decoded
            // ProtoData object, and every handler here follows the same pattern.
            _ = message.Json;
            // The `as` cast yields null when ProtoData is null or of another message type, so a
            // wrong payload is ignored silently rather than throwing.
            SyleDor.Msg_LC_SyncVigor vigor = message.ProtoData as SyleDor.Msg_LC_SyncVigor;
            if (vigor != null)
            {
                int num = vigor.m_Vigor;
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    currentRole.Vigor = num;
                    // The new vigor value is boxed into the argument array, so listeners receive
                    // it without reading the role again.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x4264), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x41f6), new object[] { num });
                }
            }
        }

        /// <summary>
        /// Rebuilds the role's award record for one scene type from the message, replacing any
        /// earlier record for that type.
        /// </summary>
        private void HandleSyncMpveInfo(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_SyncMpveInfo info = message.ProtoData as SyleDor.Msg_LC_SyncMpveInfo;
            if (info != null)
            {
                int sceneType = info.m_Type;
                int dareCount = info.m_DareCount;
                int awardCount = info.m_AwardCount;
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    // The old record is removed before the keyed two-argument Add at the end. A
                    // repeated sync for the same scene type therefore replaces the entry instead
                    // of colliding with it.
                    currentRole.MpveAward.Remove(sceneType);
                    MitaTec.MpveAwardInfo item = new MitaTec.MpveAwardInfo();
                    item.SceneType = sceneType;
                    item.DareCount = dareCount;
                    item.AwardCount = awardCount;
                    // The award indices, difficulties and got-flags are copied element by element
                    // in the order the server sent them. The new record starts from whatever these
                    // lists hold after construction.
                    foreach (int awardIndex in info.m_AwardIndex)
                    {
                        item.AwardIndex.Add(awardIndex);
                    }
                    foreach (int difficulty in info.m_Difficulty)
                    {
                        // Each difficulty integer is cast to the enum without a range check, so an
                        // unknown value is kept as its raw number.
                        item.SceneDifficulty.Add((MitaTec.SceneDifficulty) difficulty);
                    }
                    foreach (bool flag in info.m_IsGet)
                    {
                        item.IsGet.Add(flag);
                    }
                    currentRole.MpveAward.Add(sceneType, item);
                    // The event carries no arguments. Listeners must read the updated MpveAward
                    // from the role.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x4290), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x41f6), new object[0]);
                }
            }
        }

        /// <summary>
        /// Copies newbie flags by position into the role's fixed-length array. Only the overlapping
        /// prefix is written: if the server sends 5 flags and the array holds 3, indices 0 to 2 are
        /// set and the rest are dropped. If the server sends fewer than the array holds, the
        /// remaining slots keep their old values. No event is published.
        /// </summary>
        private void HandleSyncNewbieFlag(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_SyncNewbieFlag flag = message.ProtoData as SyleDor.Msg_LC_SyncNewbieFlag;
            if (flag != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    for (int i = 0; i < flag.m_NewbieFlag.Count; i++)
                    {
                        // This bound check keeps a longer server list from indexing past the end
                        // of the local array.
                        if (i < currentRole.NewbieFlag.Length)
                        {
                            currentRole.NewbieFlag[i] = flag.m_NewbieFlag[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same prefix copy as the newbie flags, but for the action flag array. Extra server
        /// entries are ignored, unmatched local entries are left unchanged, and no event follows.
        /// </summary>
        private void HandleSyncNewbieActionFlag(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_SyncNewbieActionFlag flag = message.ProtoData as SyleDor.Msg_LC_SyncNewbieActionFlag;
            if (flag != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    for (int i = 0; i < flag.m_NewbieActionFlag.Count; i++)
                    {
                        if (i < currentRole.NewbieActionFlag.Length)
                        {
                            currentRole.NewbieActionFlag[i] = flag.m_NewbieActionFlag[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the guide flag value to the role's SetActionFlag and then publishes an event
        /// without arguments. Both steps are skipped when no role is loaded.
        /// </summary>
        private void HandleSyncGuideFlag(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_SyncGuideFlag flag = message.ProtoData as SyleDor.Msg_LC_SyncGuideFlag;
            if (flag != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    currentRole.SetActionFlag(flag.m_Flag);
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x42b6), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x2226), new object[0]);
                }
            }
        }

        /// <summary>
        /// Refreshes the role's arena summary: rank, chosen fight partners, remaining fights,
        /// purchase count and battle cooldown. It then publishes an event. The event is sent even
        /// when no role is loaded, but the state is updated only when a role exists.
        /// </summary>
        private void HandleArenaInfoResult(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_ArenaInfoResult result = message.ProtoData as SyleDor.Msg_LC_ArenaInfoResult;
            if (result != null)
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    // The query is stamped with the local clock, not a server time.
                    currentRole.ArenaStateInfo.LastInfoQueryTime = DateTime.Now;
                    currentRole.ArenaStateInfo.Rank = result.m_ArenaInfo.Rank;
                    // Rank and LastInfoQueryRank are both set from the same server value. This
                    // records the rank as it stood at the time of this query.
                    currentRole.ArenaStateInfo.LastInfoQueryRank = result.m_ArenaInfo.Rank;
                    // The partner list is rebuilt from scratch and holds only partner ids, not
                    // full partner objects.
                    currentRole.ArenaStateInfo.FightPartners.Clear();
                    foreach (SyleDor.PartnerDataMsg partnerMsg in result.m_ArenaInfo.FightParters)
                    {
                        currentRole.ArenaStateInfo.FightPartners.Add(partnerMsg.Id);
                    }
                    currentRole.ArenaStateInfo.LeftFightCount = result.m_LeftBattleCount;
                    currentRole.ArenaStateInfo.CurFightCountBuyTime = result.m_CurFightCountByTime;
                    // The server sends the cooldown remaining, and the client turns it into a
                    // fictitious last battle time. With BattleCd 600000 and 200000 left, num is
                    // 400000, so the last battle is placed 400000 ms ago and 200000 ms of cooldown
                    // remain. AddMilliseconds means both values are treated as milliseconds.
                    long num = currentRole.ArenaStateInfo.BaseConfig.BattleCd - result.m_BattleLeftCDTime;
                    if (result.m_BattleLeftCDTime <= 0L)
                    {
                        // When nothing is left (0 or negative), the last battle is placed BattleCd
                        // + 1 ms in the past, so the cooldown reads as fully elapsed.
                        num = currentRole.ArenaStateInfo.BaseConfig.BattleCd + 1;
                    }
                    currentRole.ArenaStateInfo.LastBattleServerTime = DateTime.Now.AddMilliseconds((double) -num);
                }
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x42e8), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[0]);
            }
        }

        /// <summary>
        /// Replaces the role's list of arena match groups, each made of three opponents. It records
        /// the rank and time of the query, then publishes an event. The event fires even when no
        /// role is loaded.
        /// </summary>
        private void HandleArenaMatchGroupResult(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_ArenaMatchGroupResult result = message.ProtoData as SyleDor.Msg_LC_ArenaMatchGroupResult;
            if (result != null)
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    currentRole.ArenaStateInfo.MatchGroups.Clear();
                    foreach (SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData data in result.m_MatchGroups)
                    {
                        MitaTec.MatchGroup item = new MitaTec.MatchGroup();
                        // ToArenaTargetInfo reads fields of its argument without a null check, so
                        // every group needs all three entries present.
                        item.One = this.ToArenaTargetInfo(data.One);
                        item.Two = this.ToArenaTargetInfo(data.Two);
                        item.Three = this.ToArenaTargetInfo(data.Three);
                        currentRole.ArenaStateInfo.MatchGroups.Add(item);
                    }
                    // The query rank is taken from the Rank stored by the latest arena info reply,
                    // not from this message.
                    currentRole.ArenaStateInfo.LastMatchGroupQueryRank = currentRole.ArenaStateInfo.Rank;
                    currentRole.ArenaStateInfo.LastMatchGroupQueryTime = DateTime.Now;
                }
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x430e), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[0]);
            }
        }

        /// <summary>
        /// Handles the server's answer to a challenge request. A non-zero result code is forwarded
        /// to listeners and nothing else changes. On success the challenge is recorded and the
        /// client asks to enter the play map.
        /// </summary>
        private void HandleArenaStartChallengeResult(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_ArenaStartCallengeResult result = message.ProtoData as SyleDor.Msg_LC_ArenaStartCallengeResult;
            if (result != null)
            {
                if (result.m_ResultCode != 0)
                {
                    // On failure the event carries the result code as its only argument.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x3524), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[] { result.m_ResultCode });
                }
                else
                {
                    // CurrentRole is used here without a null check, so a successful reply
                    // requires a loaded role.
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    MitaTec.ArenaTargetInfo info = this.ToArenaTargetInfo(result.TargetInfo);
                    if (info == null)
                    {
                        MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x4336), new object[] { result.m_TargetGuid });
                    }
                    else
                    {
                        // The order matters: the target and sign are stored on the arena state,
                        // the scene subtype is set and the property key is taken from m_Prime, all
                        // before the map entry request, so that state is in place when the map is
                        // entered.
                        currentRole.ArenaStateInfo.StartChallenge(info, result.m_Sign);
                        currentRole.PvapSubType = MitaTec.PvapScene_SubType.kArena;
                        MitaTec.LobbyClient.Instance.PropertyKey = result.m_Prime;
                        // The map entry request uses a fixed map id.
                        MitaTec.GameControler.EnterToPlayMapRequest(0xbba);
                        // The success path publishes the same event as the failure path, with
                        // result code 0.
                        MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x3524), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[] { result.m_ResultCode });
                    }
                }
            }
        }

        /// <summary>
        /// Records one finished challenge at the front of the role's history and trims the list to
        /// its maximum length. It then lets the arena state apply the outcome. This handler
        /// publishes no event itself.
        /// </summary>
        private void HandleArenaChallengeResult(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_ArenaChallengeResult result = message.ProtoData as SyleDor.Msg_LC_ArenaChallengeResult;
            if (result != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    MitaTec.ArenaStateInfo arenaStateInfo = currentRole.ArenaStateInfo;
                    MitaTec.ChallengeInfo item = this.ToChallengeInfo(result.m_ChallengeInfo);
                    // Inserting at index 0 keeps the history newest first, so trimming from the
                    // tail drops the oldest entries.
                    arenaStateInfo.ChallengeHistory.Insert(0, item);
                    // 10 is the fallback used only when the base config with id 1 is missing.
                    int maxHistoryCount = 10;
                    MitaTec.ArenaBaseConfig arenaBaseConfig = MitaTec.ArenaBaseConfigProvider.Instance.GetArenaBaseConfig(1);
                    if (arenaBaseConfig != null)
                    {
                        maxHistoryCount = arenaBaseConfig.MaxHistoryCount;
                    }
                    int count = arenaStateInfo.ChallengeHistory.Count;
                    if (count > maxHistoryCount)
                    {
                        // Example: 11 entries with a maximum of 10 gives RemoveRange(10, 1), which
                        // drops the single oldest entry.
                        arenaStateInfo.ChallengeHistory.RemoveRange(maxHistoryCount, count - maxHistoryCount);
                    }
                    // DealChallengeResult runs after the history is updated and receives the same
                    // converted item.
                    arenaStateInfo.DealChallengeResult(item);
                }
            }
        }

        /// <summary>
        /// Rebuilds the arena ranking list from the message and stamps the query with the local
        /// time and the current rank. CurrentRole is not checked for null here, so a loaded role is
        /// assumed.
        /// </summary>
        private void HandleArenaQueryRankResult(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_LC_ArenaQueryRankResult result = message.ProtoData as SyleDor.Msg_LC_ArenaQueryRankResult;
            if (result != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                currentRole.ArenaStateInfo.LastTopQueryTime = DateTime.Now;
                // The rank recorded for this query is the role's stored Rank, not a value from
                // this reply.
                currentRole.ArenaStateInfo.LastTopQueryRank = currentRole.ArenaStateInfo.Rank;
                currentRole.ArenaStateInfo.RankList.Clear();
                foreach (SyleDor.ArenaInfoMsg rankMsg in result.RankMsg)
                {
                    currentRole.ArenaStateInfo.RankList.Add(this.ToArenaTargetInfo(rankMsg));
                }
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x438c), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[0]);
            }
        }

        /// <summary>
        /// Replaces the role's arena fight partners with the server's list. The old list is cleared
        /// before Result is checked, so a non-zero Result leaves the list empty. The event is
        /// published in both cases.
        /// </summary>
        private void HandleArenaChangePartnerResult(LobbyMessaging.LobbyJsonMessage message)
        {
            SyleDor.Msg_LC_ArenaChangePartnerResult result = message.ProtoData as SyleDor.Msg_LC_ArenaChangePartnerResult;
            if (result != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                currentRole.ArenaStateInfo.FightPartners.Clear();
                MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                if (result.Result == 0)
                {
                    for (int i = 0; i < result.Partners.Count; i++)
                    {
                        // Unlike the arena info handler, the partners here are copied from a plain
                        // list taken directly from the reply.
                        currentRole.ArenaStateInfo.FightPartners.Add(result.Partners[i]);
                    }
                }
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x43b2), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[0]);
            }
        }

        /// <summary>
        /// Replaces the whole challenge history with the server's list, in the order received. It
        /// then marks the history as fetched and publishes an event. This path does not trim the
        /// list to the configured maximum length.
        /// </summary>
        private void HandleArenaQueryHistoryResult(LobbyMessaging.LobbyJsonMessage message)
        {
            SyleDor.Msg_LC_ArenaQueryHistoryResult result = message.ProtoData as SyleDor.Msg_LC_ArenaQueryHistoryResult;
            if (result != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                List<MitaTec.ChallengeInfo> challengeHistory = currentRole.ArenaStateInfo.ChallengeHistory;
                challengeHistory.Clear();
                for (int i = 0; i < result.ChallengeHistory.Count; i++)
                {
                    SyleDor.ChallengeInfoData data = result.ChallengeHistory[i];
                    challengeHistory.Add(this.ToChallengeInfo(data));
                }
                // Clearing IsNeedQueryHistory records that the local history now matches the
                // server.
                currentRole.ArenaStateInfo.IsNeedQueryHistory = false;
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x43e2), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[0]);
            }
        }

        /// <summary>
        /// Converts one wire challenge record into a ChallengeInfo, converting both sides with
        /// ToChallengeEntityInfo.
        /// </summary>
        private MitaTec.ChallengeInfo ToChallengeInfo(SyleDor.ChallengeInfoData data)
        {
            MitaTec.ChallengeInfo info = new MitaTec.ChallengeInfo();
            info.Challenger = this.ToChallengeEntityInfo(data.Challenger);
            info.Target = this.ToChallengeEntityInfo(data.Target);
            info.IsChallengerSuccess = data.IsChallengeSuccess;
            // The one-argument DateTime constructor reads EndTime as a tick count, and the
            // resulting value has an unspecified DateTimeKind.
            info.ChallengeEndTime = new DateTime(data.EndTime);
            return info;
        }

        /// <summary>
        /// Copies one challenge participant's stats and builds a fresh DamageInfo for each partner
        /// damage entry, in message order.
        /// </summary>
        private MitaTec.ChallengeEntityInfo ToChallengeEntityInfo(SyleDor.ChallengeEntityData data)
        {
            MitaTec.ChallengeEntityInfo entity = new MitaTec.ChallengeEntityInfo();
            entity.Guid = data.Guid;
            entity.Level = data.Level;
            entity.HeroId = data.HeroId;
            entity.NickName = data.NickName;
            entity.FightScore = data.FightScore;
            entity.Rank = data.Rank;
            entity.UserDamage = data.UserDamage;
            // The entity is brand new, so this Clear only matters if the constructor pre-fills the
            // list.
            entity.PartnerDamage.Clear();
            for (int i = 0; i < data.PartnerDamage.Count; i++)
            {
                MitaTec.DamageInfo damage = new MitaTec.DamageInfo();
                damage.OwnerId = data.PartnerDamage[i].OwnerId;
                damage.Damage = data.PartnerDamage[i].Damage;
                entity.PartnerDamage.Add(damage);
            }
            return entity;
        }

        /// <summary>
        /// Builds a full client-side view of an arena opponent from a wire record: partners,
        /// equipment, gems, magics, refines, skills, legacies, soul items, talents and fashions. It
        /// always returns a new object and never null. Partners whose id has no PartnerConfig are
        /// skipped, so partner lists can be shorter than the message's lists.
        /// </summary>
        private MitaTec.ArenaTargetInfo ToArenaTargetInfo(SyleDor.ArenaInfoMsg data)
        {
            MitaTec.ArenaTargetInfo target = new MitaTec.ArenaTargetInfo();
            target.Guid = data.Guid;
            target.HeroId = data.HeroId;
            target.Level = data.Level;
            target.Rank = data.Rank;
            target.Nickname = data.NickName;
            target.TitleId = data.TitleId;
            target.FightingScore = data.FightScore;
            target.VipMedalId = data.VipMedalId;
            // ActivePartners is only touched when the message carries at least one entry.
            // Otherwise it keeps whatever the constructor gave it.
            if ((data.ActivePartners != null) && (data.ActivePartners.Count > 0))
            {
                target.ActivePartners.Clear();
                for (int i = 0; i < data.ActivePartners.Count; i++)
                {
                    MitaTec.PartnerConfig activeConfig = MitaTec.PartnerConfigProvider.Instance.GetPartnerConfig(data.ActivePartners[i].Id);
                    if (activeConfig != null)
                    {
                        MitaTec.PartnerInfo activePartner = new MitaTec.PartnerInfo(activeConfig);
                        activePartner.CurAdditionLevel = data.ActivePartners[i].AdditionLevel;
                        activePartner.CurSkillStage = data.ActivePartners[i].SkillStage;
                        target.ActivePartners.Add(activePartner);
                    }
                }
            }
            // Equipment is written by position into the fixed Equips array starting at slot 0. The
            // message must not carry more entries than the array holds.
            int index = 0;
            foreach (SyleDor.PartnerDataMsg partnerMsg in data.FightParters)
            {
                MitaTec.PartnerConfig partnerConfig = MitaTec.PartnerConfigProvider.Instance.GetPartnerConfig(partnerMsg.Id);
                if (partnerConfig != null)
                {
                    MitaTec.PartnerInfo partner = new MitaTec.PartnerInfo(partnerConfig);
                    partner.CurAdditionLevel = partnerMsg.AdditionLevel;
                    partner.CurSkillStage = partnerMsg.SkillStage;
                    target.FightPartners.Add(partner);
                }
            }
            foreach (SyleDor.ItemDataMsg equipMsg in data.EquipInfo)
            {
                // CreateTime is parsed with ParseExact using a fixed format and a null provider,
                // which means the current culture is used. A string that does not match the format
                // throws FormatException out of the handler.
                MitaTec.ItemDataInfo equip = new MitaTec.ItemDataInfo(0) {
                    ItemId = equipMsg.ItemId,
                    Level = equipMsg.Level,
                    RandomProperty = equipMsg.AppendProperty,
                    EnhanceStarLevel = equipMsg.EnhanceStarLevel,
                    StrengthLevel = equipMsg.StrengthLevel,
                    IsCanTrade = equipMsg.IsCanTrade,
                    CreateTime = DateTime.ParseExact(equipMsg.CreateTime, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xcee), null)
                };
                target.Equips[index++] = equip;
            }
            // Gems become a list of id lists, one per message entry. Null entries, or entries with
            // a null ItemId list, are skipped, so later gem groups move up a position.
            target.Gems.Clear();
            for (int j = 0; j < data.Gems.Count; j++)
            {
                if ((data.Gems[j] != null) && (data.Gems[j].ItemId != null))
                {
                    List<int> gemIds = new List<int>();
                    for (int k = 0; k < data.Gems[j].ItemId.Count; k++)
                    {
                        gemIds.Add(data.Gems[j].ItemId[k]);
                    }
                    target.Gems.Add(gemIds);
                }
            }
            target.Magics.Clear();
            for (int m = 0; m < data.Magics.Count; m++)
            {
                // Values that are zero or negative are stored as 0 so that positions still line
                // up. For example, [-1, 5] becomes [0, 5].
                int magic = 0;
                if (data.Magics[m] > 0)
                {
                    magic = data.Magics[m];
                }
                target.Magics.Add(magic);
            }
            target.Refines.Clear();
            for (int n = 0; n < data.Refines.Count; n++)
            {
                // Refines use the same clamping: any value at or below zero becomes 0, and the
                // slot is kept.
                int refine = 0;
                if (data.Refines[n] > 0)
                {
                    refine = data.Refines[n];
                }
                target.Refines.Add(refine);
            }
            foreach (SyleDor.SkillDataInfo skillMsg in data.ActiveSkills)
            {
                MitaTec.SkillInfo skill = new MitaTec.SkillInfo(skillMsg.ID, 0) {
                    SkillLevel = skillMsg.Level
                };
                // Only the first preset receives the slot position sent by the server.
                skill.Postions.Presets[0] = (MitaTec.SlotPosition) skillMsg.Postions;
                target.Skills.Add(skill);
            }
            // The index is reset so legacy items fill the Legacys array from slot 0. The same
            // length rule as for Equips applies.
            index = 0;
            foreach (SyleDor.LegacyDataMsg legacyMsg in data.LegacyAttr)
            {
                MitaTec.ItemDataInfo legacy = new MitaTec.ItemDataInfo(0) {
                    ItemId = legacyMsg.ItemId,
                    Level = legacyMsg.Level,
                    IsUnlock = legacyMsg.IsUnlock,
                    RandomProperty = legacyMsg.AppendProperty
                };
                target.Legacys[index++] = legacy;
            }
            foreach (SyleDor.XSoulDataMsg xSoulMsg in data.XSouls)
            {
                MitaTec.ArenaXSoulInfo xSoul = new MitaTec.ArenaXSoulInfo {
                    ItemId = xSoulMsg.ItemId,
                    Level = xSoulMsg.Level,
                    ModelLevel = xSoulMsg.ModelLevel,
                    Experience = xSoulMsg.Experience
                };
                target.XSoulInfo.Add(xSoul);
            }
            foreach (SyleDor.TalentDataMsg talentMsg in data.Talents)
            {
                MitaTec.TalentCardInfo talent = new MitaTec.TalentCardInfo {
                    ItemGuid = talentMsg.ItemGuid,
                    ItemId = talentMsg.ItemId,
                    Level = talentMsg.Level,
                    Experience = talentMsg.Experience,
                    Slot = (MitaTec.EquipSlot) talentMsg.Slot
                };
                target.TalentInfo.Add(talent);
            }
            foreach (SyleDor.FashionSynMsg fashionMsg in data.Fashions)
            {
                MitaTec.FashionDataInfo fashion = new MitaTec.FashionDataInfo {
                    ItemID = fashionMsg.FashionId
                };
                // FashionInfo and FashionHide are appended together, so each hide flag stays at
                // the same index as its fashion entry.
                target.FashionInfo.Add(fashion);
                target.FashionHide.Add(fashionMsg.IsHide);
            }
            return target;
        }

        /// <summary>
        /// Applies the result of an equipment compound locally. On success it removes the consumed
        /// part and material items from the role's inventory, then publishes the result code and
        /// the target item id.
        /// </summary>
        private void HandleCompoundEquipResult(LobbyMessaging.LobbyJsonMessage message)
        {
            // This event, carrying false, is published before the payload is even checked, so it
            // fires for every call, including a mismatched message.
            MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x314e), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x9d8), new object[] { false });
            _ = message.Json;
            SyleDor.Msg_LC_CompoundEquipResult result = message.ProtoData as SyleDor.Msg_LC_CompoundEquipResult;
            if (result != null)
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    MitaTec.GeneralOperationResult operationResult = (MitaTec.GeneralOperationResult) result.m_Result;
                    if (operationResult == MitaTec.GeneralOperationResult.SUCCESS)
                    {
                        MitaTec.ItemCompoundConfig config = MitaTec.ItemCompoundConfigProvider.Instance.GetItemCompoundConfig(result.m_ItemId);
                        if (config == null)
                        {
                            // When no compound config exists for the item, the handler returns
                            // early and the result event at the end is not published.
                            return;
                        }
                        MitaTec.ItemDataInfo itemData = currentRole.GetItemData(result.m_PartId, 0);
                        if (itemData != null)
                        {
                            // An exact match deletes the stack; otherwise it is reduced by the
                            // part count. For example, holding 5 with 5 needed deletes the item,
                            // while holding 8 reduces it by 5.
                            if (itemData.ItemNum == config.m_PartNum)
                            {
                                currentRole.DelItemData(itemData.ItemId, 0);
                            }
                            else
                            {
                                currentRole.ReduceItemData(itemData.ItemId, 0, config.m_PartNum);
                            }
                        }
                        MitaTec.ItemDataInfo material = currentRole.GetItemData(config.m_MaterialId, 0);
                        // Material is consumed only when the config asks for a positive amount and
                        // the role actually holds some.
                        if ((material != null) && (config.m_MaterialNum > 0))
                        {
                            if (material.ItemNum == config.m_MaterialNum)
                            {
                                currentRole.DelItemData(material.ItemId, 0);
                            }
                            else
                            {
                                currentRole.ReduceItemData(material.ItemId, 0, config.m_MaterialNum);
                            }
                        }
                    }
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x440e), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x4434), new object[] { operationResult, result.m_ItemId });
                }
            }
        }

        /// <summary>
        /// Applies a talent card combination result. On success, each listed part is looked up by
        /// guid and the matching count is split off it, then an event reports the result and the
        /// gained item id.
        /// </summary>
        private void HandleCombinTalentCardResult(LobbyMessaging.LobbyJsonMessage message)
        {
            _ = message.Json;
            SyleDor.Msg_CL_CombinTalentCardResult result = message.ProtoData as SyleDor.Msg_CL_CombinTalentCardResult;
            if (result != null)
            {
                if (MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    MitaTec.GeneralOperationResult operationResult = (MitaTec.GeneralOperationResult) result.m_Result;
                    if (operationResult == MitaTec.GeneralOperationResult.SUCCESS)
                    {
                        for (int i = 0; i < result.m_PartGuid.Count; i++)
                        {
                            MitaTec.ItemDataInfo itemData = currentRole.GetItemData(result.m_PartGuid[i]);
                            if (itemData != null)
                            {
                                // m_PartGuid and m_ItemNum are read at the same index, so
                                // m_ItemNum must be at least as long as m_PartGuid.
                                currentRole.DepartItemData(result.m_PartGuid[i], result.m_ItemNum[i]);
                            }
                        }
                    }
                    // Unlike the compound handler, the result is sent as an int rather than as the
                    // enum value.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x4448), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x4434), new object[] { (int) operationResult, result.m_gainItemId });
                }
            }
        }

        /// <summary>
        /// Applies a purchase of extra arena fights. On success it sets the new fight count and
        /// purchase count, then deducts the cost. The event reporting result, purchase count and
        /// fight count is published in every case.
        /// </summary>
        private void HandleArenaBuyFightCountResult(LobbyMessaging.LobbyJsonMessage message)
        {
            SyleDor.Msg_LC_ArenaBuyFightCountResult result = message.ProtoData as SyleDor.Msg_LC_ArenaBuyFightCountResult;
            if (result != null)
            {
                if (result.Result == 0)
                {
                    MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                    currentRole.ArenaStateInfo.LeftFightCount = result.CurFightCount;
                    currentRole.ArenaStateInfo.CurFightCountBuyTime = result.CurBuyTime;
                    // The price comes from the config for the new purchase count, since CurBuyTime
                    // has already been updated from the reply.
                    MitaTec.ArenaBuyFightCountConfig config = MitaTec.ArenaBuyFightCountConfigProvider.Instance.GetArenaBuyFightCountConfig(result.CurBuyTime);
                    if (config != null)
                    {
                        if (currentRole.Gold >= config.Cost)
                        {
                            currentRole.Gold -= config.Cost;
                        }
                        else
                        {
                            // Gold is spent first and the shortfall is taken from GoldCash. For
                            // example, with Gold 30 and a cost of 50, Gold becomes 0 and GoldCash
                            // drops by 20.
                            int num = config.Cost - currentRole.Gold;
                            currentRole.Gold = 0;
                            currentRole.GoldCash -= num;
                        }
                    }
                }
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0x4478), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(0xbec), new object[] { result.Result, result.CurBuyTime, result.CurFightCount });
            }
        }

        /// <summary>
        /// Replaces the role's skill list with the server's skills, placing each skill's slot
        /// position in preset 0. A null or empty list leaves the existing skills untouched.
        /// CurrentRole is dereferenced without a check, so a loaded role is assumed.
        /// </summary>
        private void HandleSyncSkillInfos(LobbyMessaging.LobbyJsonMessage message)
        {
            SyleDor.Msg_LC_SyncSkillInfos result = message.ProtoData as SyleDor.Msg_LC_SyncSkillInfos;
            if (result != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                if ((result.m_Skills != null) && ((result.m_Skills.Count > 0) && (currentRole.SkillInfos != null)))
                {
                    currentRole.SkillInfos.Clear();
                    int count = result.m_Skills.Count;
                    for (int i = 0; i < count; i++)
                    {
                        int skillId = result.m_Skills[i].ID;
                        MitaTec.SkillInfo skill = new MitaTec.SkillInfo(skillId, 0);
                        skill.SkillLevel = result.m_Skills[i].Level;
                        skill.Postions.Presets[0] = (MitaTec.SlotPosition) result.m_Skills[i].Postions;
                        currentRole.SkillInfos.Add(skill);
                    }
                }
            }
        }
    }
}
