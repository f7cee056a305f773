/*
 * Encodes and decodes a battle-info update message, two of its nested records (EquipInfo and
 * FashionMsg) and the writer for a third (GemInfo) in protobuf wire format, using fixed field
 * numbers. Each serializer accepts only the exact runtime type, writes every scalar field, writes
 * each list as one tagged entry per element, and ends with the instance's extension data. Each
 * deserializer reads field headers until the reader returns 0. It creates the target object on the
 * first field it sees, registers it with the reader, stores known field numbers and hands unknown
 * ones to extension data. Nested records go through sibling methods of this partial class, matched
 * by field number on both sides.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes the fields in ascending field-number order, 1 to 13. The instance must be non-null,
	/// because GetType is called on it before anything else.
	/// </summary>
	private static void SerializeMsg_RC_UpdateUserBattleInfo(SyleDor.Msg_RC_UpdateUserBattleInfo ___instance,ProtoBuf.ProtoWriter dest)
	{
		bool __valid_object = false;
		// Compares Type objects by reference, so only the exact class passes. A subclass instance
		// fails this check and is rejected instead of being written as the base message.
		if (object.ReferenceEquals(___instance.GetType(),typeof(SyleDor.Msg_RC_UpdateUserBattleInfo)))
		{
			__valid_object = true;
		}
		if (__valid_object == false)
		{
			// Reached only for a derived type, so that a subtype's extra state is never silently
			// dropped from the output.
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_UpdateUserBattleInfo),___instance.GetType());
		}
		{
			int field = ___instance.role_id;
			// Scalars are written even when zero, so the output always carries fields 1, 3 and 11.
			// For example, role_id 150 becomes the header byte 0x08 (field 1 shifted left 3, wire
			// type 0) and the varint bytes 0x96 0x01. A negative value takes ten bytes as a
			// varint.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo> field = ___instance.skill_info;
			// A null list and an empty list both write nothing, so a reader cannot tell them
			// apart.
			if (field != null)
			{
				foreach (var i in field)
				{
					// Each element gets its own length-delimited entry under field 2 (header byte
					// 0x12), not one packed block. A reader collects repeated entries into a list.
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					// The header must come before StartSubItem, and the token must reach the
					// matching EndSubItem after the body is written. Together they let the writer
					// fill in the element's length prefix.
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					Write_Msg_RC_UpdateUserBattleInfo_PresetInfo(i,dest);
					// Closing the sub-item here, inside the loop, keeps each element's length
					// separate. Sharing one token across elements would merge them into a single
					// entry.
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			int field = ___instance.preset_index;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo> field = ___instance.equip_info;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					// EquipInfo, FashionMsg and GemInfo bodies go through the Serialize__embedded_
					// methods further down. The other records go through Write_ methods whose
					// names carry the record name.
					Serialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_EquipInfo(i,dest);
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo> field = ___instance.legacy_info;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					Write_Msg_RC_UpdateUserBattleInfo_LegacyInfo(i,dest);
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo> field = ___instance.XSouls;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					Write_Msg_RC_UpdateUserBattleInfo_XSoulDataInfo(i,dest);
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo> field = ___instance.Partners;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					Write_Msg_RC_UpdateUserBattleInfo_PartnerDataInfo(i,dest);
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg> field = ___instance.EquipTalents;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					Write_Msg_RC_UpdateUserBattleInfo_TalentDataMsg(i,dest);
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg> field = ___instance.FashionInfo;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					Serialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_FashionMsg(i,dest);
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			List<SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo> field = ___instance.Gems;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i,dest);
					Serialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_GemInfo(i,dest);
					ProtoBuf.ProtoWriter.EndSubItem(token,dest);
				}
			}
		}
		{
			int field = ___instance.VipMedalId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			List<int> field = ___instance.Magics;
			if (field != null)
			{
				foreach (var i in field)
				{
					// Integer lists are written unpacked, one varint per value with its own
					// header. For example, Magics {4, 5} becomes 0x60 0x04 0x60 0x05.
					ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(i,dest);
				}
			}
		}
		{
			List<int> field = ___instance.Refines;
			if (field != null)
			{
				foreach (var i in field)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(i,dest);
				}
			}
		}
		// Writes any unknown fields the instance collected while it was being read. A message
		// decoded and re-encoded therefore keeps fields this code does not know about.
		ProtoBuf.ProtoWriter.AppendExtensionData(___instance,dest);
	}
	/// <summary>
	/// Pass an existing instance to merge into it, or null to have one created on the first field.
	/// Scalar fields overwrite the current value, so for a duplicated field the last occurrence
	/// wins.
	/// </summary>
	private static SyleDor.Msg_RC_UpdateUserBattleInfo DeserializeMsg_RC_UpdateUserBattleInfo(SyleDor.Msg_RC_UpdateUserBattleInfo ___instance,ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the input or the end of the current sub-item,
		// which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// This create-and-register block repeats in every case so that the object exists
				// before its first field is stored. NoteObject registers it with the reader as
				// soon as it is created.
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.role_id = __value;
			}
			continue;
			case 2:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.skill_info;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo>();
				}
				// Saves the current field number so the do/while below keeps consuming entries
				// while the next header repeats it. For example, three back-to-back field-2
				// entries are read in one pass of the outer switch.
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					// StartSubItem limits reading to this element's length prefix, so the nested
					// reader stops at the element's end and not at the end of the message.
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passes null so that every element is a freshly created object and never
					// reuses a previous one.
					var __subvalue = Read_Msg_RC_UpdateUserBattleInfo_PresetInfo(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 3:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.preset_index = __value;
			}
			continue;
			case 4:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.equip_info;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo>();
				}
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					var __subvalue = Deserialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_EquipInfo(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 5:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.legacy_info;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo>();
				}
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					var __subvalue = Read_Msg_RC_UpdateUserBattleInfo_LegacyInfo(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 6:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.XSouls;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo>();
				}
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					var __subvalue = Read_Msg_RC_UpdateUserBattleInfo_XSoulDataInfo(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 7:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.Partners;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo>();
				}
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					var __subvalue = Read_Msg_RC_UpdateUserBattleInfo_PartnerDataInfo(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 8:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.EquipTalents;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg>();
				}
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					var __subvalue = Read_Msg_RC_UpdateUserBattleInfo_TalentDataMsg(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 9:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.FashionInfo;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg>();
				}
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					var __subvalue = Deserialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_FashionMsg(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 10:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __list = ___instance.Gems;
				if (__list == null)
				{
					__list = new List<SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo>();
				}
				int __field_number = source.FieldNumber;
				do
				{
					var __item = __list;
					var __substream = ProtoBuf.ProtoReader.StartSubItem(source);
					var __subvalue = Read_Msg_RC_UpdateUserBattleInfo_GemInfo(null,source);
					ProtoBuf.ProtoReader.EndSubItem(__substream,source);
					__item.Add(__subvalue);
				}
				while (source.TryReadFieldHeader(__field_number));
			}
			continue;
			case 11:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.VipMedalId = __value;
			}
			continue;
			case 12:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var item = ___instance.Magics;
				if (item == null)
				{
					item = new List<int>();
				}
				// Integer lists accept both encodings. A length-delimited header means a packed
				// block of varints, and a varint header means a single value possibly followed by
				// more entries with the same number.
				if (source.WireType == WireType.String)
				{
					SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Reads varints until the packed block's length runs out. A zero-length block
					// adds nothing.
					while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant,source))
						item.Add(source.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(token,source);
				}
				else
				{
					// Unpacked form, the layout the serializer above produces. It keeps adding
					// values for as long as the following headers carry this same field number.
					int __field_number = source.FieldNumber;
					do
					{
						item.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(__field_number));
				}
			}
			continue;
			case 13:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var item = ___instance.Refines;
				if (item == null)
				{
					item = new List<int>();
				}
				if (source.WireType == WireType.String)
				{
					SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant,source))
						item.Add(source.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(token,source);
				}
				else
				{
					int __field_number = source.FieldNumber;
					do
					{
						item.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(__field_number));
				}
			}
			continue;
			// Any field number other than 1 to 13, including known numbers from other message
			// versions, is kept as extension data instead of being skipped.
			default:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				source.AppendExtensionData(___instance);
			}
			// This break leaves only the switch, so the while loop goes on to the next header,
			// just as the continue statements do for the known fields.
			break;
			}
		}
		// A message with no fields, or an empty sub-item, still returns a new object, never null.
		if (___instance == null)
		{
			___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo();
			ProtoBuf.ProtoReader.NoteObject(___instance,source);
		}
		return ___instance;
	}
	/// <summary>
	/// Writes all five equipment integers, in field order and even when zero, as single varints.
	/// </summary>
	private static void Serialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_EquipInfo(SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo ___instance,ProtoBuf.ProtoWriter dest)
	{
		bool __valid_object = false;
		// The same exact-type rule as the outer message: derived types are rejected.
		if (object.ReferenceEquals(___instance.GetType(),typeof(SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo)))
		{
			__valid_object = true;
		}
		if (__valid_object == false)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo),___instance.GetType());
		}
		{
			int field = ___instance.equip_id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			int field = ___instance.equip_level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			int field = ___instance.equip_random_property;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			int field = ___instance.equip_upgrade_star;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			int field = ___instance.equip_strength_level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(___instance,dest);
	}
	/// <summary>
	/// Called with null for each element of field 4, so it always builds a new EquipInfo. Fields 1
	/// to 5 map one to one onto the five integers the serializer writes.
	/// </summary>
	private static SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo Deserialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_EquipInfo(SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo ___instance,ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.equip_id = __value;
			}
			continue;
			case 2:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.equip_level = __value;
			}
			continue;
			case 3:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.equip_random_property = __value;
			}
			continue;
			case 4:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.equip_upgrade_star = __value;
			}
			continue;
			case 5:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.equip_strength_level = __value;
			}
			continue;
			default:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				// Unknown fields inside an equipment entry stay with that entry's own extension
				// data, not with the outer message.
				source.AppendExtensionData(___instance);
			}
			break;
			}
		}
		// An entry whose length prefix is 0 yields a default EquipInfo with every integer at zero.
		if (___instance == null)
		{
			___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.EquipInfo();
			ProtoBuf.ProtoReader.NoteObject(___instance,source);
		}
		return ___instance;
	}
	/// <summary>
	/// Writes the FashionMsg body: two integers, then a boolean under field 3.
	/// </summary>
	private static void Serialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_FashionMsg(SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg ___instance,ProtoBuf.ProtoWriter dest)
	{
		bool __valid_object = false;
		if (object.ReferenceEquals(___instance.GetType(),typeof(SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg)))
		{
			__valid_object = true;
		}
		if (__valid_object == false)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg),___instance.GetType());
		}
		{
			int field = ___instance.PartIndex;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			int field = ___instance.FsnId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(field,dest);
		}
		{
			bool field = ___instance.IsHide;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			// A boolean is written as a one-byte varint, 0 or 1.
			ProtoBuf.ProtoWriter.WriteBoolean(field,dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(___instance,dest);
	}
	/// <summary>
	/// Builds each fashion entry read under field 9 of the outer message. It also accepts a
	/// non-null instance to merge into.
	/// </summary>
	private static SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg Deserialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_FashionMsg(SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg ___instance,ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.PartIndex = __value;
			}
			continue;
			case 2:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				var __value = source.ReadInt32();
				___instance.FsnId = __value;
			}
			continue;
			case 3:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				// ReadBoolean reads the varint written for field 3 and returns it as true or
				// false.
				var __value = source.ReadBoolean();
				___instance.IsHide = __value;
			}
			continue;
			default:
			{
				if (___instance == null)
				{
					___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg();
					ProtoBuf.ProtoReader.NoteObject(___instance,source);
				}
				// Unrecognised field numbers are kept on this entry so that its re-encoding can
				// write them back.
				source.AppendExtensionData(___instance);
			}
			break;
			}
		}
		if (___instance == null)
		{
			___instance = new SyleDor.Msg_RC_UpdateUserBattleInfo.FashionMsg();
			ProtoBuf.ProtoReader.NoteObject(___instance,source);
		}
		return ___instance;
	}
	/// <summary>
	/// Writes a gem record whose only field is an integer list. It produces a sub-item body for
	/// field 10 of the outer message.
	/// </summary>
	private static void Serialize__embedded_SyleDor_Msg_RC_UpdateUserBattleInfo_GemInfo(SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo ___instance,ProtoBuf.ProtoWriter dest)
	{
		bool __valid_object = false;
		if (object.ReferenceEquals(___instance.GetType(),typeof(SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo)))
		{
			__valid_object = true;
		}
		if (__valid_object == false)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo),___instance.GetType());
		}
		{
			// A null or empty GemId list writes no fields, so the gem entry's body is zero bytes
			// long. The entry is still present in field 10 with length 0.
			List<int> field = ___instance.GemId;
			if (field != null)
			{
				foreach (var i in field)
				{
					// One varint entry per id under field 1, unpacked: ids {7, 9} become 0x08 0x07
					// 0x08 0x09.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(i,dest);
				}
			}
		}
		// As in the other writers, extension data goes after the known fields, so known fields
		// always come first in the body.
		ProtoBuf.ProtoWriter.AppendExtensionData(___instance,dest);
	}
}
