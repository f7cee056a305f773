/*
 * Converts several message types to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each writer first rejects any runtime subtype, then emits each
 * known field with its field number and wire type, and finally appends any extension data stored
 * on the message. Each reader loops over field headers, creates the message only when the first
 * field arrives, dispatches on the field number, and keeps unknown fields as extension data. The
 * reader and writer for a type must use the same field numbers and value types, or values will not
 * round-trip. MpveAwardResult nests a repeated AwardItemInfo list, and WriteAwardItemInfo and
 * ReadAwardItemInfo handle each entry inside a length-delimited sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills a MidasTouchResult one field at a time: a non-null instance passed in is updated in
	/// place, while a null one is created only when the first field header arrives, or after the
	/// loop when the payload is empty.
	/// </summary>
	private static SyleDor.Msg_LC_MidasTouchResult ReadMidasTouchResult(SyleDor.Msg_LC_MidasTouchResult message, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; each pass consumes exactly one field.
		while ((field = reader.ReadFieldHeader()) > 0) {
			// Creation is deferred to here so an instance exists before any field is assigned;
			// NoteObject registers it with the reader before its fields are read.
			if (null == message) {
				message = new SyleDor.Msg_LC_MidasTouchResult();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			switch (field) {
			// All five fields are int32 varints; if a field number appears twice, the later value
			// overwrites the earlier one.
			case 1 :
				{
					value = reader.ReadInt32();
					message.m_Count = value;
					break;
				}
			case 2 :
				{
					value = reader.ReadInt32();
					message.m_Money = value;
					break;
				}
			case 3 :
				{
					value = reader.ReadInt32();
					message.m_Gold = value;
					break;
				}
			case 4 :
				{
					value = reader.ReadInt32();
					message.m_GoldCash = value;
					break;
				}
			case 5 :
				{
					value = reader.ReadInt32();
					message.m_Result = value;
					break;
				}
			default :
				{
					// Unrecognised field numbers are stored on the message as extension data
					// rather than discarded, so a later write can emit them again.
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		// An empty payload still yields a default-constructed message rather than null.
		if (null == message) {
			message = new SyleDor.Msg_LC_MidasTouchResult();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMissionCompleted(SyleDor.Msg_LC_MissionCompleted message, ProtoBuf.ProtoWriter writer) {
		// Only the exact declared type is written; an instance of a derived type throws through
		// ThrowUnexpectedSubtype instead of being written as its base.
		if (((object)(message.GetType()) != (object)(typeof (SyleDor.Msg_LC_MissionCompleted)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MissionCompleted), message.GetType());
		}
		{
			// m_MissionId is always written, even when it is 0, unlike the zero-skipped fields in
			// WriteMountFashionResult.
			int missionId = ((int) message.m_MissionId );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(missionId, writer);
		}
		{
			string progress = message.m_Progress;
			// Only null is skipped here; an empty string is still written as a zero-length field
			// 2.
			if (null != progress) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(progress, writer);
			}
		}
		// Extension data kept by ReadMissionCompleted is emitted after the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_MissionCompleted ReadMissionCompleted(SyleDor.Msg_LC_MissionCompleted message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == message) {
				message = new SyleDor.Msg_LC_MissionCompleted();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			string text;
			switch (field) {
			case 1 :
				{
					value = reader.ReadInt32();
					message.m_MissionId = value;
					break;
				}
			case 2 :
				{
					text = reader.ReadString();
					// A null result from ReadString leaves any existing m_Progress unchanged
					// rather than clearing it.
					if (null != text) {
						message.m_Progress = text;
					}
					break;
				}
			default :
				{
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if (null == message) {
			message = new SyleDor.Msg_LC_MissionCompleted();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMorrowRewardActive(SyleDor.Msg_LC_MorrowRewardActive message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != (object)(typeof (SyleDor.Msg_LC_MorrowRewardActive)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MorrowRewardActive), message.GetType());
		}
		{
			// Both fields are written unconditionally, so a message with index 0 and remaining
			// time 0 still produces two varint fields.
			int activeIndex = ((int) message.m_ActiveIndex );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(activeIndex, writer);
		}
		{
			int remainTime = ((int) message.m_RemainTime );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(remainTime, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_MorrowRewardActive ReadMorrowRewardActive(SyleDor.Msg_LC_MorrowRewardActive message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == message) {
				message = new SyleDor.Msg_LC_MorrowRewardActive();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			switch (field) {
			case 1 :
				{
					value = reader.ReadInt32();
					message.m_ActiveIndex = value;
					break;
				}
			case 2 :
				{
					value = reader.ReadInt32();
					message.m_RemainTime = value;
					break;
				}
			default :
				{
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if (null == message) {
			message = new SyleDor.Msg_LC_MorrowRewardActive();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMountEquipmentResult(SyleDor.Msg_LC_MountEquipmentResult message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != (object)(typeof (SyleDor.Msg_LC_MountEquipmentResult)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MountEquipmentResult), message.GetType());
		}
		{
			// The GUID is written as an unsigned 64-bit varint and read back with ReadUInt64 in
			// case 1. Both sides must keep the unsigned type: for example, a GUID above
			// long.MaxValue stays positive only as UInt64.
			UInt64 itemGuid = ((UInt64) message.m_ItemGuid );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt64(itemGuid, writer);
		}
		{
			int equipPos = ((int) message.m_EquipPos );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(equipPos, writer);
		}
		{
			int result = ((int) message.m_Result );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_MountEquipmentResult ReadMountEquipmentResult(SyleDor.Msg_LC_MountEquipmentResult message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == message) {
				message = new SyleDor.Msg_LC_MountEquipmentResult();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			ulong guid;
			switch (field) {
			case 1 :
				{
					// Field 1 is read as unsigned to match WriteUInt64 in the writer; fields 2 and
					// 3 are plain int32.
					guid = reader.ReadUInt64();
					message.m_ItemGuid = guid;
					break;
				}
			case 2 :
				{
					value = reader.ReadInt32();
					message.m_EquipPos = value;
					break;
				}
			case 3 :
				{
					value = reader.ReadInt32();
					message.m_Result = value;
					break;
				}
			default :
				{
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if (null == message) {
			message = new SyleDor.Msg_LC_MountEquipmentResult();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	private static void WriteMountFashionResult(SyleDor.Msg_LC_MountFashionResult message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != (object)(typeof (SyleDor.Msg_LC_MountFashionResult)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MountFashionResult), message.GetType());
		}
		{
			int result = ((int) message.m_Result );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		{
			int fashionId = ((int) message.m_FashionID );
			// A zero fashion ID is omitted. The uint cast does not change which values pass: for
			// example, -1 becomes 0xFFFFFFFF, which is nonzero, so it is still written.
			if (0u != ((uint) fashionId)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(fashionId, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_MountFashionResult ReadMountFashionResult(SyleDor.Msg_LC_MountFashionResult message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == message) {
				message = new SyleDor.Msg_LC_MountFashionResult();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			switch (field) {
			case 1 :
				{
					value = reader.ReadInt32();
					message.m_Result = value;
					break;
				}
			case 2 :
				{
					value = reader.ReadInt32();
					// When field 2 is absent, as it is for a zero ID, m_FashionID keeps whatever
					// value the instance already had.
					message.m_FashionID = value;
					break;
				}
			default :
				{
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if (null == message) {
			message = new SyleDor.Msg_LC_MountFashionResult();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// All four int32 fields are written unconditionally, in field-number order 1 to 4.
	/// </summary>
	private static void WriteMountSkillResult(SyleDor.Msg_LC_MountSkillResult message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != (object)(typeof (SyleDor.Msg_LC_MountSkillResult)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MountSkillResult), message.GetType());
		}
		{
			int presetIndex = ((int) message.m_PresetIndex );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(presetIndex, writer);
		}
		{
			int skillId = ((int) message.m_SkillID );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(skillId, writer);
		}
		{
			int slotPos = ((int) message.m_SlotPos );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(slotPos, writer);
		}
		{
			int result = ((int) message.m_Result );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Mirrors WriteMountSkillResult field for field; assignment depends on the field number, not
	/// the order in which fields arrive.
	/// </summary>
	private static SyleDor.Msg_LC_MountSkillResult ReadMountSkillResult(SyleDor.Msg_LC_MountSkillResult message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == message) {
				message = new SyleDor.Msg_LC_MountSkillResult();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			switch (field) {
			case 1 :
				{
					value = reader.ReadInt32();
					message.m_PresetIndex = value;
					break;
				}
			case 2 :
				{
					value = reader.ReadInt32();
					message.m_SkillID = value;
					break;
				}
			case 3 :
				{
					value = reader.ReadInt32();
					message.m_SlotPos = value;
					break;
				}
			case 4 :
				{
					value = reader.ReadInt32();
					message.m_Result = value;
					break;
				}
			default :
				{
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if (null == message) {
			message = new SyleDor.Msg_LC_MountSkillResult();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes five scalar fields, then the repeated item list as field 6, then two more scalars;
	/// the readers match on field numbers, so this order is not required for reading.
	/// </summary>
	private static void WriteMpveAwardResult(SyleDor.Msg_LC_MpveAwardResult message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != (object)(typeof (SyleDor.Msg_LC_MpveAwardResult)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MpveAwardResult), message.GetType());
		}
		{
			int sceneType = ((int) message.m_SceneType );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(sceneType, writer);
		}
		{
			int result = ((int) message.m_Result );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		{
			int awardIndex = ((int) message.m_AwardIndex );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(awardIndex, writer);
		}
		{
			int addMoney = ((int) message.m_AddMoney );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(addMoney, writer);
		}
		{
			int addGold = ((int) message.m_AddGold );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(addGold, writer);
		}
		{
			List<SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo> items = message.m_Items;
			// A null list writes nothing for field 6, and so does an empty list; a reader cannot
			// tell these two cases apart.
			if (null != items) {
				List<SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo>.Enumerator enumerator = items.GetEnumerator();
				while (enumerator.MoveNext()) {
					SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo item = enumerator.Current;
					// Each item becomes its own field 6 entry with the String (length-delimited)
					// wire type, rather than one packed block.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested write so the writer can
					// produce the item's length prefix; every StartSubItem must be paired with an
					// EndSubItem using the same token.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					WriteAwardItemInfo(item, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			int dareCount = ((int) message.m_DareCount );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(dareCount, writer);
		}
		{
			int awardCount = ((int) message.m_AwardCount );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(awardCount, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_LC_MpveAwardResult ReadMpveAwardResult(SyleDor.Msg_LC_MpveAwardResult message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == message) {
				message = new SyleDor.Msg_LC_MpveAwardResult();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			List<SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo> items;
			switch (field) {
			case 1 :
				{
					value = reader.ReadInt32();
					message.m_SceneType = value;
					break;
				}
			case 2 :
				{
					value = reader.ReadInt32();
					message.m_Result = value;
					break;
				}
			case 3 :
				{
					value = reader.ReadInt32();
					message.m_AwardIndex = value;
					break;
				}
			case 4 :
				{
					value = reader.ReadInt32();
					message.m_AddMoney = value;
					break;
				}
			case 5 :
				{
					value = reader.ReadInt32();
					message.m_AddGold = value;
					break;
				}
			case 6 :
				{
					List<SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo> existing = message.m_Items;
					if (null == existing) {
						items = new List<SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo>();
					} else {
						items = existing;
					}
					// value is reused here to hold the current field number (6), which
					// TryReadFieldHeader compares against the next header.
					value = reader.FieldNumber;
					// Reads consecutive field 6 entries in one pass. TryReadFieldHeader consumes
					// the next header only if it is also field 6, so any other field goes back to
					// the outer loop. Field 6 entries that are not adjacent reach this case again
					// on a later pass.
					do {
						// The token limits reading to this entry's length-delimited bytes, so
						// ReadAwardItemInfo stops at the end of the item and not at the end of the
						// outer message.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes ReadAwardItemInfo create a fresh AwardItemInfo for
						// each entry instead of reusing one.
						SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo item = ReadAwardItemInfo((global::SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// Items are added in wire order, so the list keeps the order in which the
						// writer enumerated them.
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(value));
					break;
				}
			case 7 :
				{
					value = reader.ReadInt32();
					message.m_DareCount = value;
					break;
				}
			case 8 :
				{
					value = reader.ReadInt32();
					message.m_AwardCount = value;
					break;
				}
			default :
				{
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		if (null == message) {
			message = new SyleDor.Msg_LC_MpveAwardResult();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes the body of one AwardItemInfo; WriteMpveAwardResult supplies the field 6 header and
	/// the sub-item length around it.
	/// </summary>
	private static void WriteAwardItemInfo(SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo item, ProtoBuf.ProtoWriter writer) {
		if (((object)(item.GetType()) != (object)(typeof (SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo), item.GetType());
		}
		{
			// Both id and num are written unconditionally, so even a default item produces two
			// fields and a non-empty sub-item.
			int id = ((int) item.m_Id );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		}
		{
			int num = ((int) item.m_Num );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
	}

	/// <summary>
	/// Called with null from ReadMpveAwardResult while the reader is inside a sub-item, so the loop
	/// below ends at the end of this item's bytes.
	/// </summary>
	private static SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo ReadAwardItemInfo(SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo item, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == item) {
				item = new SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo();
				global::ProtoBuf.ProtoReader.NoteObject(item, reader);
			}
			int value;
			switch (field) {
			case 1 :
				{
					value = reader.ReadInt32();
					item.m_Id = value;
					break;
				}
			case 2 :
				{
					value = reader.ReadInt32();
					item.m_Num = value;
					break;
				}
			default :
				{
					// Unknown fields inside an item are kept on that item, not on the enclosing
					// MpveAwardResult.
					reader.AppendExtensionData(item);
					break;
				}
			}
		}
		// A zero-length entry still produces a default item, which the caller then adds to the
		// list.
		if (null == item) {
			item = new SyleDor.Msg_LC_MpveAwardResult.AwardItemInfo();
			global::ProtoBuf.ProtoReader.NoteObject(item, reader);
		}
		return item;
	}

	/// <summary>
	/// Mixes unconditional and default-skipped fields: result is always written, while nick, type
	/// and difficulty are omitted when empty or 0.
	/// </summary>
	private static void WriteMpveGeneralResult(SyleDor.Msg_LC_MpveGeneralResult message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != (object)(typeof (SyleDor.Msg_LC_MpveGeneralResult)))) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_LC_MpveGeneralResult), message.GetType());
		}
		{
			int result = ((int) message.m_Result );
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		{
			string nick = message.m_Nick;
			if (null != nick) {
				// Both null and "" are omitted, so when read back m_Nick keeps whatever value the
				// instance already had.
				if (!("" == nick)) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(nick, writer);
				}
			}
		}
		{
			int type = ((int) message.m_Type );
			// Zero is omitted for type and difficulty; negative values still pass the nonzero test
			// and are written.
			if (0u != ((uint) type)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			}
		}
		{
			int difficulty = ((int) message.m_Difficulty );
			if (0u != ((uint) difficulty)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(difficulty, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reverses WriteMpveGeneralResult; fields that were omitted on write leave the matching
	/// members at the values the new or passed-in instance already holds.
	/// </summary>
	private static SyleDor.Msg_LC_MpveGeneralResult ReadMpveGeneralResult(SyleDor.Msg_LC_MpveGeneralResult message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (null == message) {
				message = new SyleDor.Msg_LC_MpveGeneralResult();
				global::ProtoBuf.ProtoReader.NoteObject(message, reader);
			}
			int value;
			string text;
			switch (field) {
			case 1 :
				{
					value = reader.ReadInt32();
					message.m_Result = value;
					break;
				}
			case 2 :
				{
					text = reader.ReadString();
					// A null string from the reader does not overwrite m_Nick.
					if (null != text) {
						message.m_Nick = text;
					}
					break;
				}
			case 3 :
				{
					value = reader.ReadInt32();
					message.m_Type = value;
					break;
				}
			case 4 :
				{
					value = reader.ReadInt32();
					message.m_Difficulty = value;
					break;
				}
			default :
				{
					reader.AppendExtensionData(message);
					break;
				}
			}
		}
		// With no fields at all, which happens when result is the only written field and it never
		// arrived, this still returns a new default instance.
		if (null == message) {
			message = new SyleDor.Msg_LC_MpveGeneralResult();
			global::ProtoBuf.ProtoReader.NoteObject(message, reader);
		}
		return message;
	}
}
