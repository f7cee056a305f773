/*
 * Applies lobby server replies about mail, expedition resets, the Midas Touch purchase, the
 * exchange shop and newbie guides to the current role's client-side state, then notifies the
 * display layer. Each handler takes a LobbyJsonMessage, reads either its Json or its ProtoData,
 * writes into the RoleInfo held by LobbyClient.Instance.CurrentRole, and raises events through
 * GfxForLogicThread.PublishGfxEvent. Most publishes happen only when WorldSystem reports a pure
 * client scene. The exchange handlers share state: HandleGetAllExchangeGoodsResult fills
 * ExchangeOriginalData, and the purchase and refresh handlers look goods up in it. A purchase or
 * refresh reply therefore only updates state for goods loaded by an earlier goods-list reply.
 */
using System;
using MitaTec;
using SyleDor;
using LitJson;
using System.Collections.Generic;
namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
    {
        /// <summary>
        /// Handles the notice that new mail has arrived. The payload is not stored; the handler
        /// only publishes an event with no arguments so the display can react.
        /// </summary>
        private void HandleNewMailNotice(LobbyMessaging.LobbyJsonMessage message)
        {
            var userInfo = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
            // With no local user there is nobody to notify, so the handler stops before touching
            // the JSON.
            if (userInfo == null)
            {
                return;
            }
            LitJson.JsonData jsonData = message.Json;
            JsonDataExtensions.JsonDataExtensions2.GetULong(jsonData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            // Outside a pure client scene no display event is raised, so this notice has no
            // visible effect there.
            if (MitaTec.WorldSystem.Instance.IsPureClientScene())
            {
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(15998), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16038), new object[0]);
            }
        }
        /// <summary>
        /// Rebuilds the role's mail list from the JSON array under the looked-up key, then
        /// publishes the whole list. Nothing happens without a current role or when its MailInfos
        /// collection is null.
        /// </summary>
        private void HandleMailListResult(LobbyMessaging.LobbyJsonMessage message)
        {
            LitJson.JsonData jsonData = message.Json;
            JsonDataExtensions.JsonDataExtensions2.GetULong(jsonData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
            JsonData jsonData2 = jsonData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16050)];
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                if (currentRole.MailInfos != null)
                {
                    // The old mail list is replaced only when the reply holds a non-empty array.
                    // An empty array or a non-array value leaves the existing mails untouched, and
                    // they are published again below if there are any.
                    if (jsonData2.IsArray && jsonData2.Count > 0)
                    {
                        currentRole.MailInfos.Clear();
                        int count = jsonData2.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // Null entries are skipped, so the rebuilt list can hold fewer mails
                            // than the array had entries.
                            if (jsonData2[i] != null)
                            {
                                global::MitaTec.MailInfo mailInfo = new global::MitaTec.MailInfo();
                                mailInfo.m_AlreadyRead = JsonDataExtensions.JsonDataExtensions2.GetBool(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16068));
                                mailInfo.m_MailGuid = JsonDataExtensions.JsonDataExtensions2.GetULong(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16098));
                                mailInfo.m_Title = JsonDataExtensions.JsonDataExtensions2.GetString(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16122));
                                // The title, text and sender strings are each run through
                                // Dict.Parse after being read, so the stored values are the parsed
                                // text rather than the raw server strings.
                                mailInfo.m_Title = global::Dict.Parse(mailInfo.m_Title);
                                mailInfo.m_Module = (ModuleMailTypeEnum)JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16140));
                                // DateTime.Parse uses the current culture and throws
                                // FormatException on text it cannot read, which would end this
                                // handler partway through the list.
                                mailInfo.m_SendTime = System.DateTime.Parse(JsonDataExtensions.JsonDataExtensions2.GetString(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16160)));
                                mailInfo.m_Text = JsonDataExtensions.JsonDataExtensions2.GetString(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16184));
                                mailInfo.m_Text = global::Dict.Parse(mailInfo.m_Text);
                                mailInfo.m_Money = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16200));
                                mailInfo.m_Gold = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16218));
                                mailInfo.m_Stamina = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16234));
                                mailInfo.m_Sender = JsonDataExtensions.JsonDataExtensions2.GetString(jsonData2[i], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16256));
                                mailInfo.m_Sender = global::Dict.Parse(mailInfo.m_Sender);
                                JsonData jsonData3 = jsonData2[i][vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16276)];
                                // m_Items is assigned only when the attachment value is a
                                // non-empty array. For a mail with no attachments the field keeps
                                // whatever MailInfo starts with.
                                if (jsonData3 != null && jsonData3.IsArray)
                                {
                                    if (jsonData3.Count > 0)
                                    {
                                        mailInfo.m_Items = new System.Collections.Generic.List<global::MitaTec.MailItem>();
                                        mailInfo.m_Items.Clear();
                                        for (int j = 0; j < jsonData3.Count; j++)
                                        {
                                            if (jsonData3[j] != null)
                                            {
                                                global::MitaTec.MailItem item = new global::MitaTec.MailItem();
                                                item.m_ItemId = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData3[j], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12950));
                                                item.m_ItemNum = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData3[j], vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12970));
                                                mailInfo.m_Items.Add(item);
                                            }
                                        }
                                    }
                                }
                                currentRole.MailInfos.Add(mailInfo);
                            }
                        }
                    }
                    // The count is taken after the rebuild, so an empty reply still publishes the
                    // previous mails when some were already held.
                    int count2 = currentRole.MailInfos.Count;
                    if (count2 > 0 && MitaTec.WorldSystem.Instance.IsPureClientScene())
                    {
                        MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16294), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16038), new object[]
                        {
                            currentRole.MailInfos
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Applies the server's reply to an expedition reset. On success it overwrites the role's
        /// expedition stats, partners and the tollgate at the current schedule, then publishes
        /// events. On failure, or with no current role, it stores only the schedule and reset count
        /// and reports the result.
        /// </summary>
        private void HandleExpeditionResetResult(LobbyMessaging.LobbyJsonMessage message)
        {
            LitJson.JsonData jdata = message.Json;
            Msg_LC_ExpeditionResetResult msg_LC_ExpeditionResetResult = message.ProtoData as Msg_LC_ExpeditionResetResult;
            // Only a payload of the expected protobuf type is handled; any other ProtoData ends
            // the handler silently.
            if (msg_LC_ExpeditionResetResult != null)
            {
                JsonDataExtensions.JsonDataExtensions2.GetULong(jdata, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776));
                int hp = msg_LC_ExpeditionResetResult.m_Hp;
                int mp = msg_LC_ExpeditionResetResult.m_Mp;
                int rage = msg_LC_ExpeditionResetResult.m_Rage;
                int schedule = msg_LC_ExpeditionResetResult.m_Schedule;
                bool isUnlock = msg_LC_ExpeditionResetResult.m_IsUnlock;
                int curResetCount = msg_LC_ExpeditionResetResult.m_CurResetCount;
                int lastAchievedSchedule = msg_LC_ExpeditionResetResult.LastAchievedSchedule;
                global::MitaTec.GeneralOperationResult generalOperationResult = (global::MitaTec.GeneralOperationResult)msg_LC_ExpeditionResetResult.m_Result;
                // The else branch below runs both when the result is not a success and when there
                // is no current role. A success with a role whose GetExpeditionInfo returns null
                // publishes nothing at all.
                if (generalOperationResult == global::MitaTec.GeneralOperationResult.GOR_Succeded && global::MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    global::MitaTec.ExpeditionPlayerInfo expeditionInfo = global::MitaTec.LobbyClient.Instance.CurrentRole.GetExpeditionInfo();
                    if (expeditionInfo != null)
                    {
                        // Reset runs before the new values are written, so any field the reply
                        // does not carry falls back to its reset value instead of keeping stale
                        // data.
                        expeditionInfo.Reset();
                        expeditionInfo.Hp = hp;
                        expeditionInfo.Mp = mp;
                        expeditionInfo.IsUnlock = isUnlock;
                        expeditionInfo.Rage = rage;
                        var art = msg_LC_ExpeditionResetResult.Partners;
                        // Partners are copied by index only up to the length of the local Partners
                        // array. For example, with four server partners and a three-slot array the
                        // fourth is ignored. Empty slots get a new ExpeditionPartnerInfo before
                        // being reset and filled.
                        if (art != null && art.Count > 0)
                        {
                            for (int i = 0; i < art.Count; i++)
                            {
                                if (i < expeditionInfo.Partners.Length)
                                {
                                    if (expeditionInfo.Partners[i] == null)
                                    {
                                        expeditionInfo.Partners[i] = new global::MitaTec.ExpeditionPartnerInfo();
                                    }
                                    expeditionInfo.Partners[i].Reset();
                                    expeditionInfo.Partners[i].Id = art[i].Id;
                                    expeditionInfo.Partners[i].Hp = art[i].Hp;
                                }
                            }
                        }
                        expeditionInfo.Schedule = schedule;
                        expeditionInfo.CurResetCount = curResetCount;
                        expeditionInfo.LastAchievedSchedule = lastAchievedSchedule;
                        // At schedule 0 with positive hp, Hp, Mp and Rage are replaced by 1000,
                        // overriding the server values stored just above. This happens only when a
                        // local user exists.
                        if (schedule == 0 && hp > 0)
                        {
                            global::MitaTec.UserInfo userInfo = global::MitaTec.WorldSystem.Instance.GetLocalUserInfo();
                            if (userInfo != null)
                            {
                                expeditionInfo.Hp = 1000;
                                expeditionInfo.Mp = 1000;
                                expeditionInfo.Rage = 1000;
                            }
                        }
                        // Tollgate data is written only for the slot at index schedule, and only
                        // when schedule is inside the local Tollgates array. For example, schedule
                        // 2 with five tollgates updates Tollgates[2].
                        if (msg_LC_ExpeditionResetResult.Tollgates != null && schedule < expeditionInfo.Tollgates.Length)
                        {
                            global::MitaTec.ExpeditionPlayerInfo.TollgateData tollgateData = expeditionInfo.Tollgates[schedule];
                            if (tollgateData != null)
                            {
                                List<bool> isAcceptedAward = msg_LC_ExpeditionResetResult.Tollgates.IsAcceptedAward;
                                if (isAcceptedAward != null && isAcceptedAward.Count > 0)
                                {
                                    int count = isAcceptedAward.Count;
                                    // Award flags are applied to every tollgate, not only the
                                    // current one, but only when the server list has exactly as
                                    // many entries as the local array. A length mismatch leaves
                                    // all flags as they were.
                                    if (expeditionInfo.Tollgates.Length == count)
                                    {
                                        for (int i = 0; i < count; i++)
                                        {
                                            expeditionInfo.Tollgates[i].IsAcceptedAward = isAcceptedAward[i];
                                        }
                                    }
                                }
                                global::MitaTec.EnemyType type = (global::MitaTec.EnemyType)msg_LC_ExpeditionResetResult.Tollgates.Type;
                                tollgateData.Type = type;
                                tollgateData.IsFinish = msg_LC_ExpeditionResetResult.Tollgates.IsFinish;
                                // The post-result, animation and clear flags are reset for the
                                // current tollgate, so a new fight at this stage starts with them
                                // all false.
                                tollgateData.IsPostResult = false;
                                tollgateData.IsPlayAnim = false;
                                tollgateData.IsDoClear = false;
                                // Boss and monster stages are filled from enemy id and attribute
                                // lists. Any other type is treated as a stage built from other
                                // players' images.
                                if (global::MitaTec.EnemyType.ET_Boss == type || type == global::MitaTec.EnemyType.ET_Monster)
                                {
                                    List<int> enemyArray = msg_LC_ExpeditionResetResult.Tollgates.EnemyArray;
                                    List<int> enemyAttrArray = msg_LC_ExpeditionResetResult.Tollgates.EnemyAttrArray;
                                    // Enemy ids and attributes are paired by index, so they are
                                    // copied only when both are non-empty and of equal length.
                                    // Otherwise the three tollgate lists keep their previous
                                    // contents.
                                    if (enemyArray != null && enemyArray.Count > 0 && enemyAttrArray != null && enemyAttrArray.Count > 0 && enemyArray.Count == enemyAttrArray.Count)
                                    {
                                        tollgateData.EnemyList.Clear();
                                        tollgateData.EnemyAttrList.Clear();
                                        tollgateData.UserImageList.Clear();
                                        for (int j = 0; j < enemyArray.Count; j++)
                                        {
                                            tollgateData.EnemyList.Add(enemyArray[j]);
                                            tollgateData.EnemyAttrList.Add(enemyAttrArray[j]);
                                        }
                                    }
                                }
                                else if (msg_LC_ExpeditionResetResult.Tollgates.UserImageArray != null && msg_LC_ExpeditionResetResult.Tollgates.UserImageArray.Count > 0)
                                {
                                    tollgateData.EnemyList.Clear();
                                    tollgateData.UserImageList.Clear();
                                    tollgateData.EnemyAttrList.Clear();
                                    int count2 = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray.Count;
                                    for (int j = 0; j < count2; j++)
                                    {
                                        if (msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j] != null)
                                        {
                                            global::MitaTec.ExpeditionImageInfo expeditionImageInfo = new global::MitaTec.ExpeditionImageInfo();
                                            expeditionImageInfo.Guid = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Guid;
                                            expeditionImageInfo.HeroId = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].HeroId;
                                            expeditionImageInfo.Nickname = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Nickname;
                                            expeditionImageInfo.TitleId = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].TitleId;
                                            expeditionImageInfo.Level = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Level;
                                            expeditionImageInfo.FightingScore = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].FightingScore;
                                            expeditionImageInfo.VipMedalId = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].VipMedalId;
                                            var equipInfo = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].EquipInfo;
                                            if (equipInfo != null && equipInfo.Count > 0)
                                            {
                                                // Equipment entries are written into Equips by the
                                                // same index k as in the server list, so slot
                                                // positions follow the server's order.
                                                for (int k = 0; k < equipInfo.Count; k++)
                                                {
                                                    expeditionImageInfo.Equips[k] = new global::MitaTec.ItemDataInfo(0);
                                                    expeditionImageInfo.Equips[k].ItemId = equipInfo[k].ItemId;
                                                    expeditionImageInfo.Equips[k].Level = equipInfo[k].Level;
                                                    expeditionImageInfo.Equips[k].ItemNum = equipInfo[k].Num;
                                                    expeditionImageInfo.Equips[k].RandomProperty = equipInfo[k].AppendProperty;
                                                    expeditionImageInfo.Equips[k].EnhanceStarLevel = equipInfo[k].EnhanceStarLevel;
                                                    expeditionImageInfo.Equips[k].StrengthLevel = equipInfo[k].StrengthLevel;
                                                    expeditionImageInfo.Equips[k].IsCanTrade = equipInfo[k].IsCanTrade;
                                                    // The creation time must match the looked-up exact
                                                    // format. With a null format provider the current
                                                    // culture is used, and text that does not match
                                                    // throws FormatException.
                                                    expeditionImageInfo.Equips[k].CreateTime = DateTime.ParseExact(equipInfo[k].CreateTime, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                                                }
                                            }
                                            var gems = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Gems;
                                            if (gems != null && gems.Count > 0)
                                            {
                                                for (int k = 0; k < gems.Count; k++)
                                                {
                                                    // A list is added for every gem entry, and null
                                                    // entries or null id lists give an empty one. This
                                                    // keeps Gems aligned by index with the server's gem
                                                    // entries.
                                                    List<int> list = new System.Collections.Generic.List<int>();
                                                    if (gems[k] != null && gems[k].ItemId != null)
                                                    {
                                                        for (int l = 0; l < gems[k].ItemId.Count; l++)
                                                        {
                                                            list.Add(gems[k].ItemId[l]);
                                                        }
                                                    }
                                                    expeditionImageInfo.Gems.Add(list);
                                                }
                                            }
                                            var magics = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Magics;
                                            if (magics != null && magics.Count > 0)
                                            {
                                                for (int k = 0; k < magics.Count; k++)
                                                {
                                                    int item = 0;
                                                    // Values of zero or below are stored as 0, so the
                                                    // count and order of magic slots still match the
                                                    // server list. For example, [5, -1, 7] becomes [5,
                                                    // 0, 7]. Refines are treated the same way.
                                                    if (magics[k] > 0)
                                                    {
                                                        item = magics[k];
                                                    }
                                                    expeditionImageInfo.Magics.Add(item);
                                                }
                                            }
                                            var refines = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Refines;
                                            if (refines != null && refines.Count > 0)
                                            {
                                                for (int k = 0; k < refines.Count; k++)
                                                {
                                                    int item2 = 0;
                                                    if (refines[k] > 0)
                                                    {
                                                        item2 = refines[k];
                                                    }
                                                    expeditionImageInfo.Refines.Add(item2);
                                                }
                                            }
                                            var skillInfo = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].SkillInfo;
                                            if (skillInfo != null && skillInfo.Count > 0)
                                            {
                                                for (int k = 0; k < skillInfo.Count; k++)
                                                {
                                                    int iD = skillInfo[k].ID;
                                                    int level = skillInfo[k].Level;
                                                    int postions = skillInfo[k].Postions;
                                                    // Skills with a position of zero or less are
                                                    // dropped. A kept skill gets its position written
                                                    // into preset slot 0 only.
                                                    if (postions > 0)
                                                    {
                                                        global::MitaTec.SkillInfo skillInfo2 = new global::MitaTec.SkillInfo(iD, level);
                                                        skillInfo2.Postions.Presets[0] = (global::MitaTec.SlotPosition)postions;
                                                        expeditionImageInfo.Skills.Add(skillInfo2);
                                                    }
                                                }
                                            }
                                            var legacyInfo = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].LegacyInfo;
                                            if (legacyInfo != null && legacyInfo.Count > 0)
                                            {
                                                for (int k = 0; k < legacyInfo.Count; k++)
                                                {
                                                    // Legacy entries are written by index like
                                                    // equipment. Only id, level, unlock state and the
                                                    // random property are copied.
                                                    expeditionImageInfo.Legacys[k] = new global::MitaTec.ItemDataInfo(0);
                                                    expeditionImageInfo.Legacys[k].ItemId = legacyInfo[k].ItemId;
                                                    expeditionImageInfo.Legacys[k].Level = legacyInfo[k].Level;
                                                    expeditionImageInfo.Legacys[k].IsUnlock = legacyInfo[k].IsUnlock;
                                                    expeditionImageInfo.Legacys[k].RandomProperty = legacyInfo[k].AppendProperty;
                                                }
                                            }
                                            var partners = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Partners;
                                            if (partners != null && partners.Count > 0)
                                            {
                                                // The partner list is cleared only when the server
                                                // sends partners. Partners whose id has no
                                                // PartnerConfig are skipped, so the image can end up
                                                // with fewer partners than the server listed.
                                                expeditionImageInfo.GetPartners().Clear();
                                                for (int k = 0; k < partners.Count; k++)
                                                {
                                                    if (partners[k] != null)
                                                    {
                                                        global::MitaTec.PartnerConfig partnerConfig = global::MitaTec.PartnerConfigProvider.Instance.GetPartnerConfig(partners[k].Id);
                                                        if (partnerConfig != null)
                                                        {
                                                            global::MitaTec.PartnerInfo partnerInfo = new global::MitaTec.PartnerInfo(partnerConfig);
                                                            partnerInfo.CurAdditionLevel = partners[k].AdditionLevel;
                                                            partnerInfo.CurSkillStage = partners[k].SkillStage;
                                                            expeditionImageInfo.GetPartners().Add(partnerInfo);
                                                        }
                                                    }
                                                }
                                            }
                                            var xSouls = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].XSouls;
                                            if (xSouls != null && xSouls.Count > 0)
                                            {
                                                for (int k = 0; k < xSouls.Count; k++)
                                                {
                                                    global::MitaTec.LootXSoulInfo item3 = new global::MitaTec.LootXSoulInfo
                                                    {
                                                        ItemId = xSouls[k].ItemId,
                                                        Level = xSouls[k].Level,
                                                        Experience = xSouls[k].Experience,
                                                        ModelLevel = xSouls[k].ModelLevel
                                                    };
                                                    expeditionImageInfo.XSoulInfo.Add(item3);
                                                }
                                            }
                                            var talents = msg_LC_ExpeditionResetResult.Tollgates.UserImageArray[j].Talents;
                                            if (talents != null && talents.Count > 0)
                                            {
                                                for (int k = 0; k < talents.Count; k++)
                                                {
                                                    var ctalent = new MitaTec.TalentCardInfo();
                                                    ctalent.ItemGuid = talents[k].ItemGuid;
                                                    ctalent.ItemId = talents[k].ItemId;
                                                    ctalent.Level = talents[k].Level;
                                                    ctalent.Experience = talents[k].Experience;
                                                    ctalent.Slot = (MitaTec.EquipSlot)talents[k].Slot;
                                                    expeditionImageInfo.GetTalentCards().Add(ctalent);
                                                }
                                            }
                                            // The image is added after all of its parts are
                                            // filled, so UserImageList only ever receives complete
                                            // images.
                                            tollgateData.UserImageList.Add(expeditionImageInfo);
                                        }
                                    }
                                }
                            }
                        }
                        else if (msg_LC_ExpeditionResetResult.Tollgates != null)
                        {
                            // When schedule is out of range for the local tollgates, the award
                            // flags are still applied under the same equal-length rule as above.
                            List<bool> isAcceptedAward2 = msg_LC_ExpeditionResetResult.Tollgates.IsAcceptedAward;
                            if (isAcceptedAward2 != null && isAcceptedAward2.Count > 0)
                            {
                                int count3 = isAcceptedAward2.Count;
                                if (expeditionInfo.Tollgates.Length == count3)
                                {
                                    for (int i = 0; i < count3; i++)
                                    {
                                        expeditionInfo.Tollgates[i].IsAcceptedAward = isAcceptedAward2[i];
                                    }
                                }
                            }
                        }
                        // The result event is raised only when the reset brought the schedule back
                        // to 0. The event after it is raised on every successful reset.
                        if (schedule == 0)
                        {
                            global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16332), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11610), new object[]
                            {
                                generalOperationResult
                            });
                        }
                        global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16372), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11610), new object[0]);
                        // Returning here keeps the success path from falling through to the
                        // failure branch.
                        return;
                    }
                }
                else
                {
                    // This branch is also reached on success when there is no current role, so the
                    // role is checked again before the schedule and reset count are stored.
                    global::MitaTec.ExpeditionPlayerInfo expeditionInfo2 = global::MitaTec.LobbyClient.Instance.CurrentRole != null ? global::MitaTec.LobbyClient.Instance.CurrentRole.GetExpeditionInfo() : null;
                    if (expeditionInfo2 != null)
                    {
                        expeditionInfo2.Schedule = schedule;
                        expeditionInfo2.CurResetCount = curResetCount;
                    }
                    // The result is published whether or not a role was found, so the display
                    // always learns of a failed reset.
                    global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16332), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11610), new object[]
                    {
                        generalOperationResult
                    });
                }
            }
        }
        /// <summary>
        /// Advances the role's newbie guide queue by dropping its head, then publishes the
        /// operations of the new head. For example, a queue [3, 8] becomes [8], and the operations
        /// of guide 8's config are sent.
        /// </summary>
        private void ShowNextNewbieGuide()
        {
            MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
            if (currentRole != null)
            {
                if (currentRole.NewbieGuides.Count > 0)
                {
                    // The removal happens before the lookup, so after this call the first entry of
                    // the queue is the guide whose operations were published.
                    currentRole.NewbieGuides.RemoveAt(0);
                }
                if (currentRole.NewbieGuides.Count > 0)
                {
                    global::MitaTec.SystemGuideConfig systemGuideConfig = global::MitaTec.SystemGuideConfigProvider.Instance.GetSystemGuideConfig(currentRole.NewbieGuides[0]);
                    // A guide id with no SystemGuideConfig stays at the head of the queue, but no
                    // event is raised for it.
                    if (systemGuideConfig != null)
                    {
                        global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(15690), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
                        {
                            systemGuideConfig.Operations
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Applies a Midas Touch purchase result. On success it stores the purchase count and the
        /// three currency balances sent by the server. The result event is published for every
        /// reply of this type, so failures reach the display too.
        /// </summary>
        private void HandleMidasTouchResult(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_MidasTouchResult msg_LC_MidasTouchResult = message.ProtoData as Msg_LC_MidasTouchResult;
            if (msg_LC_MidasTouchResult != null)
            {
                int count = msg_LC_MidasTouchResult.m_Count;
                global::MitaTec.GeneralOperationResult generalOperationResult = (global::MitaTec.GeneralOperationResult)msg_LC_MidasTouchResult.m_Result;
                if (generalOperationResult == global::MitaTec.GeneralOperationResult.GOR_Succeded && global::MitaTec.LobbyClient.Instance.CurrentRole != null)
                {
                    MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
                    // BuyMoneyCount takes the server's count instead of being incremented locally,
                    // so a repeated reply cannot double-count a purchase.
                    currentRole.BuyMoneyCount = count;
                    currentRole.Money = msg_LC_MidasTouchResult.m_Money;
                    currentRole.Gold = msg_LC_MidasTouchResult.m_Gold;
                    currentRole.GoldCash = msg_LC_MidasTouchResult.m_GoldCash;
                }
                global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7988), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13010), new object[]
                {
                    generalOperationResult
                });
            }
        }
        /// <summary>
        /// Replaces the role's exchange shop config and its goods table with the server's full
        /// list. The purchase and refresh handlers below read this table.
        /// </summary>
        private void HandleGetAllExchangeGoodsResult(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_GetAllExchangeGoodsResult msg_LC_GetAllExchangeGoodsResult = message.ProtoData as Msg_LC_GetAllExchangeGoodsResult;
            if (msg_LC_GetAllExchangeGoodsResult != null)
            {
                var currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    // A new config object is assigned rather than the old one being updated, so no
                    // field from a previous shop survives.
                    currentRole.ExchangeShopConfig = new MitaTec.ExchangeShopConfig
                    {
                        m_Id = msg_LC_GetAllExchangeGoodsResult.m_ExchangeShopConfigId,
                        m_Currencys = msg_LC_GetAllExchangeGoodsResult.m_Currencys,
                        m_CurrencySprites = msg_LC_GetAllExchangeGoodsResult.m_CurrencySprites,
                        m_RefreshCost = msg_LC_GetAllExchangeGoodsResult.m_RefreshCost,
                        m_VipRefreshLimit = msg_LC_GetAllExchangeGoodsResult.m_VipRefreshLimit,
                        m_DynamicRefreshHour = msg_LC_GetAllExchangeGoodsResult.m_DynamicRefreshHour,
                        m_DynamicRefreshMinute = msg_LC_GetAllExchangeGoodsResult.m_DynamicRefreshMinute,
                        m_Num = msg_LC_GetAllExchangeGoodsResult.m_Num
                    };
                    // The goods table is cleared first, so goods missing from this reply disappear
                    // from the role.
                    currentRole.ExchangeOriginalData.Clear();
                    int count = msg_LC_GetAllExchangeGoodsResult.m_GoodsItems.Count;
                    for (int i = 0; i < count; i++)
                    {
                        Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo goodsItemInfo = msg_LC_GetAllExchangeGoodsResult.m_GoodsItems[i];
                        if (goodsItemInfo != null)
                        {
                            MitaTec.ExchangeShop exchangeShop = new MitaTec.ExchangeShop();
                            exchangeShop.m_Id = goodsItemInfo.m_Id;
                            exchangeShop.m_ItemId = goodsItemInfo.m_ItemId;
                            exchangeShop.m_DayLimit = goodsItemInfo.m_DayLimit;
                            // The day-limit flag is true for any nonzero DayLimit. The exchange
                            // handler uses this flag to choose how to price a purchase.
                            exchangeShop.m_HaveDayLimit = ((exchangeShop.m_DayLimit == 0) ? 0 : 1) != 0;
                            // Prices are copied into a new list, so later changes to the message's
                            // list do not reach the stored goods.
                            exchangeShop.m_Price = new System.Collections.Generic.List<int>(goodsItemInfo.m_Price);
                            exchangeShop.m_ItemNum = goodsItemInfo.m_ItemNum;
                            exchangeShop.m_Currency = goodsItemInfo.m_Currency;
                            exchangeShop.m_ExchangeShopId = goodsItemInfo.m_ExchangeShopId;
                            exchangeShop.m_CanBuyLevel = goodsItemInfo.m_CanBuyLevel;
                            exchangeShop.m_VipLimit = goodsItemInfo.m_VipLimit;
                            exchangeShop.m_Weight = goodsItemInfo.m_Weight;
                            // When ids repeat, the first entry wins and later ones are dropped.
                            if (!currentRole.ExchangeOriginalData.ContainsKey(goodsItemInfo.m_Id))
                            {
                                currentRole.ExchangeOriginalData.Add(goodsItemInfo.m_Id, exchangeShop);
                            }
                        }
                    }
                }
                // The event carries the shop config id. It is raised in a pure client scene even
                // when there was no role to update.
                if (MitaTec.WorldSystem.Instance.IsPureClientScene())
                {
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16436), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
                    {
                        msg_LC_GetAllExchangeGoodsResult.m_ExchangeShopConfigId
                    });
                }
            }
        }
        /// <summary>
        /// Applies the result of buying exchange goods. On success it records the server's purchase
        /// count for the goods and updates the currency that was spent, then publishes the outcome
        /// with the shop id.
        /// </summary>
        private void HandleExchangeGoodsResult(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_ExchangeGoodsResult msg_LC_ExchangeGoodsResult = message.ProtoData as Msg_LC_ExchangeGoodsResult;
            if (msg_LC_ExchangeGoodsResult != null)
            {
                int exchangeId = msg_LC_ExchangeGoodsResult.m_ExchangeId;
                int exchangeNum = msg_LC_ExchangeGoodsResult.m_ExchangeNum;
                global::MitaTec.GeneralOperationResult generalOperationResult = (global::MitaTec.GeneralOperationResult)msg_LC_ExchangeGoodsResult.m_Result;
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                MitaTec.ExchangeShop exchangeShop = null;
                // Goods must already be in ExchangeOriginalData from the goods-list reply. Without
                // a role or a known goods id the handler returns without publishing any event.
                if (currentRole == null || !currentRole.ExchangeOriginalData.TryGetValue(exchangeId, out exchangeShop))
                {
                    return;
                }
                if (generalOperationResult == global::MitaTec.GeneralOperationResult.GOR_Succeded)
                {
                    if (currentRole.ExchangeGoodsDic != null)
                    {
                        if (currentRole.ExchangeGoodsDic.ContainsKey(exchangeId))
                        {
                            // The stored value is the server's count for these goods, not a local
                            // increment.
                            currentRole.ExchangeGoodsDic[exchangeId] = exchangeNum;
                        }
                        else
                        {
                            currentRole.ExchangeGoodsDic.Add(exchangeId, exchangeNum);
                        }
                    }
                    if (exchangeShop != null)
                    {
                        // The paid currency decides which balance changes. The gold item id
                        // updates Money, the diamond id updates Gold and GoldCash, and any other
                        // currency is deducted locally from the role's items.
                        if (exchangeShop.m_Currency == MitaTec.ItemConfigProvider.Instance.GetGoldId())
                        {
                            currentRole.Money = msg_LC_ExchangeGoodsResult.m_Money;
                        }
                        else if (exchangeShop.m_Currency == MitaTec.ItemConfigProvider.Instance.GetDiamondId())
                        {
                            currentRole.Gold = msg_LC_ExchangeGoodsResult.m_Gold;
                            currentRole.GoldCash = msg_LC_ExchangeGoodsResult.m_GoldCash;
                        }
                        else
                        {
                            int num = 0;
                            // The amount to deduct is found by price tier. Without a day limit the
                            // first price is always used. With one, purchase number n uses price
                            // n-1: for example exchangeNum 3 with prices [10, 20, 30] deducts 30.
                            // An exchangeNum of 0, or a tier past the list, deducts 0.
                            if (exchangeNum - 1 >= 0)
                            {
                                if (!exchangeShop.m_HaveDayLimit)
                                {
                                    num = exchangeShop.m_Price[0];
                                }
                                else if (exchangeShop.m_Price.Count > exchangeNum - 1)
                                {
                                    num = exchangeShop.m_Price[exchangeNum - 1];
                                }
                            }
                            currentRole.ReduceItemData(exchangeShop.m_Currency, 0, num);
                        }
                    }
                }
                // The false argument marks this as a purchase event, unlike the refresh handler,
                // which sends true on the same event.
                if (MitaTec.WorldSystem.Instance.IsPureClientScene() && exchangeShop != null)
                {
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8072), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13034), new object[]
                    {
                        exchangeShop.m_ExchangeShopId,
                        false,
                        generalOperationResult,
                        exchangeId,
                        exchangeNum
                    });
                }
            }
        }
        /// <summary>
        /// Applies a refresh of the exchange shop. A refresh the player did not start clears all
        /// refresh counts and purchase counts. A successful player refresh stores the refresh count
        /// for one shop, forgets purchases of that shop's goods and updates the diamond balances.
        /// </summary>
        private void HandleRefreshExchangeResult(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_RefreshExchangeResult msg_LC_RefreshExchangeResult = message.ProtoData as Msg_LC_RefreshExchangeResult;
            if (msg_LC_RefreshExchangeResult != null)
            {
                MitaTec.RoleInfo currentRole = MitaTec.LobbyClient.Instance.CurrentRole;
                // The whole state update is skipped without a role or refresh table, but the
                // events below are still raised.
                if (currentRole != null && currentRole.RefreshDic != null)
                {
                    if (!msg_LC_RefreshExchangeResult.m_IsInitiative)
                    {
                        currentRole.RefreshDic.Clear();
                        // This clear assumes ExchangeGoodsDic is not null, because only RefreshDic
                        // is checked above.
                        currentRole.ExchangeGoodsDic.Clear();
                    }
                    else if (msg_LC_RefreshExchangeResult.m_RequestRefreshResult == 0)
                    {
                        int exchangeShopConfigId = msg_LC_RefreshExchangeResult.m_ExchangeShopConfigId;
                        if (currentRole.RefreshDic.ContainsKey(exchangeShopConfigId))
                        {
                            currentRole.RefreshDic[exchangeShopConfigId] = msg_LC_RefreshExchangeResult.m_RefreshNum;
                        }
                        else
                        {
                            currentRole.RefreshDic.Add(exchangeShopConfigId, msg_LC_RefreshExchangeResult.m_RefreshNum);
                        }
                        // Keys to delete are collected first and removed afterwards, because
                        // removing from a Dictionary while enumerating it makes the enumerator
                        // throw InvalidOperationException.
                        List<int> list = new System.Collections.Generic.List<int>();
                        foreach (System.Collections.Generic.KeyValuePair<int, int> pair in currentRole.ExchangeGoodsDic)
                        {
                            int key = pair.Key;
                            MitaTec.ExchangeShop exchangeShop;
                            // Purchases are matched to the refreshed shop through
                            // ExchangeOriginalData. A purchased id that is not in that table is
                            // kept.
                            if (currentRole.ExchangeOriginalData.TryGetValue(key, out exchangeShop))
                            {
                                if (exchangeShop != null)
                                {
                                    if (exchangeShop.m_ExchangeShopId == msg_LC_RefreshExchangeResult.m_ExchangeShopConfigId)
                                    {
                                        list.Add(key);
                                    }
                                }
                            }
                        }
                        foreach (int goodsId in list)
                        {
                            currentRole.ExchangeGoodsDic.Remove(goodsId);
                        }
                        list.Clear();
                        currentRole.Gold = msg_LC_RefreshExchangeResult.m_Gold;
                        currentRole.GoldCash = msg_LC_RefreshExchangeResult.m_GoldCash;
                    }
                }
                if (MitaTec.WorldSystem.Instance.IsPureClientScene())
                {
                    // The true argument marks this as a refresh on the same event the purchase
                    // handler uses. The purchase id and count slots are sent as 0.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8072), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13034), new object[]
                    {
                        msg_LC_RefreshExchangeResult.m_ExchangeShopConfigId,
                        true,
                        (global::MitaTec.GeneralOperationResult)msg_LC_RefreshExchangeResult.m_RequestRefreshResult,
                        0,
                        0
                    });
                    // A second event carries the shop id and its new refresh count, and is raised
                    // even when no state was updated.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13048), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13034), new object[]
                    {
                        msg_LC_RefreshExchangeResult.m_ExchangeShopConfigId,
                        msg_LC_RefreshExchangeResult.m_RefreshNum
                    });
                }
            }
        }
        /// <summary>
        /// Passes a mail deletion result to the display without changing the role's local mail
        /// list.
        /// </summary>
        private void HandleDeleteMailResult(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_DeleteMailResult msg_LC_DeleteMailResult = message.ProtoData as Msg_LC_DeleteMailResult;
            if (msg_LC_DeleteMailResult != null)
            {
                // A delete type of 6 raises a different event carrying only the mail guid. Every
                // other type raises an event carrying both the guid and the type.
                if (msg_LC_DeleteMailResult.m_DeleteType == 6)
                {
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(16490), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
                    {
                        msg_LC_DeleteMailResult.m_MailGuid
                    });
                }
                else
                {
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11094), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
                    {
                        msg_LC_DeleteMailResult.m_MailGuid,
                        msg_LC_DeleteMailResult.m_DeleteType
                    });
                }
            }
        }
    }
}
