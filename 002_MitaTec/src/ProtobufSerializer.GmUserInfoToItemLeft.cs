/*
 * Encodes and decodes account, item and ranking messages with protobuf-net's ProtoWriter and
 * ProtoReader inside a TypeModel subclass. Each Write method rejects subclasses, emits fields in
 * ascending field-number order and finishes with the message's stored extension data. Each Read
 * method loops over field headers, creates its target on the first field if none was passed,
 * registers it with NoteObject, and routes unrecognised field numbers into extension data. The
 * GmUserInfo pair hands nested messages and list elements to the item, basic, attribute and talent
 * routines, wrapping each in StartSubItem/EndSubItem so the nested payload is length-delimited.
 * Which fields are always written and which are dropped at their default differs per type, so a
 * reader leaves absent fields at whatever the instance already holds.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Serialises a GmUserInfo. Guid, logic server id and state are written even when zero. Strings
	/// and nested messages are written only when non-null. Each list element gets its own field
	/// header, so a null or empty list writes nothing at all.
	/// </summary>
	private static void WriteGmUserInfo(SyleDor.GmUserInfo message, ProtoWriter writer)
	{
		// This layout knows only the base type's fields, so a subclass instance is rejected with
		// an exception before any bytes are written.
		if (message.GetType() != typeof(SyleDor.GmUserInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.GmUserInfo), message.GetType());
		}
		ulong guid = message.m_Guid;
		// Field 1 is a varint. Its header byte is (1 << 3) | 0 = 8, followed by the guid in
		// base-128 groups.
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteUInt64(guid, writer);
		string accountId = message.m_AccountId;
		if (accountId != null)
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(accountId, writer);
		}
		int logicServerId = message.m_LogicServerId;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(logicServerId, writer);
		string nickname = message.m_Nickname;
		if (nickname != null)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(nickname, writer);
		}
		SyleDor.GmStateEnum userState = message.m_UserState;
		// The header is written before the state is checked, so an unmapped state throws after the
		// tag for field 5 (byte (5 << 3) | 0 = 40) is already in the output.
		ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		// States map to wire values 1, 2 and 3, so Banned is written as varint 3. This mapping
		// must stay in step with the field-5 branch of ReadGmUserInfo.
		if (userState == SyleDor.GmStateEnum.Online)
		{
			ProtoWriter.WriteInt32(1, writer);
		}
		else if (userState == SyleDor.GmStateEnum.Offline)
		{
			ProtoWriter.WriteInt32(2, writer);
		}
		else if (userState == SyleDor.GmStateEnum.Banned)
		{
			ProtoWriter.WriteInt32(3, writer);
		}
		else
		{
			ProtoWriter.ThrowEnumException(writer, userState);
		}
		SyleDor.GmUserBasic userBasic = message.m_UserBasic;
		// One token variable is reused for every nested item. Each StartSubItem must be closed by
		// its own EndSubItem before the next one starts, because EndSubItem finishes that item's
		// length-delimited payload.
		ProtoBuf.SubItemToken token;
		if (userBasic != null)
		{
			// Field 6 uses wire type String (length-delimited), header (6 << 3) | 2 = 50, with the
			// nested GmUserBasic bytes as the payload.
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			token = ProtoWriter.StartSubItem(userBasic, writer);
			WriteGmUserBasic(userBasic, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		SyleDor.GmUserAttribute userAttribute = message.m_UserAttribute;
		if (userAttribute != null)
		{
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			token = ProtoWriter.StartSubItem(userAttribute, writer);
			WriteGmUserAttribute(userAttribute, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		List<SyleDor.ItemDataMsg> equips = message.m_UserEquips;
		// The object cast makes this a plain reference null test. Elements are written unpacked,
		// so a list of three items produces three separate field-8 entries.
		if ((object)equips != null)
		{
			foreach (SyleDor.ItemDataMsg equip in equips)
			{
				ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				token = ProtoWriter.StartSubItem(equip, writer);
				WriteItemDataMsg(equip, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<SyleDor.ItemDataMsg> bagItems = message.m_UserBagItems;
		if ((object)bagItems != null)
		{
			foreach (SyleDor.ItemDataMsg bagItem in bagItems)
			{
				ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
				token = ProtoWriter.StartSubItem(bagItem, writer);
				WriteItemDataMsg(bagItem, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<SyleDor.TalentDataMsg> talentCards = message.m_UserTalentCards;
		if ((object)talentCards != null)
		{
			foreach (SyleDor.TalentDataMsg talentCard in talentCards)
			{
				ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				token = ProtoWriter.StartSubItem(talentCard, writer);
				// Talent cards go through TalentDataMsgSerialize24Method; field 10 in
				// ReadGmUserInfo decodes them with DeserializeLengthPrefixedTalentDataMsg.
				TalentDataMsgSerialize24Method(talentCard, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields kept from an earlier read are re-emitted after all the known ones.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0 at the end of the current message or sub-item.
	/// The message parameter may be an existing instance to fill, or null; in the null case an
	/// instance is created on the first field of any number.
	/// </summary>
	private static SyleDor.GmUserInfo ReadGmUserInfo(SyleDor.GmUserInfo message, ProtoReader reader)
	{
		// Holds the decoded state. It is copied into message only after a successful mapping,
		// because an unmapped value throws first.
		SyleDor.GmStateEnum userState = default(SyleDor.GmStateEnum);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			ProtoBuf.SubItemToken token;
			int value;
			string text;
			if (field == 1)
			{
				// The lazy creation is repeated in every branch. NoteObject registers the new
				// instance with the reader before any of its fields are set.
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				message.m_Guid = reader.ReadUInt64();
				continue;
			}
			if (field == 2)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// A null result leaves any existing AccountId unchanged instead of clearing it.
				text = reader.ReadString();
				if (text != null)
				{
					message.m_AccountId = text;
				}
				continue;
			}
			if (field == 3)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_LogicServerId = value;
				continue;
			}
			if (field == 4)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				text = reader.ReadString();
				if (text != null)
				{
					message.m_Nickname = text;
				}
				continue;
			}
			if (field == 5)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				// This is the inverse of the writer's mapping. A value such as 4 reaches
				// ThrowEnumException and aborts the read.
				if (value == 1)
				{
					userState = SyleDor.GmStateEnum.Online;
				}
				else if (value == 2)
				{
					userState = SyleDor.GmStateEnum.Offline;
				}
				else if (value == 3)
				{
					userState = SyleDor.GmStateEnum.Banned;
				}
				else
				{
					reader.ThrowEnumException(typeof(SyleDor.GmStateEnum), value);
				}
				message.m_UserState = userState;
				continue;
			}
			if (field == 6)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// The current GmUserBasic is passed in so ReadGmUserBasic can work on it. The
				// returned value replaces the field only when it is non-null.
				SyleDor.GmUserBasic existingBasic = message.m_UserBasic;
				// StartSubItem bounds the reader to this field's length prefix, so the nested read
				// stops at the nested message's end and does not consume outer fields.
				token = ProtoReader.StartSubItem(reader);
				SyleDor.GmUserBasic userBasic = ReadGmUserBasic(existingBasic, reader);
				ProtoReader.EndSubItem(token, reader);
				if (userBasic != null)
				{
					message.m_UserBasic = userBasic;
				}
				continue;
			}
			if (field == 7)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				SyleDor.GmUserAttribute existingAttribute = message.m_UserAttribute;
				token = ProtoReader.StartSubItem(reader);
				SyleDor.GmUserAttribute userAttribute = ReadGmUserAttribute(existingAttribute, reader);
				ProtoReader.EndSubItem(token, reader);
				if (userAttribute != null)
				{
					message.m_UserAttribute = userAttribute;
				}
				continue;
			}
			List<SyleDor.ItemDataMsg> items;
			if (field == 8)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				items = message.m_UserEquips;
				if (items == null)
				{
					items = new List<SyleDor.ItemDataMsg>();
				}
				// value is reused to hold the current field number (8). This lets the do/while
				// keep consuming consecutive field-8 entries without going back through the outer
				// dispatch.
				value = reader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(reader);
					// Passing null makes ReadItemDataMsg create a fresh ItemDataMsg for each
					// element.
					SyleDor.ItemDataMsg item = ReadItemDataMsg(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(value));
				// When the next header has a different number, TryReadFieldHeader leaves it unread
				// and the outer loop picks it up.
				continue;
			}
			if (field == 9)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				items = message.m_UserBagItems;
				if (items == null)
				{
					items = new List<SyleDor.ItemDataMsg>();
				}
				// This is the same consecutive-entry loop as for equips, keyed on field number 9.
				value = reader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(reader);
					SyleDor.ItemDataMsg item = ReadItemDataMsg(null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			if (field == 10)
			{
				if (message == null)
				{
					SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<SyleDor.TalentDataMsg> talentCards = message.m_UserTalentCards;
				if (talentCards == null)
				{
					talentCards = new List<SyleDor.TalentDataMsg>();
				}
				// The talent-card loop repeats the pattern on field 10, with each card read into a
				// new instance.
				value = reader.FieldNumber;
				do
				{
					token = ProtoReader.StartSubItem(reader);
					SyleDor.TalentDataMsg talentCard = DeserializeLengthPrefixedTalentDataMsg(null, reader);
					ProtoReader.EndSubItem(token, reader);
					talentCards.Add(talentCard);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			// For any other field number the message is still created first. The raw field is then
			// stored as extension data, so WriteGmUserInfo can emit it again.
			if (message == null)
			{
				SyleDor.GmUserInfo created = new SyleDor.GmUserInfo();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		// An empty payload with no headers at all still returns a new, registered GmUserInfo,
		// never null.
		if (message == null)
		{
			SyleDor.GmUserInfo instance = new SyleDor.GmUserInfo();
			ProtoReader.NoteObject(instance, reader);
			message = instance;
		}
		return message;
	}

	/// <summary>
	/// Every GowDataMsg field is omitted at its default (0 or false). A message with all defaults
	/// therefore writes only its extension data.
	/// </summary>
	private static void WriteGowDataMsg(SyleDor.GowDataMsg message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.GowDataMsg))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.GowDataMsg), message.GetType());
		}
		int gowElo = message.GowElo;
		if (gowElo != 0)
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(gowElo, writer);
		}
		int gowMatches = message.GowMatches;
		if (gowMatches != 0)
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(gowMatches, writer);
		}
		int gowWinMatches = message.GowWinMatches;
		if (gowWinMatches != 0)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(gowWinMatches, writer);
		}
		int leftMatchCount = message.LeftMatchCount;
		if (leftMatchCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(leftMatchCount, writer);
		}
		int rankId = message.RankId;
		if (rankId != 0)
		{
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(rankId, writer);
		}
		int point = message.Point;
		if (point != 0)
		{
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(point, writer);
		}
		int criticalTotalMatches = message.CriticalTotalMatches;
		if (criticalTotalMatches != 0)
		{
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(criticalTotalMatches, writer);
		}
		int criticalAmassWinMatches = message.CriticalAmassWinMatches;
		if (criticalAmassWinMatches != 0)
		{
			ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(criticalAmassWinMatches, writer);
		}
		int criticalAmassLossMatches = message.CriticalAmassLossMatches;
		if (criticalAmassLossMatches != 0)
		{
			ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(criticalAmassLossMatches, writer);
		}
		// The bool is written as varint 1 and only when true. A false value leaves field 10
		// absent.
		bool isAcquirePrize = message.IsAcquirePrize;
		if (isAcquirePrize)
		{
			ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isAcquirePrize, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Known fields 1 to 10 share one creation check before the switch. Each known case continues
	/// the loop; any other number falls out of the switch into the extension path.
	/// </summary>
	private static SyleDor.GowDataMsg ReadGowDataMsg(SyleDor.GowDataMsg message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// The range test leaves numbers outside 1 to 10 to the fallback creation below. Either
			// way, message is non-null before it is dereferenced.
			if (field >= 1 && field <= 10 && message == null)
			{
				SyleDor.GowDataMsg created = new SyleDor.GowDataMsg();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			switch (field)
			{
				case 1:
					message.GowElo = reader.ReadInt32();
					continue;
				case 2:
					message.GowMatches = reader.ReadInt32();
					continue;
				case 3:
					message.GowWinMatches = reader.ReadInt32();
					continue;
				case 4:
					message.LeftMatchCount = reader.ReadInt32();
					continue;
				case 5:
					message.RankId = reader.ReadInt32();
					continue;
				case 6:
					message.Point = reader.ReadInt32();
					continue;
				case 7:
					message.CriticalTotalMatches = reader.ReadInt32();
					continue;
				case 8:
					message.CriticalAmassWinMatches = reader.ReadInt32();
					continue;
				case 9:
					message.CriticalAmassLossMatches = reader.ReadInt32();
					continue;
				case 10:
					message.IsAcquirePrize = reader.ReadBoolean();
					continue;
			}
			// This is reached only for field numbers the switch does not know. message can still
			// be null here if this is the first field in the payload.
			if (message == null)
			{
				SyleDor.GowDataMsg created = new SyleDor.GowDataMsg();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		// Fields absent from the payload keep whatever the new instance holds. This is consistent
		// with the writer dropping zeros and false.
		if (message == null)
		{
			SyleDor.GowDataMsg instance = new SyleDor.GowDataMsg();
			ProtoReader.NoteObject(instance, reader);
			message = instance;
		}
		return message;
	}

	/// <summary>
	/// ItemId (field 2) is always written, even when it is 0. Every other field is skipped when it
	/// is zero, false or null.
	/// </summary>
	private static void WriteItemDataMsg(SyleDor.ItemDataMsg message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.ItemDataMsg))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.ItemDataMsg), message.GetType());
		}
		ulong guid = message.Guid;
		if (guid != 0UL)
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteUInt64(guid, writer);
		}
		int itemId = message.ItemId;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(itemId, writer);
		int level = message.Level;
		if (level != 0)
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		int experience = message.Experience;
		if (experience != 0)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(experience, writer);
		}
		int num = message.Num;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int appendProperty = message.AppendProperty;
		if (appendProperty != 0)
		{
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(appendProperty, writer);
		}
		int enhanceStarLevel = message.EnhanceStarLevel;
		if (enhanceStarLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(enhanceStarLevel, writer);
		}
		int strengthLevel = message.StrengthLevel;
		if (strengthLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(strengthLevel, writer);
		}
		int strengthFailCount = message.StrengthFailCount;
		if (strengthFailCount != 0)
		{
			ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(strengthFailCount, writer);
		}
		bool isCanTrade = message.IsCanTrade;
		if (isCanTrade)
		{
			ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isCanTrade, writer);
		}
		// CreateTime is carried as a plain string in field 11. A null value is simply omitted.
		string createTime = message.CreateTime;
		if (createTime != null)
		{
			ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(createTime, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// This reader has the same structure as ReadGowDataMsg, widened to fields 1 to 11. Field 11 is
	/// the only reference-typed field.
	/// </summary>
	private static SyleDor.ItemDataMsg ReadItemDataMsg(SyleDor.ItemDataMsg message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field >= 1 && field <= 11 && message == null)
			{
				SyleDor.ItemDataMsg created = new SyleDor.ItemDataMsg();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			switch (field)
			{
				case 1:
					message.Guid = reader.ReadUInt64();
					continue;
				case 2:
					message.ItemId = reader.ReadInt32();
					continue;
				case 3:
					message.Level = reader.ReadInt32();
					continue;
				case 4:
					message.Experience = reader.ReadInt32();
					continue;
				case 5:
					message.Num = reader.ReadInt32();
					continue;
				case 6:
					message.AppendProperty = reader.ReadInt32();
					continue;
				case 7:
					message.EnhanceStarLevel = reader.ReadInt32();
					continue;
				case 8:
					message.StrengthLevel = reader.ReadInt32();
					continue;
				case 9:
					message.StrengthFailCount = reader.ReadInt32();
					continue;
				case 10:
					message.IsCanTrade = reader.ReadBoolean();
					continue;
				case 11:
					// A null read keeps any existing CreateTime instead of overwriting it.
					string createTime = reader.ReadString();
					if (createTime != null)
					{
						message.CreateTime = createTime;
					}
					continue;
			}
			if (message == null)
			{
				SyleDor.ItemDataMsg created = new SyleDor.ItemDataMsg();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.ItemDataMsg instance = new SyleDor.ItemDataMsg();
			ProtoReader.NoteObject(instance, reader);
			message = instance;
		}
		return message;
	}

	/// <summary>
	/// All four fields are written unconditionally, so a default ItemInfo_UseItem still produces
	/// four headers with zero values. For example, ItemID 0 encodes as the bytes 8, 0.
	/// </summary>
	private static void WriteItemInfoUseItem(SyleDor.ItemInfo_UseItem message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.ItemInfo_UseItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.ItemInfo_UseItem), message.GetType());
		}
		int itemId = message.ItemID;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(itemId, writer);
		ulong itemGuid = message.ItemGuid;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteUInt64(itemGuid, writer);
		int num = message.Num;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int randomProperty = message.RandomProperty;
		ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(randomProperty, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Fields 1 to 4 are assigned directly, and any other number is kept as extension data.
	/// </summary>
	private static SyleDor.ItemInfo_UseItem ReadItemInfoUseItem(SyleDor.ItemInfo_UseItem message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field >= 1 && field <= 4 && message == null)
			{
				SyleDor.ItemInfo_UseItem created = new SyleDor.ItemInfo_UseItem();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			switch (field)
			{
				case 1:
					message.ItemID = reader.ReadInt32();
					continue;
				case 2:
					message.ItemGuid = reader.ReadUInt64();
					continue;
				case 3:
					message.Num = reader.ReadInt32();
					continue;
				case 4:
					message.RandomProperty = reader.ReadInt32();
					continue;
			}
			if (message == null)
			{
				SyleDor.ItemInfo_UseItem created = new SyleDor.ItemInfo_UseItem();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.ItemInfo_UseItem instance = new SyleDor.ItemInfo_UseItem();
			ProtoReader.NoteObject(instance, reader);
			message = instance;
		}
		return message;
	}

	/// <summary>
	/// Both fields are always written: the item guid as an unsigned varint in field 1, and the item
	/// count through WriteInt32 in field 2.
	/// </summary>
	private static void WriteItemLeftMsg(SyleDor.ItemLeftMsg message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.ItemLeftMsg))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.ItemLeftMsg), message.GetType());
		}
		ulong itemGuid = message.ItemGuid;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteUInt64(itemGuid, writer);
		int itemNum = message.ItemNum;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		// As with any protobuf int32, a negative ItemNum such as -1 is sign-extended and takes ten
		// bytes on the wire.
		ProtoWriter.WriteInt32(itemNum, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
