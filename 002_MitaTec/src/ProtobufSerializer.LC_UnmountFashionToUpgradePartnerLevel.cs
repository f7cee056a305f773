/*
 * Converts a set of message classes to and from the protobuf wire format using per-type routines
 * on the shared ProtobufSerializer model. Each Write method checks the exact runtime type. It then
 * emits fields in ascending field-number order as varint headers plus values, and finishes by
 * re-emitting any unknown fields kept on the object. Each Read method loops over field headers
 * until the reader reports the end of the message, creates the object when its first field
 * arrives, and stores unrecognised fields as extension data. A Read followed by a Write therefore
 * carries those fields through unchanged.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Fills the caller's instance, or builds a new one, from the reader. Field 1 goes to
	/// m_EquipPos and field 2 to m_Result; if a field number appears twice, the later value
	/// overwrites the earlier one.
	/// </summary>
	static global::SyleDor.Msg_LC_UnmountEquipmentResult ReadMsg_LC_UnmountEquipmentResult(global::SyleDor.Msg_LC_UnmountEquipmentResult instance, global::ProtoBuf.ProtoReader source)
	{
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. A positive value is the field number of the next field.
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                // The object is created only when the first field arrives and is then registered
                // with the reader through NoteObject. After that, every later branch skips this
                // step because instance is no longer null.
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountEquipmentResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_EquipPos = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountEquipmentResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Result = source.ReadInt32();
			}
			else
			{
                // Field numbers other than 1 and 2 are not dropped. AppendExtensionData stores the
                // raw field on the instance so a later write can emit it again.
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountEquipmentResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        // Covers a zero-length message, where the loop body never runs. Without this the method
        // would hand back the caller's null instead of an object.
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountEquipmentResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Writes m_Result always and m_FashionID only when it is non-zero. Example: m_Result 3 and
	/// m_FashionID 0 give the two bytes 08 03, the header (1 &lt;&lt; 3 | 0) followed by the varint
	/// 3. A freshly created object on the reading side keeps field 2 at 0, so the values match
	/// after the round trip.
	/// </summary>
	static void WriteMsg_LC_UnmountFashionResult(global::SyleDor.Msg_LC_UnmountFashionResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact class is accepted. A subclass instance makes ThrowUnexpectedSubtype throw
		// before anything is written to dest.
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UnmountFashionResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UnmountFashionResult), instance.GetType());
		int num = (int)(instance.m_Result);
		// Field 1 is written even when it is 0. WriteInt32 encodes a negative value as a ten-byte
		// varint because the value is sign-extended to 64 bits.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_FashionID);
		if (num2 != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		// Called last, so unknown fields captured by the matching Read go out after all known
		// fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the writer above: field 1 goes into m_Result, field 2 into m_FashionID, and anything
	/// else into extension data. When called with an existing instance, a field absent from the
	/// stream leaves that member as it was.
	/// </summary>
	static global::SyleDor.Msg_LC_UnmountFashionResult ReadMsg_LC_UnmountFashionResult(global::SyleDor.Msg_LC_UnmountFashionResult instance, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountFashionResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Result = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountFashionResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_FashionID = source.ReadInt32();
			}
			else
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountFashionResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountFashionResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Emits three varint fields, 1 m_PresetIndex, 2 m_SlotPos and 3 m_Result, each written even
	/// when zero. Example: values 0, 2 and 1 produce the six bytes 08 00 10 02 18 01.
	/// </summary>
	static void WriteMsg_LC_UnmountSkillResult(global::SyleDor.Msg_LC_UnmountSkillResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UnmountSkillResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UnmountSkillResult), instance.GetType());
		int num = (int)(instance.m_PresetIndex);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_SlotPos);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		int num3 = (int)(instance.m_Result);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the three fields in any order; the field number, not the position in the stream,
	/// decides the member. So 18 01 08 00 still sets m_Result to 1 and m_PresetIndex to 0.
	/// </summary>
	static global::SyleDor.Msg_LC_UnmountSkillResult ReadMsg_LC_UnmountSkillResult(global::SyleDor.Msg_LC_UnmountSkillResult instance, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountSkillResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_PresetIndex = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountSkillResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_SlotPos = source.ReadInt32();
			}
			else if (source.FieldNumber == 3)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountSkillResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Result = source.ReadInt32();
			}
			else
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountSkillResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UnmountSkillResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Writes three counts as fields 1 to 3. Because each is written unconditionally, an object
	/// with all counts at zero still produces six bytes: 08 00 10 00 18 00.
	/// </summary>
	static void WriteMsg_LC_UpdateInviteInfo(global::SyleDor.Msg_LC_UpdateInviteInfo instance, global::ProtoBuf.ProtoWriter dest)
	{
		// As in the other writers, a subclass of Msg_LC_UpdateInviteInfo is rejected here before
		// any bytes are written.
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UpdateInviteInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UpdateInviteInfo), instance.GetType());
		int num = (int)(instance.m_InviteeCount);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_OverLv30Count);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		int num3 = (int)(instance.m_OverLv50Count);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Fields 1 to 3 fill m_InviteeCount, m_OverLv30Count and m_OverLv50Count. A stream holding
	/// only field 2 leaves the other two members of a new object at 0.
	/// </summary>
	static global::SyleDor.Msg_LC_UpdateInviteInfo ReadMsg_LC_UpdateInviteInfo(global::SyleDor.Msg_LC_UpdateInviteInfo instance, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpdateInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_InviteeCount = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpdateInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_OverLv30Count = source.ReadInt32();
			}
			else if (source.FieldNumber == 3)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpdateInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_OverLv50Count = source.ReadInt32();
			}
			else
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpdateInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UpdateInviteInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Writes four scalar fields, then both lists element by element, then extension data. A null
	/// list and an empty list both write nothing for their field, so the reader sees no difference
	/// between them.
	/// </summary>
	static void WriteMsg_LC_UpgradeEquipBatch(global::SyleDor.Msg_LC_UpgradeEquipBatch instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UpgradeEquipBatch)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UpgradeEquipBatch), instance.GetType());
		int num = (int)(instance.m_Result);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_Money);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		int num3 = (int)(instance.m_Gold);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		int num4 = (int)(instance.m_GoldCash);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		// m_Guids goes out unpacked, with its own field-5 header before each element. Example:
		// guids 7 and 9 produce 28 07 28 09, where 28 is (5 << 3 | 0).
		List<ulong> guids = instance.m_Guids;
		if (guids != null)
		{
			List<ulong> m_Guids = guids;
			foreach (ulong ulongtype in m_Guids)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteUInt64(ulongtype, dest);
			}
		}
		// m_Level is written the same way under field 6, header byte 30. Values keep list order,
		// so [2, 5] becomes 30 02 30 05.
		List<int> levels = instance.m_Level;
		if (levels != null)
		{
			List<int> m_Level = levels;
			foreach (int current in m_Level)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the four scalars like the other readers, plus the repeated fields 5 and 6. Each
	/// repeated field is accepted both in the unpacked form the writer above produces and in the
	/// packed form.
	/// </summary>
	static global::SyleDor.Msg_LC_UpgradeEquipBatch ReadMsg_LC_UpgradeEquipBatch(global::SyleDor.Msg_LC_UpgradeEquipBatch instance, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Result = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Money = source.ReadInt32();
			}
			else if (source.FieldNumber == 3)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Gold = source.ReadInt32();
			}
			else if (source.FieldNumber == 4)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_GoldCash = source.ReadInt32();
			}
			else if (source.FieldNumber == 5)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				// When m_Guids already holds a list, the values read here are appended to it.
				// Elements already in that list are therefore kept, not replaced.
				List<ulong> guids = instance.m_Guids;
				if (guids == null)
				{
					guids = new List<ulong>();
				}
				// Wire type String means a packed block: one header, a byte length, then the
				// varints back to back. Any other wire type means one element per header.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					// The unpacked loop reads one value, then TryReadFieldHeader consumes the next
					// header only if it carries the same field number. A different header is left
					// for the outer ReadFieldHeader, so 28 07 28 09 08 01 reads 7 and 9 here and
					// leaves field 1 to the outer loop.
					int fieldNumber = source.FieldNumber;
					do
					{
						guids.Add(source.ReadUInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// StartSubItem reads the block length and limits the reader to it. HasSubValue
					// stays true until that many bytes are used. Example: 2A 02 07 09 is a packed
					// block of length 2 holding 7 and 9, with 2A being (5 << 3 | 2).
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						guids.Add(source.ReadUInt64());
					}
					// EndSubItem must get the token from StartSubItem so the reader leaves the
					// block and resumes in the enclosing message.
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
			}
			else if (source.FieldNumber == 6)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				// Field 6 accepts the same two forms as field 5, with ReadInt32 per element. A
				// packed block for field 6 starts with the header byte 32.
				List<int> levels = instance.m_Level;
				if (levels == null)
				{
					levels = new List<int>();
				}
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						levels.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						levels.Add(source.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
			}
			else
			{
                // Field numbers outside 1 to 6 are kept as extension data.
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        // An empty stream still yields a new object here rather than null.
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeEquipBatch(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Writes five varint fields ordered by field number: m_Position, m_Money, m_Gold, m_Result and
	/// m_GoldCash. m_Result is field 4 and m_GoldCash is field 5.
	/// </summary>
	static void WriteMsg_LC_UpgradeItemResult(global::SyleDor.Msg_LC_UpgradeItemResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UpgradeItemResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UpgradeItemResult), instance.GetType());
		int num = (int)(instance.m_Position);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_Money);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		int num3 = (int)(instance.m_Gold);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		int num4 = (int)(instance.m_Result);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		int num5 = (int)(instance.m_GoldCash);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Accepts fields 1 to 5 as written by WriteMsg_LC_UpgradeItemResult. The member a value lands
	/// in depends only on its field number.
	/// </summary>
	static global::SyleDor.Msg_LC_UpgradeItemResult ReadMsg_LC_UpgradeItemResult(global::SyleDor.Msg_LC_UpgradeItemResult instance, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeItemResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Position = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeItemResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Money = source.ReadInt32();
			}
			else if (source.FieldNumber == 3)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeItemResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Gold = source.ReadInt32();
			}
			else if (source.FieldNumber == 4)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeItemResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Result = source.ReadInt32();
			}
			else if (source.FieldNumber == 5)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeItemResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_GoldCash = source.ReadInt32();
			}
			else
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeItemResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeItemResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Uses field numbers 1, 2 and 4; no field 3 is written. Example: m_Index 1, m_ItemID 100 and
	/// m_Result 0 produce 08 01 10 64 20 00.
	/// </summary>
	static void WriteMsg_LC_UpgradeLegacyResult(global::SyleDor.Msg_LC_UpgradeLegacyResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UpgradeLegacyResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UpgradeLegacyResult), instance.GetType());
		int num = (int)(instance.m_Index);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_ItemID);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		int num3 = (int)(instance.m_Result);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Field 4 goes to m_Result. A field 3 arriving in the stream is not mapped to any member and
	/// falls into the else branch.
	/// </summary>
	static global::SyleDor.Msg_LC_UpgradeLegacyResult ReadMsg_LC_UpgradeLegacyResult(global::SyleDor.Msg_LC_UpgradeLegacyResult instance, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeLegacyResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Index = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeLegacyResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_ItemID = source.ReadInt32();
			}
			else if (source.FieldNumber == 4)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeLegacyResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_Result = source.ReadInt32();
			}
			else
			{
                // Field 3 lands here, along with any other unknown number, and is kept as
                // extension data.
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeLegacyResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeLegacyResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Writes m_ResultCode, m_PartnerId and m_CurStage as fields 1 to 3, each written even when
	/// zero.
	/// </summary>
	static void WriteMsg_LC_UpgradeParnerStageResult(global::SyleDor.Msg_LC_UpgradeParnerStageResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UpgradeParnerStageResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UpgradeParnerStageResult), instance.GetType());
		int num = (int)(instance.m_ResultCode);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_PartnerId);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		int num3 = (int)(instance.m_CurStage);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the three fields of WriteMsg_LC_UpgradeParnerStageResult. If one field number occurs
	/// several times, the member keeps the last value.
	/// </summary>
	static global::SyleDor.Msg_LC_UpgradeParnerStageResult ReadMsg_LC_UpgradeParnerStageResult(global::SyleDor.Msg_LC_UpgradeParnerStageResult instance, global::ProtoBuf.ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber == 1)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeParnerStageResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_ResultCode = source.ReadInt32();
			}
			else if (source.FieldNumber == 2)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeParnerStageResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_PartnerId = source.ReadInt32();
			}
			else if (source.FieldNumber == 3)
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeParnerStageResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				instance.m_CurStage = source.ReadInt32();
			}
			else
			{
                if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeParnerStageResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
			}
		}
        if (instance == null) { instance = new global::SyleDor.Msg_LC_UpgradeParnerStageResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}
	
	/// <summary>
	/// Writes three scalars as fields 1 to 3, then each entry of m_PartnerEquipState as its own
	/// field 4, then extension data. A null list writes no field 4.
	/// </summary>
	static void WriteMsg_LC_UpgradePartnerLevelResult(global::SyleDor.Msg_LC_UpgradePartnerLevelResult instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::SyleDor.Msg_LC_UpgradePartnerLevelResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UpgradePartnerLevelResult), instance.GetType());
		int num = (int)(instance.m_ResultCode);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = (int)(instance.m_PartnerId);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		int num3 = (int)(instance.m_CurLevel);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		// Each bool becomes a one-byte varint after the header byte 20, 1 for true and 0 for
		// false. So [true, false, true] is written as 20 01 20 00 20 01.
		List<bool> equipStates = instance.m_PartnerEquipState;
		if (equipStates != null)
		{
			List<bool> m_PartnerEquipState = equipStates;
			foreach (bool flag in m_PartnerEquipState)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
			}
		}
		// Extension data goes after the list, so unknown fields captured on read follow all known
		// fields in the output.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
}
