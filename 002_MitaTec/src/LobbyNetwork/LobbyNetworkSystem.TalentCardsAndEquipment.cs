/*
 * Builds lobby requests for talent cards, equipment star enhancement and strengthening, batch
 * equipment upgrades, payments, VIP and first-pay rewards, and arena (Gow) features, and applies
 * the server's replies to the local role. Every request builds a LobbyJsonMessage for one
 * JsonMessageID, writes this instance's m_Guid into its Json under one shared key, usually
 * attaches a typed body as ProtoData, and passes it to SendNodeMessage. Every reply handler casts
 * ProtoData to its expected type and returns silently when the cast fails. On a success code it
 * then updates RoleInfo from LobbyClient.Instance.CurrentRole, and often the local UserInfo. Most
 * handlers then publish a Gfx event so the display side learns the outcome, several of them even
 * on failure.
 */
namespace LobbyNetwork {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using MitaTec;
    using SyleDor;
    using vTa6KjtcVqQpg83Cmor;
    using V4Icv69h2R5uQUWJHG9;
    internal sealed partial class LobbyNetworkSystem {
            /// <summary>
            /// Asks the server to put the card with this item guid into the given talent slot, with
            /// the slot enum sent as its int value. Nothing changes locally here.
            /// RespExchangeTalentCard reads a reply of this same message type and performs the
            /// unequip-then-equip swap.
            /// </summary>
            private 
        void RequestChangeTalentCard(MitaTec.EquipSlot slot, UInt64 guid)
        {
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ExchangeTalentCard);
            // The role guid travels in the Json envelope, apart from the typed body. Every request
            // in this file uses this same key.
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
            Msg_CL_ExchangeTalentCard msg_CL_ExchangeTalentCard = new Msg_CL_ExchangeTalentCard();
            msg_CL_ExchangeTalentCard.Slot = (int)slot;
            msg_CL_ExchangeTalentCard.ItemGuid = guid;
            request.ProtoData = msg_CL_ExchangeTalentCard;
            this.SendNodeMessage(request);
        }

    
        /// <summary>
        /// Sends the guids of the items to feed into the card equipped in a slot as experience. Any
        /// exception while building or sending the message is caught and logged with its message
        /// and stack trace. The caller gets no signal that the request was not sent.
        /// </summary>
        private 
        void RequestAddTalentCardExp(MitaTec.EquipSlot slot, List<UInt64> items)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.AddTalentExperience);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
                Msg_CL_AddTalentExperience msg_CL_AddTalentExperience = new Msg_CL_AddTalentExperience();
                msg_CL_AddTalentExperience.Slot = (int)slot;
                // AddRange copies every guid from the caller's list into the message. A null list
                // throws here, and the catch block below logs it.
                msg_CL_AddTalentExperience.ItemGuid.AddRange(items);
                request.ProtoData = msg_CL_AddTalentExperience;
                this.SendNodeMessage(request);
            }
            catch (Exception ex)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					ex.Message,
					ex.StackTrace
				});
            }
        }

            /// <summary>
            /// Sends a diamond amount to credit. Local payment totals change only when RespGmPay
            /// handles the reply.
            /// </summary>
            private 
        void RequestGmPay(int nDiamonds)
        {
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.GmPay);
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
            Msg_CL_GmPay msg_CL_GmPay = new Msg_CL_GmPay();
            msg_CL_GmPay.m_Diamonds = nDiamonds;
            request.ProtoData = msg_CL_GmPay;
            this.SendNodeMessage(request);
        }

    
        /// <summary>
        /// Asks for the reward of one VIP level. RespGainVipReward records the level as rewarded
        /// only if the reply's result code is 0.
        /// </summary>
        private 
        void RequestGainVipReward(int vipLevel)
        {
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.GainVipReward);
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
            Msg_CL_GainVipReward msg_CL_GainVipReward = new Msg_CL_GainVipReward();
            msg_CL_GainVipReward.m_VipLevel = vipLevel;
            request.ProtoData = msg_CL_GainVipReward;
            this.SendNodeMessage(request);
        }

    
        /// <summary>
        /// Only the envelope with the role guid is sent. No ProtoData body is attached, because the
        /// request carries no parameters.
        /// </summary>
        private 
        void RequestGainFirstPayReward()
        {
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.GainFirstPayReward);
            JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
            this.SendNodeMessage(request);
        }

    
        /// <summary>
        /// When bNext is true, a story message with no arguments goes through StoryManagerProxy and
        /// no lobby request is made. Otherwise the arena history flag is set on the current role
        /// and an arena info query is sent.
        /// </summary>
        private 
        void RequestOpenGow(bool bNext)
        {
            if (bNext)
            {
                StoryManagerProxy.GetInstance().SendMessage(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18148), new object[0]);
            }
            else
            {
                // The flag is set before RequestQueryArenaInfo is called, so it is already in
                // place when the query goes out.
                LobbyClient.Instance.CurrentRole.ArenaStateInfo.IsNeedQueryHistory = true;
                this.RequestQueryArenaInfo();
            }
        }

            /// <summary>
            /// Handles the reply to a Gow prize claim. On result 0 it stores the role's
            /// IsAcquirePrize flag and converts each awarded item into an ItemDataInfo for the
            /// event. The items are not added to the role's bag here; they only travel in the
            /// event. On failure the same event is sent with 0 money, 0 gold, a null list and the
            /// raw result code. Subscribers therefore receive the enum LC_Succeed in the fourth
            /// slot on success but the message's own result value on failure.
            /// </summary>
            private 
        void RespRequestGowPrize(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_RequestGowPrizeResult msg_LC_RequestGowPrizeResult = msg.ProtoData as Msg_LC_RequestGowPrizeResult;
            if (msg_LC_RequestGowPrizeResult == null)
            {
                return;
            }
            if (msg_LC_RequestGowPrizeResult.m_Result == 0)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                if (currentRole != null)
                {
                    currentRole.Gow.IsAcquirePrize = msg_LC_RequestGowPrizeResult.m_IsAcquirePrize;
                }
                List<ItemDataInfo> list = new List<ItemDataInfo>();
                foreach (Msg_LC_RequestGowPrizeResult.AwardItemInfo awardItemInfo in msg_LC_RequestGowPrizeResult.m_Items)
                {
                    // The entry gets only an id and a count, because it exists only to describe
                    // the award in the event.
                    ItemDataInfo item = new ItemDataInfo(0);
                    item.ItemId = awardItemInfo.m_Id;
                    item.ItemNum = awardItemInfo.m_Num;
                    list.Add(item);
                }
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18178), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12448), new object[]
				{
                    msg_LC_RequestGowPrizeResult.m_Money,
                    msg_LC_RequestGowPrizeResult.m_Gold,
					list,
					GeneralOperationResult.LC_Succeed
				});
            }
            else
            {
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18178), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12448), new object[]
                {
                    0,
                    0,
                    null,
                    msg_LC_RequestGowPrizeResult.m_Result
                });
            }
        }
    
    /// <summary>
    /// Applies a server-confirmed equip of a talent card. One unit of OldItemGuid is split off the
    /// bag, given the reply's ItemGuid, and equipped into the reply's slot. The local user's
    /// attributes are then recalculated so that stats include the card. If the bag holds no such
    /// item, nothing is equipped locally, yet the event still reports the slot, the new guid and
    /// the server's result.
    /// </summary>
    private 
        void RespEquipTalentCard(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_EquipTalentCardResult msg_LC_EquipTalentCardResult = msg.ProtoData as Msg_LC_EquipTalentCardResult;
            if (msg_LC_EquipTalentCardResult == null)
            {
                return;
            }
            if (msg_LC_EquipTalentCardResult.Result == 0)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                ItemDataInfo itemDataInfo = currentRole.DepartItemData(msg_LC_EquipTalentCardResult.OldItemGuid, 1);
                if (itemDataInfo != null)
                {
                    // The equipped card is keyed by the guid from the reply, not by the bag guid
                    // it was taken from.
                    itemDataInfo.ItemGuid = msg_LC_EquipTalentCardResult.ItemGuid;
                    currentRole.TalentManager.EquipTalent((EquipSlot)msg_LC_EquipTalentCardResult.Slot, itemDataInfo);
                    if (WorldSystem.Instance.GetLocalUserInfo() != null)
                    {
                        // Attributes are recomputed only when a local UserInfo exists. In the
                        // lobby without one, the new card takes effect at the next calculation.
                        UserAttrCalculator.Calc(WorldSystem.Instance.GetLocalUserInfo());
                    }
                }
            }
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18216), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9744), new object[]
			{
				msg_LC_EquipTalentCardResult.Slot,
                msg_LC_EquipTalentCardResult.ItemGuid,
				msg_LC_EquipTalentCardResult.Result
			});
        }

        /// <summary>
        /// On result 0 the card is removed from the slot and attributes are recalculated. The
        /// removed card's item is then stacked back into the bag via PileItemData. If the slot was
        /// already empty, UnequipTalent's null result means nothing is returned to the bag. The
        /// event carries the slot and result either way.
        /// </summary>
        private 
        void RespUnequipTalentCard(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_CLC_UnequipTalentCard msg_CLC_UnequipTalentCard = msg.ProtoData as Msg_CLC_UnequipTalentCard;
            if (msg_CLC_UnequipTalentCard == null)
            {
                return;
            }
            if (msg_CLC_UnequipTalentCard.Result == 0)
            {
                TalentCard talentCard = LobbyClient.Instance.CurrentRole.TalentManager.UnequipTalent((EquipSlot)msg_CLC_UnequipTalentCard.Slot);
                if (WorldSystem.Instance.GetLocalUserInfo() != null)
                {
                    UserAttrCalculator.Calc(WorldSystem.Instance.GetLocalUserInfo());
                }
                if (talentCard != null)
                {
                    LobbyClient.Instance.CurrentRole.PileItemData(talentCard.Item);
                }
            }
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18258), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9744), new object[]
			{
				msg_CLC_UnequipTalentCard.Slot,
				msg_CLC_UnequipTalentCard.Result
			});
        }

        /// <summary>
        /// Swaps the card in a slot. The current card is unequipped first and its item is returned
        /// to the bag. Only after that is one unit of OldItemGuid split from the bag, renamed to
        /// ItemGuid and equipped, so the slot is empty when EquipTalent runs. Attributes are
        /// recalculated once, after both steps. The event carries only the slot and result,
        /// published for failures too.
        /// </summary>
        private 
        void RespExchangeTalentCard(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_CL_ExchangeTalentCard msg_CL_ExchangeTalentCard = msg.ProtoData as Msg_CL_ExchangeTalentCard;
            if (msg_CL_ExchangeTalentCard == null)
            {
                return;
            }
            if (msg_CL_ExchangeTalentCard.Result == 0)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                TalentCard talentCard = LobbyClient.Instance.CurrentRole.TalentManager.UnequipTalent((EquipSlot)msg_CL_ExchangeTalentCard.Slot);
                if (talentCard != null)
                {
                    LobbyClient.Instance.CurrentRole.PileItemData(talentCard.Item);
                }
                ItemDataInfo itemDataInfo = currentRole.DepartItemData(msg_CL_ExchangeTalentCard.OldItemGuid, 1);
                if (itemDataInfo != null)
                {
                    itemDataInfo.ItemGuid = msg_CL_ExchangeTalentCard.ItemGuid;
                    currentRole.TalentManager.EquipTalent((EquipSlot)msg_CL_ExchangeTalentCard.Slot, itemDataInfo);
                }
                if (WorldSystem.Instance.GetLocalUserInfo() != null)
                {
                    UserAttrCalculator.Calc(WorldSystem.Instance.GetLocalUserInfo());
                }
            }
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18304), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9744), new object[]
			{
				msg_CL_ExchangeTalentCard.Slot,
				msg_CL_ExchangeTalentCard.Result
			});
        }

        /// <summary>
        /// Applies the result of feeding items into an equipped card. On result 0 the card's
        /// experience is set to the server's total, and each listed item is reconciled with the
        /// bag. Example: a stack of 5 that used 2 is reported as 3, so ItemNum becomes 3. If it is
        /// reported as 0, the whole stack is removed by departing all 5. Two events follow a
        /// success. The first carries the guids as an array with LC_Succeed. The second is
        /// published for every result with the result, the slot and the guid list, which stays
        /// empty on failure.
        /// </summary>
        private 
        void RespAddTalentCardExp(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_AddTalentExperienceResult msg_LC_AddTalentExperienceResult = msg.ProtoData as Msg_LC_AddTalentExperienceResult;
            if (msg_LC_AddTalentExperienceResult == null)
            {
                return;
            }
            RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
            List<UInt64> list = new List<UInt64>();
            if (msg_LC_AddTalentExperienceResult.Result == 0)
            {
                TalentCard equipedTalent = currentRole.TalentManager.GetEquipedTalent((EquipSlot)msg_LC_AddTalentExperienceResult.Slot);
                // The reply holds the absolute experience, so this overwrites the value rather
                // than adding to it.
                equipedTalent.SetItemExperience(msg_LC_AddTalentExperienceResult.Experience);
                foreach (ItemLeftMsg itemLeftMsg in msg_LC_AddTalentExperienceResult.ItemLefts)
                {
                    // The guid is recorded even when the bag no longer has that item, so the
                    // events list everything the server reported.
                    list.Add(itemLeftMsg.ItemGuid);
                    ItemDataInfo itemData = currentRole.GetItemData(itemLeftMsg.ItemGuid);
                    if (itemData != null)
                    {
                        if (itemLeftMsg.ItemNum == 0)
                        {
                            // Departing the full ItemNum removes the whole stack rather than
                            // leaving an entry with a count of 0.
                            currentRole.DepartItemData(itemData.ItemGuid, itemData.ItemNum);
                        }
                        else
                        {
                            itemData.ItemNum = itemLeftMsg.ItemNum;
                        }
                    }
                }
                if (WorldSystem.Instance.GetLocalUserInfo() != null)
                {
                    UserAttrCalculator.Calc(WorldSystem.Instance.GetLocalUserInfo());
                }
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(15076), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12694), new object[]
				{
					list.ToArray(),
					GeneralOperationResult.LC_Succeed
				});
            }
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18352), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9744), new object[]
			{
				msg_LC_AddTalentExperienceResult.Result,
				msg_LC_AddTalentExperienceResult.Slot,
				list
			});
        }

        /// <summary>
        /// Sends a star enhancement request that names the equipment by its int id in m_ItemID.
        /// Build or send exceptions are logged and not rethrown.
        /// </summary>
        private 
        void RequestEnhanceEquipStar(int itemGuid, int equipPart)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestEnhanceEquipmentStar);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
                Msg_CL_RequestEnhanceEquipmentStar msg_CL_RequestEnhanceEquipmentStar = new Msg_CL_RequestEnhanceEquipmentStar();
                msg_CL_RequestEnhanceEquipmentStar.m_ItemID = itemGuid;
                request.ProtoData = msg_CL_RequestEnhanceEquipmentStar;
                this.SendNodeMessage(request);
            }
            catch (Exception ex)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					ex.Message,
					ex.StackTrace
				});
            }
        }

        /// <summary>
        /// Applies a star enhancement reply. With no local UserInfo or equipment state, or with a
        /// wrong message type, it returns before publishing anything. On result 0 it finds the worn
        /// item by m_ItemID, optionally rebuilds the bag from the reply, and writes the new star
        /// level. Failure sends the event with a null item and the result code. An early return on
        /// a missing role, worn item or config skips the event entirely.
        /// </summary>
        private 
        void RespEnhanceEquipStar(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
            if (userInfo == null || userInfo.GetEquipmentStateInfo() == null)
            {
                return;
            }
            Msg_LC_RequestEnhanceEquipmentStar msg_LC_RequestEnhanceEquipmentStar = msg.ProtoData as Msg_LC_RequestEnhanceEquipmentStar;
            if (msg_LC_RequestEnhanceEquipmentStar == null)
            {
                return;
            }
            if (msg_LC_RequestEnhanceEquipmentStar.m_Result == 0 && LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                if (currentRole == null)
                {
                    return;
                }
                ItemDataInfo dressedEquipData = currentRole.GetDressedEquipData(msg_LC_RequestEnhanceEquipmentStar.m_ItemID);
                if (dressedEquipData == null)
                {
                    return;
                }
                ItemConfig itemConfig = dressedEquipData.ItemConfig;
                if (dressedEquipData == null || itemConfig == null)
                {
                    return;
                }
                if (currentRole.Items != null && msg_LC_RequestEnhanceEquipmentStar.m_BagItems != null && msg_LC_RequestEnhanceEquipmentStar.m_BagItems.Count > 0)
                {
                    // The bag is replaced wholesale only when the reply carries a non-empty list.
                    // A null or empty list leaves the current Items untouched. After the clear,
                    // references held elsewhere to the old ItemDataInfo objects are no longer
                    // members of Items.
                    currentRole.Items.Clear();
                    int count = msg_LC_RequestEnhanceEquipmentStar.m_BagItems.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ItemDataInfo item = new ItemDataInfo(0);
                        item.ItemGuid = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].Guid;
                        item.ItemId = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].ItemId;
                        item.Level = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].Level;
                        item.Experience = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].Experience;
                        item.ItemNum = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].Num;
                        item.RandomProperty = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].AppendProperty;
                        item.EnhanceStarLevel = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].EnhanceStarLevel;
                        item.StrengthLevel = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].StrengthLevel;
                        item.IsCanTrade = msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].IsCanTrade;
                        // ParseExact with a null provider uses the current culture's format info.
                        // A CreateTime that does not match the format throws FormatException out
                        // of this handler after Items was cleared. The bag then holds only the
                        // entries added before that item.
                        item.CreateTime = DateTime.ParseExact(msg_LC_RequestEnhanceEquipmentStar.m_BagItems[i].CreateTime, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                        currentRole.Items.Add(item);
                    }
                }
                // The level is written to both copies: the worn ItemDataInfo and the equipment
                // state keyed by item id. Equipment state readers and role readers therefore see
                // the same star level.
                dressedEquipData.EnhanceStarLevel = msg_LC_RequestEnhanceEquipmentStar.m_NewEnhanceLv;
                userInfo.GetEquipmentStateInfo().SetEquipEnhanceStarLevel(msg_LC_RequestEnhanceEquipmentStar.m_ItemID, msg_LC_RequestEnhanceEquipmentStar.m_NewEnhanceLv);
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18412), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					dressedEquipData,
					msg_LC_RequestEnhanceEquipmentStar.m_Result
				});
            }
            else
            {
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18412), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					null,
					msg_LC_RequestEnhanceEquipmentStar.m_Result
				});
            }
        }

        /// <summary>
        /// Sends a strengthen request for one equipment id along with the isProtected flag. Build
        /// or send exceptions are logged and not rethrown.
        /// </summary>
        private 
        void RequestStrengthEquip(int itemGuid, bool isProtected)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.EquipmentStrength);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
                Msg_CL_EquipmentStrength msg_CL_EquipmentStrength = new Msg_CL_EquipmentStrength();
                msg_CL_EquipmentStrength.m_ItemID = itemGuid;
                msg_CL_EquipmentStrength.m_IsProtected = isProtected;
                request.ProtoData = msg_CL_EquipmentStrength;
                this.SendNodeMessage(request);
            }
            catch (Exception ex)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					ex.Message,
					ex.StackTrace
				});
            }
        }

        /// <summary>
        /// Applies a strengthen reply. It returns without updating anything or publishing anything
        /// unless all of these exist: local UserInfo with equipment state, the worn item, its
        /// config, and an EquipmentGridEnhanceConfig row for the old strength level and wear part.
        /// Results 0 and 35 both apply the changes. Any other code publishes the event alone. The
        /// event is sent only when a current role exists.
        /// </summary>
        private 
        void RespEquipStrength(LobbyMessaging.LobbyJsonMessage msg)
        {
            UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
            if (userInfo == null || userInfo.GetEquipmentStateInfo() == null)
            {
                return;
            }
            Msg_LC_EquipmentStrengthResult msg_LC_EquipmentStrengthResult = msg.ProtoData as Msg_LC_EquipmentStrengthResult;
            if (msg_LC_EquipmentStrengthResult == null)
            {
                return;
            }
            RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
            if (currentRole != null)
            {
                ItemDataInfo dressedEquipData = currentRole.GetDressedEquipData(msg_LC_EquipmentStrengthResult.m_ItemID);
                if (dressedEquipData == null)
                {
                    return;
                }
                ItemConfig itemConfig = dressedEquipData.ItemConfig;
                if (itemConfig == null)
                {
                    return;
                }
                EquipmentGridEnhanceConfig dataByMultiCondtions = EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(msg_LC_EquipmentStrengthResult.m_OldStrengthLv, itemConfig.m_WearParts);
                if (dataByMultiCondtions == null)
                {
                    return;
                }
                if (msg_LC_EquipmentStrengthResult.m_Result == 0 || 35 == msg_LC_EquipmentStrengthResult.m_Result)
                {
                    if (msg_LC_EquipmentStrengthResult.m_Items != null)
                    {
                        int count = msg_LC_EquipmentStrengthResult.m_Items.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // Each reported entry removes that many units of the material's stack
                            // from the bag.
                            currentRole.DepartItemData(msg_LC_EquipmentStrengthResult.m_Items[i].m_ItemGuid, msg_LC_EquipmentStrengthResult.m_Items[i].m_Num);
                        }
                    }
                    dressedEquipData.StrengthLevel = msg_LC_EquipmentStrengthResult.m_NewStrengthLv;
                    // The failure count is stored from the reply on both applied results, so the
                    // client keeps the server's count.
                    dressedEquipData.StrengthenFailCount = msg_LC_EquipmentStrengthResult.m_StrengthFailCount;
                    userInfo.GetEquipmentStateInfo().SetEquipStrengthLevel(msg_LC_EquipmentStrengthResult.m_ItemID, msg_LC_EquipmentStrengthResult.m_NewStrengthLv);
                    // EquipmentChanged marks the equipment state as modified for code that watches
                    // this flag.
                    userInfo.GetEquipmentStateInfo().EquipmentChanged = true;
                    // Bag equipment of the same wear part is given the new strength level too.
                    currentRole.SetBagEquipmentStrengLevel(itemConfig.m_WearParts, msg_LC_EquipmentStrengthResult.m_NewStrengthLv);
                }
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18470), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					msg_LC_EquipmentStrengthResult.m_Result
				});
            }
        }
    
    /// <summary>
    /// Asks the server to upgrade equipment in one batch. The body has no fields;
    /// RespUpgradeEquipBatch receives the resulting levels and currency totals.
    /// </summary>
    private 
        void RequestEquipUpgradeBatch()
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UpgradeEquipBatch);
                JsonDataExtensions.JsonDataExtensions2.SetULong(request.Json, COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
                Msg_CL_UpgradeEquipBatch msg_CL_UpgradeEquipBatch = new Msg_CL_UpgradeEquipBatch();
                request.ProtoData = msg_CL_UpgradeEquipBatch;
                this.SendNodeMessage(request);
            }
            catch (Exception ex)
            {
                LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					ex.Message,
					ex.StackTrace
				});
            }
        }

        /// <summary>
        /// Forwards a server tip's content and alignment to the display side, with Vector3.zero as
        /// the position. It changes no role state.
        /// </summary>
        private 
        void RespSendScreenTip(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_SendScreenTip msg_LC_SendScreenTip = msg.ProtoData as Msg_LC_SendScreenTip;
            if (msg_LC_SendScreenTip == null)
            {
                return;
            }
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(15628), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_SendScreenTip.m_Content,
				msg_LC_SendScreenTip.m_Align,
				Vector3.zero
			});
        }

        /// <summary>
        /// Applies a batch upgrade. It requires LC_Succeed, a current role and a non-null Equips.
        /// Money, Gold and GoldCash are overwritten with the server's totals, not adjusted by a
        /// difference. m_Guids and m_Level are read as parallel lists by index, so m_Level must be
        /// at least as long as m_Guids. Each found item's new level is written to the equipment
        /// state entry, to the worn copy, and into a table indexed by wear part. The result event
        /// is published for every outcome once the reply and UserInfo exist.
        /// </summary>
        private 
        void RespUpgradeEquipBatch(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_UpgradeEquipBatch msg_LC_UpgradeEquipBatch = msg.ProtoData as Msg_LC_UpgradeEquipBatch;
            if (msg_LC_UpgradeEquipBatch == null)
            {
                return;
            }
            UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
            if (userInfo == null)
            {
                return;
            }
            GeneralOperationResult m_Result = (GeneralOperationResult)msg_LC_UpgradeEquipBatch.m_Result;
            if (m_Result == GeneralOperationResult.LC_Succeed && LobbyClient.Instance.CurrentRole != null && LobbyClient.Instance.CurrentRole.Equips != null)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                currentRole.Money = msg_LC_UpgradeEquipBatch.m_Money;
                currentRole.Gold = msg_LC_UpgradeEquipBatch.m_Gold;
                currentRole.GoldCash = msg_LC_UpgradeEquipBatch.m_GoldCash;
                // Holds one level per wear part, 0 through 11. A value of 0 means no upgrade was
                // reported for that part.
                int[] array = new int[12];
                for (int i = 0; i < msg_LC_UpgradeEquipBatch.m_Guids.Count; i++)
                {
                    ulong key = msg_LC_UpgradeEquipBatch.m_Guids[i];
                    int num = msg_LC_UpgradeEquipBatch.m_Level[i];
                    ItemDataInfo equipmentData = userInfo.GetEquipmentStateInfo().GetEquipmentData(key);
                    if (equipmentData != null)
                    {
                        equipmentData.Level = num;
                        // Wear parts of 12 or more still get their item level updated but are left
                        // out of the table, so bag items of those parts are never synced.
                        if (equipmentData.ItemConfig.m_WearParts < 12)
                        {
                            array[equipmentData.ItemConfig.m_WearParts] = num;
                        }
                        userInfo.GetEquipmentStateInfo().EquipmentChanged = true;
                        ItemDataInfo dressedEquipData = currentRole.GetDressedEquipData(key);
                        if (dressedEquipData != null)
                        {
                            dressedEquipData.Level = num;
                        }
                    }
                }
                // The second pass copies levels to bag items of show type 2 by wear part. Example:
                // a worn item at part 3 reaches level 7, so array[3] is 7, and every show-type-2
                // bag item with part 3 becomes level 7. A part whose table entry is still 0 is
                // skipped.
                for (int j = 0; j < currentRole.Items.Count; j++)
                {
                    ItemDataInfo itemDataInfo = currentRole.Items[j];
                    if (itemDataInfo.ItemConfig != null && itemDataInfo.ItemConfig.m_ShowType == 2 && itemDataInfo.ItemConfig.m_WearParts < 12 && array[itemDataInfo.ItemConfig.m_WearParts] > 0)
                    {
                        currentRole.Items[j].Level = array[itemDataInfo.ItemConfig.m_WearParts];
                    }
                }
            }
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18534), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				msg_LC_UpgradeEquipBatch.m_Result
			});
        }

        /// <summary>
        /// Credits a payment reply to the current role's payment record. The diamonds are counted
        /// through AddPayedDiamond and are also added directly to PurchasedDiamonds. The VIP level
        /// is replaced with the server's value. No event is published.
        /// </summary>
        private 
        void RespGmPay(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_GmPayResult msg_LC_GmPayResult = msg.ProtoData as Msg_LC_GmPayResult;
            if (msg_LC_GmPayResult != null)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                currentRole.PaymentRebate.AddPayedDiamond(msg_LC_GmPayResult.m_Diamonds);
                currentRole.PaymentRebate.PurchasedDiamonds = currentRole.PaymentRebate.PurchasedDiamonds + msg_LC_GmPayResult.m_Diamonds;
                currentRole.Vip = msg_LC_GmPayResult.m_Vip;
            }
        }

        /// <summary>
        /// On result code 0 the VIP level is added to RewardedVipLevel. Code 4 additionally logs an
        /// error. Every other code changes nothing locally. The event with the code and level is
        /// published for every code.
        /// </summary>
        private 
        void RespGainVipReward(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_GainVipRewardResult msg_LC_GainVipRewardResult = msg.ProtoData as Msg_LC_GainVipRewardResult;
            if (msg_LC_GainVipRewardResult != null)
            {
                if (msg_LC_GainVipRewardResult.m_ResultCode == 0)
                {
                    RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                    currentRole.PaymentRebate.RewardedVipLevel.Add(msg_LC_GainVipRewardResult.m_VipLevel);
                }
                else if (msg_LC_GainVipRewardResult.m_ResultCode == 4)
                {
                    LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18584), new object[0]);
                }
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18640), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					msg_LC_GainVipRewardResult.m_ResultCode,
					msg_LC_GainVipRewardResult.m_VipLevel
				});
            }
        }

        /// <summary>
        /// Overwrites the role's Gow record field by field from the server snapshot. The
        /// Critical-prefixed win and loss counters map onto AmassWinMatches and AmassLossMatches.
        /// It does nothing if the snapshot, the role or its Gow record is missing. No event is
        /// published.
        /// </summary>
        private 
        void RespSyncGowRankInfo(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_SyncGowRankInfo msg_LC_SyncGowRankInfo = msg.ProtoData as Msg_LC_SyncGowRankInfo;
            if (msg_LC_SyncGowRankInfo == null || msg_LC_SyncGowRankInfo.m_Gow == null)
            {
                return;
            }
            RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
            if (currentRole != null && currentRole.Gow != null)
            {
                GowInfo gow = currentRole.Gow;
                gow.GowElo = msg_LC_SyncGowRankInfo.m_Gow.GowElo;
                gow.GowMatches = msg_LC_SyncGowRankInfo.m_Gow.GowMatches;
                gow.GowWinMatches = msg_LC_SyncGowRankInfo.m_Gow.GowWinMatches;
                gow.LeftMatchCount = msg_LC_SyncGowRankInfo.m_Gow.LeftMatchCount;
                gow.RankId = msg_LC_SyncGowRankInfo.m_Gow.RankId;
                gow.Point = msg_LC_SyncGowRankInfo.m_Gow.Point;
                gow.CriticalTotalMatches = msg_LC_SyncGowRankInfo.m_Gow.CriticalTotalMatches;
                gow.AmassWinMatches = msg_LC_SyncGowRankInfo.m_Gow.CriticalAmassWinMatches;
                gow.AmassLossMatches = msg_LC_SyncGowRankInfo.m_Gow.CriticalAmassLossMatches;
                gow.IsAcquirePrize = msg_LC_SyncGowRankInfo.m_Gow.IsAcquirePrize;
            }
        }

        /// <summary>
        /// Forwards the reported win and loss counts to the display side without storing them on
        /// the role.
        /// </summary>
        private 
        void RespSyncGowOtherInfo(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_SyncGowOtherInfo msg_LC_SyncGowOtherInfo = msg.ProtoData as Msg_LC_SyncGowOtherInfo;
            if (msg_LC_SyncGowOtherInfo == null)
            {
                return;
            }
            GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18684), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12448), new object[]
			{
				msg_LC_SyncGowOtherInfo.m_WinNum,
				msg_LC_SyncGowOtherInfo.m_LoseNum
			});
        }

        /// <summary>
        /// On result code 0 the first-buy reward is marked as taken. Code 4 also logs an error. The
        /// event carrying the code is published for every code.
        /// </summary>
        private 
        void RespGainFirstPayReward(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_GainFirstPayRewardResult msg_LC_GainFirstPayRewardResult = msg.ProtoData as Msg_LC_GainFirstPayRewardResult;
            if (msg_LC_GainFirstPayRewardResult != null)
            {
                if (msg_LC_GainFirstPayRewardResult.m_ResultCode == 0)
                {
                    RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                    currentRole.PaymentRebate.IsRewardedFirstBuy = true;
                }
                else if (msg_LC_GainFirstPayRewardResult.m_ResultCode == 4)
                {
                    LogSystem.Error(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18732), new object[0]);
                }
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18810), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					msg_LC_GainFirstPayRewardResult.m_ResultCode
				});
            }
        }

        /// <summary>
        /// Records a completed purchase. The VIP level is replaced, and GoodsNum is always added to
        /// PurchasedDiamonds. Goods whose id equals the compared key are kept out of
        /// PurchasedDiamondsWithOutVipCard. Example: buying 60 of any other goods adds 60 to both
        /// totals, but buying the matching goods adds 60 to PurchasedDiamonds only. The first-pay
        /// and first-buy flags are only logged. The final event carries no arguments.
        /// </summary>
        private 
        void RespBuyGoodsSucceed(LobbyMessaging.LobbyJsonMessage msg)
        {
            Msg_LC_BuyGoodsSucceed msg_LC_BuyGoodsSucceed = msg.ProtoData as Msg_LC_BuyGoodsSucceed;
            if (msg_LC_BuyGoodsSucceed != null)
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                currentRole.Vip = msg_LC_BuyGoodsSucceed.m_VipLevel;
                if (msg_LC_BuyGoodsSucceed.m_GoodsId == COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3220))
                {
                    currentRole.PaymentRebate.PurchasedDiamonds += msg_LC_BuyGoodsSucceed.m_GoodsNum;
                }
                else
                {
                    currentRole.PaymentRebate.PurchasedDiamonds += msg_LC_BuyGoodsSucceed.m_GoodsNum;
                    currentRole.PaymentRebate.PurchasedDiamondsWithOutVipCard += msg_LC_BuyGoodsSucceed.m_GoodsNum;
                }

                currentRole.PaymentRebate.AddPayedDiamond(msg_LC_BuyGoodsSucceed.m_GoodsNum);
                // The goods id is counted once per reply, whatever GoodsNum is.
                currentRole.PaymentRebate.AddConsumeGoodCount(msg_LC_BuyGoodsSucceed.m_GoodsId);
                if (msg_LC_BuyGoodsSucceed.m_IsFirstPay)
                {
                    LogSystem.Info(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18866), new object[]
					{
						msg_LC_BuyGoodsSucceed.m_GoodsId
					});
                }
                if (msg_LC_BuyGoodsSucceed.m_IsFirstBuyThis)
                {
                    LogSystem.Info(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(18946), new object[]
					{
						msg_LC_BuyGoodsSucceed.m_GoodsId
					});
                }
                GfxForLogicThread.PublishGfxEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(19036), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[0]);
            }
        }
    }
}
