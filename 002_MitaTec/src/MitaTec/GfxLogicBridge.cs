/*
 * Handles incoming lobby result messages on the LobbyNetworkSystem partial. Each handler casts
 * package.ProtoData to the message type it expects and ignores a mismatch. It checks the result
 * code, then updates the current lobby role from LobbyClient.Instance.CurrentRole and, in several
 * handlers, the local UserInfo from WorldSystem. UI updates go out as events through
 * GfxForLogicThread.PublishGfxEvent. The two item-add handlers send currency ids to the role's
 * counters and other configured items to a shared bag helper, which stores the item and raises the
 * new-equipment and bag events.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using MitaTec;

namespace LobbyNetwork
{
    sealed partial class LobbyNetworkSystem
    {
        #region 网络消息处理

        // 添加物品
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_AddItemResult(LobbyMessaging.LobbyJsonMessage package)
        {
            // The local user info must exist before anything is read. When it is null the message
            // is dropped without any UI event, even though only the lobby role is changed below.
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            LitJson.JsonData jsonData = package.Json;
            // The `as` cast yields null when the payload is another message type, and in that case
            // the handler does nothing at all.
            SyleDor.Msg_LC_AddItemResult msg = package.ProtoData as SyleDor.Msg_LC_AddItemResult;
            if (msg != null)
            {
                int itemId = msg.m_ItemId;
                int randomProperty = msg.m_RandomProperty;
                int itemCount = msg.m_ItemCount;
                int exp = msg.m_Exp;
                bool isCanTrade = msg.m_IsCanTrade;
                string createTime = msg.m_CreateTime;
                // Only the raw m_Result integer is cast. Any value other than LC_Succeed ends the
                // handler silently, with no failure event published.
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                if (generalOperationResult == GeneralOperationResult.LC_Succeed)
                {
                    if (LobbyClient.Instance.CurrentRole != null)
                    {
                        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                        // Ids with no item config are skipped entirely. This check is also what
                        // lets __Logic_AddItemToBag read ItemConfig.m_CanWear without a null
                        // check.
                        if (ItemConfigProvider.Instance.GetItemConfig(itemId) != null)
                        {
                            // The id checks run in order and at most one branch fires. The gold id
                            // adds to Money, the diamond id adds to Gold and the gold-cash id adds
                            // to GoldCash. The count is added as given, with no bound check.
                            if (ItemConfigProvider.Instance.GetGoldId() == itemId)
                            {
                                currentRole.Money += itemCount;
                            }
                            else if (ItemConfigProvider.Instance.GetDiamondId() == itemId)
                            {
                                currentRole.Gold += itemCount;
                            }
                            else if (ItemConfigProvider.Instance.GetGoldCashId() == itemId)
                            {
                                currentRole.GoldCash += itemCount;
                            }
                            else if (ItemConfigProvider.Instance.GetMonthCardId() == itemId)
                            {
                                MonthCardConfigProvider.Instance.GetDuration();
                                // The month card reward is per card. With a reward diamond of 30
                                // and itemCount 2, GoldCash rises by 60; no item is put into the
                                // bag.
                                int rewardDiamond = MonthCardConfigProvider.Instance.GetRewardDiamond() * itemCount;
                                currentRole.GoldCash += rewardDiamond;
                            }
                            else if (ItemConfigProvider.Instance.GetStaminaId() != itemId)
                            {
                                if (ItemConfigProvider.Instance.GetGrowthFundId() == itemId)
                                {
                                    // Activating the growth fund is followed by the shop update
                                    // event, carrying the "setGrowthFundInfo" argument to
                                    // _UI_UpdateList.
                                    currentRole.GrowthFundInfo.Active();
                                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_SHOP_INFO, "_UI_UpdateList", new object[]
                                    {
                                        "setGrowthFundInfo"
                                    });
                                }
                                else if (!ItemConfigProvider.Instance.IsFashion(itemId))
                                {
                                    __Logic_AddItemToBag(currentRole, msg.m_ItemGuid, itemId, itemCount, randomProperty, exp, isCanTrade, createTime);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the batch form of the single add handler. Like it, the gold-cash id raises
        /// GoldCash, and it does not require the player object to
        /// exist.
        /// </summary>
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_AddItemsResult(LobbyMessaging.LobbyJsonMessage package)
        {
            LitJson.JsonData jsonData = package.Json;
            SyleDor.Msg_LC_AddItemsResult msg = package.ProtoData as SyleDor.Msg_LC_AddItemsResult;
            // A payload of another type makes msg null, and the whole batch is then ignored.
            if (msg != null)
            {
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                if (generalOperationResult == GeneralOperationResult.LC_Succeed)
                {
                    if (LobbyClient.Instance.CurrentRole != null)
                    {
                        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                        // A null or empty item list leaves the role unchanged. Each entry is
                        // routed on its own, so two gold-id entries with counts 100 and 50 add 150
                        // to Money.
                        if (msg.Items != null && msg.Items.Count > 0)
                        {
                            foreach (SyleDor.Msg_LC_AddItemsResult.ItemInstance item in msg.Items)
                            {
                                ulong itemGuid = item.m_ItemGuid;
                                int itemId = item.m_ItemId;
                                int randomProperty = item.m_RandomProperty;
                                int itemCount = item.m_ItemCount;
                                int exp = item.m_Exp;
                                bool isCanTrade = item.m_IsCanTrade;
                                string createTime = item.m_CreateTime;
                                // Uses the same id routing as the single-item handler, per entry.
                                // An entry with no config is skipped while the entries after it
                                // are still processed.
                                if (ItemConfigProvider.Instance.GetItemConfig(itemId) != null)
                                {
                                    if (ItemConfigProvider.Instance.GetGoldId() == itemId)
                                    {
                                        currentRole.Money += itemCount;
                                    }
                                    else if (ItemConfigProvider.Instance.GetDiamondId() == itemId)
                                    {
                                        currentRole.Gold += itemCount;
                                    }
                                    else if (ItemConfigProvider.Instance.GetGoldCashId() == itemId)
                                    {
                                        currentRole.GoldCash += itemCount;
                                    }
                                    else if (ItemConfigProvider.Instance.GetMonthCardId() == itemId)
                                    {
                                        MonthCardConfigProvider.Instance.GetDuration();
                                        int rewardDiamond = MonthCardConfigProvider.Instance.GetRewardDiamond() * itemCount;
                                        currentRole.GoldCash += rewardDiamond;
                                    }
                                    else if (ItemConfigProvider.Instance.GetStaminaId() != itemId)
                                    {
                                        if (ItemConfigProvider.Instance.GetGrowthFundId() == itemId)
                                        {
                                            currentRole.GrowthFundInfo.Active();
                                            GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_SHOP_INFO, "_UI_UpdateList", new object[]
                                            {
                                                "setGrowthFundInfo"
                                            });
                                        }
                                        else if (!ItemConfigProvider.Instance.IsFashion(itemId))
                                        {
                                            // Each bagged entry calls the helper separately, so in
                                            // a pure client scene every entry raises its own pair
                                            // of bag events.
                                            __Logic_AddItemToBag(currentRole, itemGuid, itemId, itemCount, randomProperty, exp, isCanTrade, createTime);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh ItemDataInfo from the message fields, with Level fixed at 1, and piles it
        /// into the role's bag. It then handles the wearable follow-ups and the bag UI events.
        /// Callers must pass an id that has an item config.
        /// </summary>
        private void __Logic_AddItemToBag(RoleInfo role, ulong item_guid, int item_id, int item_num, int random_prop, int exp, bool can_trade, string strDateTime)
        {
            // The instance is built with a zero guid, and the real guid is assigned on the next
            // line.
            ItemDataInfo itemDataInfo = new ItemDataInfo(0UL);
            itemDataInfo.ItemGuid = item_guid;
            itemDataInfo.ItemId = item_id;
            itemDataInfo.Level = 1;
            itemDataInfo.ItemNum = item_num;
            itemDataInfo.RandomProperty = random_prop;
            itemDataInfo.Experience = exp;
            itemDataInfo.IsCanTrade = can_trade;
            // The string is parsed with the exact pattern "yyyy-MM-dd HH:mm:ss" and a null
            // provider, so the current culture is used; any other shape, or a null string, throws
            // here, before the item is piled into the bag.
            itemDataInfo.CreateTime = DateTime.ParseExact(strDateTime, "yyyy-MM-dd HH:mm:ss", null);
            itemDataInfo.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(item_id);
            // The item is piled into the role data before the wear checks, so it is already stored
            // when equipment levels are refreshed and the new-equip tip is raised.
            role.PileItemData(itemDataInfo);
            // Only wearable items update the bag equipment level for their wear part and join the
            // role's new-equipment cache.
            if (itemDataInfo.ItemConfig.m_CanWear)
            {
                role.SetBagEquipmentLvAndStrengthLv(itemDataInfo.ItemConfig.m_WearParts, itemDataInfo.ItemGuid);
                role.AddToNewEquipCache(item_guid, item_id, random_prop);
                // The tip is published only while the current role's city scene is the scene in
                // use. Otherwise the entry stays in the role's new-equipment cache.
                if (LobbyClient.Instance.CurrentRole.CitySceneId == WorldSystem.Instance.GetCurSceneId())
                {
                    // The cache is copied into a new list before ResetNewEquipCache runs, so the
                    // published argument is a separate list object from the cache.
                    List<NewEquipInfo> list = new List<NewEquipInfo>();
                    list.AddRange(role.NewEquipCache);
                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_NEWTIP_PACK_DATA, "_UI_NewTip_PackData", new object[]
                   {
                        list
                   });
                    role.ResetNewEquipCache();
                }
            }
            // In a pure client scene the UI learns of the add through one-element arrays. The
            // first event also carries the random property; the second carries only guid, id and
            // count.
            if (WorldSystem.Instance.IsPureClientScene())
            {
                ulong[] guids = new ulong[1];
                guids[0] = item_guid;
                int[] itemIds = new int[1];
                itemIds[0] = item_id;
                int[] itemNums = new int[1];
                itemNums[0] = item_num;
                int[] randomProps = new int[1];
                randomProps[0] = random_prop;
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_BAG_INFO, "_UI_Add_ItemsToBag", new object[]
               {
                    guids,
                    itemIds,
                    itemNums,
                    randomProps
               });
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_BAG_ADD_ITEM, "_UI_Add_ItemsToBag", new object[]
               {
                    guids,
                    itemIds,
                    itemNums
               });
            }

        }

        /// <summary>
        /// 添加物品
        /// </summary>
        private void __Logic_AddItemToBag(RoleInfo role, ulong item_guid, int item_id, int item_num, int random_prop, int exp)
        {
            // Follows the same steps as the eight-argument helper, but it sets neither IsCanTrade
            // nor CreateTime, so no date string is parsed here.
            ItemDataInfo itemDataInfo = new ItemDataInfo(0UL);
            itemDataInfo.ItemGuid = item_guid;
            itemDataInfo.ItemId = item_id;
            itemDataInfo.Level = 1;
            itemDataInfo.ItemNum = item_num;
            itemDataInfo.RandomProperty = random_prop;
            itemDataInfo.Experience = exp;
            // The config is stored without a null check, and m_CanWear is read from it below.
            // Callers must therefore pass an id that has a config.
            itemDataInfo.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(item_id);
            role.PileItemData(itemDataInfo);
            if (itemDataInfo.ItemConfig.m_CanWear)
            {
                role.SetBagEquipmentLvAndStrengthLv(itemDataInfo.ItemConfig.m_WearParts, itemDataInfo.ItemGuid);
                role.AddToNewEquipCache(item_guid, item_id, random_prop);
                // The city-scene test reads LobbyClient.Instance.CurrentRole rather than the role
                // argument, just as in the other overload.
                if (LobbyClient.Instance.CurrentRole.CitySceneId == WorldSystem.Instance.GetCurSceneId())
                {
                    List<NewEquipInfo> list = new List<NewEquipInfo>();
                    list.AddRange(role.NewEquipCache);
                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_NEWTIP_PACK_DATA, "_UI_NewTip_PackData", new object[]
                   {
                    list
                   });
                    role.ResetNewEquipCache();
                }
            }
            // The pure-client bag events match the other overload, with one-element arrays for a
            // single add.
            if (WorldSystem.Instance.IsPureClientScene())
            {
                ulong[] guids = new ulong[1];
                guids[0] = item_guid;
                int[] itemIds = new int[1];
                itemIds[0] = item_id;
                int[] itemNums = new int[1];
                itemNums[0] = item_num;
                int[] randomProps = new int[1];
                randomProps[0] = random_prop;
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_BAG_INFO, "_UI_Add_ItemsToBag", new object[]
               {
                guids,
                itemIds,
                itemNums,
                randomProps
               });
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_BAG_ADD_ITEM, "_UI_Add_ItemsToBag", new object[]
               {
                guids,
                itemIds,
                itemNums
               });
            }
        }

        // 学习技能
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_LiftSkillResult(LobbyMessaging.LobbyJsonMessage package)
        {
            // A missing local user drops the message, and no OnStudySkill event is sent.
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            LitJson.JsonData jsonData = package.Json;
            SyleDor.Msg_LC_LiftSkillResult msg = package.ProtoData as SyleDor.Msg_LC_LiftSkillResult;
            if (msg != null)
            {
                int skillId = msg.m_SkillID;
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                // A failure result or a missing role goes to the else branch. That branch
                // publishes OnStudySkill with both skill ids set to 0 and the server's result.
                if (generalOperationResult == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                    // With no logic data, or with a LiftSkillId of 0 or below, nothing changes and
                    // no event is published.
                    SkillLogicData skillLogicData = SkillLogicDataProvider.Instance.GetSkillLogicData(skillId);
                    if (skillLogicData != null && skillLogicData.LiftSkillId > 0)
                    {
                        bool costPaid = false;
                        bool hasEnoughItems = true;
                        // This first pass only checks. Each cost item, looked up with random
                        // property 0, must exist with at least the count at the same position in
                        // LiftCostItemNumList, and the first shortfall stops the scan. An empty
                        // cost list leaves hasEnoughItems true, so the lift then costs nothing.
                        for (int i = 0; i < skillLogicData.LiftCostItemList.Count; i++)
                        {
                            ItemDataInfo itemData = currentRole.GetItemData(skillLogicData.LiftCostItemList[i], 0);
                            if (itemData == null)
                            {
                                hasEnoughItems = false;
                                break;
                            }
                            if (itemData.ItemNum < skillLogicData.LiftCostItemNumList[i])
                            {
                                hasEnoughItems = false;
                                break;
                            }
                        }
                        // Items are deducted only after the whole list has passed the check, so a
                        // shortfall in any entry means none is deducted.
                        if (hasEnoughItems)
                        {
                            // Each cost item is reduced and then published as its own reduce
                            // event. Each array holds only the current item j.
                            for (int j = 0; j < skillLogicData.LiftCostItemList.Count; j++)
                            {
                                currentRole.ReduceItemData(skillLogicData.LiftCostItemList[j], 0, skillLogicData.LiftCostItemNumList[j]);
                                int[] itemIds = new int[1];
                                int[] randomProps = new int[1];
                                int[] itemNums = new int[1];
                                // The arrays have length 1, so this inner loop runs exactly once
                                // for cost item j.
                                for (int k = 0; k < itemIds.Length; k++)
                                {
                                    itemIds[k] = skillLogicData.LiftCostItemList[j];
                                    randomProps[k] = 0;
                                    itemNums[k] = skillLogicData.LiftCostItemNumList[j];
                                }
                                GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_BAG_REDUCE_ITEM, "_UI_Add_ItemsToBag", new object[]
                                {
                                    itemIds,
                                    randomProps,
                                    itemNums,
                                    generalOperationResult
                                });
                            }
                            costPaid = true;
                        }
                        // After payment, the first SkillInfos entry holding the old id is switched
                        // to LiftSkillId. If no entry matches, no skill changes, but the result
                        // stays LC_Succeed.
                        if (costPaid)
                        {
                            for (int l = 0; l < currentRole.SkillInfos.Count; l++)
                            {
                                if (skillId == currentRole.SkillInfos[l].SkillId)
                                {
                                    currentRole.SkillInfos[l].SkillId = skillLogicData.LiftSkillId;
                                    generalOperationResult = GeneralOperationResult.LC_Succeed;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A client-side shortfall replaces the server's success with
                            // LC_Failure_CostError, so the UI reports failure and the skill id is
                            // left as it was.
                            generalOperationResult = GeneralOperationResult.LC_Failure_CostError;
                        }
                        // Sent on both the paid and the unpaid path, carrying the old id, the
                        // lifted id and the final result.
                        GfxForLogicThread.PublishGfxEvent(MessageID.ID_STUDY_SKILL, "OnStudySkill", new object[]
                        {
                            skillId,
                            skillLogicData.LiftSkillId,
                            generalOperationResult
                        });
                    }
                }
                else
                {
                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_STUDY_SKILL, "OnStudySkill", new object[]
                    {
                        0,
                        0,
                        generalOperationResult
                    });
                }
            }
        }

        /// <summary>
        /// Applies a stamina purchase to the role's balances and purchase count, then always
        /// reports the server result to the UI.
        /// </summary>
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_BuyStaminaResult(LobbyMessaging.LobbyJsonMessage package)
        {
            // A missing local user drops the message, and no OnBuyStamina event is sent.
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            LitJson.JsonData jsonData = package.Json;
            SyleDor.Msg_LC_BuyStaminaResult msg = package.ProtoData as SyleDor.Msg_LC_BuyStaminaResult;
            if (msg != null)
            {
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                if (generalOperationResult == GeneralOperationResult.LC_Succeed)
                {
                    if (LobbyClient.Instance.CurrentRole != null)
                    {
                        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                        // The config for the next purchase, BuyStaminaCount + 1, must exist. With
                        // a count of 2, config 3 is looked up. If it is absent, the balances and
                        // the count stay unchanged.
                        BuyStaminaConfig buyStaminaConfig = BuyStaminaConfigProvider.Instance.GetBuyStaminaConfig(currentRole.BuyStaminaCount + 1);
                        if (buyStaminaConfig != null)
                        {
                            // Gold and GoldCash are replaced with the server's values rather than
                            // adjusted by a cost, so the role ends up holding what the message
                            // reports.
                            currentRole.Gold = msg.m_Gold;
                            currentRole.GoldCash = msg.m_GoldCash;
                            currentRole.BuyStaminaCount++;
                        }
                    }
                }
                // Published whenever the message parses, including failures. When the config is
                // missing, the event still carries LC_Succeed.
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_BUY_STAMINA_RESULT, "OnBuyStamina", new object[]
                {
                    generalOperationResult
                });
            }
        }

        /// <summary>
        /// Applies a finished mission's rewards, moves unlocked missions into the mission state,
        /// and raises guide, mission-panel and tip events.
        /// </summary>
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_FinishMissionResult(LobbyMessaging.LobbyJsonMessage package)
        {
            LitJson.JsonData jsonData = package.Json;
            SyleDor.Msg_LC_FinishMissionResult msg = package.ProtoData as SyleDor.Msg_LC_FinishMissionResult;
            // Result code 0 is success. Any other code, or a payload of another type, goes to the
            // else branch.
            if (msg != null && msg.m_ResultCode == 0)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    // The rewards are added to what the role already holds: m_Gold to Money, m_Exp
                    // to Exp and m_Diamond to Gold.
                    currentRole.Money += msg.m_Gold;
                    currentRole.Exp += msg.m_Exp;
                    currentRole.Gold += msg.m_Diamond;
                    int finishMissionId = msg.m_FinishMissionId;
                    // The finished mission is removed from the completed set before the UI is told
                    // to delete it.
                    currentRole.GetMissionStateInfo().CompletedMissions.Remove(finishMissionId);
                    // The config is read without a null check, and TriggerGuides is read from it
                    // at once. The finished mission id must therefore have a mission config.
                    MissionConfig missionConfig = MissionConfigProvider.Instance.GetMissionConfig(finishMissionId);
                    if (missionConfig.TriggerGuides != null && missionConfig.TriggerGuides.Count > 0)
                    {
                        // Each trigger guide is added to NewbieGuides if absent. The config looked
                        // up is always the one for index 0 of NewbieGuides, not guideId. So with
                        // two trigger guides, the operations of the first list entry are published
                        // twice.
                        foreach (int guideId in missionConfig.TriggerGuides)
                        {
                            if (!currentRole.NewbieGuides.Contains(guideId))
                            {
                                currentRole.NewbieGuides.Add(guideId);
                            }
                            SystemGuideConfig systemGuideConfig = SystemGuideConfigProvider.Instance.GetSystemGuideConfig(currentRole.NewbieGuides[0]);
                            if (systemGuideConfig != null)
                            {
                                GfxForLogicThread.PublishGfxEvent(MessageID.ID_GUIDE, "_UI_UpdateList", new object[]
                                {
                                    systemGuideConfig.Operations
                                });
                            }
                        }
                    }
                    // Tells the mission panel to delete the finished mission, with an empty
                    // progress string.
                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_MISSION, "RefreshMissionPanel", new object[]
                    {
                        finishMissionId,
                        MissionOperationType.DELETE,
                        ""
                    });
                    MissionStateInfo missionStateInfo = currentRole.GetMissionStateInfo();
                    // Ids of 0 or below are skipped. Completed unlocks are added as COMPLETED with
                    // a FINISH event; the rest are added as UNCOMPLETED with an ADD event.
                    if (msg.m_UnlockMissions != null && msg.m_UnlockMissions.Count > 0)
                    {
                        for (int i = 0; i < msg.m_UnlockMissions.Count; i++)
                        {
                            int missionId = msg.m_UnlockMissions[i].m_MissionId;
                            string progress = msg.m_UnlockMissions[i].m_Progress;
                            bool isCompleted = msg.m_UnlockMissions[i].m_IsCompleted;
                            if (missionId > 0)
                            {
                                if (isCompleted)
                                {
                                    missionStateInfo.AddMission(missionId, MissionStateType.COMPLETED);
                                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_MISSION, "RefreshMissionPanel", new object[]
                                    {
                                        missionId,
                                        MissionOperationType.FINISH,
                                        progress
                                    });
                                    // Progress is written through the dictionary indexer after
                                    // AddMission. This depends on AddMission having put the id
                                    // into CompletedMissions; the event already carries the
                                    // progress itself.
                                    LobbyClient.Instance.CurrentRole.GetMissionStateInfo().CompletedMissions[missionId].Progress = progress;
                                }
                                else
                                {
                                    missionStateInfo.AddMission(missionId, MissionStateType.UNCOMPLETED);
                                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_UPDATE_MISSION, "RefreshMissionPanel", new object[]
                                    {
                                        missionId,
                                        MissionOperationType.ADD,
                                        progress
                                    });
                                    // In the same way, this lookup depends on AddMission having
                                    // put the id into UnCompletedMissions.
                                    LobbyClient.Instance.CurrentRole.GetMissionStateInfo().UnCompletedMissions[missionId].Progress = progress;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Every failure, including an unparsed payload, publishes a guide update with
                // false.
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_GUIDE, "_UI_UpdateList", new object[]
                {
                    false
                });
                // Result code 42 also shows a tip. The tip uses dictionary entry "19042",
                // formatted with the item count of the mission's drop entry, and is published with
                // 2 and Vector3.zero. A missing mission config or drop entry shows no tip.
                if (msg != null && msg.m_ResultCode == 42)
                {
                    MissionConfig missionConfig2 = MissionConfigProvider.Instance.GetMissionConfig(msg.m_FinishMissionId);
                    if (missionConfig2 != null)
                    {
                        SceneDropOut sceneDropOut = SceneDropOutProvider.Instance.GetSceneDropOut(missionConfig2.DropId);
                        if (sceneDropOut != null)
                        {
                            string content = string.Format(Dict.Get("19042"), sceneDropOut.m_ItemCount);
                            GfxForLogicThread.PublishGfxEvent(MessageID.ID_TIP, "_UI_UpdateList", new object[]
                            {
                                content,
                                2,
                                Vector3.zero
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a buy-life result: on success it updates balances, spends relive stones and
        /// revives in PVE; on failure it takes the failure paths below.
        /// </summary>
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_BuyLifeResult(LobbyMessaging.LobbyJsonMessage package)
        {
            LitJson.JsonData jsonData = package.Json;
            SyleDor.Msg_LC_BuyLifeResult msg = package.ProtoData as SyleDor.Msg_LC_BuyLifeResult;
            if (msg != null)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    // Success needs both the JSON body and m_Succeed. If the JSON is missing, even
                    // a succeeded message takes the failure path.
                    if (jsonData != null && msg.m_Succeed)
                    {
                        int curDiamond = msg.m_CurDiamond;
                        // Gold is set from m_CurDiamond, and GoldCash is replaced, rather than
                        // either being adjusted.
                        currentRole.Gold = curDiamond;
                        currentRole.GoldCash = msg.m_GoldCash;
                        ItemDataInfo itemData = currentRole.GetItemData(ItemConfigProvider.Instance.GetReliveStoneId(), 0);
                        // Relive stones are deducted only when the role holds at least
                        // m_CostReliveStone. With 3 stones and a cost of 2, one remains. With 1
                        // stone and a cost of 2, nothing is deducted.
                        if (itemData != null && itemData.ItemNum >= msg.m_CostReliveStone)
                        {
                            currentRole.ReduceItemData(itemData.ItemId, 0, msg.m_CostReliveStone);
                        }
                        // The revive is performed only in a PVE scene; elsewhere only the balances
                        // and stones change.
                        if (WorldSystem.Instance.IsPveScene())
                        {
                            WorldSystem.Instance.PVE_ReLiveHome();
                        }
                    }
                    else
                    {
                        // On failure, a PVE scene broadcasts LIVEONCE_FAILURE, while any other
                        // scene calls SetPlayerDead(false). Both paths then call OnBuyLifeFailed.
                        if (WorldSystem.Instance.IsPveScene())
                        {
                            EventRouter.Instance.BroadCastEvent(EventID.LIVEONCE_FAILURE, new object[0]);
                        }
                        else
                        {
                            SkillSystem.Instance.SetPlayerDead(false);
                        }
                        OnBuyLifeFailed();
                    }
                }
            }
        }

        // 买活失败：玩家仍处于死亡状态；树里没有界面接这个结果
        void OnBuyLifeFailed()
        {
        }

        /// <summary>
        /// Unlocks one legacy slot on the role and mirrors it into the local user's legacy state.
        /// It never publishes a UI event.
        /// </summary>
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_UnlockLegacyResult(LobbyMessaging.LobbyJsonMessage package)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            LitJson.JsonData jsonData = package.Json;
            SyleDor.Msg_LC_UnlockLegacyResult msg = package.ProtoData as SyleDor.Msg_LC_UnlockLegacyResult;
            if (msg != null)
            {
                int index = msg.m_Index;
                int itemID = msg.m_ItemID;
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                // The unlock needs a succeed result, a current role, a legacy array, an index
                // below its length, a non-null slot, a matching item id and a slot not yet
                // unlocked. Any failed check ends the handler silently.
                if (generalOperationResult == GeneralOperationResult.LC_Succeed)
                {
                    if (LobbyClient.Instance.CurrentRole != null)
                    {
                        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                        if (currentRole.Legacys != null)
                        {
                            if (index < currentRole.Legacys.Length)
                            {
                                if (currentRole.Legacys[index] != null)
                                {
                                    if (itemID == currentRole.Legacys[index].ItemId)
                                    {
                                        if (!currentRole.Legacys[index].IsUnlock)
                                        {
                                            // The role's slot is flagged first, and then the
                                            // user's legacy state for that index is reset.
                                            currentRole.Legacys[index].IsUnlock = true;
                                            user.GetLegacyStateInfo().ResetLegacyData(index, true);
                                            int itemId = currentRole.Legacys[index].ItemId;
                                            // For an item id above 0, an item record is rebuilt
                                            // from the slot's level, count and random property. It
                                            // is stored in the user's legacy state only when the
                                            // item config exists.
                                            if (itemId > 0)
                                            {
                                                ItemDataInfo itemDataInfo = new ItemDataInfo(0UL);
                                                itemDataInfo.Level = currentRole.Legacys[index].Level;
                                                itemDataInfo.ItemNum = currentRole.Legacys[index].ItemNum;
                                                itemDataInfo.RandomProperty = currentRole.Legacys[index].RandomProperty;
                                                itemDataInfo.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
                                                if (itemDataInfo.ItemConfig != null)
                                                {
                                                    user.GetLegacyStateInfo().SetLegacyData(index, itemDataInfo, true);
                                                }
                                            }
                                            // The combined legacy attributes are recalculated
                                            // after any unlock, whether or not item data was
                                            // stored.
                                            user.GetLegacyStateInfo().UpdateLegacyComplexAttr(true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises a legacy slot one level after checking the level cap and paying the item cost
        /// locally. It reports the outcome through OnLegacyUpGradeResult.
        /// </summary>
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_UpgradeLegacyResult(LobbyMessaging.LobbyJsonMessage package)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            // Unlike the unlock handler, this one also returns early when there is no current
            // role.
            RoleInfo selfRole = LobbyClient.Instance.CurrentRole;
            if (selfRole == null)
            {
                return;
            }
            LitJson.JsonData jsonData = package.Json;
            SyleDor.Msg_LC_UpgradeLegacyResult msg = package.ProtoData as SyleDor.Msg_LC_UpgradeLegacyResult;
            if (msg != null)
            {
                int index = msg.m_Index;
                int itemID = msg.m_ItemID;
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                // A failure result publishes that result. A success publishes only if every local
                // check and the payment pass, so a success that fails a local check publishes
                // nothing.
                if (generalOperationResult == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    ItemDataInfo legacyData = selfRole.GetLegacyData(index);
                    if (legacyData != null)
                    {
                        if (itemID == legacyData.ItemId)
                        {
                            if (legacyData.IsUnlock)
                            {
                                // The next level must not exceed the number of levelup config
                                // entries, nor the role's level. A slot at level 4 with 30 entries
                                // and a role at level 4 gives 5, which exceeds 4, so nothing
                                // happens.
                                int dataCount = LegacyLevelupConfigProvider.Instance.LegacyLevelupConfigMgr.GetDataCount();
                                int nextLevel = legacyData.Level + 1;
                                if (nextLevel <= dataCount && nextLevel <= selfRole.Level)
                                {
                                    // The levelup config is looked up by the current level, not by
                                    // nextLevel.
                                    LegacyLevelupConfig legacyLevelupConfig = LegacyLevelupConfigProvider.Instance.GetLegacyLevelupConfig(legacyData.Level);
                                    if (legacyLevelupConfig != null)
                                    {
                                        bool costPaid = false;
                                        // The cost item is chosen from m_CostItemList by the
                                        // legacy slot index. m_CostNum is then deducted using the
                                        // held item's random property.
                                        ItemDataInfo itemData = selfRole.GetItemData(legacyLevelupConfig.m_CostItemList[index], 0);
                                        if (itemData != null && legacyLevelupConfig.m_CostNum <= itemData.ItemNum)
                                        {
                                            selfRole.ReduceItemData(itemData.ItemId, itemData.RandomProperty, legacyLevelupConfig.m_CostNum);
                                            costPaid = true;
                                        }
                                        if (costPaid)
                                        {
                                            // After payment, the level is raised, the config is
                                            // refreshed and the slot is written back with
                                            // SetLegacy. The user's legacy state for the index is
                                            // then reset and set again.
                                            legacyData.Level = nextLevel;
                                            legacyData.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(legacyData.ItemId);
                                            selfRole.SetLegacy(index, legacyData);
                                            user.GetLegacyStateInfo().ResetLegacyData(index, true);
                                            user.GetLegacyStateInfo().SetLegacyData(index, legacyData, true);
                                            GfxForLogicThread.PublishGfxEvent(MessageID.ID_LEGACY_UPGRADE_RESULT, "OnLegacyUpGradeResult", new object[]
                                            {
                                                index,
                                                itemID,
                                                generalOperationResult
                                            });
                                            // Returning here ends the handler after the success
                                            // event.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    GfxForLogicThread.PublishGfxEvent(MessageID.ID_LEGACY_UPGRADE_RESULT, "OnLegacyUpGradeResult", new object[]
                    {
                        index,
                        itemID,
                        generalOperationResult
                    });
                }
            }
        }

        /// <summary>
        /// Adds XSoul experience to one part on both the local user and the role. It consumes the
        /// used items and always reports the result.
        /// </summary>
        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_AddXSoulExperienceResult(LobbyMessaging.LobbyJsonMessage package)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                return;
            }
            SyleDor.Msg_LC_AddXSoulExperienceResult msg = package.ProtoData as SyleDor.Msg_LC_AddXSoulExperienceResult;
            if (msg != null)
            {
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                if (generalOperationResult == GeneralOperationResult.LC_Succeed)
                {
                    // The part is found by casting m_XSoulPart to XSoulPart on the user's XSoul
                    // info.
                    XSoulPartInfo xSoulPartData = user.GetXSoulInfo().GetXSoulPartData((XSoulPart)msg.m_XSoulPart);
                    if (xSoulPartData != null)
                    {
                        xSoulPartData.UpdateXSoulExperience(msg.m_Experience);
                        // User attributes are recalculated only when the experience update changed
                        // the part's level.
                        if (xSoulPartData.IsLevelChanged)
                        {
                            UserAttrCalculator.Calc(user);
                        }
                        // The team player object, when present, refreshes its attributes after the
                        // update.
                        IPlayer player = FogWarSystem.Instance.GetTeamData(user.GetId());
                        if (player != null)
                        {
                            player.RefreshAttribute(false);
                        }
                        // The role's matching part gets the same experience. CurrentRole is read
                        // without a null check, so a succeed result here needs a current role.
                        RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                        XSoulPartInfo xSoulPartData2 = currentRole.GetXSoulInfo().GetXSoulPartData((XSoulPart)msg.m_XSoulPart);
                        if (xSoulPartData2 != null)
                        {
                            xSoulPartData2.UpdateXSoulExperience(msg.m_Experience);
                        }
                        // The used items are consumed only when the user's part was found.
                        currentRole.DepartItemData(msg.m_UseItemId, msg.m_ItemNum);
                    }
                    else
                    {
                        // A missing part is logged, and neither the role nor its items change.
                        LogSystem.Info("AddXSoulExperience Error, Not found this XSoulPart:" + msg.m_XSoulPart, new object[0]);
                    }
                }
                // Published for any parsed message with the raw m_Result integer. The item id is
                // cast to int before it is sent.
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_XSOUL_ADD_EXPERIENCE_RESULT, "OnAddXSoulExperience", new object[]
                {
                    msg.m_XSoulPart,
                    (int)msg.m_UseItemId,
                    msg.m_ItemNum,
                    msg.m_Experience,
                    msg.m_Result
                });
            }
        }

        void __OnForLogicThread_LobbyClient_NetPackageHandler_Msg_LC_XSoulChangeShowModelResult(LobbyMessaging.LobbyJsonMessage package)
        {
            // A missing local user is logged and the message is dropped.
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
            {
                LogSystem.Info("user == null", new object[0]);
                return;
            }
            SyleDor.Msg_LC_XSoulChangeShowModelResult msg = package.ProtoData as SyleDor.Msg_LC_XSoulChangeShowModelResult;
            if (msg != null)
            {
                GeneralOperationResult generalOperationResult = (GeneralOperationResult)msg.m_Result;
                if (generalOperationResult == GeneralOperationResult.LC_Succeed)
                {
                    // Only the user's XSoul part receives the model level; the role's part is not
                    // touched here.
                    XSoulPartInfo xSoulPartData = user.GetXSoulInfo().GetXSoulPartData((XSoulPart)msg.m_XSoulPart);
                    if (xSoulPartData != null)
                    {
                        xSoulPartData.ShowModelLevel = msg.m_ModelLevel;
                        IPlayer player = FogWarSystem.Instance.GetTeamData(user.GetId());
                        if (player != null)
                        {
                            player.RefreshAttribute(false);
                        }
                    }
                }
                // Published for any parsed message, success or not, carrying the part, the model
                // level and the raw result.
                GfxForLogicThread.PublishGfxEvent(MessageID.ID_XSOUL_CHANGE_SHOW_MODEL_RESULT, "OnAddXSoulExperience", new object[]
                {
                    msg.m_XSoulPart,
                    msg.m_ModelLevel,
                    msg.m_Result
                });
            }
        }

        #endregion
    }
}
