/*
 * Applies the lobby server's replies for matchmaking, expeditions, the GOW top list, game start,
 * item discarding and mounting or unmounting equipment and skills to the local client state. Each
 * handler casts the packet's ProtoData to its expected reply type and does nothing when the cast
 * yields null. On success most handlers change LobbyClient.Instance.CurrentRole, the local
 * UserInfo or WorldSystem.Instance. They then publish named Gfx events through GfxForLogicThread
 * with an argument array whose shape the receiving UI handler must match. Most failure paths only
 * forward the result code to the UI.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using MitaTec;
using SyleDor;

namespace LobbyNetwork
{
    sealed partial class LobbyNetworkSystem
    {
        /// <summary>
        /// Pushes a level change onto the local user and the UI. If there is no local user, or the
        /// level is unchanged, it does nothing. For example, oldLevel 9 and role.Level 10 set the
        /// user's level to 10, raise LevelUp, call j7wrvQWoBD and publish 10 to the UI.
        /// </summary>
        private void ReLarUSF0y(RoleInfo role, int oldLevel)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
                return;
            if (role != null && oldLevel != role.Level)
            {
                user.SetLevel(role.Level);
                // The flag is set on LobbyClient.Instance.CurrentRole, not on the role passed in,
                // so the two are assumed to be the same object.
                LobbyClient.Instance.CurrentRole.LevelUp = true;

                j7wrvQWoBD();
                GfxForLogicThread.PublishGfxEvent("GfxSystem.ShowGfxUserInfoUpdate", "GfxEventHandlerForUI", new object[]
                    {
                        role.Level,
                    });
            }
        }
        /// <summary>
        /// Handles the match result reply. It builds four parallel lists, one entry per matched
        /// user, and picks the UI event by result code.
        /// </summary>
        private void T7haaLLZJD(LobbyMessaging.LobbyJsonMessage packet)
        {
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_MatchResult msg =
                packet.ProtoData as Msg_LC_MatchResult;
            if (msg != null)
            {
                // Every parsed reply ends the wait, whatever its result, because the reset comes
                // before the result is checked.
                WorldSystem.Instance.WaitMatchSceneId = -1;
                TeamOperateResult result = (TeamOperateResult)msg.m_Result;
                List<int> userLevel = new List<int>();
                List<string> userName = new List<string>();
                List<int> userHeroId = new List<int>();
                List<int> logicServerId = new List<int>();
                // The loop is bounded by m_UserName.Count, and the other three lists are read at
                // the same index, so each must be at least as long as the name list.
                for (int i = 0; i < msg.m_UserName.Count; i++)
                {
                    userName.Add(msg.m_UserName[i]);
                    userLevel.Add(msg.m_UserLevel[i]);
                    userHeroId.Add(msg.m_UserHeroId[i]);
                    logicServerId.Add(msg.m_LogicServerId[i]);
                }
                // Only success, time error and level error produce a UI event. Any other result
                // leaves only the WaitMatchSceneId reset behind.
                if (result == TeamOperateResult.OR_Succeed)
                {
                    GfxForLogicThread.PublishGfxEvent("GfxSystem.ShowGfxGowMatchResult", "GfxEventHandlerForUI", new object[]{
                        userLevel, userName, userHeroId, logicServerId
                    });
                    // ctoiN8MRGu runs only on success, after the match result has been handed to
                    // the UI.
                    ctoiN8MRGu();
                }
                else if (result == TeamOperateResult.OR_TimeError)
                {
                    GfxForLogicThread.PublishGfxEvent("GfxSystem.ShowGfxGowResults", "GfxEventHandlerForUI", new object[] { GowMatchResult.TYPE_TIMEWRONG });
                }
                else if (result == TeamOperateResult.OR_LevelError)
                {
                    GfxForLogicThread.PublishGfxEvent("GfxSystem.ShowGfxGowResults", "GfxEventHandlerForUI", new object[] { GowMatchResult.TYPE_LEVELWRONG });
                }
            }
        }
        /// <summary>
        /// Handles the reply to an expedition entry request. On success it records expedition
        /// progress for subtype-2 scenes and then asks GameControler to enter the scene.
        /// </summary>
        private void NOsam0rfwe(LobbyMessaging.LobbyJsonMessage packet)
        {
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_RequestExpeditionResult msg =
                packet.ProtoData as Msg_LC_RequestExpeditionResult;
            if (msg != null)
            {
                uint key = msg.m_Key;
                string serverIp = msg.m_ServerIp;
                int serverPort = (int)msg.m_ServerPort;
                int campId = msg.m_CampId;
                int sceneType = msg.m_SceneType;
                int schedule = msg.m_ActiveTollgate;
                GeneralOperationResult retValue = (GeneralOperationResult)msg.m_Result;
                if (retValue == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;                    
                    SceneConfig config = SceneConfigProvider.Instance.GetSceneConfigById(sceneType);
                    // Only scenes whose config has subtype 2 update CampId and the active
                    // tollgate. Scenes of any other type are still entered at the next step.
                    if (config != null && config.m_SubType == 2)
                    {
                        WorldSystem.Instance.CampId = campId;
                        ExpeditionPlayerInfo expeditionInfo = role.GetExpeditionInfo();
                        if (expeditionInfo != null)
                            expeditionInfo.ActiveTollgate = schedule;
                    }
                    // This is reached for any successful reply with a current role, even when the
                    // scene config is missing.
                    GameControler.EnterToPlayMapRequest(sceneType);
                }
                else
                {
                    // This also runs when the result is success but there is no current role, in
                    // which case the tip carries LC_Succeed.
                    GfxForLogicThread.PublishGfxEvent("GfxFunction.GfxSystem.GfxMessageTip",
                        "GfxEventHandlerForUI", new object[] { retValue });
                }
            }
        }
        /// <summary>
        /// Handles the reply to an expedition sweep. On success it brings currency, tollgates and
        /// expedition stats up to the server's values, then shows the result code whether or not it
        /// succeeded.
        /// </summary>
        private void adDacJUG5r(LobbyMessaging.LobbyJsonMessage packet)
        {
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_ExpeditionSweepResult msg =
                packet.ProtoData as Msg_LC_ExpeditionSweepResult;
            
            if (msg != null)
            {
                int schedule = msg.m_TollgateNum;
                int hp = msg.m_Hp;
                int mp = msg.m_Mp;
                int rage = msg.m_Rage;
                int diamond = msg.m_Diamond;
                int goldCash = msg.m_GoldCash;

                GeneralOperationResult retValue = (GeneralOperationResult)msg.m_Result;
                if (retValue == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    ExpeditionPlayerInfo expeditionInfo = role.GetExpeditionInfo();

                    if (expeditionInfo != null)
                    {
                        // The message's m_Diamond value is stored in role.Gold and m_GoldCash in
                        // role.GoldCash.
                        role.Gold = diamond;
                        role.GoldCash = goldCash;
                        // Marks every tollgate from the old Schedule up to, but not including, the
                        // new one as finished with its award not yet taken. For example, Schedule
                        // 2 and a new value of 5 touch indices 2, 3 and 4. If the new value is not
                        // above the old one, the loop does nothing.
                        for (int i = expeditionInfo.Schedule; i < schedule; i++)
                        {
                            // Indices beyond the Tollgates array are skipped instead of throwing.
                            if (i < expeditionInfo.Tollgates.Length)
                            {
                                // Tollgates that are already finished keep their award flag, so an
                                // award already taken is not reset.
                                if (expeditionInfo.Tollgates[i] != null && expeditionInfo.Tollgates[i].IsFinish == false)
                                {
                                    expeditionInfo.Tollgates[i].IsFinish = true;
                                    expeditionInfo.Tollgates[i].IsAcceptedAward = false;
                                }
                            }
                        }
                        expeditionInfo.Hp = hp;
                        expeditionInfo.Mp = mp;
                        expeditionInfo.Rage = rage;
                        // Schedule is written only after the loop, because the loop needs the old
                        // value as its starting index. The new value is stored even when it is
                        // lower than the old one.
                        expeditionInfo.Schedule = schedule;
                    }
                }
                
                // This is published for every parsed reply, success or failure.
                GfxForLogicThread.PublishGfxEvent("GfxFunction.GfxSystem.GfxMessageTip",
                    "GfxEventHandlerForUI", new object[] { retValue });
            }
        }
        /// <summary>
        /// Handles the reply that finishes one expedition tollgate. It advances local progress by
        /// exactly one stage and sends the new stats to the expedition UI. Nothing is published on
        /// failure or when the checks below do not match.
        /// </summary>
        private void ahiaEsfPjj(LobbyMessaging.LobbyJsonMessage packet)
        {
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_FinishExpeditionResult msg =
                packet.ProtoData as Msg_LC_FinishExpeditionResult;
            if (msg != null)
            {
                int sceneId = msg.m_SceneId;
                int schedule = msg.m_TollgateNum;
                int hp = msg.m_Hp;
                int mp = msg.m_Mp;
                int rage = msg.m_Rage;
                int hpMax = msg.m_HpMax;
                int mpMax = msg.m_MpMax;

                GeneralOperationResult retValue = (GeneralOperationResult)msg.m_Result;
                if (retValue == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    ExpeditionPlayerInfo expeditionInfo = role.GetExpeditionInfo();

                    if (expeditionInfo != null)
                    {
                        SceneConfig enterSceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
                        // The update applies only to subtype-2 scenes whose tollgate number equals
                        // the local Schedule. A repeated or out-of-order reply therefore changes
                        // nothing, because Schedule has already moved past it.
                        if (enterSceneConfig != null && enterSceneConfig.m_SubType == 2 &&
                            expeditionInfo.Schedule == schedule &&
                            expeditionInfo.Tollgates[expeditionInfo.Schedule] != null)
                        {
                            expeditionInfo.Tollgates[expeditionInfo.Schedule].IsFinish = true;
                            expeditionInfo.Tollgates[expeditionInfo.Schedule].IsAcceptedAward = false;
                            // Advancing here is what makes a duplicate of this reply fail the
                            // equality check above.
                            expeditionInfo.Schedule++;
                            // A zero or negative hp or mp in the reply keeps the stored value, but
                            // rage is always overwritten.
                            if (hp > 0)
                                expeditionInfo.Hp = hp;
                            if (mp > 0)
                                expeditionInfo.Mp = mp;
                            expeditionInfo.Rage = rage;

                            // hp and mp are treated as parts of 1000 of the maximum. For example,
                            // hp 250 and hpMax 4000 give 250 / 1000 * 4000 = 1000. The float cast
                            // prevents integer division from turning 250 / 1000 into 0. The
                            // message value is used even when it was not stored above.
                            int curHp = (int)((float)hp / 1000 * hpMax);
                            int curMp = (int)((float)mp / 1000 * mpMax); 
                            GfxForLogicThread.PublishGfxEvent("ExpeditionSweepResultOK",
                                "GfxEventHandlerForExpedition", new object[] { schedule, true, curHp, curMp, hpMax, mpMax, rage } );
                            // The cache is reset after the event is published and after the fields
                            // above have changed.
                            expeditionInfo.ResetCache();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles the reply to claiming a tollgate award. It marks the award as taken and passes
        /// the granted items to the expedition UI.
        /// </summary>
        private void XDMaG2RMXD(LobbyMessaging.LobbyJsonMessage packet)
        {
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_ExpeditionAwardResult msg =
                packet.ProtoData as Msg_LC_ExpeditionAwardResult;
            if (msg != null)
            {
                int schedule = msg.m_TollgateNum;
                GeneralOperationResult retValue = (GeneralOperationResult)msg.m_Result;
                if (retValue == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    ExpeditionPlayerInfo expeditionInfo = role.GetExpeditionInfo();

                    if (expeditionInfo != null)
                    {
                        // Only tollgates at or below the current Schedule are marked. The index is
                        // not checked against the length of Tollgates.
                        if (schedule <= expeditionInfo.Schedule)
                        {
                            expeditionInfo.Tollgates[schedule].IsAcceptedAward = true;
                        }
                    }

                    // Item ids and counts are copied into two parallel arrays that share indices.
                    // A null or empty item list yields two empty arrays, not nulls.
                    List<int> itemIds = new List<int>();
                    List<int> itemNums = new List<int>();
                    if (msg.m_Items != null && msg.m_Items.Count > 0)
                    {
                        int itemCount = msg.m_Items.Count;
                        for (int i = 0; i < itemCount; i++)
                        {
                            int id = msg.m_Items[i].m_Id;
                            int num = msg.m_Items[i].m_Num;

                            itemIds.Add(id);
                            itemNums.Add(num);
                        }
                    }

                    // This reuses the event name from the finish handler but sends a different
                    // argument shape: ids, counts and the result. The receiver must tell the two
                    // apart by their arguments.
                    GfxForLogicThread.PublishGfxEvent("ExpeditionSweepResultOK",
                            "GfxEventHandlerForExpedition", new object[] {
                                itemIds.ToArray(), 
                                itemNums.ToArray(),
                                retValue
                             });
                }
                else
                {
                    // On failure, or when there is no current role, null takes the place of both
                    // arrays so the argument count stays at three.
                    GfxForLogicThread.PublishGfxEvent("ExpeditionSweepResultOK",
                            "GfxEventHandlerForExpedition", new object[] { null, null, retValue });
                }
            }
        }
        /// <summary>
        /// Rebuilds the role's GOW top list from the server's star list and shows it, but only in a
        /// pure client scene.
        /// </summary>
        private void joWah4wof1(LobbyMessaging.LobbyJsonMessage packet)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
                return;
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_SyncGowStarList msg =
                packet.ProtoData as Msg_LC_SyncGowStarList;
            if (msg != null && LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (role.Gow != null && role.Gow.GowTop != null)
                {
                    // The list is cleared and rebuilt only when the reply carries at least one
                    // entry. A null or empty list leaves the previous contents in place.
                    if (msg.m_Stars != null && msg.m_Stars.Count > 0)
                    {
                        role.Gow.GowTop.Clear();
                        int count = msg.m_Stars.Count;
                        for (int i = 0; i < count; i++)
                        {
                            Msg_LC_SyncGowStarList.GowStarInfoForMessage item = msg.m_Stars[i];
                            // Null entries are skipped, so the rebuilt list can be shorter than
                            // m_Stars.
                            if (item == null)
                                continue;
                            GowDataForMsg data = new GowDataForMsg();
                            data.m_Guid = item.m_Guid;
                            data.m_GowElo = item.m_GowElo;
                            data.m_Nick = item.m_Nick;
                            data.m_Heroid = item.m_HeroId;
                            data.m_Level = item.m_Level;
                            data.m_FightingScore = item.m_FightingScore;
                            data.m_RankId = item.m_RankId;
                            data.m_Point = item.m_Point;
                            data.m_VipMedalId = item.m_VipMedalId;
                            data.m_CriticalTotalMatches = item.m_CriticalTotalMatches;
                            data.m_CriticalAmassWinMatches = item.m_CriticalAmassWinMatches;
                            data.m_CriticalAmassLossMatches = item.m_CriticalAmassLossMatches;
                            role.Gow.GowTop.Add(data);
                        }
                    }
                    int count2 = role.Gow.GowTop.Count;
                    // This can show the earlier list when the reply was empty, because the count
                    // is read after the conditional rebuild.
                    if (count2 > 0 && WorldSystem.Instance.IsPureClientScene())
                    {
                        GfxForLogicThread.PublishGfxEvent("GfxSystem.ShowGfxGowTopList", "GfxEventHandlerForUI", new object[]
						{
							role.Gow.GowTop
						});
                    }
                }
            }
        }
        /// <summary>
        /// Handles the start-game reply. On success it stores the match key and the prime value,
        /// then hands the connection details to PkModeChange.
        /// </summary>
        private void Kfta1L5qLi(LobbyMessaging.LobbyJsonMessage packet)
        {
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_StartGameResult msg =
            packet.ProtoData as Msg_LC_StartGameResult;
            if (msg != null)
            {
                MitaTec.GeneralOperationResult gresult = (MitaTec.GeneralOperationResult)msg.result;
                if (gresult == MitaTec.GeneralOperationResult.LC_Succeed)
                {
                    uint key = msg.key;
                    string serverIp = msg.server_ip;
                    int serverPort = (int)msg.server_port;
                    int campId = msg.camp_id;
                    int sceneType = msg.scene_type;

                    // This dereferences CurrentRole without a null check, unlike the other
                    // handlers.
                    LobbyClient.Instance.CurrentRole.MatchKey = msg.match_key;
                    LobbyClient.Instance.PropertyKey = msg.prime;
                    
                    // PkModeChange is queued on WorldSystem with the five values, not called
                    // directly here. It runs whenever WorldSystem drains its queue.
                    WorldSystem.Instance.QueueAction<uint, string, int, int, int>(WorldSystem.Instance.PkModeChange, key, serverIp, serverPort, campId, sceneType);
                }
                else
                {
                    // Failure results go to the generic message tip.
                    GfxForLogicThread.PublishGfxEvent("GfxFunction.GfxSystem.GfxMessageTip",
                        "GfxEventHandlerForUI", new object[] { gresult });
                }
            }
        }
        /// <summary>
        /// Handles the reply to discarding or selling items. It removes the listed items from the
        /// role, updates currency and reports the gains and the removed guids to the UI.
        /// </summary>
        private void EIKao7UeRg(LobbyMessaging.LobbyJsonMessage packet)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
                return;
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_DiscardItemResult msg =
                    packet.ProtoData as Msg_LC_DiscardItemResult;
            if (msg != null)
            {
                List<ulong> itemGuids = msg.m_ItemGuids;
                GeneralOperationResult result = (GeneralOperationResult)msg.m_Result;
                if (result == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    role.SellItemGoldIncome = msg.m_TotalIncome;
                    // The gains are computed before Money and Gold are overwritten, so the order
                    // matters. For example, role.Money 100 and m_Money 150 give a gainGoldCash of
                    // 50.
                    int gainGoldCash = msg.m_Money - role.Money;
                    int gainGold = msg.m_Gold - role.Gold;

                    if (itemGuids != null && itemGuids.Count > 0)
                    {
                        List<ulong> guids = new List<ulong>();

                        for (int i = 0; i < itemGuids.Count; i++)
                        {
                            // Each guid is looked up in the role. Only items that are found and
                            // have a config are deleted and reported, and unknown guids are
                            // skipped silently.
                            ItemDataInfo info = role.GetItemData(itemGuids[i]);
                            if (info != null && info.ItemConfig != null)
                            {
                                role.DelItemData(info.ItemId, info.RandomProperty);
                                guids.Add(info.ItemGuid);
                            }
                        }

                        // Gold and Money are updated, and both events are published, only when at
                        // least one item was removed. A successful reply that matches no item
                        // publishes nothing.
                        if (guids.Count > 0)
                        {
                            ulong[] retItemGuids = new ulong[guids.Count];
                            for (int i = 0; i < guids.Count; i++)
                            {
                                retItemGuids[i] = guids[i];
                            }
                            role.Gold = msg.m_Gold;
                            role.Money = msg.m_Money;

                            GfxForLogicThread.PublishGfxEvent("GfxForEquipmentSellEventResponse",
                                                "GfxEventHandlerForUI", new object[] { gainGoldCash, gainGold });
                            GfxForLogicThread.PublishGfxEvent("GfxForEquipmentSellEventResponse2",
                                                "GfxEventHandlerForUI", new object[] { retItemGuids, result });
                        }
                    }
                }
                else
                {
                    // On failure the guid slot holds a one-element int array with 0 instead of a
                    // ulong array.
                    GfxForLogicThread.PublishGfxEvent("GfxForEquipmentSellEventResponse2",
                                            "GfxEventHandlerForUI", new object[] { new int[] { 0 }, result });
                }
            }
        }
        /// <summary>
        /// Handles the reply to putting on equipment. It validates the item locally, moves any worn
        /// item back to the backpack, fills the slot and reports the change.
        /// </summary>
        private void iwWaZkV2gX(LobbyMessaging.LobbyJsonMessage packet)
        {
            // This is published first, before any check, so it fires for every reply, including
            // ones dropped below.
            GfxForLogicThread.PublishGfxEvent("MatchEquipmentPack", "GfxEventHandlerForUI", new object[] { false });

            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            // Without a local user or equipment state, the handler returns and no slot response is
            // sent.
            if (user == null || user.GetEquipmentStateInfo() == null)
                return;

            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_MountEquipmentResult msg =
                packet.ProtoData as Msg_LC_MountEquipmentResult;
            if (msg != null)
            {
                ulong itemGuid = msg.m_ItemGuid;
                int equipPos = msg.m_EquipPos;
                GeneralOperationResult result = (GeneralOperationResult)msg.m_Result;
                if (result == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    ItemDataInfo newData = role.GetItemData(itemGuid);
                    // Each of these early returns, for a missing item, a missing config, an item
                    // that cannot be worn or belongs to a different slot, or too low a level, ends
                    // the handler without a UI response.
                    if (newData == null)
                        return;

                    if (newData.ItemConfig == null)
                        return;

                    if (!newData.ItemConfig.m_CanWear || equipPos != newData.ItemConfig.m_WearParts)
                        return;

                    if (role.Level < newData.ItemConfig.m_WearLevel)
                        return;

                    // Once worn, the item can no longer be traded.
                    newData.IsCanTrade = false;
                    ItemDataInfo curEquip = role.GetEquipByWearParts(equipPos);
                    if (curEquip != null)
                    {
                        // The strengthen fail count passes from the equipment currently in that
                        // slot to the new item.
                        newData.StrengthenFailCount = curEquip.StrengthenFailCount;
                    }


                    // oldLevel and oldRandomProperty start as the new item's own values and are
                    // reported to the UI at the end.
                    ItemDataInfo data = user.GetEquipmentStateInfo().GetEquipmentData(equipPos);
                    int oldLevel = newData.Level;
                    int oldRandomProperty = newData.RandomProperty;
                    // When the slot already holds equipment above level 0, that level and strength
                    // level move to the new item for m_ChangeEquipCost. For example, slot level 5,
                    // cost 200 and Money 500 leave Money at 300 and set the new item to level 5,
                    // which also becomes oldLevel. With no config for that level, nothing is
                    // charged or moved.
                    if (data != null && data.Level > 0)
                    {
                        ItemLevelupConfig config = ItemLevelupConfigProvider.Instance.GetItemLevelupConfig(data.Level);
                        if (config != null)
                        {
                            
                             if (config.m_ChangeEquipCost <= role.Money)
                             {
                                 role.Money = role.Money - config.m_ChangeEquipCost;
                                 newData.Level = data.Level;
                                 newData.StrengthLevel = data.StrengthLevel;
                                 oldLevel = newData.Level;
                                 oldRandomProperty = newData.RandomProperty;
                             }
                             else
                             {
                                 // If Money is short, the handler returns before any inventory
                                 // change and without a response event.
                                 return;
                             }
                        }
                        
                    }

                   
                    // 从背包中删除 装备穿上的装备
                    role.DepartItemData(itemGuid, 1);

                    // The previously worn item is copied field by field into a new ItemDataInfo,
                    // added to the backpack and removed from the equip list by item id. It is then
                    // announced to the UI as a newly gained item.
                    if (data != null)
                    {
                        ItemDataInfo backpackEquip = new ItemDataInfo(0);
                        backpackEquip.ItemGuid = data.ItemGuid;
                        backpackEquip.ItemId = data.ItemId;
                        backpackEquip.Level = data.Level;
                        backpackEquip.ItemNum = data.ItemNum;
                        backpackEquip.RandomProperty = data.RandomProperty;
                        backpackEquip.EnhanceStarLevel = data.EnhanceStarLevel;
                        backpackEquip.StrengthLevel = data.StrengthLevel;
                        backpackEquip.StrengthenFailCount = data.StrengthenFailCount;
                        backpackEquip.IsCanTrade = data.IsCanTrade;
                        backpackEquip.CreateTime = data.CreateTime;
                        role.PileItemData(backpackEquip);

                        // The removal goes by ItemId rather than guid.
                        role.DeleteEquip(backpackEquip.ItemId);

                        ulong[] itemGuids = new ulong[] { data.ItemGuid };
                        int[] itemIds = new int[] { data.ItemId };
                        int[] itemNums = new int[] { data.ItemNum };
                        int[] itemRandoms = new int[] { data.RandomProperty };
                        GfxForLogicThread.PublishGfxEvent("ShowGfxNewItemGainFromNort",
                                            "GfxEventHandlerForUI", new object[] { itemGuids, itemIds, itemNums, itemRandoms });
                    }

                    // The slot is filled before the fighter lookup, so the equipment state already
                    // holds the new item when JkNVfZPy3P receives it.
                    user.GetEquipmentStateInfo().SetEquipmentData(equipPos, newData, true);
                    VZe9cP94ngmZmEEZjpr.zSbtpF95G0IwwnYCLov fighter = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(user.GetId());
                    // This happens only when a fighter exists for the user's id, for example not
                    // while in the lobby alone.
                    if (null != fighter)
                        fighter.JkNVfZPy3P(newData);
                    // 装备挂载
                    role.SetEquip(newData.ItemConfig.m_WearParts, newData.Clone());

                    // 检查是否激活套装属性
                    user.GetEquipmentStateInfo().UpdateSetsAttr(true);

                    // The worn guid is reported through the sell-response event so that the UI
                    // drops it from the backpack view, and then the slot response follows.
                    GfxForLogicThread.PublishGfxEvent("GfxForEquipmentSellEventResponse2",
                                            "GfxEventHandlerForUI", new object[] { new ulong[] { itemGuid }, GeneralOperationResult.LC_Succeed });

                    GfxForLogicThread.PublishGfxEvent("GfxBackpackSet2EquipmentSlotResponse",
                        "GfxEventHandlerForUI", new object[] { newData.ItemId, equipPos, oldLevel, oldRandomProperty, result });
                }
                else
                {// fail
                    // On failure the slot response carries item id 0, level 1 and random property
                    // 0, along with the result.
                    GfxForLogicThread.PublishGfxEvent("GfxBackpackSet2EquipmentSlotResponse",
                        "GfxEventHandlerForUI", new object[] { 0, equipPos, 1, 0, result });
                }
            }
        }
        /// <summary>
        /// Handles the reply to taking off equipment. It clears the slot, puts a copy of the item
        /// into the backpack and removes it from the role's equip list.
        /// </summary>
        private void sw5a8Ys5Ed(LobbyMessaging.LobbyJsonMessage packet)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null || user.GetEquipmentStateInfo() == null)
                return;

            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_UnmountEquipmentResult msg =
            packet.ProtoData as Msg_LC_UnmountEquipmentResult;
            if (msg != null)
            {
                int equipPos = msg.m_EquipPos;
                GeneralOperationResult result = (GeneralOperationResult)msg.m_Result;

                if (result == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;

                    ItemDataInfo data = user.GetEquipmentStateInfo().GetEquipmentData(equipPos);
                    // With an empty slot or a missing config, the handler returns without a UI
                    // response.
                    if (data == null || data.ItemConfig == null)
                    {// 没有装备
                        return;
                    }

                    // 卸载装备
                    user.GetEquipmentStateInfo().SetEquipmentData(equipPos, null, true);

                    // 移至背包
                    ItemDataInfo newData = new ItemDataInfo(0);
                    // A fresh ItemDataInfo gets every tracked field, so the backpack entry does
                    // not share the object that was cleared from the slot.
                    newData.ItemGuid = data.ItemGuid;
                    newData.ItemId = data.ItemId;
                    newData.Level = data.Level;
                    newData.ItemNum = data.ItemNum;
                    newData.RandomProperty = data.RandomProperty;
                    newData.StrengthLevel = data.StrengthLevel;
                    newData.EnhanceStarLevel = data.EnhanceStarLevel;
                    newData.StrengthenFailCount = data.StrengthenFailCount;
                    newData.IsCanTrade = data.IsCanTrade;
                    newData.CreateTime = data.CreateTime;
                    // The copy is added only while the role holds fewer than 128 items and Items
                    // is not null. Otherwise it is dropped, even though the slot was already
                    // cleared and the equip entry is still deleted next.
                    if (role.Items != null && role.Items.Count < 128)
                    {
                        role.PileItemData(newData);
                    }

                    role.DeleteEquip(data.ItemId);
                }

                // This is sent for every parsed reply, success or failure, except after the early
                // return above.
                GfxForLogicThread.PublishGfxEvent("GfxBackpackSet2BackpackSlotResponse",
                    "GfxEventHandlerForUI", new object[] { equipPos, result });
            }
        }
        /// <summary>
        /// Handles the reply to assigning a skill to a slot within one of five presets. It frees
        /// the slot and then gives it to the named skill.
        /// </summary>
        private void B3UaVQtZ64(LobbyMessaging.LobbyJsonMessage packet)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
                return;
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_MountSkillResult msg =
                packet.ProtoData as Msg_LC_MountSkillResult;
            if (msg != null)
            {
                if (LobbyClient.Instance.CurrentRole != null &&
                    LobbyClient.Instance.CurrentRole.SkillInfos != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    int presetIndex = msg.m_PresetIndex;
                    int skillId = msg.m_SkillID;
                    SlotPosition slotPos = (SlotPosition)msg.m_SlotPos;
                    GeneralOperationResult retValue = (GeneralOperationResult)msg.m_Result;
                    if (retValue == GeneralOperationResult.LC_Succeed)
                    {
                        // Preset indices outside 0 to 4 are ignored on success and no event is
                        // sent.
                        if (presetIndex >= 0 && presetIndex < 5)
                        {
                            bool isRedefinedRole = false;
                            // The first skill holding this slot in the preset gives it up, so each
                            // slot ends up with one skill. Clearing comes first so that a skill
                            // that already held the slot is freed and then reassigned.
                            for (int i = 0; i < role.SkillInfos.Count; i++)
                            {
                                if (slotPos == role.SkillInfos[i].Postions.Presets[presetIndex])
                                {
                                    role.SkillInfos[i].Postions.Presets[presetIndex] = SlotPosition.SP_None;
                                    break;
                                }
                            }

                            // The slot goes to the first skill with a matching id. If no such
                            // skill exists, the slot stays cleared and no event follows.
                            for (int i = 0; i < role.SkillInfos.Count; i++)
                            {
                                if (skillId == role.SkillInfos[i].SkillId)
                                {
                                    role.SkillInfos[i].Postions.Presets[presetIndex] = slotPos;
                                    isRedefinedRole = true;
                                    break;
                                }
                            }

                            if (isRedefinedRole)
                            {
                                GfxForLogicThread.PublishGfxEvent("SkillSetSlotResponse",
                                   "GfxEventHandlerForUI", new object[] { presetIndex, skillId, (int)slotPos, retValue });
                            }
                        }
                    }
                    else
                    {
                        // The failure event is sent only when the role and its SkillInfos exist,
                        // because of the outer check.
                        GfxForLogicThread.PublishGfxEvent("SkillSetSlotResponse",
                                   "GfxEventHandlerForUI", new object[] { presetIndex, skillId, (int)slotPos, retValue });
                    }
                }
            }
        }
        /// <summary>
        /// Handles the reply to removing a skill from a slot within one of five presets.
        /// </summary>
        private void aRNaTlBkFh(LobbyMessaging.LobbyJsonMessage packet)
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();
            if (user == null)
                return;
            ushort msgId = (ushort)packet.MessageId;
            Msg_LC_UnmountSkillResult msg =
           packet.ProtoData as Msg_LC_UnmountSkillResult;
            if (msg != null)
            {
                if (LobbyClient.Instance.CurrentRole != null &&
                    LobbyClient.Instance.CurrentRole.SkillInfos != null)
                {
                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    int presetIndex = msg.m_PresetIndex;
                    SlotPosition slotPos = (SlotPosition)msg.m_SlotPos;
                    GeneralOperationResult retValue = (GeneralOperationResult)msg.m_Result;
                    if (retValue == GeneralOperationResult.LC_Succeed)
                    {
                        // As with mounting, only preset indices 0 to 4 are applied on success.
                        if (presetIndex >= 0 && presetIndex < 5)
                        {
                            bool isRedefinedRole = false;

                            // 清除最先槽位的技能
                            for (int i = 0; i < role.SkillInfos.Count; i++)
                            {
                                // Only the first skill holding the slot is cleared. If no skill
                                // holds it, no event is sent.
                                if (slotPos == role.SkillInfos[i].Postions.Presets[presetIndex])
                                {
                                    role.SkillInfos[i].Postions.Presets[presetIndex] = SlotPosition.SP_None;
                                    isRedefinedRole = true;
                                    break;
                                }
                            }

                            if (isRedefinedRole)
                            {
                                GfxForLogicThread.PublishGfxEvent("SkillUnsetSlotResponse",
                                    "GfxEventHandlerForUI", new object[] { presetIndex, (int)slotPos, retValue });
                            }
                        }
                    }
                    else
                    {// 操作失败
                        // Failure is reported with the same three-value shape as success.
                        GfxForLogicThread.PublishGfxEvent("SkillUnsetSlotResponse",
                                   "GfxEventHandlerForUI", new object[] { presetIndex, (int)slotPos, retValue });
                    }
                }
            }
        }
    }
}
