/*
 * Converts several server-to-client message types to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside this partial ProtobufSerializer type model.
 * Each Write method first checks that the message is exactly its declared type. It then emits
 * fields in ascending field-number order, usually skipping zero, false, null or empty values, and
 * ends by re-emitting stored extension data. Each Read method loops over field headers until the
 * reader returns zero, creating the message lazily when the caller passes null, assigning known
 * fields and handing unknown ones to the extension store. Nested list entries travel as
 * length-delimited sub-items between StartSubItem and EndSubItem tokens, so every Write/Read pair
 * must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ProtoBuf;
using ProtoBuf.Meta;
using SyleDor;
[ComVisible(true)]
public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Fills a LotteryInfo from the current message scope: five varint, string or bool fields,
	/// matched by number rather than by order. If the caller passes an existing instance, values
	/// are merged into it, and any field absent from the input keeps its current value.
	/// </summary>
	private static SyleDor.Msg_LC_DrawRewardResult.LotteryInfo ReadLotteryInfo(SyleDor.Msg_LC_DrawRewardResult.LotteryInfo message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero once the current message or sub-item is exhausted, so this
		// loop reads exactly one message's worth of fields and then stops.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (fieldNumber)
			{
			case 1:
				// The instance is created only when the first field arrives, so a caller-supplied
				// object is reused as is. The same guard is repeated in every branch because any
				// field may be the first one on the wire.
				if (message == null)
				{
					SyleDor.Msg_LC_DrawRewardResult.LotteryInfo created = new SyleDor.Msg_LC_DrawRewardResult.LotteryInfo();
					// Registering the new object with the reader before filling it lets
					// protobuf-net's reference tracking resolve later references to this same
					// instance.
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// ReadInt32 decodes a varint, so a value of 300 arrives as the two bytes 0xAC 0x02
				// and is read back as 300.
				value = reader.ReadInt32();
				message.m_Id = value;
				continue;
			case 2:
				if (message == null)
				{
					SyleDor.Msg_LC_DrawRewardResult.LotteryInfo created = new SyleDor.Msg_LC_DrawRewardResult.LotteryInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_CurFreeCount = value;
				continue;
			case 3:
			{
				if (message == null)
				{
					SyleDor.Msg_LC_DrawRewardResult.LotteryInfo created = new SyleDor.Msg_LC_DrawRewardResult.LotteryInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				string text = reader.ReadString();
				// A null string is never assigned, so m_LastDrawTime keeps its previous value
				// instead of being overwritten with null.
				if (text != null)
				{
					message.m_LastDrawTime = text;
				}
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					SyleDor.Msg_LC_DrawRewardResult.LotteryInfo created = new SyleDor.Msg_LC_DrawRewardResult.LotteryInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				bool flag = reader.ReadBoolean();
				message.m_IsShowHint = flag;
				continue;
			}
			case 5:
				if (message == null)
				{
					SyleDor.Msg_LC_DrawRewardResult.LotteryInfo created = new SyleDor.Msg_LC_DrawRewardResult.LotteryInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_SurplusTime = value;
				continue;
			}
			// Field numbers not in the switch fall through to here rather than being skipped
			// silently, so fields added by a newer sender are kept on the message.
			if (message == null)
			{
				SyleDor.Msg_LC_DrawRewardResult.LotteryInfo created = new SyleDor.Msg_LC_DrawRewardResult.LotteryInfo();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// AppendExtensionData consumes the unknown field's payload and stores it on the
			// message. This is also what advances the reader to the next header; without it the
			// loop would misread the payload as a header.
			reader.AppendExtensionData(message);
		}
		// An empty input never enters the loop, so this still returns a fresh, registered instance
		// rather than null.
		if (message == null)
		{
			SyleDor.Msg_LC_DrawRewardResult.LotteryInfo created = new SyleDor.Msg_LC_DrawRewardResult.LotteryInfo();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Serializes an EndPartnerBattleResult as up to seven varint fields, the last one repeated. A
	/// null message fails at the GetType call before anything is written.
	/// </summary>
	private static void WriteEndPartnerBattleResult(Msg_LC_EndPartnerBattleResult message, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted; a subclass instance makes ThrowUnexpectedSubtype throw,
		// because the subclass's extra members would have no field numbers here.
		if (message.GetType() != typeof(Msg_LC_EndPartnerBattleResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_EndPartnerBattleResult), message.GetType());
		}
		int m_ResultCode = message.m_ResultCode;
		// The result code is written even when it is zero. For a value of 0 the output is the
		// header byte 0x08 ((1 << 3) | 0) followed by 0x00.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(m_ResultCode, writer);
		int m_RemainCount = message.m_RemainCount;
		// Zero counts are left out entirely, as protobuf's default-value convention allows. For
		// example, m_RemainCount = 5 produces 0x10 0x05, while 0 produces no bytes, and the reader
		// then leaves the field untouched.
		if (m_RemainCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// Negative int32 values are sign-extended to 64 bits as varints, so -1 costs ten bytes
			// on the wire.
			global::ProtoBuf.ProtoWriter.WriteInt32(m_RemainCount, writer);
		}
		int m_FinishedCount = message.m_FinishedCount;
		if (m_FinishedCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_FinishedCount, writer);
		}
		int m_BattleResult = message.m_BattleResult;
		if (m_BattleResult != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_BattleResult, writer);
		}
		int m_RewardItemId = message.m_RewardItemId;
		if (m_RewardItemId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_RewardItemId, writer);
		}
		int m_RewardItemNum = message.m_RewardItemNum;
		if (m_RewardItemNum != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_RewardItemNum, writer);
		}
		List<int> m_Partners = message.m_Partners;
		// A null list writes nothing and an empty list writes nothing too. Each element gets its
		// own field-7 header (unpacked form), so [3, 4] becomes 0x38 0x03 0x38 0x04.
		if (m_Partners != null)
		{
			List<int> list = m_Partners;
			using (List<int>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
				}
			}
		}
		// Stored unknown fields are written last, after all known fields, so data received from a
		// newer peer survives a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads an EndPartnerBattleResult with the same lazy-creation and merge rules as
	/// ReadLotteryInfo. It adds a repeated int field 7 that can arrive either unpacked or packed.
	/// </summary>
	private static Msg_LC_EndPartnerBattleResult ReadEndPartnerBattleResult(Msg_LC_EndPartnerBattleResult message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_ResultCode = value;
				continue;
			case 2:
				if (message == null)
				{
					Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_RemainCount = value;
				continue;
			case 3:
				if (message == null)
				{
					Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_FinishedCount = value;
				continue;
			case 4:
				if (message == null)
				{
					Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_BattleResult = value;
				continue;
			case 5:
				if (message == null)
				{
					Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_RewardItemId = value;
				continue;
			case 6:
				if (message == null)
				{
					Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_RewardItemNum = value;
				continue;
			case 7:
			{
				if (message == null)
				{
					Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<int> list = message.m_Partners;
				if (list == null)
				{
					list = new List<int>();
				}
				// Any wire type other than String means the unpacked form, one header per element.
				// String wire type means a packed block, and protobuf readers are expected to
				// accept both forms.
				if (reader.WireType != WireType.String)
				{
					// The local is reused here to hold field 7's number, so TryReadFieldHeader
					// keeps consuming headers only while they repeat that same field. A different
					// number is left unread for the outer loop.
					value = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(value));
				}
				else
				{
					// In the packed form one length-delimited block holds back-to-back varints.
					// HasSubValue keeps returning true until the block's length is used up, and
					// EndSubItem then restores the outer message's limit.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			}
			if (message == null)
			{
				Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			Msg_LC_EndPartnerBattleResult created = new Msg_LC_EndPartnerBattleResult();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Serializes an EquipmentStrengthResult, in which field 1 is always present and field 7 is a
	/// repeated nested DeleteItemInfo message. Field 8 is written after the list so that headers
	/// stay in ascending order.
	/// </summary>
	private static void WriteEquipmentStrengthResult(Msg_LC_EquipmentStrengthResult message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_EquipmentStrengthResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_EquipmentStrengthResult), message.GetType());
		}
		int m_Result = message.m_Result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(m_Result, writer);
		int m_ItemID = message.m_ItemID;
		if (m_ItemID != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_ItemID, writer);
		}
		int m_NewStrengthLv = message.m_NewStrengthLv;
		if (m_NewStrengthLv != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_NewStrengthLv, writer);
		}
		int m_OldStrengthLv = message.m_OldStrengthLv;
		if (m_OldStrengthLv != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_OldStrengthLv, writer);
		}
		bool m_DeductItem = message.m_DeductItem;
		// A false bool is omitted, just as zero ints are; a true one is written as the varint 1.
		if (m_DeductItem)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(m_DeductItem, writer);
		}
		bool m_IsProtected = message.m_IsProtected;
		if (m_IsProtected)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(m_IsProtected, writer);
		}
		List<SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo> m_Items = message.m_Items;
		if (m_Items != null)
		{
			List<SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo> list = m_Items;
			using (List<SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo current = enumerator.Current;
					// Each list entry is written as its own length-delimited field 7. StartSubItem
					// reserves room for the length prefix, and EndSubItem fills it in once
					// WriteDeleteItemInfo has finished, so the two calls must always be paired.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					WriteDeleteItemInfo(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		int m_StrengthFailCount = message.m_StrengthFailCount;
		if (m_StrengthFailCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(m_StrengthFailCount, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads an EquipmentStrengthResult. Field 7 entries are decoded one nested message at a time
	/// through ReadDeleteItemInfo, and the other seven fields are plain varints.
	/// </summary>
	private static Msg_LC_EquipmentStrengthResult ReadEquipmentStrengthResult(Msg_LC_EquipmentStrengthResult message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_Result = value;
				continue;
			case 2:
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_ItemID = value;
				continue;
			case 3:
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_NewStrengthLv = value;
				continue;
			case 4:
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_OldStrengthLv = value;
				continue;
			case 5:
			{
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				bool flag = reader.ReadBoolean();
				message.m_DeductItem = flag;
				continue;
			}
			case 6:
			{
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				bool flag = reader.ReadBoolean();
				message.m_IsProtected = flag;
				continue;
			}
			case 7:
			{
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo> items = message.m_Items;
				if (items == null)
				{
					items = new List<SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo>();
				}
				// Consecutive field-7 headers are drained in one go; each iteration opens one
				// sub-item, reads it and closes it. A field 7 that reappears later after other
				// fields re-enters this case.
				value = reader.FieldNumber;
				do
				{
					List<SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo> target = items;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes ReadDeleteItemInfo build a new instance for every entry,
					// so entries never merge into each other. StartSubItem bounds that read to the
					// entry's own length.
					SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo item = ReadDeleteItemInfo(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 8:
				if (message == null)
				{
					Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.m_StrengthFailCount = value;
				continue;
			}
			if (message == null)
			{
				Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			Msg_LC_EquipmentStrengthResult created = new Msg_LC_EquipmentStrengthResult();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes both DeleteItemInfo fields even when they are zero, so a decoded entry always carries
	/// an explicit guid and count.
	/// </summary>
	private static void WriteDeleteItemInfo(SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo), message.GetType());
		}
		ulong m_ItemGuid = message.m_ItemGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// WriteUInt64 emits an unsigned varint; a 64-bit guid with its top bit set takes ten
		// bytes.
		global::ProtoBuf.ProtoWriter.WriteUInt64(m_ItemGuid, writer);
		int m_Num = message.m_Num;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(m_Num, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads one DeleteItemInfo inside the bounds set by the caller's StartSubItem, so
	/// ReadFieldHeader returns zero at the end of that entry rather than at the end of the outer
	/// message.
	/// </summary>
	private static SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo ReadDeleteItemInfo(SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (message == null)
				{
					SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo created = new SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong guid = reader.ReadUInt64();
				message.m_ItemGuid = guid;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo created = new SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int value = reader.ReadInt32();
				message.m_Num = value;
				continue;
			}
			}
			if (message == null)
			{
				SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo created = new SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// An unknown field inside an entry is kept on that entry, not on the enclosing
			// EquipmentStrengthResult.
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo created = new SyleDor.Msg_LC_EquipmentStrengthResult.DeleteItemInfo();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Serializes an EquipTalentCardResult. Fields 1 (item guid) and 3 (result) are always written;
	/// fields 2 and 4 appear only when they are non-zero.
	/// </summary>
	private static void WriteEquipTalentCardResult(Msg_LC_EquipTalentCardResult message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_EquipTalentCardResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_EquipTalentCardResult), message.GetType());
		}
		ulong itemGuid = message.ItemGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(itemGuid, writer);
		ulong oldItemGuid = message.OldItemGuid;
		// An OldItemGuid of 0 is omitted, so on reading, an absent field 2 cannot be told apart
		// from an explicit 0.
		if (oldItemGuid != 0uL)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt64(oldItemGuid, writer);
		}
		int result = message.Result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		int slot = message.Slot;
		if (slot != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads an EquipTalentCardResult with the shared lazy-creation pattern, merging into the
	/// passed instance when there is one.
	/// </summary>
	private static Msg_LC_EquipTalentCardResult ReadEquipTalentCardResult(Msg_LC_EquipTalentCardResult message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// This local is shared by the two ulong fields, 1 and 2; each value is assigned to its
			// property before the loop moves on.
			ulong itemGuid;
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					Msg_LC_EquipTalentCardResult created = new Msg_LC_EquipTalentCardResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				itemGuid = reader.ReadUInt64();
				message.ItemGuid = itemGuid;
				continue;
			case 2:
				if (message == null)
				{
					Msg_LC_EquipTalentCardResult created = new Msg_LC_EquipTalentCardResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				itemGuid = reader.ReadUInt64();
				message.OldItemGuid = itemGuid;
				continue;
			case 3:
			{
				if (message == null)
				{
					Msg_LC_EquipTalentCardResult created = new Msg_LC_EquipTalentCardResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int value = reader.ReadInt32();
				message.Result = value;
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					Msg_LC_EquipTalentCardResult created = new Msg_LC_EquipTalentCardResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int value = reader.ReadInt32();
				message.Slot = value;
				continue;
			}
			}
			if (message == null)
			{
				Msg_LC_EquipTalentCardResult created = new Msg_LC_EquipTalentCardResult();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			Msg_LC_EquipTalentCardResult created = new Msg_LC_EquipTalentCardResult();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Serializes an EraseGem by always writing all three int fields, so even a zero result code
	/// reaches the reader explicitly.
	/// </summary>
	private static void WriteEraseGem(Msg_LC_EraseGem message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_EraseGem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_EraseGem), message.GetType());
		}
		int equipPos = message.EquipPos;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(equipPos, writer);
		int slotPos = message.SlotPos;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(slotPos, writer);
		int operateResult = message.OperateResult;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(operateResult, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads an EraseGem. Because the writer always emits fields 1 to 3, normal input sets all
	/// three properties, but missing fields still leave their existing values in place.
	/// </summary>
	private static Msg_LC_EraseGem ReadEraseGem(Msg_LC_EraseGem message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					Msg_LC_EraseGem created = new Msg_LC_EraseGem();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.EquipPos = value;
				continue;
			case 2:
				if (message == null)
				{
					Msg_LC_EraseGem created = new Msg_LC_EraseGem();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.SlotPos = value;
				continue;
			case 3:
				if (message == null)
				{
					Msg_LC_EraseGem created = new Msg_LC_EraseGem();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.OperateResult = value;
				continue;
			}
			if (message == null)
			{
				Msg_LC_EraseGem created = new Msg_LC_EraseGem();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			Msg_LC_EraseGem created = new Msg_LC_EraseGem();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Serializes an ExchangeGiftResult: the gift id and result are always written, the two strings
	/// only when they are non-empty, and field 5 is a repeated nested gift item.
	/// </summary>
	private static void WriteExchangeGiftResult(Msg_LC_ExchangeGiftResult message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_ExchangeGiftResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_ExchangeGiftResult), message.GetType());
		}
		int m_GiftId = message.m_GiftId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(m_GiftId, writer);
		int m_Result = message.m_Result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(m_Result, writer);
		string m_GiftName = message.m_GiftName;
		if (m_GiftName != null)
		{
			// Both null and empty strings are skipped, so a reader cannot distinguish them. A
			// non-empty name is written as a length prefix followed by its UTF-8 bytes.
			if (m_GiftName != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(m_GiftName, writer);
			}
		}
		string m_GiftDesc = message.m_GiftDesc;
		if (m_GiftDesc != null)
		{
			if (m_GiftDesc != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(m_GiftDesc, writer);
			}
		}
		List<SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo> m_GiftItems = message.m_GiftItems;
		if (m_GiftItems != null)
		{
			List<SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo> list = m_GiftItems;
			using (List<SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo current = enumerator.Current;
					// Each gift item is framed as its own length-delimited field 5, with the same
					// StartSubItem/EndSubItem pairing used for DeleteItemInfo entries.
					// Write7_Msg_LC_ExchangeGiftResult_giftitem writes the item's fields inside
					// that frame.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write7_Msg_LC_ExchangeGiftResult_giftitem(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
}
