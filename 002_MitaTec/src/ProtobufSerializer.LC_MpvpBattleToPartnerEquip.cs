/*
 * Converts a group of SyleDor messages to and from protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, with static Write and Read methods per message type. The writers
 * reject subclasses and emit every scalar field under its fixed field number, even when it holds
 * zero or false. They skip null references and null lists, and finish by appending any
 * unknown-field data stored on the message. The readers loop over incoming field numbers in
 * whatever order they arrive and create the message only when the first field appears. Field
 * numbers they do not recognise go to extension data, and empty input still returns a new, empty
 * message. Nested records are bracketed by StartSubItem/EndSubItem around the helper for their
 * type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Fields are written in ascending field-number order 1 to 7, followed by any extension data,
	/// so the bytes stay stable for the same message contents.
	/// </summary>
	private static void WriteMsg_LC_MpvpBattleResult(SyleDor.Msg_LC_MpvpBattleResult message, ProtoWriter writer)
	{
		// The serializer only handles this exact type, so a subclass instance fails here rather
		// than being written without its extra members.
		if (message.GetType() != typeof(SyleDor.Msg_LC_MpvpBattleResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_MpvpBattleResult), message.GetType());
		}
		ulong userGuid = message.UserGuid;
		// No default-value suppression applies: a UserGuid of 0 still costs a header byte plus a
		// one-byte varint, and IsWin false is still written as field 2 with value 0.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(userGuid, writer);
		bool isWin = message.IsWin;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isWin, writer);
		int hitCount = message.HitCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// WriteInt32 uses plain varint encoding, so a negative HitCount, Damage or ReviveTimes
		// takes ten bytes on the wire rather than one to five.
		ProtoWriter.WriteInt32(hitCount, writer);
		int damage = message.Damage;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(damage, writer);
		int reviveTimes = message.ReviveTimes;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(reviveTimes, writer);
		List<int> itemIds = message.ItemIds;
		if (itemIds != null)
		{
			// Repeated ints are written unpacked, with one header per element. For ItemIds {3, 5}
			// the bytes are 0x30 03 0x30 05, because (6 << 3) | 0 = 48 = 0x30.
			foreach (int itemId in itemIds)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(itemId, writer);
			}
		}
		List<int> itemNums = message.ItemNums;
		if (itemNums != null)
		{
			foreach (int itemNum in itemNums)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(itemNum, writer);
			}
		}
		// This replays the fields that the reader stored but did not recognise, so values from a
		// newer schema survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Pass an existing message to merge into it, or null to build a new one. Scalar fields are
	/// overwritten, so a field number that arrives twice keeps its last value.
	/// </summary>
	private static SyleDor.Msg_LC_MpvpBattleResult ReadMsg_LC_MpvpBattleResult(SyleDor.Msg_LC_MpvpBattleResult message, ProtoReader reader)
	{
		int fieldHeader;
		// ReadFieldHeader returns the field number, not the raw tag. It returns 0 at the end of
		// the stream or of the enclosing sub-item, which ends the loop.
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			// The message is created lazily on the first field and registered with NoteObject so
			// the reader can track it as the object under construction.
			if (message == null)
			{
				message = new SyleDor.Msg_LC_MpvpBattleResult();
				ProtoReader.NoteObject(message, reader);
			}
			if (fieldHeader == 1)
			{
				message.UserGuid = reader.ReadUInt64();
			}
			else if (fieldHeader == 2)
			{
				message.IsWin = reader.ReadBoolean();
			}
			else if (fieldHeader == 3)
			{
				message.HitCount = reader.ReadInt32();
			}
			else if (fieldHeader == 4)
			{
				message.Damage = reader.ReadInt32();
			}
			else if (fieldHeader == 5)
			{
				message.ReviveTimes = reader.ReadInt32();
			}
			else if (fieldHeader == 6)
			{
				List<int> itemIds = message.ItemIds;
				if (itemIds == null)
				{
					itemIds = new List<int>();
				}
				// Both encodings are accepted. A length-delimited wire type means a packed block,
				// and any other wire type means one unpacked value per header.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					// TryReadFieldHeader consumes the next header only if it carries the same
					// field number. A run such as 0x30 03 0x30 05 is therefore read in this inner
					// loop, and any other field is left for the outer loop.
					do
					{
						itemIds.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// Packed form: the tag 0x32 is followed by a length, then bare varints.
					// HasSubValue stays true until that length is used up, so 0x32 02 03 05 yields
					// 3 and then 5.
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						itemIds.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(subItemToken, reader);
				}
			}
			else if (fieldHeader == 7)
			{
				List<int> itemNums = message.ItemNums;
				if (itemNums == null)
				{
					itemNums = new List<int>();
				}
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						itemNums.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						itemNums.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(subItemToken, reader);
				}
			}
			else
			{
				// Any unknown field number is buffered on the message rather than dropped, which
				// lets the matching writer emit it again later.
				reader.AppendExtensionData(message);
			}
		}
		// With zero fields, for example an empty payload, the loop body never runs, so a default
		// instance is created here instead of returning null.
		if (message == null)
		{
			message = new SyleDor.Msg_LC_MpvpBattleResult();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes a single Int32 result field. Zero is still written, so the field is always present on
	/// the wire.
	/// </summary>
	private static void WriteMsg_LC_MpvpMatchResult(SyleDor.Msg_LC_MpvpMatchResult message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_MpvpMatchResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_MpvpMatchResult), message.GetType());
		}
		int mResult = message.m_Result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mResult, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Follows the same read pattern as above, with field 1 as the only known number.
	/// </summary>
	private static SyleDor.Msg_LC_MpvpMatchResult ReadMsg_LC_MpvpMatchResult(SyleDor.Msg_LC_MpvpMatchResult message, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			if (message == null)
			{
				message = new SyleDor.Msg_LC_MpvpMatchResult();
				ProtoReader.NoteObject(message, reader);
			}
			if (fieldHeader == 1)
			{
				message.m_Result = reader.ReadInt32();
			}
			else
			{
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new SyleDor.Msg_LC_MpvpMatchResult();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMsg_LC_MpvpUsersList(SyleDor.Msg_LC_MpvpUsersList message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_MpvpUsersList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_MpvpUsersList), message.GetType());
		}
		List<SyleDor.MsgUserInfo> users = message.Users;
		if (users != null)
		{
			// Each user becomes its own length-delimited field 1. StartSubItem and EndSubItem
			// frame the bytes that WriteMsgUserInfo produces, so the length prefix matches the
			// nested content.
			foreach (SyleDor.MsgUserInfo msgUserInfo in users)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(msgUserInfo, writer);
				WriteMsgUserInfo(msgUserInfo, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_MpvpUsersList ReadMsg_LC_MpvpUsersList(SyleDor.Msg_LC_MpvpUsersList message, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			if (message == null)
			{
				message = new SyleDor.Msg_LC_MpvpUsersList();
				ProtoReader.NoteObject(message, reader);
			}
			if (fieldHeader == 1)
			{
				List<SyleDor.MsgUserInfo> users = message.Users;
				if (users == null)
				{
					users = new List<SyleDor.MsgUserInfo>();
				}
				// Repeated nested users are read consecutively while the next header is still
				// field 1, which mirrors the unpacked loop used for the int lists.
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					// Null is passed so every element is a fresh MsgUserInfo, rather than being
					// merged into a previous one.
					SyleDor.MsgUserInfo msgUserInfo = ReadMsgUserInfo(null, reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					users.Add(msgUserInfo);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new SyleDor.Msg_LC_MpvpUsersList();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes the item id as field 1. The overdue and overdue-soon messages share this exact
	/// layout.
	/// </summary>
	private static void WriteMsg_LC_NoticeFashionOverdue(SyleDor.Msg_LC_NoticeFashionOverdue message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_NoticeFashionOverdue))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_NoticeFashionOverdue), message.GetType());
		}
		int mItemID = message.m_ItemID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mItemID, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Any field other than 1 goes to extension data, and an empty payload yields a message whose
	/// m_ItemID is the type's default.
	/// </summary>
	private static SyleDor.Msg_LC_NoticeFashionOverdue ReadMsg_LC_NoticeFashionOverdue(SyleDor.Msg_LC_NoticeFashionOverdue message, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			if (message == null)
			{
				message = new SyleDor.Msg_LC_NoticeFashionOverdue();
				ProtoReader.NoteObject(message, reader);
			}
			if (fieldHeader == 1)
			{
				int mItemID = reader.ReadInt32();
				message.m_ItemID = mItemID;
			}
			else
			{
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new SyleDor.Msg_LC_NoticeFashionOverdue();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMsg_LC_NoticeFashionOverdueSoon(SyleDor.Msg_LC_NoticeFashionOverdueSoon message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_NoticeFashionOverdueSoon))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_NoticeFashionOverdueSoon), message.GetType());
		}
		int mItemID = message.m_ItemID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mItemID, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_NoticeFashionOverdueSoon ReadMsg_LC_NoticeFashionOverdueSoon(SyleDor.Msg_LC_NoticeFashionOverdueSoon message, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			if (message == null)
			{
				message = new SyleDor.Msg_LC_NoticeFashionOverdueSoon();
				ProtoReader.NoteObject(message, reader);
			}
			if (fieldHeader == 1)
			{
				int mItemID = reader.ReadInt32();
				message.m_ItemID = mItemID;
			}
			else
			{
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new SyleDor.Msg_LC_NoticeFashionOverdueSoon();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// This message declares no fields of its own, so only stored extension data is written. If
	/// there is none, the output is empty.
	/// </summary>
	private static void WriteMsg_LC_NoticePlayerOffline(SyleDor.Msg_LC_NoticePlayerOffline message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_NoticePlayerOffline))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_NoticePlayerOffline), message.GetType());
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_NoticePlayerOffline ReadMsg_LC_NoticePlayerOffline(SyleDor.Msg_LC_NoticePlayerOffline message, ProtoReader reader)
	{
		// With no known field numbers, every incoming field is routed straight to extension data.
		while (reader.ReadFieldHeader() > 0)
		{
			if (message == null)
			{
				message = new SyleDor.Msg_LC_NoticePlayerOffline();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new SyleDor.Msg_LC_NoticePlayerOffline();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMsg_LC_OverLootResult(SyleDor.Msg_LC_OverLootResult message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_OverLootResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_OverLootResult), message.GetType());
		}
		int domainType = message.DomainType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(domainType, writer);
		int booty = message.Booty;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(booty, writer);
		// Optional nested records are omitted entirely when null, so the reader never sees fields
		// 3 or 4 for them.
		SyleDor.LootEntityData looter = message.Looter;
		if (looter != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(looter, writer);
			SerializeLootEntityData(looter, writer);
			ProtoWriter.EndSubItem(subItemToken, writer);
		}
		SyleDor.LootEntityData defender = message.Defender;
		if (defender != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(defender, writer);
			SerializeLootEntityData(defender, writer);
			ProtoWriter.EndSubItem(subItemToken, writer);
		}
		bool isLootSuccess = message.IsLootSuccess;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isLootSuccess, writer);
		// A null EndTime writes nothing, while an empty string still writes field 6 with length 0.
		string endTime = message.EndTime;
		if (endTime != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(endTime, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_OverLootResult ReadMsg_LC_OverLootResult(SyleDor.Msg_LC_OverLootResult message, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			if (message == null)
			{
				message = new SyleDor.Msg_LC_OverLootResult();
				ProtoReader.NoteObject(message, reader);
			}
			if (fieldHeader == 1)
			{
				int domainType = reader.ReadInt32();
				message.DomainType = domainType;
			}
			else if (fieldHeader == 2)
			{
				int booty = reader.ReadInt32();
				message.Booty = booty;
			}
			else if (fieldHeader == 3)
			{
				// Reading merges into the existing Looter if there is one. The assignment below
				// runs only when the helper returns a non-null record, so an existing value is
				// never replaced with null.
				SyleDor.LootEntityData looter = message.Looter;
				SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
				SyleDor.LootEntityData readLooter = DeserializeLootEntityData(looter, reader);
				ProtoReader.EndSubItem(subItemToken, reader);
				if (readLooter != null)
				{
					message.Looter = readLooter;
				}
			}
			else if (fieldHeader == 4)
			{
				// This branch has the same merge-and-keep behaviour as the looter branch, applied
				// to field 4.
				SyleDor.LootEntityData defender = message.Defender;
				SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
				SyleDor.LootEntityData readDefender = DeserializeLootEntityData(defender, reader);
				ProtoReader.EndSubItem(subItemToken, reader);
				if (readDefender != null)
				{
					message.Defender = readDefender;
				}
			}
			else if (fieldHeader == 5)
			{
				bool isLootSuccess = reader.ReadBoolean();
				message.IsLootSuccess = isLootSuccess;
			}
			else if (fieldHeader == 6)
			{
				// The null check keeps the current EndTime if ReadString yields no value.
				string endTime = reader.ReadString();
				if (endTime != null)
				{
					message.EndTime = endTime;
				}
			}
			else
			{
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new SyleDor.Msg_LC_OverLootResult();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMsg_LC_PartnerCombatInfo(SyleDor.Msg_LC_PartnerCombatInfo message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_PartnerCombatInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_PartnerCombatInfo), message.GetType());
		}
		// Partner ids are written unpacked before the three counters. The reader does not depend
		// on this order, because it dispatches on field number.
		List<int> mPartners = message.m_Partners;
		if (mPartners != null)
		{
			foreach (int partner in mPartners)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(partner, writer);
			}
		}
		int mRemainCount = message.m_RemainCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mRemainCount, writer);
		int mFinishedCount = message.m_FinishedCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mFinishedCount, writer);
		int mBuyCount = message.m_BuyCount;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mBuyCount, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_PartnerCombatInfo ReadMsg_LC_PartnerCombatInfo(SyleDor.Msg_LC_PartnerCombatInfo message, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			if (message == null)
			{
				message = new SyleDor.Msg_LC_PartnerCombatInfo();
				ProtoReader.NoteObject(message, reader);
			}
			if (fieldHeader == 1)
			{
				List<int> partners = message.m_Partners;
				if (partners == null)
				{
					partners = new List<int>();
				}
				// This is the same packed/unpacked split as in the battle-result reader, applied
				// to field 1.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						partners.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						partners.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(subItemToken, reader);
				}
			}
			else if (fieldHeader == 2)
			{
				int mRemainCount = reader.ReadInt32();
				message.m_RemainCount = mRemainCount;
			}
			else if (fieldHeader == 3)
			{
				int mFinishedCount = reader.ReadInt32();
				message.m_FinishedCount = mFinishedCount;
			}
			else if (fieldHeader == 4)
			{
				int mBuyCount = reader.ReadInt32();
				message.m_BuyCount = mBuyCount;
			}
			else
			{
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new SyleDor.Msg_LC_PartnerCombatInfo();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Only the writer appears here. The three scalars are always written, and each equip state is
	/// an unpacked boolean under field 4, encoded as a one-byte varint of 0 or 1.
	/// </summary>
	private static void WriteMsg_LC_PartnerEquipResult(SyleDor.Msg_LC_PartnerEquipResult message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_PartnerEquipResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_PartnerEquipResult), message.GetType());
		}
		int mResultCode = message.m_ResultCode;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mResultCode, writer);
		int mPartnerId = message.m_PartnerId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mPartnerId, writer);
		ulong mItemGuid = message.m_ItemGuid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(mItemGuid, writer);
		List<bool> mPartnerEquipState = message.m_PartnerEquipState;
		if (mPartnerEquipState != null)
		{
			// List order is preserved on the wire, so equip-state entries keep their positions as
			// written.
			foreach (bool equipState in mPartnerEquipState)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(equipState, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
