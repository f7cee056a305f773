/*
 * Handles the client side of lobby requests and replies for named titles, gems and partners. Each
 * request method builds a LobbyJsonMessage for one JsonMessageID, writes m_Guid into its JSON
 * under the StringTable.Get(3776) key, and optionally attaches a Msg_CL payload before
 * SendNodeMessage. Exceptions from any request are logged and swallowed. The registration methods
 * connect logic-thread events to those request methods and map reply message IDs to handlers. The
 * reply handlers shown here cast ProtoData, give up when it is the wrong type or no role is
 * current, update the RoleInfo and local UserInfo, and then publish a Gfx event, but only in a
 * pure client scene.
 */
using System;
using SyleDor;


using MitaTec;

namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
    {
        /// <summary>
        /// Wraps the title id in a Msg_CL_ActiveTitle and sends it. No local state changes here;
        /// the local title id is set only when a reply with Succeed_ActiveTitle is handled.
        /// </summary>
        private void RequestActiveTitle(int TitleId)
        {
            try
            {
                var msg1 = new Msg_CL_ActiveTitle();
                msg1.m_TitleId = TitleId;

                var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ActiveTitle);
                // The same JSON key and m_Guid value are written by every request in this class.
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                packet.ProtoData = msg1;
                SendNodeMessage(packet);
            }
            catch (Exception ex)
            {
                // A failure while building or sending is reduced to a log line of message and
                // stack trace. The subscriber that triggered the request gets no error, and
                // nothing is retried.
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends only the guid header with no payload, because the title to remove is not chosen by
        /// the client.
        /// </summary>
        private void RequestDeactiveTitle()
        {
            try
            {
                var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.DeactiveTitle);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                SendNodeMessage(packet);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        // 称号信息返回成功
        private void OnSyncTitleOperate(LobbyMessaging.LobbyJsonMessage packet)
        {
            // The as-cast gives null for any other payload type, so a mismatched reply is dropped
            // without a log.
            var content = packet.ProtoData as Msg_LC_SyncTitleOperate;
            if (content == null)
                return;

            // With no current role, the whole reply is ignored, including the UI notification
            // below.
            if (LobbyClient.Instance.CurrentRole == null)
                return;

            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;

            //更新称号信息
            if (content.m_Titles != null)
            {
                // The title list is applied before the result code is checked. A failed operation
                // still refreshes the titles whenever the server sent a list.
                roleInfo.TitleStateInfo.SetAllTitleData(content.m_Titles);
            }

            //判断操作是否成功
            if ((int)ErrorCodeCS.Succeed_ActiveTitle == content.m_OpResult)
            {
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo != null)
                    userInfo.SetTitleId(content.m_OpTitleId);
            }
            else if ((int)ErrorCodeCS.Succeed_DeactiveTitle == content.m_OpResult)
            {
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo != null)
                    userInfo.SetTitleId(CommonConst.Invalid_TitleId);
            }

            // The UI receives the operated title id and the raw result code, so it can report
            // failures as well as successes.
            if (WorldSystem.Instance.IsPureClientScene())
            {
                GfxForLogicThread.PublishGfxEvent("OperateNamedTitle", "Lobby", content.m_OpTitleId, content.m_OpResult);
            }
        }

        /// <summary>
        /// Subscriptions match on both the event name and the category string exactly, and those
        /// categories differ in case here ("Lobby" vs "lobby"). Reply handlers are registered right
        /// after the subscriptions.
        /// </summary>
        private void RegisterEventHandler()
        {
            GfxForLogicThread.EventForLogic.Subscribe("RequestActiveTitle", "Lobby", RequestGems);
            // The generic arguments must match what the publisher passes: an item guid, then equip
            // position, then slot position.
            GfxForLogicThread.EventForLogic.Subscribe<ulong, int, int>("inlay_gem", "lobby", RequestInlayGem);
            GfxForLogicThread.EventForLogic.Subscribe<int, int>("erase_gem", "lobby", RequestEraseGem);
            GfxForLogicThread.EventForLogic.Subscribe("speedy_compound_gem", "lobby", RequestCompoundGem);
            RegisterLCResponse();
        }

        private void RegisterLCResponse()
        {
            // Each registration pairs a message ID with the payload type expected in ProtoData.
            // The handlers still re-check the type with an as-cast.
            RegisterMsgHandler(JsonMessageID.RequestGems, typeof(Msg_LC_SyncGems), OnEvent_OnRequestGems);
            RegisterMsgHandler(JsonMessageID.InlayGem, typeof(Msg_LC_InlayGem), OnEvent_OnInlayGemResult);
            RegisterMsgHandler(JsonMessageID.EraseGem, typeof(Msg_LC_EraseGem), OnEvent_OnEraseGemResult);
            RegisterMsgHandler(JsonMessageID.CompoundGem, typeof(Msg_LC_CompoundGem),
                OnEvent_OnCompoundGemResult);
        }

        /// <summary>
        /// Rebuilds the role's gem data from a full gem list reply. A null list keeps the previous
        /// gem data but still tells the UI to refresh.
        /// </summary>
        private void OnEvent_OnRequestGems(LobbyMessaging.LobbyJsonMessage packet)
        {
            var msg = (packet.ProtoData as Msg_LC_SyncGems);
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (msg.Gems != null)
                roleInfo.AnalysisGemMsg(msg.Gems);

            if (WorldSystem.Instance.IsPureClientScene())
            {
                // No data goes with the event, so the UI must re-read gems from the role.
                GfxForLogicThread.PublishGfxEvent("_.UpdateGems", "Lobby");
            }
        }

        private void OnEvent_OnInlayGemResult(LobbyMessaging.LobbyJsonMessage packet)
        {
            var msg = packet.ProtoData as Msg_LC_InlayGem;
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            var userInfo = WorldSystem.Instance.GetLocalUserInfo();
            // Both the local user and its equipment state are required. Without them the method
            // returns before publishing any result to the UI.
            if (userInfo == null || userInfo.GetEquipmentStateInfo() == null)
                return;

            var itemGuid = msg.ItemGuid;
            var equipPos = msg.EquipPos;
            var slotPos = msg.SlotPos;
            // The result may be changed locally below, so it is held in a variable rather than
            // read from msg.
            var result = (GemOperationResult)msg.OperateResult;
            if (result == GemOperationResult.Success)
            {
                var roleInfo = LobbyClient.Instance.CurrentRole;
                ItemDataInfo targetItemData = null;

                // The gem is looked up in the bag by the guid from the reply. The reply's EquipPos
                // and SlotPos decide where it is recorded.
                ItemDataInfo itemData = roleInfo.GetItemData(itemGuid);
                if (itemData != null)
                {
                    // A new ItemDataInfo is built from the bag item's RandomProperty plus selected
                    // fields, so the inlaid gem is a separate object from the one removed from the
                    // bag. ItemGuid, ItemNum and Experience are not copied, and IsUnlock is forced
                    // to true.
                    targetItemData = new ItemDataInfo(itemData.RandomProperty);
                    targetItemData.ItemId = itemData.ItemId;
                    targetItemData.Level = itemData.Level;
                    targetItemData.IsUnlock = true;
                    targetItemData.EnhanceStarLevel = itemData.EnhanceStarLevel;
                    targetItemData.StrengthLevel = itemData.StrengthLevel;
                    targetItemData.IsCanTrade = itemData.IsCanTrade;
                    targetItemData.CreateTime = itemData.CreateTime;
                }

                if (targetItemData != null)
                {
                    // The bag entry is removed first, then the inlay is recorded on the role and
                    // then on the local user's equipment state. This keeps the lobby record and
                    // the in-world equipment showing the same gem.
                    roleInfo.ReduceItemData(itemData);
                    roleInfo.InlayGem(equipPos, slotPos, targetItemData);

                    userInfo.GetEquipmentStateInfo().InlayGem(equipPos, slotPos, targetItemData, true);
                }
                else
                    result = GemOperationResult.Failure_NoneGem;
            }

            if (WorldSystem.Instance.IsPureClientScene())
            {
                // The published result is the possibly downgraded value, not necessarily the
                // server's code.
                GfxForLogicThread.PublishGfxEvent("UpdateInlayGem", "Lobby", result);
            }
        }

        private void OnEvent_OnEraseGemResult(LobbyMessaging.LobbyJsonMessage packet)
        {
            var msg = packet.ProtoData as Msg_LC_EraseGem;
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            var userInfo = WorldSystem.Instance.GetLocalUserInfo();
            if (userInfo == null || userInfo.GetEquipmentStateInfo() == null)
                return;

            var equipPos = msg.EquipPos;
            var slotPos = msg.SlotPos;
            var result = (GemOperationResult)msg.OperateResult;
            // Only Succeed_Erase changes state. For example, an EquipPos of 2 and SlotPos of 1
            // clear that slot on both the role and the equipment state. Every other code is only
            // forwarded to the UI.
            if (GemOperationResult.Succeed_Erase == result)
            {
                var roleInfo = LobbyClient.Instance.CurrentRole;
                roleInfo.EraseGem(equipPos, slotPos);
                userInfo.GetEquipmentStateInfo().EraseGem(equipPos, slotPos);
            }

            if (WorldSystem.Instance.IsPureClientScene())
            {
                GfxForLogicThread.PublishGfxEvent("UpdateEraseGem", "Lobby", result);
            }
        }

        /// <summary>
        /// On a compound success, the client does not patch the bag. It replaces the whole bag with
        /// the item list the server sends back.
        /// </summary>
        private void OnEvent_OnCompoundGemResult(LobbyMessaging.LobbyJsonMessage packet)
        {
            var msg = packet.ProtoData as Msg_LC_CompoundGem;
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            var result = (GemOperationResult)msg.OperateResult;
            if (GemOperationResult.Succeed_Compound == result)
            {
                var roleInfo = LobbyClient.Instance.CurrentRole;
                // The bag is cleared only when it exists and the server list is non-empty. An
                // empty or missing list leaves the old bag untouched rather than emptying it.
                if (roleInfo.Items != null && msg.m_BagItems != null && msg.m_BagItems.Count > 0)
                {
                    roleInfo.Items.Clear();
                    // iIndex caches the count once. For example, a list of 3 gives i = 0, 1, 2.
                    for (int iIndex = msg.m_BagItems.Count, i = 0; i < iIndex; i++)
                    {
                        // The constructor argument 0 is overwritten straight away, because
                        // RandomProperty is set from AppendProperty below.
                        var itemData = new ItemDataInfo(0);
                        itemData.ItemGuid = msg.m_BagItems[i].Guid;
                        itemData.ItemId = msg.m_BagItems[i].ItemId;
                        itemData.Level = msg.m_BagItems[i].Level;
                        itemData.Experience = msg.m_BagItems[i].Experience;
                        itemData.ItemNum = msg.m_BagItems[i].Num;
                        itemData.RandomProperty = msg.m_BagItems[i].AppendProperty;
                        itemData.EnhanceStarLevel = msg.m_BagItems[i].EnhanceStarLevel;
                        itemData.StrengthLevel = msg.m_BagItems[i].StrengthLevel;
                        itemData.IsCanTrade = msg.m_BagItems[i].IsCanTrade;
                        // The create time must match CommonConst.ITEM_CreateTime_FORMAT exactly,
                        // with a null provider meaning the current culture. A mismatched string
                        // makes ParseExact throw, and this handler has no try. The bag would then
                        // hold only the items added before that entry, and no UI event would be
                        // sent.
                        itemData.CreateTime = DateTime.ParseExact(msg.m_BagItems[i].CreateTime, CommonConst.ITEM_CreateTime_FORMAT, null);
                        roleInfo.Items.Add(itemData);
                    }
                }
            }
            if (WorldSystem.Instance.IsPureClientScene())
            {
                // Success or not, the UI gets the server's result code unchanged.
                GfxForLogicThread.PublishGfxEvent("UpdteCompoundGem", "Lobby", result);
            }
        }

        /// <summary>
        /// Sends only the guid header. The reply comes back under JsonMessageID.RequestGems, which
        /// RegisterLCResponse maps to OnEvent_OnRequestGems.
        /// </summary>
        private void RequestGems()
        {
            try
            {
                var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestGems);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                SendNodeMessage(packet);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Called with the arguments of the "inlay_gem" event. itemGuid identifies the bag gem, and
        /// equipPos and slotPos name the target equipment and slot.
        /// </summary>
        private void RequestInlayGem(ulong itemGuid, int equipPos, int slotPos)
        {
            try
            {
                var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.InlayGem);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                var msg = new Msg_CL_InlayGem();
                msg.ItemGuid = itemGuid;
                msg.EquipPos = equipPos;
                msg.SlotPos = slotPos;
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends the equipment and slot to clear. The local slot is only cleared later, when a
        /// Succeed_Erase reply arrives.
        /// </summary>
        private void RequestEraseGem(int equipPos, int slotPos)
        {
            try
            {
                var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.EraseGem);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                var msg = new Msg_CL_EraseGem();
                msg.EquipPos = equipPos;
                msg.SlotPos = slotPos;
                packet.ProtoData = msg;
                SendNodeMessage(packet);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Carries no item list. What gets compounded is decided remotely, and a success reply
        /// replaces the whole bag.
        /// </summary>
        private void RequestCompoundGem()
        {
            try
            {
                var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CompoundGem);
                JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                SendNodeMessage(packet);
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Subscribes the partner events, all under one category string fetched with
        /// StringTable.Get(26394), with event names also read from the string table at runtime.
        /// Reply handlers are registered afterwards.
        /// </summary>
        private void RegisterAnotherEventHandler()
        {
            GfxForLogicThread.EventForLogic.Subscribe(MitaTec.StringTable.Get(26356), MitaTec.StringTable.Get(26394), OnSelectPartnerCallBack);
            GfxForLogicThread.EventForLogic.Subscribe<int>(MitaTec.StringTable.Get(26412), MitaTec.StringTable.Get(26394), OnRequestSelectPartner);
            GfxForLogicThread.EventForLogic.Subscribe<int>(MitaTec.StringTable.Get(26450), MitaTec.StringTable.Get(26394), OnUnselectPartner);
            GfxForLogicThread.EventForLogic.Subscribe<int, ulong, int>(MitaTec.StringTable.Get(26502), MitaTec.StringTable.Get(26394), OnEquipPartner);
            GfxForLogicThread.EventForLogic.Subscribe<int>(MitaTec.StringTable.Get(26538), MitaTec.StringTable.Get(26394), UpgradePartnerLevel);
            GfxForLogicThread.EventForLogic.Subscribe<int>(MitaTec.StringTable.Get(26590), MitaTec.StringTable.Get(26394), UpgradePartnerStage);
            GfxForLogicThread.EventForLogic.Subscribe<int>(MitaTec.StringTable.Get(26642), MitaTec.StringTable.Get(26394), CompoundPartner);
            GfxForLogicThread.EventForLogic.Subscribe(MitaTec.StringTable.Get(26684), MitaTec.StringTable.Get(26394), OnSelectPartner);

            RegisterLCTool();
        }

        /// <summary>
        /// Maps each partner reply message ID to its expected payload type and handler.
        /// </summary>
        private void RegisterLCTool()
        {
            RegisterMsgHandler(JsonMessageID.GetPartner, typeof(Msg_LC_GetPartner), OnGetPartner);
            RegisterMsgHandler(JsonMessageID.SelectPartnerResult, typeof(Msg_LC_SelectPartnerResult), OnSelectPartnerResult);
            RegisterMsgHandler(JsonMessageID.CancelSelectPartnerResult, typeof(Msg_LC_CancelSelectPartnerResult), OnCancelSelectPartnerResult);
            RegisterMsgHandler(JsonMessageID.PartnerEquipResult, typeof(Msg_LC_PartnerEquipResult), OnPartnerEquipResult);
            RegisterMsgHandler(JsonMessageID.UpgradePartnerLevelResult, typeof(Msg_LC_UpgradePartnerLevelResult), OnUpgradePartnerLevelResult);
            RegisterMsgHandler(JsonMessageID.UpgradePartnerStageResult, typeof(Msg_LC_UpgradeParnerStageResult), OnUpgradePartnerStageResult);
            RegisterMsgHandler(JsonMessageID.CompoundPartnerResult, typeof(Msg_LC_CompoundPartnerResult), OnCompoundPartnerResult);
        }

        
        /// <summary>
        /// Works only in an expedition scene. It takes the expedition's alive partner and resolves
        /// its Id to a PartnerInfo via GetPartnerInfoByLinkId. It then spawns that partner as an
        /// NPC carrying over its remaining health.
        /// </summary>
        private void OnSelectPartner()
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();

            if (roleInfo == null || userInfo == null)
                return;

            if (false == WorldSystem.Instance.IsExpeditionScene())
                return;

            ExpeditionPlayerInfo expedition = roleInfo.GetExpeditionInfo();

            if (expedition == null)
                return;

            ExpeditionPartnerInfo partnerInfo = expedition.GetAlivePartner();

            if (partnerInfo == null)
                return;

            // A non-positive id or hp means there is no usable partner to spawn, so nothing is
            // published.
            if (partnerInfo.Id <= 0 || partnerInfo.Hp <= 0)
                return;

            PartnerInfo curPartner = roleInfo.PartnerStateInfo.GetPartnerInfoByLinkId(partnerInfo.Id);
            if (curPartner == null)
                return;

            // Hp is read as a percentage out of 100. For example, Hp 75 gives 0.75, and Hp 100
            // gives full health.
            float hpPercent = partnerInfo.Hp / 100f;

            // The same fraction is stored on the partner state and passed to the spawn, so both
            // agree.
            roleInfo.PartnerStateInfo.ActivePartnerHpPercent = hpPercent;

            // A null NpcInfo means spawning failed. The else branch then reports false and -1 to
            // the UI.
            NpcInfo partnerNpcInfo = WorldSystem.Instance.CreateNpcFromRobot(userInfo, curPartner, hpPercent);
            if (partnerNpcInfo != null)
            {
                // The user's PartnerId is the spawned NPC's id, not the partner's config id, and
                // battle statistics start tracking it.
                userInfo.PartnerId = partnerNpcInfo.GetId();
                BattleStatInfo.GetInstance().OnPartnerBorn(partnerNpcInfo.GetId());

                // A positive BornSkill is added to the NPC's skills and force-started at once, so
                // it fires on spawn.
                if (curPartner.BornSkill > 0)
                {
                    SkillInfo skillInfo = new SkillInfo(curPartner.BornSkill, 0);
                    partnerNpcInfo.GetSkillStateInfo().AddSkill(skillInfo);
                    partnerNpcInfo.SkillController.ForceStartSkill(curPartner.BornSkill);
                }

                GfxForLogicThread.PublishGfxEvent("_.OnSelectPartnerResult", "Lobby", true, curPartner.Id);
                // Automatic fighting resumes only after a successful spawn.
                WorldSystem.Instance.FightAutomatically();
            }
            else
            {
                GfxForLogicThread.PublishGfxEvent("_.OnSelectPartnerResult", "Lobby", false, -1);
            }


        }

        /// <summary>
        /// Spawns the local user's current partner. It first resets the active partner health to
        /// full (1f), so no fraction from an earlier expedition spawn carries over.
        /// </summary>
        private void OnSelectPartnerCallBack()
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
            PartnerInfo curPartner = userInfo != null ? userInfo.GetCurPartner() : null;


            if (roleInfo == null || userInfo == null || curPartner == null)
                return;

            roleInfo.PartnerStateInfo.ActivePartnerHpPercent = 1f;

            if (WorldSystem.Instance.IsPveScene())
            {
                NpcInfo partnerNpcInfo = null;

                // The secret-area and ordinary PvE branches both pass 1 to CreateNpcFromRobot, so
                // the partner spawns at full health in either case.
                if (WorldSystem.Instance.IsSecretArea())
                {
                    float hpPercent = roleInfo.SecretAreaTrialInfo.PartnerHp[(int)roleInfo.SecretAreaTrialInfo.SecretAreaFightNow] / 1000f;
                    partnerNpcInfo = WorldSystem.Instance.CreateNpcFromRobot(userInfo, curPartner, 1);
                }
                else
                {
                    partnerNpcInfo = WorldSystem.Instance.CreateNpcFromRobot(userInfo, curPartner, 1);
                }

                if (partnerNpcInfo != null)
                {
                    // The spawn success path matches OnSelectPartner: record the NPC id, notify
                    // battle stats, cast the born skill, publish, and resume auto fight.
                    userInfo.PartnerId = partnerNpcInfo.GetId();
                    BattleStatInfo.GetInstance().OnPartnerBorn(partnerNpcInfo.GetId());


                    if (curPartner.BornSkill > 0)
                    {
                        SkillInfo skillInfo = new SkillInfo(curPartner.BornSkill, 0);
                        partnerNpcInfo.GetSkillStateInfo().AddSkill(skillInfo);
                        partnerNpcInfo.SkillController.ForceStartSkill(curPartner.BornSkill);
                    }

                    GfxForLogicThread.PublishGfxEvent("_.OnSelectPartnerResult", "Lobby", true, curPartner.Id);
                    WorldSystem.Instance.FightAutomatically();
                }
                else
                {
                    GfxForLogicThread.PublishGfxEvent("_.OnSelectPartnerResult", "Lobby", false, -1);
                }
            }
            else
            {
                // Outside PvE, no NPC is created here and no result event is published. The
                // partner is handed to FourKindHpManager instead.
                FourKindHpManager.GetInstance().AddPartner();
            }
        }

        /// <summary>
        /// Sends a select request only while a role is current. With no role, the event is ignored
        /// without any log.
        /// </summary>
        private void OnRequestSelectPartner(int PartnerId)
        {
            try
            {
                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.SelectPartner);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                    var msg = new Msg_CL_SelectPartner();
                    msg.m_PartnerId = PartnerId;
                    packet.ProtoData = msg;
                    SendNodeMessage(packet);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Uses the CancelSelectPartner message ID but the same Msg_CL_SelectPartner payload type
        /// as selection, carrying just the partner id.
        /// </summary>
        private void OnUnselectPartner(int PartnerId)
        {
            try
            {
                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CancelSelectPartner);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                    var msg = new Msg_CL_SelectPartner();
                    msg.m_PartnerId = PartnerId;
                    packet.ProtoData = msg;
                    SendNodeMessage(packet);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// WingGuid becomes the payload's m_ItemGuid and WingPos its m_EquipIndex, and nothing is
        /// sent when no role is current.
        /// </summary>
        private void OnEquipPartner(int PartnerId, ulong WingGuid, int WingPos)
        {
            try
            {
                RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    var packet = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.PartnerEquip);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(packet.Json, MitaTec.StringTable.Get(3776), m_Guid);
                    var msg = new Msg_CL_PartnerEquip();
                    msg.m_PartnerId = PartnerId;
                    msg.m_ItemGuid = WingGuid;
                    msg.m_EquipIndex = WingPos;
                    packet.ProtoData = msg;
                    SendNodeMessage(packet);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
    }
}
