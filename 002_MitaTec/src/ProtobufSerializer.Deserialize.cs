/*
 * Maps a numeric type key to one typed read routine, so that protobuf-net's TypeModel can fill or
 * build an object of that type from a ProtoReader. The override receives the key, the object to
 * read into and the reader. The switch casts the object to the type that key stands for, hands it
 * with the reader to one helper of this class, and returns whatever that helper returns. Keys 0 to
 * 616 each stand for one type, and any other key yields null. This method reads nothing from the
 * stream and keeps no state, so the one rule it imposes is that each key must agree with the type
 * its case casts to.
 */
using UnityEngine;
using ProtoBuf;


public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{         
	/// <summary>
	/// 反序列化
	/// </summary>
    protected sealed override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
    {
	
		// Only the key selects the branch, and value is not inspected beforehand. Inside a case
		// the cast is the only check on value's type. A non-null value of an unrelated type throws
		// InvalidCastException before the helper runs, so nothing is read from source in that
		// case. There is no try or catch here, so an exception from a cast or a helper goes
		// straight to the caller, with the reader wherever the helper left it.
		switch(key)
		{
			// The cases run in alphabetical order of the type names, ignoring case, with an
			// underscore sorting before a letter and each nested type placed right after its outer
			// type. For example, 1 is ArenaInfoMsg, 2 is ArenaInfoMsg.GemInfo and 3 is
			// AuctionInfo. A key is therefore a position in that list. A new type inserted in
			// order would move every later key up by one, so each later case label and every key
			// that callers use for those types would have to move together.
			case 0:
				// Most cases take this shape: cast value, call one helper with the typed object
				// first and the reader second, and return its result as object. If the target type
				// is a reference type, a null value passes the cast unchanged and reaches the
				// helper as null.
				return ReadAFKMpveChest((SyleDor.AFKMpveChest)value , source);
				
			case 1:
				return ReadArenaInfoMsg((SyleDor.ArenaInfoMsg)value , source);
				
			// Key 2 is the GemInfo nested in ArenaInfoMsg. It has its own key and its own cast,
			// separate from both its outer type at key 1 and the GemInfo nested in LootInfoMsg at
			// key 34, even though both GemInfo keys call a method named ReadGemInfo.
			case 2:
				return ReadGemInfo((SyleDor.ArenaInfoMsg.GemInfo)value , source);
				
			case 3:
				return ReadAuctionInfo((SyleDor.AuctionInfo)value , source);
				
			// ReadAwardItemInfo is called from keys 4, 13, 388, 414 and 606, each time with a
			// different cast type: the top-level SyleDor.AwardItemInfo here, and an AwardItemInfo
			// nested in some other message at the others. The static type produced by the cast
			// decides which method body each call binds to, so the cast is what routes each key to
			// its own reading code.
			case 4:
				return ReadAwardItemInfo((SyleDor.AwardItemInfo)value , source);
				
			case 5:
				return ReadBuyedItemMsg((SyleDor.BuyedItemMsg)value , source);
				
			case 6:
				return ReadChallengeEntityData((SyleDor.ChallengeEntityData)value , source);
				
			case 7:
				return ReadChallengeInfoData((SyleDor.ChallengeInfoData)value , source);
				
			case 8:
				return ReadChatShieldInfoForMsg((SyleDor.ChatShieldInfoForMsg)value , source);
				
			case 9:
				return ReadDamageInfoData((SyleDor.DamageInfoData)value , source);
				
			// Example: with key 10 and an EncodePosition instance, the cast succeeds,
			// ReadEncodePosition gets that instance and the reader, and its result is returned.
			// The same instance sent with key 11 is cast to EncodePosition3D instead, and that
			// throws unless its runtime type is, or derives from, EncodePosition3D.
			case 10:
				return ReadEncodePosition((SyleDor.EncodePosition)value , source);
				
			case 11:
				return ReadEncodePosition3D((SyleDor.EncodePosition3D)value , source);
				
			case 12:
				return ReadEveryDayFirstPayConfigDataMsg((SyleDor.EveryDayFirstPayConfigDataMsg)value , source);
				
			// Key 13 is the AwardItemInfo nested in EveryDayFirstPayConfigDataMsg, not the
			// top-level one of key 4. The two share a short name but not a type, so an object that
			// is not of the nested type, or derived from it, fails this cast.
			case 13:
				return ReadAwardItemInfo((SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo)value , source);
				
			case 14:
				return ReadFashionHideMsg((SyleDor.FashionHideMsg)value , source);
				
			case 15:
				return ReadFashionMsg((SyleDor.FashionMsg)value , source);
				
			case 16:
				return ReadFashionSynMsg((SyleDor.FashionSynMsg)value , source);
				
			case 17:
				return ReadFightingScoreEntityMsg((SyleDor.FightingScoreEntityMsg)value , source);
				
			case 18:
				return ReadFriendInfoForMsg((SyleDor.FriendInfoForMsg)value , source);
				
			case 19:
				return ReadGmProperty((SyleDor.GmProperty)value , source);
				
			// Keys 20, 21 and 577 are the only cases that pass value on uncast, typed as object.
			// Whatever the caller supplied, null or boxed, reaches the helper as it is, and any
			// type check is up to that helper. A mismatched object at these keys therefore raises
			// no InvalidCastException in this switch.
			case 20:
				return ReadGmResultEnum(value , source);
				
			// Same uncast pattern as key 20: value goes through as object, so this switch performs
			// no type check for key 21.
			case 21:
				return ReadGmStateEnum(value , source);
				
			case 22:
				return ReadGmUserAttribute((SyleDor.GmUserAttribute)value , source);
				
			case 23:
				return ReadGmUserBasic((SyleDor.GmUserBasic)value , source);
				
			case 24:
				return ReadGmUserDetail((SyleDor.GmUserDetail)value , source);
				
			case 25:
				return ReadGmUserInfo((SyleDor.GmUserInfo)value , source);
				
			case 26:
				return ReadGowDataMsg((SyleDor.GowDataMsg)value , source);
				
			case 27:
				return ReadItemDataMsg((SyleDor.ItemDataMsg)value , source);
				
			case 28:
				return ReadItemInfoUseItem((SyleDor.ItemInfo_UseItem)value , source);
				
			// From here on the helper names change style (Deserialize..., Msg_..._Deserialize,
			// Read_..., TryDeserialize..., _Init..., Merge..Method and others). Every one is still
			// called the same way, with the cast object and the reader, and its result is returned
			// unchanged. Go by the cast, not the name, when matching a key to its type.
			case 29:
				return DeserializeItemLeftMsg((SyleDor.ItemLeftMsg)value , source);
				
			case 30:
				return DeserializeLegacyDataMsg((SyleDor.LegacyDataMsg)value , source);
				
			// Keys 29 to 32 call Deserialize... helpers, while key 33 switches back to a Read...
			// helper. Both kinds are invoked identically and their results flow back the same way.
			case 31:
				return DeserializeLootEntityData((SyleDor.LootEntityData)value , source);
				
			case 32:
				return DeserializeLootHistoryData((SyleDor.LootHistoryData)value , source);
				
			case 33:
				return ReadLootInfoMsg((SyleDor.LootInfoMsg)value , source);
				
			// Key 34 casts to the GemInfo nested in LootInfoMsg. Its ReadGemInfo call binds to a
			// different target than key 2's because the argument's static type differs, even
			// though the source text of the two calls looks the same.
			case 34:
				return ReadGemInfo((SyleDor.LootInfoMsg.GemInfo)value , source);
				
			case 35:
				return ReadMorrowRewardInfo((SyleDor.MorrowRewardInfo)value , source);
				
			// Keys 36 to 215 cover the types whose names begin with Msg_CL_, and keys 216 to 222
			// the types beginning with Msg_CLC_. Msg_CL_ comes first because the sort puts an
			// underscore before a letter, as described at key 0.
			case 36:
				return ReadMsg_CL_AcceptedDare((SyleDor.Msg_CL_AcceptedDare)value , source);
				
			case 37:
				return ReadMsg_CL_ActiveTitle((SyleDor.Msg_CL_ActiveTitle)value , source);
				
			case 38:
				return ReadMsg_CL_AddAssets((SyleDor.Msg_CL_AddAssets)value , source);
				
			// Keys 39 to 49 put the type name first and Deserialize last in the helper name. The
			// call shape and the returned value are the same as in the Read... cases around them.
			case 39:
				return Msg_CL_AddFriend_Deserialize((SyleDor.Msg_CL_AddFriend)value , source);
				
			case 40:
				return Msg_CL_AddTalentExperience_Deserialize((SyleDor.Msg_CL_AddTalentExperience)value , source);
				
			case 41:
				return Msg_CL_AddXSoulExperience_Deserialize((SyleDor.Msg_CL_AddXSoulExperience)value , source);
				
			case 42:
				return Msg_CL_ArenaBeginFight_Deserialize((SyleDor.Msg_CL_ArenaBeginFight)value , source);
				
			case 43:
				return Msg_CL_ArenaBuyFightCount_Deserialize((SyleDor.Msg_CL_ArenaBuyFightCount)value , source);
				
			case 44:
				return Msg_CL_ArenaChallengeOver_Deserialize((SyleDor.Msg_CL_ArenaChallengeOver)value , source);
				
			case 45:
				return Msg_CL_ArenaChangePartner_Deserialize((SyleDor.Msg_CL_ArenaChangePartner)value , source);
				
			case 46:
				return Msg_CL_ArenaQueryHistory_Deserialize((SyleDor.Msg_CL_ArenaQueryHistory)value , source);
				
			case 47:
				return Msg_CL_ArenaQueryRank_Deserialize((SyleDor.Msg_CL_ArenaQueryRank)value , source);
				
			case 48:
				return Msg_CL_ArenaStartChallenge_Deserialize((SyleDor.Msg_CL_ArenaStartChallenge)value , source);
				
			case 49:
				return Msg_CL_AuctionBuy_Deserialize((SyleDor.Msg_CL_AuctionBuy)value , source);
				
			// From key 50 on, the helpers go back to the ReadMsg_CL_ prefix. Here the helper name
			// and the cast type match one to one, which is not true for every run in this switch.
			case 50:
				return ReadMsg_CL_AuctionQuery((SyleDor.Msg_CL_AuctionQuery)value , source);
				
			case 51:
				return ReadMsg_CL_AuctionReceive((SyleDor.Msg_CL_AuctionReceive)value , source);
				
			case 52:
				return ReadMsg_CL_AuctionSelfAuction((SyleDor.Msg_CL_AuctionSelfAuction)value , source);
				
			case 53:
				return ReadMsg_CL_AuctionSell((SyleDor.Msg_CL_AuctionSell)value , source);
				
			case 54:
				return ReadMsg_CL_AuctionUnshelve((SyleDor.Msg_CL_AuctionUnshelve)value , source);
				
			case 55:
				return ReadMsg_CL_BuyEliteCount((SyleDor.Msg_CL_BuyEliteCount)value , source);
				
			case 56:
				return ReadMsg_CL_BuyFashion((SyleDor.Msg_CL_BuyFashion)value , source);
				
			case 57:
				return ReadMsg_CL_BuyPromotionItem((SyleDor.Msg_CL_BuyPromotionItem)value , source);
				
			case 58:
				return ReadMsg_CL_BuyTDFightCount((SyleDor.Msg_CL_BuyTDFightCount)value , source);
				
			case 59:
				return ReadMsg_CL_CancelMatch((SyleDor.Msg_CL_CancelMatch)value , source);
				
			case 60:
				return ReadMsg_CL_CancelSelectPartner((SyleDor.Msg_CL_CancelSelectPartner)value , source);
				
			case 61:
				return ReadMsg_CL_ChangeFieldRoom((SyleDor.Msg_CL_ChangeFieldRoom)value , source);
				
			case 62:
				return ReadMsg_CL_ChangeScene((SyleDor.Msg_CL_ChangeScene)value , source);
				
			case 63:
				return ReadMsg_CL_ChatAddShield((SyleDor.Msg_CL_ChatAddShield)value , source);
				
			case 64:
				return ReadMsg_CL_ChatAddShieldByName((SyleDor.Msg_CL_ChatAddShieldByName)value , source);
				
			// Keys 65 to 89 use a Read_ prefix with an underscore. This is only a naming
			// difference; the contract is the same as for the unprefixed Read... helpers.
			case 65:
				return Read_Msg_CL_ChatDelShield((SyleDor.Msg_CL_ChatDelShield)value , source);
				
			case 66:
				return Read_Msg_CL_CombinTalentCard((SyleDor.Msg_CL_CombinTalentCard)value , source);
				
			case 67:
				return Read_Msg_CL_CombinTalentCardResult((SyleDor.Msg_CL_CombinTalentCardResult)value , source);
				
			case 68:
				return Read_Msg_CL_CompoundEquip((SyleDor.Msg_CL_CompoundEquip)value , source);
				
			case 69:
				return Read_Msg_CL_CompoundMagic((SyleDor.Msg_CL_CompoundMagic)value , source);
				
			case 70:
				return Read_Msg_CL_CompoundPartner((SyleDor.Msg_CL_CompoundPartner)value , source);
				
			case 71:
				return Read_Msg_CL_ConfirmFriend((SyleDor.Msg_CL_ConfirmFriend)value , source);
				
			case 72:
				return Read_Msg_CL_ConfirmJoinGroup((SyleDor.Msg_CL_ConfirmJoinGroup)value , source);
				
			case 73:
				return Read_Msg_CL_CorpsAgreeClaimer((SyleDor.Msg_CL_CorpsAgreeClaimer)value , source);
				
			case 74:
				return Read_Msg_CL_CorpsAppoint((SyleDor.Msg_CL_CorpsAppoint)value , source);
				
			case 75:
				return Read_Msg_CL_CorpsCreate((SyleDor.Msg_CL_CorpsCreate)value , source);
				
			case 76:
				return Read_Msg_CL_CorpsDissolve((SyleDor.Msg_CL_CorpsDissolve)value , source);
				
			case 77:
				return Read_Msg_CL_CorpsIndirectJoin((SyleDor.Msg_CL_CorpsIndirectJoin)value , source);
				
			case 78:
				return Read_Msg_CL_CorpsJoin((SyleDor.Msg_CL_CorpsJoin)value , source);
				
			case 79:
				return Read_Msg_CL_CorpsKickout((SyleDor.Msg_CL_CorpsKickout)value , source);
				
			case 80:
				return Read_Msg_CL_CorpsQuit((SyleDor.Msg_CL_CorpsQuit)value , source);
				
			case 81:
				return Read_Msg_CL_CorpsRefuseClaimer((SyleDor.Msg_CL_CorpsRefuseClaimer)value , source);
				
			case 82:
				return Read_Msg_CL_CorpsTransfer((SyleDor.Msg_CL_CorpsTransfer)value , source);
				
			case 83:
				return Read_Msg_CL_CostVitality((SyleDor.Msg_CL_CostVitality)value , source);
				
			case 84:
				return Read_Msg_CL_DeleteFriend((SyleDor.Msg_CL_DeleteFriend)value , source);
				
			case 85:
				return Read_Msg_CL_DeleteMail((SyleDor.Msg_CL_DeleteMail)value , source);
				
			case 86:
				return Read_Msg_CL_DiamondExtraBuyBox((SyleDor.Msg_CL_DiamondExtraBuyBox)value , source);
				
			case 87:
				return Read_Msg_CL_DiscardItem((SyleDor.Msg_CL_DiscardItem)value , source);
				
			case 88:
				return Read_Msg_CL_DrawReward((SyleDor.Msg_CL_DrawReward)value , source);
				
			case 89:
				return Read_Msg_CL_EndPartnerBattle((SyleDor.Msg_CL_EndPartnerBattle)value , source);
				
			// From key 90 to key 100, and again for most of keys 114 to 124, the helper names drop
			// the Msg_CL_ prefix while the cast still names the full type. Some of these short
			// names recur with Msg_LC_ types: ReadEraseGem serves both key 93 and key 321.
			case 90:
				return ReadEnterField((SyleDor.Msg_CL_EnterField)value , source);
				
			case 91:
				return ReadEquipmentStrength((SyleDor.Msg_CL_EquipmentStrength)value , source);
				
			case 92:
				return ReadEquipTalentCard((SyleDor.Msg_CL_EquipTalentCard)value , source);
				
			// Key 93 reads SyleDor.Msg_CL_EraseGem. The call with the same name at key 321 takes
			// SyleDor.Msg_LC_EraseGem, and the cast type alone decides which body runs.
			case 93:
				return ReadEraseGem((SyleDor.Msg_CL_EraseGem)value , source);
				
			case 94:
				return ReadEraseTitleHint((SyleDor.Msg_CL_EraseTitleHint)value , source);
				
			case 95:
				return ReadExchangeGift((SyleDor.Msg_CL_ExchangeGift)value , source);
				
			case 96:
				return ReadExchangeGoods((SyleDor.Msg_CL_ExchangeGoods)value , source);
				
			case 97:
				return ReadExchangeTalentCard((SyleDor.Msg_CL_ExchangeTalentCard)value , source);
				
			case 98:
				return ReadExpeditionAward((SyleDor.Msg_CL_ExpeditionAward)value , source);
				
			case 99:
				return ReadExpeditionReset((SyleDor.Msg_CL_ExpeditionReset)value , source);
				
			case 100:
				return ReadFinishExpedition((SyleDor.Msg_CL_FinishExpedition)value , source);
				
			case 101:
				return ReadMsg_CL_FinishMission((SyleDor.Msg_CL_FinishMission)value , source);
				
			case 102:
				return ReadMsg_CL_GainVipReward((SyleDor.Msg_CL_GainVipReward)value , source);
				
			case 103:
				return ReadMsg_CL_GetAFKMpveChest((SyleDor.Msg_CL_GetAFKMpveChest)value , source);
				
			case 104:
				return ReadMsg_CL_GetAllExchangeGoods((SyleDor.Msg_CL_GetAllExchangeGoods)value , source);
				
			case 105:
				return ReadMsg_CL_GetGowStarList((SyleDor.Msg_CL_GetGowStarList)value , source);
				
			case 106:
				return ReadMsg_CL_GetLootAward((SyleDor.Msg_CL_GetLootAward)value , source);
				
			case 107:
				return ReadMsg_CL_GetOnlineTimeReward((SyleDor.Msg_CL_GetOnlineTimeReward)value , source);
				
			// Key 108 calls ReadMsg_CL_GmAddExp for Msg_CL_GmAddExp, while key 349 calls
			// ReadGmAddExp for Msg_LC_GmAddExp. Names this close can point a name search at the
			// wrong key, so check the cast type.
			case 108:
				return ReadMsg_CL_GmAddExp((SyleDor.Msg_CL_GmAddExp)value , source);
				
			case 109:
				return ReadMsg_CL_GmCode((SyleDor.Msg_CL_GmCode)value , source);
				
			case 110:
				return ReadMsg_CL_GmForbidChat((SyleDor.Msg_CL_GmForbidChat)value , source);
				
			case 111:
				return ReadMsg_CL_GmGeneralOperation((SyleDor.Msg_CL_GmGeneralOperation)value , source);
				
			case 112:
				return ReadMsg_CL_GmHomeNotice((SyleDor.Msg_CL_GmHomeNotice)value , source);
				
			case 113:
				return ReadMsg_CL_GmKickUser((SyleDor.Msg_CL_GmKickUser)value , source);
				
			// Keys 114 to 122 use short Gm... helper names with no Msg_CL_ prefix. The cast still
			// names the Msg_CL_ type, and that cast is the binding that matters.
			case 114:
				return ReadGmLockUser((SyleDor.Msg_CL_GmLockUser)value , source);
				
			case 115:
				return ReadGmPay((SyleDor.Msg_CL_GmPay)value , source);
				
			case 116:
				return ReadGmQueryAccount((SyleDor.Msg_CL_GmQueryAccount)value , source);
				
			case 117:
				return ReadGmQueryUserByFuzzyNickname((SyleDor.Msg_CL_GmQueryUserByFuzzyNickname)value , source);
				
			case 118:
				return ReadGmQueryUserByGuid((SyleDor.Msg_CL_GmQueryUserByGuid)value , source);
				
			case 119:
				return ReadGmQueryUserByNickname((SyleDor.Msg_CL_GmQueryUserByNickname)value , source);
				
			case 120:
				return ReadGmRestorePayment((SyleDor.Msg_CL_GmRestorePayment)value , source);
				
			case 121:
				return ReadGmUnlockUser((SyleDor.Msg_CL_GmUnlockUser)value , source);
				
			case 122:
				return ReadGmUpdateMaxUserCount((SyleDor.Msg_CL_GmUpdateMaxUserCount)value , source);
				
			case 123:
				return ReadInlayGem((SyleDor.Msg_CL_InlayGem)value , source);
				
			case 124:
				return ReadInlayMagic((SyleDor.Msg_CL_InlayMagic)value , source);
				
			case 125:
				return ReadMsg_CL_InteractivePrize((SyleDor.Msg_CL_InteractivePrize)value , source);
				
			case 126:
				return ReadMsg_CL_ItemCompoundRequest((SyleDor.Msg_CL_ItemCompoundRequest)value , source);
				
			case 127:
				return ReadMsg_CL_ItemUseRequest((SyleDor.Msg_CL_ItemUseRequest)value , source);
				
			case 128:
				return ReadMsg_CL_LiftSkill((SyleDor.Msg_CL_LiftSkill)value , source);
				
			case 129:
				return ReadMsg_CL_LootMatchTarget((SyleDor.Msg_CL_LootMatchTarget)value , source);
				
			case 130:
				return ReadMsg_CL_MountEquipment((SyleDor.Msg_CL_MountEquipment)value , source);
				
			case 131:
				return ReadMsg_CL_MountFashion((SyleDor.Msg_CL_MountFashion)value , source);
				
			case 132:
				return ReadMsg_CL_MountSkill((SyleDor.Msg_CL_MountSkill)value , source);
				
			case 133:
				return ReadMsg_CL_OpenCharpter((SyleDor.Msg_CL_OpenCharpter)value , source);
				
			case 134:
				return ReadMsg_CL_OpenDomain((SyleDor.Msg_CL_OpenDomain)value , source);
				
			case 135:
				return ReadMsg_CL_OverLoot((SyleDor.Msg_CL_OverLoot)value , source);
				
			case 136:
				return ReadMsg_CL_PartnerEquip((SyleDor.Msg_CL_PartnerEquip)value , source);
				
			// Keys 137 to 150 call Read0 to Read13. The numbers rise one by one with the key but
			// are not the key: within this run, the helper's number plus 137 gives its key, for
			// example Read5 is at key 142 for Msg_CL_QueryCorpsByName. The Read6_ to Read12_
			// helpers around key 322 form a separate set with their own numbering.
			case 137:
				return Read0((SyleDor.Msg_CL_PinviteTeam)value , source);
				
			case 138:
				return Read1((SyleDor.Msg_CL_PublishNotice)value , source);
				
			case 139:
				return Read2((SyleDor.Msg_CL_PushDelayData)value , source);
				
			case 140:
				return Read3((SyleDor.Msg_CL_QueryArenaInfo)value , source);
				
			case 141:
				return Read4((SyleDor.Msg_CL_QueryArenaMatchGroup)value , source);
				
			case 142:
				return Read5((SyleDor.Msg_CL_QueryCorpsByName)value , source);
				
			case 143:
				return Read6((SyleDor.Msg_CL_QueryCorpsInfo)value , source);
				
			case 144:
				return Read7((SyleDor.Msg_CL_QueryCorpsStar)value , source);
				
			case 145:
				return Read8((SyleDor.Msg_CL_QueryFriendInfo)value , source);
				
			case 146:
				return Read9((SyleDor.Msg_CL_QueryLootInfo)value , source);
				
			case 147:
				return Read10((SyleDor.Msg_CL_QueryTDMatchGroup)value , source);
				
			case 148:
				return Read11((SyleDor.Msg_CL_QueryValidCorpsList)value , source);
				
			case 149:
				return Read12((SyleDor.Msg_CL_QuitGroup)value , source);
				
			// Read13 ends the numbered run at key 150. Key 151 returns to the full ReadMsg_CL_
			// prefix.
			case 150:
				return Read13((SyleDor.Msg_CL_QuitRoom)value , source);
				
			case 151:
				return ReadMsg_CL_ReadMail((SyleDor.Msg_CL_ReadMail)value , source);
				
			case 152:
				return ReadMsg_CL_ReadPpvpRecord((SyleDor.Msg_CL_ReadPpvpRecord)value , source);
				
			case 153:
				return ReadMsg_CL_ReceiveMail((SyleDor.Msg_CL_ReceiveMail)value , source);
				
			case 154:
				return ReadMsg_CL_RecordNewbieFlag((SyleDor.Msg_CL_RecordNewbieFlag)value , source);
				
			case 155:
				return ReadMsg_CL_RefineEquip((SyleDor.Msg_CL_RefineEquip)value , source);
				
			case 156:
				return ReadMsg_CL_RefusedDare((SyleDor.Msg_CL_RefusedDare)value , source);
				
			case 157:
				return ReadMsg_CL_RefuseGroupRequest((SyleDor.Msg_CL_RefuseGroupRequest)value , source);
				
			case 158:
				return ReadMsg_CL_RequestChangeName((SyleDor.Msg_CL_RequestChangeName)value , source);
				
			case 159:
				return ReadMsg_CL_RequestDare((SyleDor.Msg_CL_RequestDare)value , source);
				
			case 160:
				return ReadMsg_CL_RequestDareByGuid((SyleDor.Msg_CL_RequestDareByGuid)value , source);
				
			case 161:
				return ReadMsg_CL_RequestEnhanceEquipmentStar((SyleDor.Msg_CL_RequestEnhanceEquipmentStar)value , source);
				
			case 162:
				return ReadMsg_CL_RequestExpedition((SyleDor.Msg_CL_RequestExpedition)value , source);
				
			case 163:
				return ReadMsg_CL_RequestGowBattleResult((SyleDor.Msg_CL_RequestGowBattleResult)value , source);
				
			case 164:
				return ReadMsg_CL_RequestHasNewPpvpRecord((SyleDor.Msg_CL_RequestHasNewPpvpRecord)value , source);
				
			case 165:
				return ReadMsg_CL_RequestInvite((SyleDor.Msg_CL_RequestInvite)value , source);
				
			case 166:
				return ReadMsg_CL_RequestInviteReward((SyleDor.Msg_CL_RequestInviteReward)value , source);
				
			case 167:
				return ReadMsgClRequestJoinGroup((SyleDor.Msg_CL_RequestJoinGroup)value , source);
				
			case 168:
				return ReadMsgClRequestMatch((SyleDor.Msg_CL_RequestMatch)value , source);
				
			case 169:
				return ReadMsgClRequestMpveAward((SyleDor.Msg_CL_RequestMpveAward)value , source);
				
			case 170:
				return ReadMsgClRequestPlayerDetail((SyleDor.Msg_CL_RequestPlayerDetail)value , source);
				
			case 171:
				return ReadMsgClRequestPlayerInfo((SyleDor.Msg_CL_RequestPlayerInfo)value , source);
				
			case 172:
				return ReadMsgClRequestRefreshExchange((SyleDor.Msg_CL_RequestRefreshExchange)value , source);
				
			case 173:
				return ReadMsgClRequestSkillInfos((SyleDor.Msg_CL_RequestSkillInfos)value , source);
				
			case 174:
				return ReadMsgClRequestUserPosition((SyleDor.Msg_CL_RequestUserPosition)value , source);
				
			case 175:
				return ReadMsgClRequestUsers((SyleDor.Msg_CL_RequestUsers)value , source);
				
			case 176:
				return ReadMsgClRequireChatEquipInfo((SyleDor.Msg_CL_RequireChatEquipInfo)value , source);
				
			case 177:
				return ReadMsgClRequireChatRoleInfo((SyleDor.Msg_CL_RequireChatRoleInfo)value , source);
				
			case 178:
				return ReadMsgClRequireChatShieldList((SyleDor.Msg_CL_RequireChatShieldList)value , source);
				
			case 179:
				return ReadMsgClResetCharpter((SyleDor.Msg_CL_ResetCharpter)value , source);
				
			case 180:
				return ReadMsgClRoleEnter((SyleDor.Msg_CL_RoleEnter)value , source);
				
			// Keys 181 to 191 all call a method named Read, eleven times with eleven different
			// cast types. Which Read body runs is fixed at compile time by the cast's type.
			// Editing one of these casts therefore sends the call to another Read whenever the new
			// type also has one, with no error at runtime.
			case 181:
				return Read((SyleDor.Msg_CL_SecretAreaFightingInfo)value , source);
				
			case 182:
				return Read((SyleDor.Msg_CL_SecretAreaTrial)value , source);
				
			case 183:
				return Read((SyleDor.Msg_CL_SelectPartner)value , source);
				
			case 184:
				return Read((SyleDor.Msg_CL_SellItem)value , source);
				
			case 185:
				return Read((SyleDor.Msg_CL_SendChat)value , source);
				
			case 186:
				return Read((SyleDor.Msg_CL_SetCorpsNotice)value , source);
				
			case 187:
				return Read((SyleDor.Msg_CL_SetFashionShow)value , source);
				
			case 188:
				return Read((SyleDor.Msg_CL_SetNewbieActionFlag)value , source);
				
			case 189:
				return Read((SyleDor.Msg_CL_SetNewbieFlag)value , source);
				
			case 190:
				return Read((SyleDor.Msg_CL_SignInAndGetReward)value , source);
				
			case 191:
				return Read((SyleDor.Msg_CL_StageClear)value , source);
				
			// Keys 192 to 215 use the ReadMsgCL prefix without underscores for the rest of the
			// Msg_CL_ types. Key 215 is the last Msg_CL_ type before the Msg_CLC_ run begins.
			case 192:
				return ReadMsgCLStartCorpsTollgate((SyleDor.Msg_CL_StartCorpsTollgate)value , source);
				
			case 193:
				return ReadMsgCLStartLoot((SyleDor.Msg_CL_StartLoot)value , source);
				
			case 194:
				return ReadMsgCLStartMpve((SyleDor.Msg_CL_StartMpve)value , source);
				
			case 195:
				return ReadMsgCLStartPartnerBattle((SyleDor.Msg_CL_StartPartnerBattle)value , source);
				
			case 196:
				return ReadMsgCLStartTDChallenge((SyleDor.Msg_CL_StartTDChallenge)value , source);
				
			case 197:
				return ReadMsgCLSwapSkill((SyleDor.Msg_CL_SwapSkill)value , source);
				
			case 198:
				return ReadMsgCLSweepStage((SyleDor.Msg_CL_SweepStage)value , source);
				
			case 199:
				return ReadMsgCLTDBeginFight((SyleDor.Msg_CL_TDBeginFight)value , source);
				
			case 200:
				return ReadMsgCLTDChallengeOver((SyleDor.Msg_CL_TDChallengeOver)value , source);
				
			case 201:
				return ReadMsgCLUnlockSkill((SyleDor.Msg_CL_UnlockSkill)value , source);
				
			case 202:
				return ReadMsgCLUnmountEquipment((SyleDor.Msg_CL_UnmountEquipment)value , source);
				
			case 203:
				return ReadMsgCLUnmountFashion((SyleDor.Msg_CL_UnmountFashion)value , source);
				
			case 204:
				return ReadMsgCLUnmountSkill((SyleDor.Msg_CL_UnmountSkill)value , source);
				
			case 205:
				return ReadMsgCLUpdateActivityUnlock((SyleDor.Msg_CL_UpdateActivityUnlock)value , source);
				
			case 206:
				return ReadMsgCLUpdateFightingScore((SyleDor.Msg_CL_UpdateFightingScore)value , source);
				
			case 207:
				return ReadMsgCLUpdatePosition((SyleDor.Msg_CL_UpdatePosition)value , source);
				
			case 208:
				return ReadMsgCLUpgradeEquipBatch((SyleDor.Msg_CL_UpgradeEquipBatch)value , source);
				
			case 209:
				return ReadMsgCLUpgradeItem((SyleDor.Msg_CL_UpgradeItem)value , source);
				
			case 210:
				return ReadMsgCLUpgradeLegacy((SyleDor.Msg_CL_UpgradeLegacy)value , source);
				
			case 211:
				return ReadMsgCLUpgradePartnerLevel((SyleDor.Msg_CL_UpgradePartnerLevel)value , source);
				
			case 212:
				return ReadMsgCLUpgradePartnerStage((SyleDor.Msg_CL_UpgradePartnerStage)value , source);
				
			case 213:
				return ReadMsgCLUpgradeSkill((SyleDor.Msg_CL_UpgradeSkill)value , source);
				
			case 214:
				return ReadMsgCLUploadFPS((SyleDor.Msg_CL_UploadFPS)value , source);
				
			case 215:
				return ReadMsgCLXSoulChangeShowModel((SyleDor.Msg_CL_XSoulChangeShowModel)value , source);
				
			// Keys 216 to 222 are the Msg_CLC_ types. Their helpers drop the prefix, for example
			// ReadCollectChapterAward at key 216.
			case 216:
				return ReadCollectChapterAward((SyleDor.Msg_CLC_CollectChapterAward)value , source);
				
			case 217:
				return ReadCollectGrowthFund((SyleDor.Msg_CLC_CollectGrowthFund)value , source);
				
			case 218:
				return ReadQueryFightingScoreRank((SyleDor.Msg_CLC_QueryFightingScoreRank)value , source);
				
			case 219:
				return ReadRequestMpvpBattleResult((SyleDor.Msg_CLC_RequestMpvpBattleResult)value , source);
				
			case 220:
				return ReadStoryMessage((SyleDor.Msg_CLC_StoryMessage)value , source);
				
			// Key 221 is the MessageArg nested in Msg_CLC_StoryMessage, and key 260 is the
			// MessageArg nested in Msg_CRC_StoryMessage. They are distinct types with distinct
			// keys and distinct helpers, so one cannot stand in for the other.
			case 221:
				return ReadStoryMessageArg((SyleDor.Msg_CLC_StoryMessage.MessageArg)value , source);
				
			case 222:
				return ReadUnequipTalentCard((SyleDor.Msg_CLC_UnequipTalentCard)value , source);
				
			// Msg_CorpsFightInfo and Msg_CorpsKillInfo at keys 223 and 224 sit between the
			// Msg_CLC_ and Msg_CR_ runs. In the sort, "Co" follows "CL" and comes before "CR" when
			// case is ignored.
			case 223:
				return ReadCorpsFightInfo((SyleDor.Msg_CorpsFightInfo)value , source);
				
			case 224:
				return ReadCorpsKillInfo((SyleDor.Msg_CorpsKillInfo)value , source);
				
			// Keys 225 to 241 are the Msg_CR_ types and keys 242 to 262 the Msg_CRC_ types. Again
			// the underscore sorts before the letter C.
			case 225:
				return ReadDeleteDeadNpc((SyleDor.Msg_CR_DeleteDeadNpc)value , source);
				
			case 226:
				return Read_Msg_CR_DlgClosed((SyleDor.Msg_CR_DlgClosed)value , source);
				
			case 227:
				return Read_Msg_CR_GfxControlMoveStart((SyleDor.Msg_CR_GfxControlMoveStart)value , source);
				
			case 228:
				return Read_Msg_CR_GfxControlMoveStop((SyleDor.Msg_CR_GfxControlMoveStop)value , source);
				
			case 229:
				return Read_Msg_CR_GiveUpBattle((SyleDor.Msg_CR_GiveUpBattle)value , source);
				
			case 230:
				return Read_Msg_CR_GmCommand((SyleDor.Msg_CR_GmCommand)value , source);
				
			case 231:
				return Read_Msg_CR_HitCountChanged((SyleDor.Msg_CR_HitCountChanged)value , source);
				
			case 232:
				return Read_Msg_CR_Observer((SyleDor.Msg_CR_Observer)value , source);
				
			case 233:
				return Read_Msg_CR_PickUpNpc((SyleDor.Msg_CR_PickUpNpc)value , source);
				
			case 234:
				return Read_Msg_CR_Quit((SyleDor.Msg_CR_Quit)value , source);
				
			case 235:
				return Read_Msg_CR_ShakeHands((SyleDor.Msg_CR_ShakeHands)value , source);
				
			case 236:
				return Read_Msg_CR_SummonPartner((SyleDor.Msg_CR_SummonPartner)value , source);
				
			case 237:
				return Read_Msg_CR_SwitchDebug((SyleDor.Msg_CR_SwitchDebug)value , source);
				
			case 238:
				return Read_Msg_CR_SyncCharacterGfxState((SyleDor.Msg_CR_SyncCharacterGfxState)value , source);
				
			case 239:
				return Read_Msg_CR_TimeCounter((SyleDor.Msg_CR_TimeCounter)value , source);
				
			case 240:
				return ReadMsg_CR_UserMoveToAttack((SyleDor.Msg_CR_UserMoveToAttack)value , source);
				
			case 241:
				return ReadMsg_CR_UserMoveToPos((SyleDor.Msg_CR_UserMoveToPos)value , source);
				
			// Keys 242 to 259 name their helpers ReadMsg_CRC_..., except for keys 248 to 254,
			// which drop the prefix (ReadMoveMeetObstacle through ReadSendImpactToEntity). Those
			// shorter names differ only in spelling.
			case 242:
				return ReadMsg_CRC_BreakSkill((SyleDor.Msg_CRC_BreakSkill)value , source);
				
			case 243:
				return ReadMsg_CRC_ChangeForm((SyleDor.Msg_CRC_ChangeForm)value , source);
				
			case 244:
				return ReadMsg_CRC_Create((SyleDor.Msg_CRC_Create)value , source);
				
			case 245:
				return ReadMsg_CRC_Exit((SyleDor.Msg_CRC_Exit)value , source);
				
			case 246:
				return ReadMsg_CRC_Face((SyleDor.Msg_CRC_Face)value , source);
				
			case 247:
				return ReadMsg_CRC_InteractObject((SyleDor.Msg_CRC_InteractObject)value , source);
				
			case 248:
				return ReadMoveMeetObstacle((SyleDor.Msg_CRC_MoveMeetObstacle)value , source);
				
			case 249:
				return ReadMoveStart((SyleDor.Msg_CRC_MoveStart)value , source);
				
			case 250:
				return ReadMoveStop((SyleDor.Msg_CRC_MoveStop)value , source);
				
			case 251:
				return ReadMpvpRoomInfo((SyleDor.Msg_CRC_MpvpRoomInfo)value , source);
				
			case 252:
				return ReadNpcStopSkill((SyleDor.Msg_CRC_NpcStopSkill)value , source);
				
			case 253:
				return ReadPvpIsReady((SyleDor.Msg_CRC_PvpIsReady)value , source);
				
			case 254:
				return ReadSendImpactToEntity((SyleDor.Msg_CRC_SendImpactToEntity)value , source);
				
			case 255:
				return ReadMsg_CRC_SendImpactToEntityInPvp((SyleDor.Msg_CRC_SendImpactToEntityInPvp)value , source);
				
			case 256:
				return ReadMsg_CRC_Skill((SyleDor.Msg_CRC_Skill)value , source);
				
			case 257:
				return ReadMsg_CRC_StopGfxImpact((SyleDor.Msg_CRC_StopGfxImpact)value , source);
				
			case 258:
				return ReadMsg_CRC_StopSkill((SyleDor.Msg_CRC_StopSkill)value , source);
				
			case 259:
				return ReadMsg_CRC_StoryMessage((SyleDor.Msg_CRC_StoryMessage)value , source);
				
			case 260:
				return ReadMsg_CRC_StoryMessage_MessageArg((SyleDor.Msg_CRC_StoryMessage.MessageArg)value , source);
				
			case 261:
				return ReadMsg_CRC_SummonNpc((SyleDor.Msg_CRC_SummonNpc)value , source);
				
			case 262:
				return ReadMsg_CRC_UserStopSkill((SyleDor.Msg_CRC_UserStopSkill)value , source);
				
			// Keys 263 to 523 are the Msg_LC_ types, the longest run in this switch, with nested
			// types placed right after their outer message.
			case 263:
				return ReadAddAssetsResult((SyleDor.Msg_LC_AddAssetsResult)value , source);
				
			case 264:
				return ReadAddFriendResult((SyleDor.Msg_LC_AddFriendResult)value , source);
				
			case 265:
				return ReadAddItemResult((SyleDor.Msg_LC_AddItemResult)value , source);
				
			case 266:
				return ReadAddItemsResult((SyleDor.Msg_LC_AddItemsResult)value , source);
				
			// Key 267 is the ItemInstance nested in Msg_LC_AddItemsResult. It follows its outer
			// type at key 266 and comes before Msg_LC_AddTalentExperienceResult at key 268.
			case 267:
				return ReadAddItemsResultItemInstance((SyleDor.Msg_LC_AddItemsResult.ItemInstance)value , source);
				
			case 268:
				return ReadAddTalentExperienceResult((SyleDor.Msg_LC_AddTalentExperienceResult)value , source);
				
			case 269:
				return ReadMsg_LC_AddXSoulExperienceResult((SyleDor.Msg_LC_AddXSoulExperienceResult)value , source);
				
			case 270:
				return ReadMsg_LC_AFKMpveChest((SyleDor.Msg_LC_AFKMpveChest)value , source);
				
			case 271:
				return ReadMsg_LC_AFKRewardExp((SyleDor.Msg_LC_AFKRewardExp)value , source);
				
			case 272:
				return ReadMsg_LC_ArenaBuyFightCountResult((SyleDor.Msg_LC_ArenaBuyFightCountResult)value , source);
				
			case 273:
				return ReadMsg_LC_ArenaChallengeResult((SyleDor.Msg_LC_ArenaChallengeResult)value , source);
				
			case 274:
				return ReadMsg_LC_ArenaChangePartnerResult((SyleDor.Msg_LC_ArenaChangePartnerResult)value , source);
				
			case 275:
				return ReadMsg_LC_ArenaInfoResult((SyleDor.Msg_LC_ArenaInfoResult)value , source);
				
			case 276:
				return ReadMsg_LC_ArenaMatchGroupResult((SyleDor.Msg_LC_ArenaMatchGroupResult)value , source);
				
			// Key 277 is MatchGroupData nested in Msg_LC_ArenaMatchGroupResult. It has its own key
			// and helper, distinct from its outer type at key 276.
			case 277:
				return ReadMatchGroupData((SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData)value , source);
				
			case 278:
				return ReadMsg_LC_ArenaQueryHistoryResult((SyleDor.Msg_LC_ArenaQueryHistoryResult)value , source);
				
			case 279:
				return ReadMsg_LC_ArenaQueryRankResult((SyleDor.Msg_LC_ArenaQueryRankResult)value , source);
				
			case 280:
				return ReadMsg_LC_ArenaStartCallengeResult((SyleDor.Msg_LC_ArenaStartCallengeResult)value , source);
				
			case 281:
				return ReadMsg_LC_AuctionAuction((SyleDor.Msg_LC_AuctionAuction)value , source);
				
			case 282:
				return ReadMsg_LC_AuctionOpResult((SyleDor.Msg_LC_AuctionOpResult)value , source);
				
			case 283:
				return ReadMsg_LC_AuctionSelfAuction((SyleDor.Msg_LC_AuctionSelfAuction)value , source);
				
			case 284:
				return ReadMsg_LC_AwardFashionResult((SyleDor.Msg_LC_AwardFashionResult)value , source);
				
			case 285:
				return ReadBuyEliteCountResult((SyleDor.Msg_LC_BuyEliteCountResult)value , source);
				
			case 286:
				return ReadBuyFashionResult((SyleDor.Msg_LC_BuyFashionResult)value , source);
				
			case 287:
				return ReadBuyGoodsSucceed((SyleDor.Msg_LC_BuyGoodsSucceed)value , source);
				
			case 288:
				return ReadBuyLifeResult((SyleDor.Msg_LC_BuyLifeResult)value , source);
				
			case 289:
				return ReadBuyPartnerCombatTicketResult((SyleDor.Msg_LC_BuyPartnerCombatTicketResult)value , source);
				
			case 290:
				return ReadBuyPromotionItemResult((SyleDor.Msg_LC_BuyPromotionItemResult)value , source);
				
			case 291:
				return ReadMsg_LC_BuyStaminaResult((SyleDor.Msg_LC_BuyStaminaResult)value , source);
				
			case 292:
				return ReadMsg_LC_BuyTDFightCountResult((SyleDor.Msg_LC_BuyTDFightCountResult)value , source);
				
			case 293:
				return ReadMsg_LC_CancelMatchCorpsBattleResult((SyleDor.Msg_LC_CancelMatchCorpsBattleResult)value , source);
				
			case 294:
				return ReadMsg_LC_CancelSelectPartnerResult((SyleDor.Msg_LC_CancelSelectPartnerResult)value , source);
				
			case 295:
				return ReadMsg_LC_ChangeCaptain((SyleDor.Msg_LC_ChangeCaptain)value , source);
				
			case 296:
				return ReadMsg_LC_ChatAddShieldResult((SyleDor.Msg_LC_ChatAddShieldResult)value , source);
				
			case 297:
				return ReadMsg_LC_ChatDelShieldResult((SyleDor.Msg_LC_ChatDelShieldResult)value , source);
				
			case 298:
				return ReadMsg_LC_ChatEquipInfoReturn((SyleDor.Msg_LC_ChatEquipInfoReturn)value , source);
				
			case 299:
				return ReadMsg_LC_ChatResult((SyleDor.Msg_LC_ChatResult)value , source);
				
			case 300:
				return ReadMsg_LC_ChatRoleInfoReturn((SyleDor.Msg_LC_ChatRoleInfoReturn)value , source);
				
			case 301:
				return ReadMsg_LC_ChatShieldListReturn((SyleDor.Msg_LC_ChatShieldListReturn)value , source);
				
			case 302:
				return ReadMsg_LC_ChatStatus((SyleDor.Msg_LC_ChatStatus)value , source);
				
			case 303:
				return ReadMsg_LC_ChatWorldResult((SyleDor.Msg_LC_ChatWorldResult)value , source);
				
			case 304:
				return ReadMsg_LC_CompoundEquipResult((SyleDor.Msg_LC_CompoundEquipResult)value , source);
				
			case 305:
				return ReadMsg_LC_CompoundGem((SyleDor.Msg_LC_CompoundGem)value , source);
				
			case 306:
				return ReadMsg_LC_CompoundMagic((SyleDor.Msg_LC_CompoundMagic)value , source);
				
			case 307:
				return ReadMsg_LC_CompoundPartnerResult((SyleDor.Msg_LC_CompoundPartnerResult)value , source);
				
			case 308:
				return ReadMsg_LC_ConfirmJoinGroupResult((SyleDor.Msg_LC_ConfirmJoinGroupResult)value , source);
				
			// The TryDeserialize... helpers at keys 309 to 315 are called like every other helper,
			// and their return value is handed straight back. Nothing here checks that value or
			// any success flag, so a failure shows up only as whatever the helper returns or
			// throws.
			case 309:
				return TryDeserializeMsg_LC_CorpsSignIn((SyleDor.Msg_LC_CorpsSignIn)value , source);
				
			case 310:
				return TryDeserializeMsg_LC_DeleteMailResult((SyleDor.Msg_LC_DeleteMailResult)value , source);
				
			case 311:
				return TryDeserializeMsg_LC_DelFriendResult((SyleDor.Msg_LC_DelFriendResult)value , source);
				
			case 312:
				return TryDeserializeMsg_LC_DiamondExtraBuyBoxResult((SyleDor.Msg_LC_DiamondExtraBuyBoxResult)value , source);
				
			// Key 313 is one more AwardItemInfo, nested in Msg_LC_DiamondExtraBuyBoxResult, read
			// by TryDeserializeAwardItemInfo rather than ReadAwardItemInfo. Key 326 has yet
			// another, read by Read11_.... A shared short type name therefore does not mean a
			// shared helper.
			case 313:
				return TryDeserializeAwardItemInfo((SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo)value , source);
				
			case 314:
				return TryDeserializeMsg_LC_DiscardItemResult((SyleDor.Msg_LC_DiscardItemResult)value , source);
				
			case 315:
				return TryDeserializeMsg_LC_DrawRewardResult((SyleDor.Msg_LC_DrawRewardResult)value , source);
				
			case 316:
				return ReadLotteryInfo((SyleDor.Msg_LC_DrawRewardResult.LotteryInfo)value , source);
				
			case 317:
				return ReadEndPartnerBattleResult((SyleDor.Msg_LC_EndPartnerBattleResult)value , source);
				
			case 318:
				return ReadEquipmentStrengthResult((SyleDor.Msg_LC_EquipmentStrengthResult)value , source);
				
			case 319:
				return ReadDeleteItemInfo((SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo)value , source);
				
			case 320:
				return ReadEquipTalentCardResult((SyleDor.Msg_LC_EquipTalentCardResult)value , source);
				
			// Key 321 reuses the ReadEraseGem name from key 93 for the Msg_LC_ type. The argument
			// type keeps the two calls apart.
			case 321:
				return ReadEraseGem((SyleDor.Msg_LC_EraseGem)value , source);
				
			// Keys 322 to 327 call Read6_ through Read12_ helpers with no Read9_ among them. These
			// numbers belong to their own naming and bear no fixed relation to the key.
			case 322:
				return Read6_Msg_LC_ExchangeGiftResult((SyleDor.Msg_LC_ExchangeGiftResult)value , source);
				
			case 323:
				return Read7_Msg_LC_ExchangeGiftResult_giftitem((SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo)value , source);
				
			case 324:
				return Read8_Msg_LC_ExchangeGoodsResult((SyleDor.Msg_LC_ExchangeGoodsResult)value , source);
				
			case 325:
				return Read10_Msg_LC_ExpeditionAwardResult((SyleDor.Msg_LC_ExpeditionAwardResult)value , source);
				
			case 326:
				return Read11_Msg_LC_ExpeditionAwardResult_items((SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo)value , source);
				
			case 327:
				return Read12_Msg_LC_ExpeditionResetResult((SyleDor.Msg_LC_ExpeditionResetResult)value , source);
				
			case 328:
				return ReadExpeditionResetResultPartner((SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner)value , source);
				
			case 329:
				return ReadExpeditionResetResultImageDataMsg((SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg)value , source);
				
			// Key 330 is nested two levels deep, as GemInfo inside ImageDataMsg inside
			// Msg_LC_ExpeditionResetResult. Its key sits between its parent at key 329 and the
			// sibling TollgateDataForMsg at key 331, following the order described at key 0.
			case 330:
				return ReadExpeditionResetResultGemInfo((SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg.GemInfo)value , source);
				
			case 331:
				return ReadTollgateDataForMsg((SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg)value , source);
				
			case 332:
				return ReadExpeditionSweepResult((SyleDor.Msg_LC_ExpeditionSweepResult)value , source);
				
			case 333:
				return ReadFinishExpeditionResult((SyleDor.Msg_LC_FinishExpeditionResult)value , source);
				
			case 334:
				return ReadFinishMissionResult((SyleDor.Msg_LC_FinishMissionResult)value , source);
				
			case 335:
				return ReadMissionInfoForSync((SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync)value , source);
				
			case 336:
				return ReadFriendOffline((SyleDor.Msg_LC_FriendOffline)value , source);
				
			case 337:
				return ReadFriendOnline((SyleDor.Msg_LC_FriendOnline)value , source);
				
			case 338:
				return ReadGainFirstPayRewardResult((SyleDor.Msg_LC_GainFirstPayRewardResult)value , source);
				
			case 339:
				return ReadGainVipRewardResult((SyleDor.Msg_LC_GainVipRewardResult)value , source);
				
			case 340:
				return ReadGetAFKExpResult((SyleDor.Msg_LC_GetAFKExpResult)value , source);
				
			case 341:
				return ReadGetAFKMpveChestResult((SyleDor.Msg_LC_GetAFKMpveChestResult)value , source);
				
			case 342:
				return ReadGetAllExchangeGoodsResult((SyleDor.Msg_LC_GetAllExchangeGoodsResult)value , source);
				
			// Keys 343 and 344 are two types nested in Msg_LC_GetAllExchangeGoodsResult. Each cast
			// uses the nested type name exactly as declared.
			case 343:
				return ReadGoodsItemInfo((SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo)value , source);
				
			case 344:
				return ReadGooodsItemBuyData((SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData)value , source);
				
			case 345:
				return ReadGetLoginLotteryResult((SyleDor.Msg_LC_GetLoginLotteryResult)value , source);
				
			case 346:
				return ReadGetMorrowRewardResult((SyleDor.Msg_LC_GetMorrowRewardResult)value , source);
				
			case 347:
				return ReadGetOnlineTimeRewardResult((SyleDor.Msg_LC_GetOnlineTimeRewardResult)value , source);
				
			case 348:
				return ReadGetPartner((SyleDor.Msg_LC_GetPartner)value , source);
				
			case 349:
				return ReadGmAddExp((SyleDor.Msg_LC_GmAddExp)value , source);
				
			// Keys 349 to 351 reuse short Gm... names for Msg_LC_ types, close to the Msg_CL_
			// helpers of keys 108 to 122. Keys 352 to 358 switch to the ReadMsgLc prefix.
			case 350:
				return ReadGmCode((SyleDor.Msg_LC_GmCode)value , source);
				
			case 351:
				return ReadGmForbidChat((SyleDor.Msg_LC_GmForbidChat)value , source);
				
			case 352:
				return ReadMsgLcGmGeneralOperation((SyleDor.Msg_LC_GmGeneralOperation)value , source);
				
			case 353:
				return ReadMsgLcGmHomeNotice((SyleDor.Msg_LC_GmHomeNotice)value , source);
				
			case 354:
				return ReadMsgLcGmKickUser((SyleDor.Msg_LC_GmKickUser)value , source);
				
			case 355:
				return ReadMsgLcGmLockUser((SyleDor.Msg_LC_GmLockUser)value , source);
				
			case 356:
				return ReadMsgLcGmPayResult((SyleDor.Msg_LC_GmPayResult)value , source);
				
			case 357:
				return ReadMsgLcGmQueryAccount((SyleDor.Msg_LC_GmQueryAccount)value , source);
				
			case 358:
				return ReadMsgLcGmQueryUser((SyleDor.Msg_LC_GmQueryUser)value , source);
				
			// Keys 359 to 365 call Deserialize overloads with the reader first and the cast object
			// second. The name matches this override, but the argument list (a ProtoReader and a
			// typed object) differs from (int, object, ProtoReader), so these calls go to other
			// methods and do not come back into this switch.
			case 359:
				return Deserialize(source, (SyleDor.Msg_LC_GmQueryUserByFuzzyNickname)value);
				
			case 360:
				return Deserialize(source, (SyleDor.Msg_LC_GmRestorePayment)value);
				
			case 361:
				return Deserialize(source, (SyleDor.Msg_LC_GmUnlockUser)value);
				
			case 362:
				return Deserialize(source, (SyleDor.Msg_LC_HasNewPpvpRecord)value);
				
			case 363:
				return Deserialize(source, (SyleDor.Msg_LC_InlayGem)value);
				
			case 364:
				return Deserialize(source, (SyleDor.Msg_LC_InlayMagic)value);
				
			case 365:
				return Deserialize(source, (SyleDor.Msg_LC_InteractivePrize)value);
				
			// From key 366 the Read_Msg_LC_ prefix takes over. Key 371 is the ItemInfo nested in
			// Msg_LC_ItemsGiveBack.
			case 366:
				return Read_Msg_LC_InviteInfoAfterRoleEnter((SyleDor.Msg_LC_InviteInfoAfterRoleEnter)value , source);
				
			case 367:
				return Read_Msg_LC_ItemCombine((SyleDor.Msg_LC_ItemCombine)value , source);
				
			case 368:
				return Read_Msg_LC_ItemCombineResult((SyleDor.Msg_LC_ItemCombineResult)value , source);
				
			case 369:
				return Read_Msg_LC_ItemCompoundResult((SyleDor.Msg_LC_ItemCompoundResult)value , source);
				
			case 370:
				return Read_Msg_LC_ItemsGiveBack((SyleDor.Msg_LC_ItemsGiveBack)value , source);
				
			case 371:
				return Read_Msg_LC_ItemsGiveBack_ItemInfo((SyleDor.Msg_LC_ItemsGiveBack.ItemInfo)value , source);
				
			case 372:
				return Read_Msg_LC_ItemUseResult((SyleDor.Msg_LC_ItemUseResult)value , source);
				
			case 373:
				return ReadLackOfSpace((SyleDor.Msg_LC_LackOfSpace)value , source);
				
			case 374:
				return ReadLiftSkillResult((SyleDor.Msg_LC_LiftSkillResult)value , source);
				
			case 375:
				return ReadLootChangeDefenseOrder((SyleDor.Msg_LC_LootChangeDefenseOrder)value , source);
				
			case 376:
				return ReadLootChangeLootOrder((SyleDor.Msg_LC_LootChangeLootOrder)value , source);
				
			case 377:
				return ReadLootCostVitality((SyleDor.Msg_LC_LootCostVitality)value , source);
				
			case 378:
				return ReadLootMatchResult((SyleDor.Msg_LC_LootMatchResult)value , source);
				
			case 379:
				return ReadLootOpResult((SyleDor.Msg_LC_LootOpResult)value , source);
				
			case 380:
				return ReadMatchResult((SyleDor.Msg_LC_MatchResult)value , source);
				
			case 381:
				return ReadMidasTouchResult((SyleDor.Msg_LC_MidasTouchResult)value , source);
				
			case 382:
				return ReadMissionCompleted((SyleDor.Msg_LC_MissionCompleted)value , source);
				
			case 383:
				return ReadMorrowRewardActive((SyleDor.Msg_LC_MorrowRewardActive)value , source);
				
			case 384:
				return ReadMountEquipmentResult((SyleDor.Msg_LC_MountEquipmentResult)value , source);
				
			case 385:
				return ReadMountFashionResult((SyleDor.Msg_LC_MountFashionResult)value , source);
				
			case 386:
				return ReadMountSkillResult((SyleDor.Msg_LC_MountSkillResult)value , source);
				
			case 387:
				return ReadMpveAwardResult((SyleDor.Msg_LC_MpveAwardResult)value , source);
				
			// Key 388 reads the AwardItemInfo nested in Msg_LC_MpveAwardResult through
			// ReadAwardItemInfo, the same name used at keys 4, 13, 414 and 606, with the cast
			// choosing the target.
			case 388:
				return ReadAwardItemInfo((SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo)value , source);
				
			case 389:
				return ReadMpveGeneralResult((SyleDor.Msg_LC_MpveGeneralResult)value , source);
				
			case 390:
				return ReadMsg_LC_MpvpBattleResult((SyleDor.Msg_LC_MpvpBattleResult)value , source);
				
			case 391:
				return ReadMsg_LC_MpvpMatchResult((SyleDor.Msg_LC_MpvpMatchResult)value , source);
				
			case 392:
				return ReadMsg_LC_MpvpUsersList((SyleDor.Msg_LC_MpvpUsersList)value , source);
				
			case 393:
				return ReadMsg_LC_NoticeFashionOverdue((SyleDor.Msg_LC_NoticeFashionOverdue)value , source);
				
			case 394:
				return ReadMsg_LC_NoticeFashionOverdueSoon((SyleDor.Msg_LC_NoticeFashionOverdueSoon)value , source);
				
			case 395:
				return ReadMsg_LC_NoticePlayerOffline((SyleDor.Msg_LC_NoticePlayerOffline)value , source);
				
			case 396:
				return ReadMsg_LC_OverLootResult((SyleDor.Msg_LC_OverLootResult)value , source);
				
			case 397:
				return ReadMsg_LC_PartnerCombatInfo((SyleDor.Msg_LC_PartnerCombatInfo)value , source);
				
			// Keys 398 to 405 all call TryDeserializeObject, eight times with eight cast types. As
			// with the Read run at keys 181 to 191, only the cast's static type decides which body
			// each call binds to.
			case 398:
				return TryDeserializeObject((SyleDor.Msg_LC_PartnerEquipResult)value , source);
				
			case 399:
				return TryDeserializeObject((SyleDor.Msg_LC_PromotionShopChanged)value , source);
				
			case 400:
				return TryDeserializeObject((SyleDor.Msg_LC_PublishNotice)value , source);
				
			case 401:
				return TryDeserializeObject((SyleDor.Msg_LC_QueryCorpsByName)value , source);
				
			case 402:
				return TryDeserializeObject((SyleDor.Msg_LC_QueryFriendInfoResult)value , source);
				
			case 403:
				return TryDeserializeObject((SyleDor.Msg_LC_QueryTDMatchGroupResult)value , source);
				
			case 404:
				return TryDeserializeObject((SyleDor.Msg_LC_QueueingCountResult)value , source);
				
			case 405:
				return TryDeserializeObject((SyleDor.Msg_LC_RefineEquip)value , source);
				
			case 406:
				return ReadRefreshExchangeResult((SyleDor.Msg_LC_RefreshExchangeResult)value , source);
				
			case 407:
				return ReadRefreshPartnerCombatResult((SyleDor.Msg_LC_RefreshPartnerCombatResult)value , source);
				
			case 408:
				return ReadRequestChangeNameResult((SyleDor.Msg_LC_RequestChangeNameResult)value , source);
				
			case 409:
				return ReadRequestDare((SyleDor.Msg_LC_RequestDare)value , source);
				
			case 410:
				return ReadRequestDareResult((SyleDor.Msg_LC_RequestDareResult)value , source);
				
			case 411:
				return ReadRequestEnhanceEquipmentStar((SyleDor.Msg_LC_RequestEnhanceEquipmentStar)value , source);
				
			case 412:
				return ReadRequestExpeditionResult((SyleDor.Msg_LC_RequestExpeditionResult)value , source);
				
			case 413:
				return ReadRequestGowPrizeResult((SyleDor.Msg_LC_RequestGowPrizeResult)value , source);
				
			// Key 414 is the AwardItemInfo nested in Msg_LC_RequestGowPrizeResult, right after its
			// outer type at key 413.
			case 414:
				return ReadAwardItemInfo((SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo)value , source);
				
			case 415:
				return ReadRequestInviteResult((SyleDor.Msg_LC_RequestInviteResult)value , source);
				
			case 416:
				return ReadRequestInviteRewardResult((SyleDor.Msg_LC_RequestInviteRewardResult)value , source);
				
			case 417:
				return ReadRequestJoinGroupResult((SyleDor.Msg_LC_RequestJoinGroupResult)value , source);
				
			case 418:
				return ReadRequestMatchCorpsBattleResult((SyleDor.Msg_LC_RequestMatchCorpsBattleResult)value , source);
				
			case 419:
				return ReadRequestSyncTimeResult((SyleDor.Msg_LC_RequestSyncTimeResult)value , source);
				
			case 420:
				return ReadRequestUserPositionResult((SyleDor.Msg_LC_RequestUserPositionResult)value , source);
				
			case 421:
				return ReadRequestUsersResult((SyleDor.Msg_LC_RequestUsersResult)value , source);
				
			// Key 422 is the UserInfo nested in Msg_LC_RequestUsersResult. It is a different type
			// from Msg_LC_RoleListResult.UserInfoForMessage at key 435 and
			// Msg_LC_SyncGroupUsers.UserInfoForGroup at key 479.
			case 422:
				return ReadUserInfo((SyleDor.Msg_LC_RequestUsersResult.UserInfo)value , source);
				
			case 423:
				return ReadMsg_LC_RoleEnterResult((SyleDor.Msg_LC_RoleEnterResult)value , source);
				
			// Keys 424 to 433 are ten types nested in Msg_LC_RoleEnterResult, each with its own
			// ReadRoleEnterResult... helper and all sorted after their outer type at key 423.
			case 424:
				return ReadRoleEnterResultChapterAwardMsg((SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg)value , source);
				
			case 425:
				return ReadRoleEnterResultDareData((SyleDor.Msg_LC_RoleEnterResult.DareData)value , source);
				
			case 426:
				return ReadRoleEnterResultExchangeGoodsMsg((SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg)value , source);
				
			case 427:
				return ReadRoleEnterResultExchangeRefreshMsg((SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg)value , source);
				
			case 428:
				return ReadRoleEnterResultGoodsPurchasedMsg((SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg)value , source);
				
			case 429:
				return ReadRoleEnterResultLotteryInfo((SyleDor.Msg_LC_RoleEnterResult.LotteryInfo)value , source);
				
			case 430:
				return ReadRoleEnterResultMissionInfoForSync((SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync)value , source);
				
			case 431:
				return ReadRoleEnterResultResetEliteCountInfo((SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo)value , source);
				
			case 432:
				return ReadRoleEnterResultSceneDataMsg((SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg)value , source);
				
			case 433:
				return ReadRoleEnterResultScenesCompletedCountDataMsg((SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg)value , source);
				
			case 434:
				return ReadRoleListResult((SyleDor.Msg_LC_RoleListResult)value , source);
				
			case 435:
				return ReadUserInfoForMessage((SyleDor.Msg_LC_RoleListResult.UserInfoForMessage)value , source);
				
			case 436:
				return ReadSecretAreaTrialAward((SyleDor.Msg_LC_SecretAreaTrialAward)value , source);
				
			case 437:
				return ReadSecretAreaTrialResult((SyleDor.Msg_LC_SecretAreaTrialResult)value , source);
				
			case 438:
				return ReadSelectPartnerResult((SyleDor.Msg_LC_SelectPartnerResult)value , source);
				
			case 439:
				return ReadSellItemResult((SyleDor.Msg_LC_SellItemResult)value , source);
				
			case 440:
				return ReadSendMail((SyleDor.Msg_LC_SendMail)value , source);
				
			case 441:
				return ReadSendScreenTip((SyleDor.Msg_LC_SendScreenTip)value , source);
				
			case 442:
				return ReadSetFashionShowResult((SyleDor.Msg_LC_SetFashionShowResult)value , source);
				
			case 443:
				return ReadSignInAndGetRewardResult((SyleDor.Msg_LC_SignInAndGetRewardResult)value , source);
				
			case 444:
				return ReadSignUpCorpsBattleResult((SyleDor.Msg_LC_SignUpCorpsBattleResult)value , source);
				
			case 445:
				return ReadStageClearResult((SyleDor.Msg_LC_StageClearResult)value , source);
				
			// Keys 446 and 447 are nested in Msg_LC_StageClearResult and use the Read_Msg_LC_
			// prefix, while the outer type at key 445 uses ReadStageClearResult.
			case 446:
				return Read_Msg_LC_StageClearResult_MissionInfoForSync((SyleDor.Msg_LC_StageClearResult.MissionInfoForSync)value , source);
				
			case 447:
				return Read_Msg_LC_StageClearResult_Teammate((SyleDor.Msg_LC_StageClearResult.Teammate)value , source);
				
			case 448:
				return Read_Msg_LC_StartGameResult((SyleDor.Msg_LC_StartGameResult)value , source);
				
			case 449:
				return Read_Msg_LC_StartLootResult((SyleDor.Msg_LC_StartLootResult)value , source);
				
			case 450:
				return Read_Msg_LC_StartPartnerBattleResult((SyleDor.Msg_LC_StartPartnerBattleResult)value , source);
				
			case 451:
				return Read_Msg_LC_StartTDChallengeResult((SyleDor.Msg_LC_StartTDChallengeResult)value , source);
				
			// The _Init... helpers at keys 452 to 456 are called exactly like the Read... ones,
			// and their result is returned as the read object.
			case 452:
				return _InitSwapSkillResult((SyleDor.Msg_LC_SwapSkillResult)value , source);
				
			case 453:
				return _InitSweepStageResult((SyleDor.Msg_LC_SweepStageResult)value , source);
				
			case 454:
				return _InitSyncBag((SyleDor.Msg_LC_SyncBag)value , source);
				
			case 455:
				return _InitSyncBuyedPromotionItemCount((SyleDor.Msg_LC_SyncBuyedPromotionItemCount)value , source);
				
			case 456:
				return _InitSyncCombatData((SyleDor.Msg_LC_SyncCombatData)value , source);
				
			// ReadSyncCorpsBattleInfo here takes Msg_LC_SyncCorpsBattleInfo. At key 585 the same
			// name takes Msg_RC_SyncCorpsBattleInfo. The two keys are separate, and the cast keeps
			// their calls apart.
			case 457:
				return ReadSyncCorpsBattleInfo((SyleDor.Msg_LC_SyncCorpsBattleInfo)value , source);
				
			case 458:
				return ReadSyncCorpsDareCount((SyleDor.Msg_LC_SyncCorpsDareCount)value , source);
				
			case 459:
				return ReadDareData((SyleDor.Msg_LC_SyncCorpsDareCount.DareData)value , source);
				
			case 460:
				return ReadSyncCorpsInfo((SyleDor.Msg_LC_SyncCorpsInfo)value , source);
				
			case 461:
				return ReadCharpter((SyleDor.Msg_LC_SyncCorpsInfo.Charpter)value , source);
				
			// Keys 462 and 463 are nested inside Charpter, itself nested in Msg_LC_SyncCorpsInfo.
			// Both sit between Charpter at key 461 and the CorpsClaimer and CorpsMember types that
			// follow.
			case 462:
				return ReadBattleInfo((SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo)value , source);
				
			case 463:
				return ReadTopInfo((SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo)value , source);
				
			case 464:
				return ReadCorpsClaimer((SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer)value , source);
				
			case 465:
				return ReadCorpsMember((SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember)value , source);
				
			case 466:
				return ReadSyncCorpsOpResult((SyleDor.Msg_LC_SyncCorpsOpResult)value , source);
				
			case 467:
				return ReadSyncCorpsStar((SyleDor.Msg_LC_SyncCorpsStar)value , source);
				
			case 468:
				return ReadSyncFightingScore((SyleDor.Msg_LC_SyncFightingScore)value , source);
				
			case 469:
				return ReadSyncFriendList((SyleDor.Msg_LC_SyncFriendList)value , source);
				
			case 470:
				return ReadSyncGems((SyleDor.Msg_LC_SyncGems)value , source);
				
			case 471:
				return ReadGemData((SyleDor.Msg_LC_SyncGems.GemData)value , source);
				
			case 472:
				return ReadSyncGoldTollgateInfo((SyleDor.Msg_LC_SyncGoldTollgateInfo)value , source);
				
			case 473:
				return ReadMsg_LC_SyncGowBattleResult((SyleDor.Msg_LC_SyncGowBattleResult)value , source);
				
			case 474:
				return ReadMsg_LC_SyncGowOtherInfo((SyleDor.Msg_LC_SyncGowOtherInfo)value , source);
				
			case 475:
				return ReadMsg_LC_SyncGowRankInfo((SyleDor.Msg_LC_SyncGowRankInfo)value , source);
				
			case 476:
				return ReadMsg_LC_SyncGowStarList((SyleDor.Msg_LC_SyncGowStarList)value , source);
				
			case 477:
				return ReadGowStarInfoForMessage((SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage)value , source);
				
			case 478:
				return ReadMsg_LC_SyncGroupUsers((SyleDor.Msg_LC_SyncGroupUsers)value , source);
				
			// Keys 479 to 488 call Deserialize overloads with the cast object first and the reader
			// second, the opposite order to keys 359 to 365. In both runs the typed first argument
			// keeps the call off this override.
			case 479:
				return Deserialize((SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup)value , source);
				
			case 480:
				return Deserialize((SyleDor.Msg_LC_SyncGuideFlag)value , source);
				
			case 481:
				return Deserialize((SyleDor.Msg_LC_SyncHomeNotice)value , source);
				
			case 482:
				return Deserialize((SyleDor.Msg_LC_SyncLeaveGroup)value , source);
				
			case 483:
				return Deserialize((SyleDor.Msg_LC_SyncLootAward)value , source);
				
			case 484:
				return Deserialize((SyleDor.Msg_LC_SyncLootHistory)value , source);
				
			case 485:
				return Deserialize((SyleDor.Msg_LC_SyncLootInfo)value , source);
				
			case 486:
				return Deserialize((SyleDor.Msg_LC_SyncLotteryHint)value , source);
				
			case 487:
				return Deserialize((SyleDor.Msg_LC_SyncLotteryInfo)value , source);
				
			case 488:
				return Deserialize((SyleDor.Msg_LC_SyncMagics)value , source);
				
			// From key 489 to key 523 the helpers go back to the ReadMsg_LC_ prefix until the
			// Msg_LC_ run ends with Msg_LC_XSoulChangeShowModelResult.
			case 489:
				return ReadMsg_LC_SyncMpveInfo((SyleDor.Msg_LC_SyncMpveInfo)value , source);
				
			case 490:
				return ReadMsg_LC_SyncNewbieActionFlag((SyleDor.Msg_LC_SyncNewbieActionFlag)value , source);
				
			case 491:
				return ReadMsg_LC_SyncNewbieFlag((SyleDor.Msg_LC_SyncNewbieFlag)value , source);
				
			case 492:
				return ReadMsg_LC_SyncNoticeContent((SyleDor.Msg_LC_SyncNoticeContent)value , source);
				
			case 493:
				return ReadMsg_LC_SyncPinviteTeam((SyleDor.Msg_LC_SyncPinviteTeam)value , source);
				
			case 494:
				return ReadMsg_LC_SyncPlayerDetail((SyleDor.Msg_LC_SyncPlayerDetail)value , source);
				
			case 495:
				return ReadMsg_LC_SyncPlayerInfo((SyleDor.Msg_LC_SyncPlayerInfo)value , source);
				
			case 496:
				return ReadMsg_LC_SyncRecentLoginState((SyleDor.Msg_LC_SyncRecentLoginState)value , source);
				
			case 497:
				return ReadMsg_LC_SyncRefineInfo((SyleDor.Msg_LC_SyncRefineInfo)value , source);
				
			case 498:
				return ReadMsg_LC_SyncSignInCount((SyleDor.Msg_LC_SyncSignInCount)value , source);
				
			case 499:
				return ReadMsg_LC_SyncSkillInfos((SyleDor.Msg_LC_SyncSkillInfos)value , source);
				
			case 500:
				return ReadMsg_LC_SyncStamina((SyleDor.Msg_LC_SyncStamina)value , source);
				
			case 501:
				return ReadMsg_LC_SyncTitleOperate((SyleDor.Msg_LC_SyncTitleOperate)value , source);
				
			case 502:
				return ReadMsg_LC_SyncValidCorpsList((SyleDor.Msg_LC_SyncValidCorpsList)value , source);
				
			case 503:
				return ReadMsg_LC_SyncVigor((SyleDor.Msg_LC_SyncVigor)value , source);
				
			case 504:
				return ReadMsg_LC_SyncVipMedal((SyleDor.Msg_LC_SyncVipMedal)value , source);
				
			case 505:
				return ReadMsg_LC_SyncVitality((SyleDor.Msg_LC_SyncVitality)value , source);
				
			case 506:
				return ReadMsg_LC_SystemChatWorldResult((SyleDor.Msg_LC_SystemChatWorldResult)value , source);
				
			case 507:
				return ReadMsg_LC_TDChallengeResult((SyleDor.Msg_LC_TDChallengeResult)value , source);
				
			case 508:
				return ReadMsg_LC_TodayFirstPaymentInfoMsg((SyleDor.Msg_LC_TodayFirstPaymentInfoMsg)value , source);
				
			case 509:
				return ReadMsg_LC_UnlockLegacyResult((SyleDor.Msg_LC_UnlockLegacyResult)value , source);
				
			case 510:
				return ReadMsg_LC_UnlockSkillResult((SyleDor.Msg_LC_UnlockSkillResult)value , source);
				
			case 511:
				return ReadMsg_LC_UnmountEquipmentResult((SyleDor.Msg_LC_UnmountEquipmentResult)value , source);
				
			case 512:
				return ReadMsg_LC_UnmountFashionResult((SyleDor.Msg_LC_UnmountFashionResult)value , source);
				
			case 513:
				return ReadMsg_LC_UnmountSkillResult((SyleDor.Msg_LC_UnmountSkillResult)value , source);
				
			case 514:
				return ReadMsg_LC_UpdateInviteInfo((SyleDor.Msg_LC_UpdateInviteInfo)value , source);
				
			case 515:
				return ReadMsg_LC_UpgradeEquipBatch((SyleDor.Msg_LC_UpgradeEquipBatch)value , source);
				
			case 516:
				return ReadMsg_LC_UpgradeItemResult((SyleDor.Msg_LC_UpgradeItemResult)value , source);
				
			case 517:
				return ReadMsg_LC_UpgradeLegacyResult((SyleDor.Msg_LC_UpgradeLegacyResult)value , source);
				
			case 518:
				return ReadMsg_LC_UpgradeParnerStageResult((SyleDor.Msg_LC_UpgradeParnerStageResult)value , source);
				
			case 519:
				return ReadMsg_LC_UpgradePartnerLevelResult((SyleDor.Msg_LC_UpgradePartnerLevelResult)value , source);
				
			case 520:
				return ReadMsg_LC_UpgradeSkillResult((SyleDor.Msg_LC_UpgradeSkillResult)value , source);
				
			case 521:
				return ReadMsg_LC_UserLevelup((SyleDor.Msg_LC_UserLevelup)value , source);
				
			case 522:
				return ReadMsg_LC_WeeklyLoginRewardResult((SyleDor.Msg_LC_WeeklyLoginRewardResult)value , source);
				
			case 523:
				return ReadMsg_LC_XSoulChangeShowModelResult((SyleDor.Msg_LC_XSoulChangeShowModelResult)value , source);
				
			// Msg_Ping and Msg_Pong at keys 524 and 525 sit between Msg_LC_ and Msg_RC_ because
			// "Pi" and "Po" sort after "LC" and before "RC".
			case 524:
				return ReadMsg_Ping((SyleDor.Msg_Ping)value , source);
				
			case 525:
				return ReadMsg_Pong((SyleDor.Msg_Pong)value , source);
				
			// Keys 526 to 600 are the Msg_RC_ types, with nested types such as EventArg and
			// DebugSpaceInfo right after their outer message.
			case 526:
				return ReadMsg_RC_AddSkill((SyleDor.Msg_RC_AddSkill)value , source);
				
			case 527:
				return ReadMsg_RC_AdjustPosition((SyleDor.Msg_RC_AdjustPosition)value , source);
				
			case 528:
				return ReadMsg_RC_CameraDistance((SyleDor.Msg_RC_CameraDistance)value , source);
				
			case 529:
				return ReadMsg_RC_CameraEnable((SyleDor.Msg_RC_CameraEnable)value , source);
				
			// Keys 530 to 538 call helpers whose names give no readable hint. They follow the same
			// contract as the rest, taking the cast object and the reader and returning the
			// result. Only the cast shows which type each one handles.
			case 530:
				return grgdnWUpHb5((SyleDor.Msg_RC_CameraFollow)value , source);
				
			case 531:
				return PvAdnkSf9eX((SyleDor.Msg_RC_CameraHeight)value , source);
				
			case 532:
				return FX6dnQXV4E7((SyleDor.Msg_RC_CameraLookat)value , source);
				
			case 533:
				return W1sdnFWneq5((SyleDor.Msg_RC_CameraYaw)value , source);
				
			case 534:
				return lBqdnbceftx((SyleDor.Msg_RC_CampChanged)value , source);
				
			case 535:
				return SpJdnYaNF5U((SyleDor.Msg_RC_ChangeScene)value , source);
				
			case 536:
				return NfJdnj6l37Q((SyleDor.Msg_RC_ClientError)value , source);
				
			case 537:
				return S4Edn9wiE9Q((SyleDor.Msg_RC_ControlObject)value , source);
				
			case 538:
				return kHadnnPkMUL((SyleDor.Msg_RC_CreateNpc)value , source);
				
			case 539:
				return Read_Msg_RC_CreatePartner((SyleDor.Msg_RC_CreatePartner)value , source);
				
			case 540:
				return Read_Msg_RC_Dead((SyleDor.Msg_RC_Dead)value , source);
				
			case 541:
				return Read_Msg_RC_DebugSpaceInfo((SyleDor.Msg_RC_DebugSpaceInfo)value , source);
				
			// Key 542 is a DebugSpaceInfo nested inside Msg_RC_DebugSpaceInfo. Read_DebugSpaceInfo
			// gets the nested type, and Read_Msg_RC_DebugSpaceInfo at key 541 gets the outer one.
			case 542:
				return Read_DebugSpaceInfo((SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo)value , source);
				
			case 543:
				return Read_Msg_RC_DestroyNpc((SyleDor.Msg_RC_DestroyNpc)value , source);
				
			case 544:
				return Read_Msg_RC_Disappear((SyleDor.Msg_RC_Disappear)value , source);
				
			case 545:
				return Read_Msg_RC_DropNpc((SyleDor.Msg_RC_DropNpc)value , source);
				
			case 546:
				return Read_Msg_RC_EnableInput((SyleDor.Msg_RC_EnableInput)value , source);
				
			case 547:
				return ReadMsgRcEnter((SyleDor.Msg_RC_Enter)value , source);
				
			case 548:
				return ReadMsgRcHighlightPrompt((SyleDor.Msg_RC_HighlightPrompt)value , source);
				
			case 549:
				return ReadMsgRcHpLossByTime((SyleDor.Msg_RC_HpLossByTime)value , source);
				
			case 550:
				return ReadMsgRcImpactDamage((SyleDor.Msg_RC_ImpactDamage)value , source);
				
			case 551:
				return ReadMsgRcImpactRage((SyleDor.Msg_RC_ImpactRage)value , source);
				
			case 552:
				return ReadMsgRcLockFrame((SyleDor.Msg_RC_LockFrame)value , source);
				
			case 553:
				return ReadMsgRcMissionCompleted((SyleDor.Msg_RC_MissionCompleted)value , source);
				
			case 554:
				return ReadMsgRcMpvpStartBattle((SyleDor.Msg_RC_MpvpStartBattle)value , source);
				
			case 555:
				return ReadMsgRcNpcDead((SyleDor.Msg_RC_NpcDead)value , source);
				
			case 556:
				return ReadMsgRcNpcDisappear((SyleDor.Msg_RC_NpcDisappear)value , source);
				
			case 557:
				return ReadMsgRcNpcEnter((SyleDor.Msg_RC_NpcEnter)value , source);
				
			case 558:
				return ReadMsgRcNpcFace((SyleDor.Msg_RC_NpcFace)value , source);
				
			// The ...DeserializeWithCallbacks helpers at keys 559 to 567 are called and returned
			// from like every other helper. This switch adds nothing around them.
			case 559:
				return Msg_RC_NpcMoveDeserializeWithCallbacks((SyleDor.Msg_RC_NpcMove)value , source);
				
			case 560:
				return Msg_RC_NpcSkillDeserializeWithCallbacks((SyleDor.Msg_RC_NpcSkill)value , source);
				
			case 561:
				return Msg_RC_PlayAnimationDeserializeWithCallbacks((SyleDor.Msg_RC_PlayAnimation)value , source);
				
			case 562:
				return Msg_RC_PublishEventDeserializeWithCallbacks((SyleDor.Msg_RC_PublishEvent)value , source);
				
			case 563:
				return Msg_RC_PublishEvent_EventArgDeserializeWithCallbacks((SyleDor.Msg_RC_PublishEvent.EventArg)value , source);
				
			case 564:
				return Msg_RC_PvpIsAllReadyDeserializeWithCallbacks((SyleDor.Msg_RC_PvpIsAllReady)value , source);
				
			case 565:
				return Msg_RC_RefreshItemSkillsDeserializeWithCallbacks((SyleDor.Msg_RC_RefreshItemSkills)value , source);
				
			case 566:
				return Msg_RC_RefreshSkillDeserializeWithCallbacks((SyleDor.Msg_RC_RefreshSkill)value , source);
				
			case 567:
				return Msg_RC_RemoveSkillDeserializeWithCallbacks((SyleDor.Msg_RC_RemoveSkill)value , source);
				
			case 568:
				return ReadMsg_RC_Revive((SyleDor.Msg_RC_Revive)value , source);
				
			case 569:
				return ReadMsg_RC_ReviveWait((SyleDor.Msg_RC_ReviveWait)value , source);
				
			case 570:
				return ReadMsg_RC_SendGfxMessage((SyleDor.Msg_RC_SendGfxMessage)value , source);
				
			// Keys 571 and 573 are two EventArg types, nested in Msg_RC_SendGfxMessage and
			// Msg_RC_SendGfxMessageById, and both differ from the EventArg of Msg_RC_PublishEvent
			// at key 563.
			case 571:
				return ReadMsg_RC_SendGfxMessage_EventArg((SyleDor.Msg_RC_SendGfxMessage.EventArg)value , source);
				
			case 572:
				return ReadMsg_RC_SendGfxMessageById((SyleDor.Msg_RC_SendGfxMessageById)value , source);
				
			case 573:
				return ReadMsg_RC_SendGfxMessageById_EventArg((SyleDor.Msg_RC_SendGfxMessageById.EventArg)value , source);
				
			case 574:
				return ReadMsg_RC_SetBlockedShader((SyleDor.Msg_RC_SetBlockedShader)value , source);
				
			case 575:
				return ReadMsg_RC_SetCharacterActive((SyleDor.Msg_RC_SetCharacterActive)value , source);
				
			case 576:
				return ReadMsg_RC_ShakeHands_Ret((SyleDor.Msg_RC_ShakeHands_Ret)value , source);
				
			// Key 577 is the third uncast case after keys 20 and 21: value reaches
			// ReadShakeHandsRetType as plain object, with no type check in this switch.
			case 577:
				return ReadShakeHandsRetType(value , source);
				
			case 578:
				return ReadShowDlg((SyleDor.Msg_RC_ShowDlg)value , source);
				
			case 579:
				return ReadShowUi((SyleDor.Msg_RC_ShowUi)value , source);
				
			case 580:
				return ReadShowWall((SyleDor.Msg_RC_ShowWall)value , source);
				
			case 581:
				return ReadStartCountDown((SyleDor.Msg_RC_StartCountDown)value , source);
				
			case 582:
				return ReadStopImpact((SyleDor.Msg_RC_StopImpact)value , source);
				
			case 583:
				return ReadSyncCombatInfo((SyleDor.Msg_RC_SyncCombatInfo)value , source);
				
			case 584:
				return ReadSyncCombatStatisticInfo((SyleDor.Msg_RC_SyncCombatStatisticInfo)value , source);
				
			// Key 585 is the Msg_RC_ partner of key 457, and the cast type is what separates the
			// two ReadSyncCorpsBattleInfo calls.
			case 585:
				return ReadSyncCorpsBattleInfo((SyleDor.Msg_RC_SyncCorpsBattleInfo)value , source);
				
			case 586:
				return ReadSyncNpcOwnerId((SyleDor.Msg_RC_SyncNpcOwnerId)value , source);
				
			case 587:
				return ReadSyncProperty((SyleDor.Msg_RC_SyncProperty)value , source);
				
			case 588:
				return ReadUpdateCoefficient((SyleDor.Msg_RC_UpdateCoefficient)value , source);
				
			case 589:
				return DeserializeMsg_RC_UpdateUserBattleInfo((SyleDor.Msg_RC_UpdateUserBattleInfo)value , source);
				
			// Keys 590 to 597 are eight types nested in Msg_RC_UpdateUserBattleInfo. Keys 590 and
			// 591 use long Deserialize__embedded_ names, while the rest use the Read_ prefix, with
			// the same call shape in both.
			case 590:
				return Deserialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_EquipInfo((SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo)value , source);
				
			case 591:
				return Deserialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_FashionMsg((SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg)value , source);
				
			case 592:
				return Read_Msg_RC_UpdateUserBattleInfo_GemInfo((SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo)value , source);
				
			case 593:
				return Read_Msg_RC_UpdateUserBattleInfo_LegacyInfo((SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo)value , source);
				
			case 594:
				return Read_Msg_RC_UpdateUserBattleInfo_PartnerDataInfo((SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo)value , source);
				
			case 595:
				return Read_Msg_RC_UpdateUserBattleInfo_PresetInfo((SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo)value , source);
				
			case 596:
				return Read_Msg_RC_UpdateUserBattleInfo_TalentDataMsg((SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg)value , source);
				
			case 597:
				return Read_Msg_RC_UpdateUserBattleInfo_XSoulDataInfo((SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo)value , source);
				
			case 598:
				return Read_Msg_RC_UserFace((SyleDor.Msg_RC_UserFace)value , source);
				
			case 599:
				return Read_Msg_RC_UserMove((SyleDor.Msg_RC_UserMove)value , source);
				
			case 600:
				return ReadMsg_RC_UserSkill((SyleDor.Msg_RC_UserSkill)value , source);
				
			// MsgCorpsBattleUserInfo, MsgMpvpUserInfo and MsgUserInfo at keys 601 to 603 come
			// after every Msg_ type because an underscore sorts before a letter.
			case 601:
				return ReadMsgCorpsBattleUserInfo((SyleDor.MsgCorpsBattleUserInfo)value , source);
				
			case 602:
				return ReadMsgMpvpUserInfo((SyleDor.MsgMpvpUserInfo)value , source);
				
			case 603:
				return ReadMsgUserInfo((SyleDor.MsgUserInfo)value , source);
				
			case 604:
				return ReadPartnerDataMsg((SyleDor.PartnerDataMsg)value , source);
				
			case 605:
				return ReadPaymentRebateDataMsg((SyleDor.PaymentRebateDataMsg)value , source);
				
			case 606:
				return ReadAwardItemInfo((SyleDor.PaymentRebateDataMsg.AwardItemInfo)value , source);
				
			// The numbers in Merge10Method to Merge23Method (10, 12, 13, 17, 18, 23) are neither
			// keys nor consecutive. Position is key 607 whatever its helper is called.
			case 607:
				return Merge10Method((SyleDor.Position)value , source);
				
			case 608:
				return Merge12Method((SyleDor.PromotionItemMsg)value , source);
				
			case 609:
				return Merge13Method((SyleDor.PromotionShopMsg)value , source);
				
			case 610:
				return Merge17Method((SyleDor.RefineDataMsg)value , source);
				
			case 611:
				return Merge18Method((SyleDor.SelectedPartnerDataMsg)value , source);
				
			case 612:
				return Merge23Method((SyleDor.SkillDataInfo)value , source);
				
			// Keys 613 to 616 call DeserializeLengthPrefixed... helpers with the same two
			// arguments as every other case, and the result is returned unchanged.
			case 613:
				return DeserializeLengthPrefixedTalentDataMsg((SyleDor.TalentDataMsg)value , source);
				
			case 614:
				return DeserializeLengthPrefixedTDMatchInfoMsg((SyleDor.TDMatchInfoMsg)value , source);
				
			case 615:
				return DeserializeLengthPrefixedTitleInfo((SyleDor.TitleInfo)value , source);
				
			// Key 616 is the highest key. Keys 0 to 616 give 617 mapped types, and anything above
			// falls to default.
			case 616:
				return DeserializeLengthPrefixedXSoulDataMsg((SyleDor.XSoulDataMsg)value , source);
				
			// Any key outside 0 to 616, including a negative one, lands here and returns null
			// without using value or the reader. The caller therefore sees an unmapped key as a
			// null result rather than as an exception raised at this point.
			default:
				return null;
		}
    }
}
