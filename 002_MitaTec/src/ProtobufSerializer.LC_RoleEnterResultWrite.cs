/*
 * Encodes one Msg_LC_RoleEnterResult into the protobuf wire format through a ProtoWriter supplied
 * by the caller. The single Write method reads each member of the message and writes a field
 * header carrying its field number and wire type, followed by the value. Field numbers run from 1
 * to 87 in ascending order. Each nested message is framed by StartSubItem and EndSubItem around a
 * call to a per-type writer in this partial class, so those calls share the writer's open sub-item
 * state and each token is closed before the next field starts. Any extension data the message
 * carries is appended last.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel {
	/// <summary>
	/// The writer must already be positioned where this message's fields belong, either at top
	/// level or inside a sub-item the caller has opened. This method writes no header or length for
	/// the message itself, only its fields. Nothing is returned; all output goes into the writer.
	/// </summary>
	private static void Write(SyleDor.Msg_LC_RoleEnterResult message, global::ProtoBuf.ProtoWriter writer) {
        // Type objects are compared by reference, so only the exact type passes. An instance of a
        // derived class goes to ThrowUnexpectedSubtype, which throws instead of writing only the
        // base members. A null message throws at GetType before any byte is written.
        if ((object)message.GetType() != (object)typeof(SyleDor.Msg_LC_RoleEnterResult)) { TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult), message.GetType()); }
        // Field 1 is written even when it is zero, unlike fields 2 to 12 below. A result of 0
        // still costs two bytes: the header 0x08, which is (1 << 3) | 0 for the varint wire type,
        // then the value 0x00.
        int result = message.m_Result;
        // The field number and wire type in each header are the contract with the decoder.
        // Renumbering a field, or changing its wire type, makes existing readers misread it or
        // skip it.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        int money = message.m_Money;
        // Fields 2 to 12 are skipped when they equal 0, and a protobuf reader falls back to 0 for
        // a missing int32, so zero and absent decode the same. For example, m_Level 5 becomes 0x30
        // 0x05 (6 << 3 = 48 = 0x30), while m_Level 0 writes nothing.
        if(money != default(int)) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // Under the protobuf int32 encoding, a negative value is sign-extended to 64 bits. So
            // -1 takes ten bytes after the header, where 1 takes a single byte.
            ProtoWriter.WriteInt32(money, writer);
        }
        int gold = message.m_Gold;
        if(gold != default(int)) {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(gold, writer);
        }
        int stamina = message.m_Stamina;
        if(stamina != default(int)) {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(stamina, writer);
        }
        int exp = message.m_Exp;
        if(exp != default(int)) {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(exp, writer);
        }
        int level = message.m_Level;
        if(level != default(int)) {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        int citySceneId = message.m_CitySceneId;
        if(citySceneId != default(int)) {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(citySceneId, writer);
        }
        int buyStaminaCount = message.m_BuyStaminaCount;
        if(buyStaminaCount != default(int)) {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(buyStaminaCount, writer);
        }
        int buyMoneyCount = message.m_BuyMoneyCount;
        if(buyMoneyCount != default(int)) {
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(buyMoneyCount, writer);
        }
        // The local drops the Cur of the member it reads: field 10 carries
        // m_CurSellItemGoldIncome.
        int sellItemGoldIncome = message.m_CurSellItemGoldIncome;
        if(sellItemGoldIncome != default(int)) {
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(sellItemGoldIncome, writer);
        }
        int vip = message.m_Vip;
        if(vip != default(int)) {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(vip, writer);
        }
        int newbieGuideScene = message.m_NewbieGuideScene;
        if(newbieGuideScene != default(int)) {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(newbieGuideScene, writer);
        }
        // A single nested message goes out as field 13 with the length-delimited wire type, whose
        // header byte is (13 << 3) | 2 = 0x6A. A null m_Gow writes nothing at all, neither a
        // header nor an empty sub-item.
        SyleDor.GowDataMsg gow = message.m_Gow;
        if(gow != null) {
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed region, and the bytes WriteGowDataMsg produces
            // go inside it. EndSubItem then records their length using the token. If EndSubItem is
            // skipped or given another token, the framing of every later field is wrong, so these
            // three calls must stay together in this order.
            SubItemToken token = ProtoWriter.StartSubItem(gow, writer);
            WriteGowDataMsg(gow, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Repeated scalars are written unpacked: each element gets its own header, rather than one
        // header over a packed block. A list [3, 7] yields 0x70 0x03 0x70 0x07 (14 << 3 = 112 =
        // 0x70). A null list and an empty list both write nothing, so the two are encoded
        // identically.
        var newbieGuides = message.m_NewbieGuides;
        if(newbieGuides != null) {
            for(int i = 0; i < newbieGuides.Count; ++i) {
                int value = newbieGuides[i];
                ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Each element of a repeated message field gets its own header and its own sub-item, so
        // the reader sees one length-delimited entry per list element, in list order.
        var bagItems = message.m_BagItems;
        if(bagItems != null) {
            for(int i = 0; i < bagItems.Count; ++i) {
                SyleDor.ItemDataMsg item = bagItems[i];
                // From field 16 on, the header no longer fits in one byte. Here (16 << 3) | 2 =
                // 130 becomes the two-byte varint 0x82 0x01, so each bag item costs two header
                // bytes plus its length prefix.
                ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteItemDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var equipments = message.m_Equipments;
        if(equipments != null) {
            for(int i = 0; i < equipments.Count; ++i) {
                SyleDor.ItemDataMsg item = equipments[i];
                ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteItemDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var skillInfo = message.m_SkillInfo;
        if(skillInfo != null) {
            for(int i = 0; i < skillInfo.Count; ++i) {
                SyleDor.SkillDataInfo item = skillInfo[i];
                ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // The element writer differs per element type, but the framing is the same. The
                // callee writes only into the region StartSubItem opened, and the length of that
                // region is fixed when EndSubItem runs.
                SkillDataInfoSerialize23Method(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var missions = message.m_Missions;
        if(missions != null) {
            for(int i = 0; i < missions.Count; ++i) {
                // Types nested inside Msg_LC_RoleEnterResult are written by methods named
                // WriteRoleEnterResult plus the nested type name, as with fields 20, 21, 26, 32,
                // 43, 48, 64, 67 and 69.
                SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync item = missions[i];
                ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultMissionInfoForSync(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var legacys = message.m_Legacys;
        if(legacys != null) {
            for(int i = 0; i < legacys.Count; ++i) {
                SyleDor.LegacyDataMsg item = legacys[i];
                ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                SerializeLegacyDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var sceneData = message.m_SceneData;
        if(sceneData != null) {
            for(int i = 0; i < sceneData.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg item = sceneData[i];
                ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultSceneDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var sceneCompletedCountData = message.m_SceneCompletedCountData;
        if(sceneCompletedCountData != null) {
            for(int i = 0; i < sceneCompletedCountData.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg item = sceneCompletedCountData[i];
                ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultScenesCompletedCountDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var friends = message.m_Friends;
        if(friends != null) {
            for(int i = 0; i < friends.Count; ++i) {
                SyleDor.FriendInfoForMsg item = friends[i];
                ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteFriendInfoForMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var partners = message.m_Partners;
        if(partners != null) {
            for(int i = 0; i < partners.Count; ++i) {
                SyleDor.PartnerDataMsg item = partners[i];
                ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WritePartnerDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 24 follows the same unpacked rule as field 14: one varint header, then the int32
        // value, for each entry. A null or empty list emits nothing.
        var activePartners = message.m_ActivePartners;
        if(activePartners != null) {
            for(int i = 0; i < activePartners.Count; ++i) {
                int value = activePartners[i];
                ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        var xSouls = message.m_XSouls;
        if(xSouls != null) {
            for(int i = 0; i < xSouls.Count; ++i) {
                SyleDor.XSoulDataMsg item = xSouls[i];
                ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // This callee also runs between StartSubItem and EndSubItem here, so the length
                // prefix of each XSoul entry comes from this method, not from the callee.
                SerializeLengthPrefixedXSoulDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var exchanges = message.m_Exchanges;
        if(exchanges != null) {
            for(int i = 0; i < exchanges.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg item = exchanges[i];
                ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultExchangeGoodsMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 27 is the last scalar with a zero check. From field 28 on, scalar members are
        // written unconditionally, so a zero m_Vigor still emits the header 0xE0 0x01 (28 << 3 =
        // 224) followed by the value 0x00.
        int worldId = message.m_WorldId;
        if(worldId != default(int)) {
            ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(worldId, writer);
        }
        int vigor = message.m_Vigor;
        ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(vigor, writer);
        int signInCountCurMonth = message.m_SignInCountCurMonth;
        ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(signInCountCurMonth, writer);
        int restSignInCountCurDay = message.m_RestSignInCountCurDay;
        ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(restSignInCountCurDay, writer);
        // Field 31 holds 64-bit entries through WriteInt64, again one header per element. A
        // negative entry takes ten bytes after its header, and 0 takes one.
        var newbieFlag = message.m_NewbieFlag;
        if(newbieFlag != null) {
            for(int i = 0; i < newbieFlag.Count; ++i) {
                long value = newbieFlag[i];
                ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt64(value, writer);
            }
        }
        var refreshExchangeNum = message.m_RefreshExchangeNum;
        if(refreshExchangeNum != null) {
            for(int i = 0; i < refreshExchangeNum.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg item = refreshExchangeNum[i];
                ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultExchangeRefreshMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var newbieActionFlag = message.m_NewbieActionFlag;
        if(newbieActionFlag != null) {
            for(int i = 0; i < newbieActionFlag.Count; ++i) {
                long value = newbieActionFlag[i];
                ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt64(value, writer);
            }
        }
        // A boolean uses the varint wire type and goes out as the single byte 0 or 1 after its
        // header. Because there is no check, false is written here too.
        bool isGetWeeklyReward = message.m_IsGetWeeklyReward;
        ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isGetWeeklyReward, writer);
        var weeklyRewardRecord = message.m_WeeklyRewardRecord;
        if(weeklyRewardRecord != null) {
            for(int i = 0; i < weeklyRewardRecord.Count; ++i) {
                int value = weeklyRewardRecord[i];
                ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        var onlineTimeRewardedIndex = message.m_OnlineTimeRewardedIndex;
        if(onlineTimeRewardedIndex != null) {
            for(int i = 0; i < onlineTimeRewardedIndex.Count; ++i) {
                int value = onlineTimeRewardedIndex[i];
                ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        int onlineDuration = message.m_OnlineDuration;
        ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(onlineDuration, writer);
        // m_GuideFlag is a single long written as field 38 even when 0. By contrast, the repeated
        // long fields 31 and 33 disappear when their list is null or empty.
        long guideFlag = message.m_GuideFlag;
        ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(guideFlag, writer);
        var equipTalents = message.m_EquipTalents;
        if(equipTalents != null) {
            for(int i = 0; i < equipTalents.Count; ++i) {
                SyleDor.TalentDataMsg item = equipTalents[i];
                ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                TalentDataMsgSerialize24Method(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // WriteUInt64 applies no sign extension, so values above long.MaxValue keep their full
        // value. Such values need up to ten bytes, while 0 needs one.
        ulong corpsId = message.m_CorpsId;
        ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt64(corpsId, writer);
        var paymentRebates = message.m_PaymentRebates;
        if(paymentRebates != null) {
            for(int i = 0; i < paymentRebates.Count; ++i) {
                SyleDor.PaymentRebateDataMsg item = paymentRebates[i];
                ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WritePaymentRebateDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var mpveInfo = message.m_MpveInfo;
        if(mpveInfo != null) {
            for(int i = 0; i < mpveInfo.Count; ++i) {
                SyleDor.Msg_LC_SyncMpveInfo item = mpveInfo[i];
                ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // The call binds to the Serialize member that C# resolves for the static type
                // Msg_LC_SyncMpveInfo. It runs inside the sub-item opened just above, like the
                // named writers do.
                Serialize(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var goodsInfo = message.m_GoodsInfo;
        if(goodsInfo != null) {
            for(int i = 0; i < goodsInfo.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg item = goodsInfo[i];
                ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultGoodsPurchasedMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int purchasedDiamonds = message.m_PurchasedDiamonds;
        ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(purchasedDiamonds, writer);
        var rewardedVipLevel = message.m_RewardedVipLevel;
        if(rewardedVipLevel != null) {
            for(int i = 0; i < rewardedVipLevel.Count; ++i) {
                int value = rewardedVipLevel[i];
                ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Field 46 is a plain boolean like field 34, always present, so a reader always finds an
        // explicit true or false.
        bool isRewardedFirstBuy = message.m_IsRewardedFirstBuy;
        ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isRewardedFirstBuy, writer);
        var fashionInfo = message.m_FashionInfo;
        if(fashionInfo != null) {
            for(int i = 0; i < fashionInfo.Count; ++i) {
                SyleDor.FashionMsg item = fashionInfo[i];
                ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteFashionMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var lottery = message.m_Lottery;
        if(lottery != null) {
            for(int i = 0; i < lottery.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.LotteryInfo item = lottery[i];
                ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultLotteryInfo(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int vitality = message.m_Vitality;
        ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(vitality, writer);
        bool corpsSignInState = message.m_CorpsSignInState;
        ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(corpsSignInState, writer);
        // Fields 51 and 52 are single nested messages. Each is skipped when null and otherwise
        // framed exactly like field 13.
        SyleDor.Msg_LC_PartnerCombatInfo partnerCombatInfo = message.m_PartnerCombatInfo;
        if(partnerCombatInfo != null) {
            ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(partnerCombatInfo, writer);
            WriteMsg_LC_PartnerCombatInfo(partnerCombatInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        SyleDor.Msg_LC_SyncCorpsInfo corpsInfo = message.m_CorpsInfo;
        if(corpsInfo != null) {
            ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(corpsInfo, writer);
            WriteSyncCorpsInfo(corpsInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Fields 53 and 54 to 57 are independent of each other. The four lists are written
        // separately, so entries at the same index in them are not paired by anything in the
        // encoding itself.
        int secretAreaFought = message.m_SecretAreaFought;
        ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(secretAreaFought, writer);
        var secretAreaSegments = message.m_SecretAreaSegments;
        if(secretAreaSegments != null) {
            for(int i = 0; i < secretAreaSegments.Count; ++i) {
                int value = secretAreaSegments[i];
                ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        var secretAreaFightNum = message.m_SecretAreaFightNum;
        if(secretAreaFightNum != null) {
            for(int i = 0; i < secretAreaFightNum.Count; ++i) {
                int value = secretAreaFightNum[i];
                ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        var secretAreaHp = message.m_SecretAreaHp;
        if(secretAreaHp != null) {
            for(int i = 0; i < secretAreaHp.Count; ++i) {
                int value = secretAreaHp[i];
                ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        var secretAreaMp = message.m_SecretAreaMp;
        if(secretAreaMp != null) {
            for(int i = 0; i < secretAreaMp.Count; ++i) {
                int value = secretAreaMp[i];
                ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        SyleDor.MorrowRewardInfo morrowRewardInfo = message.m_MorrowRewardInfo;
        if(morrowRewardInfo != null) {
            ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(morrowRewardInfo, writer);
            WriteMorrowRewardInfo(morrowRewardInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        SyleDor.FashionHideMsg fashionHide = message.m_FashionHide;
        if(fashionHide != null) {
            ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(fashionHide, writer);
            WriteFashionHideMsg(fashionHide, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // WriteUInt32 covers 0 to uint.MaxValue without sign extension, taking at most five bytes
        // after the header.
        uint recentLoginState = message.m_RecentLoginState;
        ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(recentLoginState, writer);
        int sumLoginDayCount = message.m_SumLoginDayCount;
        ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(sumLoginDayCount, writer);
        int usedLoginDrawLotteryCount = message.m_UsedLoginDrawLotteryCount;
        ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(usedLoginDrawLotteryCount, writer);
        // Strings use the length-delimited wire type, and WriteString emits the UTF-8 byte count
        // followed by the bytes. A null string is skipped, but an empty string is still written as
        // the header 0xFA 0x03 ((63 << 3) | 2 = 506) plus a zero length byte, so "" and null
        // encode differently.
        string userAccountId = message.m_UserAccountId;
        if(userAccountId != null) {
            ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(userAccountId, writer);
        }
        var resetEliteCount = message.m_ResetEliteCount;
        if(resetEliteCount != null) {
            for(int i = 0; i < resetEliteCount.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo item = resetEliteCount[i];
                ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultResetEliteCountInfo(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each boolean entry gets its own two-byte header 0x88 0x04 ((65 << 3) = 520) and one
        // value byte. A list [true, false] therefore takes six bytes: header, 0x01, header, 0x00.
        var extraDiamondBox = message.m_ExtraDiamondBox;
        if(extraDiamondBox != null) {
            for(int i = 0; i < extraDiamondBox.Count; ++i) {
                bool value = extraDiamondBox[i];
                ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value, writer);
            }
        }
        // Field 66 is written even when zero, as are the other scalars after field 27.
        int growthFundValue = message.m_GrowthFundValue;
        ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(growthFundValue, writer);
        var corpsDareData = message.m_CorpsDareData;
        if(corpsDareData != null) {
            for(int i = 0; i < corpsDareData.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.DareData item = corpsDareData[i];
                ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultDareData(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // m_ServerStartTime follows the same rule as m_UserAccountId: null writes nothing, and any
        // other string, including "", writes a header and a length.
        string serverStartTime = message.m_ServerStartTime;
        if(serverStartTime != null) {
            ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(serverStartTime, writer);
        }
        var chapterAwardData = message.m_ChapterAwardData;
        if(chapterAwardData != null) {
            for(int i = 0; i < chapterAwardData.Count; ++i) {
                SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg item = chapterAwardData[i];
                ProtoWriter.WriteFieldHeader(69, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteRoleEnterResultChapterAwardMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var secretAreaPartnerHp = message.m_SecretAreaPartnerHp;
        if(secretAreaPartnerHp != null) {
            for(int i = 0; i < secretAreaPartnerHp.Count; ++i) {
                int value = secretAreaPartnerHp[i];
                ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        // From field 71 on, some members are read through names without the m_ prefix: Titles,
        // PromotionShop, Gems, Magics and Refine. Each is read once into a local, so the object
        // written is the one that member returned at that moment.
        var titles = message.Titles;
        if(titles != null) {
            for(int i = 0; i < titles.Count; ++i) {
                SyleDor.TitleInfo item = titles[i];
                ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                SerializeLengthPrefixedTitleInfo(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 72 is a single nested message, skipped when null, with the same StartSubItem and
        // EndSubItem framing as field 13.
        SyleDor.PromotionShopMsg promotionShop = message.PromotionShop;
        if(promotionShop != null) {
            ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(promotionShop, writer);
            PromotionShopMsgSerialize13Method(promotionShop, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Fields 73 and 75 to 77 are unconditional int32 values. They are still written in
        // ascending order around the repeated field 74, so the field order matches the numbering.
        int afkCanRewardExp = message.m_AFKCanRewardExp;
        ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(afkCanRewardExp, writer);
        var afkChests = message.m_AFKChests;
        if(afkChests != null) {
            for(int i = 0; i < afkChests.Count; ++i) {
                SyleDor.AFKMpveChest item = afkChests[i];
                ProtoWriter.WriteFieldHeader(74, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteAFKMpveChest(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int afkChestLevel = message.m_AFKChestLevel;
        ProtoWriter.WriteFieldHeader(75, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(afkChestLevel, writer);
        int afkChestPrice = message.m_AFKChestPrice;
        ProtoWriter.WriteFieldHeader(76, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(afkChestPrice, writer);
        int diamondFashionCompoundCost = message.m_DiamondFashionCompoundCost;
        ProtoWriter.WriteFieldHeader(77, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(diamondFashionCompoundCost, writer);
        // m_ServerTime is written only when it is not null; an empty string still emits a header
        // and a zero length.
        string serverTime = message.m_ServerTime;
        if(serverTime != null) {
            ProtoWriter.WriteFieldHeader(78, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(serverTime, writer);
        }
        // Field 79 is read through the Gems member and framed as a single sub-item. A null value
        // omits the field entirely.
        SyleDor.Msg_LC_SyncGems gems = message.Gems;
        if(gems != null) {
            ProtoWriter.WriteFieldHeader(79, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(gems, writer);
            WriteSyncGems(gems, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int vipMedalId = message.m_VipMedalId;
        ProtoWriter.WriteFieldHeader(80, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(vipMedalId, writer);
        bool isShowMedalHint = message.m_IsShowMedalHint;
        ProtoWriter.WriteFieldHeader(81, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isShowMedalHint, writer);
        // As at field 42, the Serialize call binds to the member C# resolves for the static type,
        // here Msg_LC_SyncMagics, and writes inside the open sub-item.
        SyleDor.Msg_LC_SyncMagics magics = message.Magics;
        if(magics != null) {
            ProtoWriter.WriteFieldHeader(82, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(magics, writer);
            Serialize(magics, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Field 83 is written even when zero; its value encoding follows the int32 rule above.
        int goldCash = message.m_GoldCash;
        ProtoWriter.WriteFieldHeader(83, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(goldCash, writer);
        var everyDayFirstPayConfigData = message.m_EveryDayFirstPayConfigData;
        if(everyDayFirstPayConfigData != null) {
            for(int i = 0; i < everyDayFirstPayConfigData.Count; ++i) {
                SyleDor.EveryDayFirstPayConfigDataMsg item = everyDayFirstPayConfigData[i];
                ProtoWriter.WriteFieldHeader(84, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteEveryDayFirstPayConfigDataMsg(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 85 is one nested message, written only when not null, framed like the other single
        // sub-items.
        SyleDor.Msg_LC_TodayFirstPaymentInfoMsg todayFirstPaymentInfo = message.m_TodayFirstPaymentInfo;
        if(todayFirstPaymentInfo != null) {
            ProtoWriter.WriteFieldHeader(85, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(todayFirstPaymentInfo, writer);
            WriteMsg_LC_TodayFirstPaymentInfoMsg(todayFirstPaymentInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Field 86 is written even when zero, like every scalar numbered above 27.
        int purchasedDiamondsWithOutVipCard = message.m_PurchasedDiamondsWithOutVipCard;
        ProtoWriter.WriteFieldHeader(86, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(purchasedDiamondsWithOutVipCard, writer);
        // Field 87 is the highest field number written, with one framed sub-item per element of
        // Refine.
        var refine = message.Refine;
        if(refine != null) {
            for(int i = 0; i < refine.Count; ++i) {
                SyleDor.RefineDataMsg item = refine[i];
                ProtoWriter.WriteFieldHeader(87, global::ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                RefineDataMsgSerialize17Method(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // After every known field, AppendExtensionData copies any extension data the message
        // holds; protobuf-net keeps such data for IExtensible instances. Fields captured on an
        // earlier read are therefore emitted again after the known ones rather than being lost.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
