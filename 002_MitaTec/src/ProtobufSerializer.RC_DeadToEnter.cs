/*
 * Converts a set of game message types to and from the protobuf wire format, using hand-written
 * protobuf-net reader and writer routines with a Read and/or Write routine per message type. Each
 * Read loops over field headers until the reader reports zero. It creates the target object lazily
 * on the first field, so an instance passed in is filled in place, and it hands unrecognised field
 * numbers to the message's extension store. Each Write emits the known fields in ascending number
 * and then replays that stored extension data, so unknown fields survive a read-then-write round
 * trip. Nested records go through StartSubItem/EndSubItem pairs: Position is handled by
 * WritePosition and Merge10Method, and DebugSpaceInfo list elements by their own read/write pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel {
	/// <summary>
	/// Fills message from the reader, or a new Msg_RC_CreatePartner when message is null. Fields 1,
	/// 2 and 5 to 8 are varint int32, field 3 is a nested Position and field 4 is a 32-bit float.
	/// If a field number appears twice, the last value wins, because each case simply overwrites
	/// the member.
	/// </summary>
	private static global::SyleDor.Msg_RC_CreatePartner Read_Msg_RC_CreatePartner(global::SyleDor.Msg_RC_CreatePartner message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						// The object is created only when the first field arrives, and NoteObject
						// registers it with the reader before any member is set. Because of the
						// null check, an instance supplied by the caller is never replaced.
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.npc_id = val;
						// continue restarts the while loop and skips the extension-data fallback
						// after the switch, which must run only for field numbers that no case
						// matched.
						continue;
					}
				case 2:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.unit_id = val;
						continue;
					}
				case 3:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						// The current cur_pos is handed to Merge10Method as its starting value.
						// The result is stored only when it is non-null, so a null result leaves
						// the existing position as it was.
						global::SyleDor.Position value = message.cur_pos;
						// StartSubItem limits the reader to the nested length-delimited Position.
						// The same token must go back to EndSubItem after Merge10Method returns,
						// which returns the reader to the enclosing message so the outer loop
						// reads the next outer field.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::SyleDor.Position position = Merge10Method(value, reader);
						ProtoReader.EndSubItem(token, reader);
						global::SyleDor.Position position2 = position;
						if (position2 != null)
						{
							message.cur_pos = position2;
						}
						continue;
					}
				case 4:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						// ReadSingle reads a 4-byte float, matching the Fixed32 wire type used for
						// floats elsewhere in this class.
						float val = reader.ReadSingle();
						message.face_direction = val;
						continue;
					}
				case 5:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.link_id = val;
						continue;
					}
				case 6:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.camp_id = val;
						continue;
					}
				case 7:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.owner_id = val;
						continue;
					}
				case 8:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.add_attr_id = val;
						continue;
					}
			}
			// This point is reached only for a field number with no case. The object is still
			// created so the unknown field has somewhere to live, and AppendExtensionData keeps it
			// on the message so a later Write can emit it again.
			if ((message == null))
			{
				global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		// A payload with no fields never enters the loop, so this block ensures the result is
		// never null. For example, a zero-length body returns a fresh object with its default
		// member values.
		if ((message == null))
		{
			global::SyleDor.Msg_RC_CreatePartner obj = new global::SyleDor.Msg_RC_CreatePartner();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Writes role_id as field 1, then any extension fields kept from an earlier read. The
	/// exact-type check throws for a subclass instance, since only this type's members would be
	/// written. role_id is written even when zero; for example, role_id 5 becomes the bytes 0x08
	/// 0x05: header (1 &lt;&lt; 3) | 0, then the varint value.
	/// </summary>
	private static void Write_Msg_RC_Dead(global::SyleDor.Msg_RC_Dead message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_Dead))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_Dead), message.GetType());
		}
		int role_id = message.role_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(role_id, writer);
		// Extension data goes after all known fields, so replayed unknown fields follow the ones
		// this writer knows.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Uses the same lazy-create loop as the other readers, with role_id as the only known field.
	/// Any other field number is kept as extension data.
	/// </summary>
	private static global::SyleDor.Msg_RC_Dead Read_Msg_RC_Dead(global::SyleDor.Msg_RC_Dead message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_Dead obj = new global::SyleDor.Msg_RC_Dead();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.role_id = val;
						continue;
					}
			}
			if ((message == null))
			{
				global::SyleDor.Msg_RC_Dead obj = new global::SyleDor.Msg_RC_Dead();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		if ((message == null))
		{
			global::SyleDor.Msg_RC_Dead obj = new global::SyleDor.Msg_RC_Dead();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Writes each list entry as its own field-1 length-delimited record, in list order, rather
	/// than as one packed block. A null list and an empty list both produce no field 1 at all. For
	/// example, three entries produce three field-1 headers (0x0A), each followed by a
	/// length-prefixed DebugSpaceInfo body.
	/// </summary>
	private static void Write_Msg_RC_DebugSpaceInfo(global::SyleDor.Msg_RC_DebugSpaceInfo message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_DebugSpaceInfo))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_DebugSpaceInfo), message.GetType());
		}
		List<global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo> space_infos = message.space_infos;
		if (space_infos != null)
		{
			int i = 0;
			// count is taken once before the loop, so the list must not change size while it is
			// being written.
			int count = space_infos.Count;
			while (i < count)
			{
				global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo debugSpaceInfo = space_infos[i];
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested record so it receives its length
				// prefix. The calls must stay paired around Write_DebugSpaceInfo.
				SubItemToken token = ProtoWriter.StartSubItem(debugSpaceInfo, writer);
				Write_DebugSpaceInfo(debugSpaceInfo, writer);
				ProtoWriter.EndSubItem(token, writer);
				i++;
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the repeated field 1 into a list of DebugSpaceInfo. Each element is read as a separate
	/// nested record, and unknown fields of the outer message go to its extension data.
	/// </summary>
	private static global::SyleDor.Msg_RC_DebugSpaceInfo Read_Msg_RC_DebugSpaceInfo(global::SyleDor.Msg_RC_DebugSpaceInfo message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						// When message already holds a list, new entries are added to it, so
						// reading into an existing object appends to the list rather than
						// replacing it.
						List<global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo> value = message.space_infos;
						if (value == null)
						{
							value = new List<global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo>();
						}
						// The field number is kept so the do-while can consume back-to-back
						// entries. TryReadFieldHeader advances only when the next header has this
						// same number; otherwise it leaves that header for the outer while loop.
						int field = reader.FieldNumber;
						do
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Passing null makes each element a new object instead of merging into
							// an earlier entry.
							global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo debugSpaceInfo = Read_DebugSpaceInfo(null, reader);
							ProtoReader.EndSubItem(token, reader);
							value.Add(debugSpaceInfo);
						}
						while (reader.TryReadFieldHeader(field));
						continue;
					}
			}
			if ((message == null))
			{
				global::SyleDor.Msg_RC_DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		if ((message == null))
		{
			global::SyleDor.Msg_RC_DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Writes all five fields every time, zero and false included. obj_id and is_player are
	/// varints, while pos_x, pos_z and face_dir are 4-byte little-endian floats. For example, pos_x
	/// uses header (3 &lt;&lt; 3) | 5 = 0x1D followed by its four bytes, so this record is never
	/// empty.
	/// </summary>
	private static void Write_DebugSpaceInfo(global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo), message.GetType());
		}
		int obj_id = message.obj_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(obj_id, writer);
		bool is_player = message.is_player;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(is_player, writer);
		float pos_x = message.pos_x;
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(pos_x, writer);
		float pos_z = message.pos_z;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(pos_z, writer);
		float face_dir = message.face_dir;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(face_dir, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Called once per list element while the reader is inside that element's sub-item. There
	/// ReadFieldHeader returns 0 at the end of the element's length, not at the end of the outer
	/// stream, and that ends the loop.
	/// </summary>
	private static global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo Read_DebugSpaceInfo(global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.obj_id = val;
						continue;
					}
				case 2:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						bool val = reader.ReadBoolean();
						message.is_player = val;
						continue;
					}
				case 3:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						float val = reader.ReadSingle();
						message.pos_x = val;
						continue;
					}
				case 4:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						float val = reader.ReadSingle();
						message.pos_z = val;
						continue;
					}
				case 5:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						float val = reader.ReadSingle();
						message.face_dir = val;
						continue;
					}
			}
			if ((message == null))
			{
				global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		if ((message == null))
		{
			global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo obj = new global::SyleDor.Msg_RC_DebugSpaceInfo.DebugSpaceInfo();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Writes npc_id and need_play_effect every time, so a false flag still costs two bytes: 0x10
	/// 0x00, which is header (2 &lt;&lt; 3) | 0 followed by 0.
	/// </summary>
	private static void Write_Msg_RC_DestroyNpc(global::SyleDor.Msg_RC_DestroyNpc message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_DestroyNpc))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_DestroyNpc), message.GetType());
		}
		int npc_id = message.npc_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(npc_id, writer);
		bool need_play_effect = message.need_play_effect;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(need_play_effect, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads field 1 as int32 and field 2 as a varint boolean. A field that never arrives leaves
	/// its member at the value the constructor gave it.
	/// </summary>
	private static global::SyleDor.Msg_RC_DestroyNpc Read_Msg_RC_DestroyNpc(global::SyleDor.Msg_RC_DestroyNpc message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DestroyNpc obj = new global::SyleDor.Msg_RC_DestroyNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.npc_id = val;
						continue;
					}
				case 2:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DestroyNpc obj = new global::SyleDor.Msg_RC_DestroyNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						bool val = reader.ReadBoolean();
						message.need_play_effect = val;
						continue;
					}
			}
			if ((message == null))
			{
				global::SyleDor.Msg_RC_DestroyNpc obj = new global::SyleDor.Msg_RC_DestroyNpc();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		if ((message == null))
		{
			global::SyleDor.Msg_RC_DestroyNpc obj = new global::SyleDor.Msg_RC_DestroyNpc();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Has the same shape as Write_Msg_RC_Dead: role_id always goes out as field 1, then extension
	/// data.
	/// </summary>
	private static void Write_Msg_RC_Disappear(global::SyleDor.Msg_RC_Disappear message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_Disappear))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_Disappear), message.GetType());
		}
		int role_id = message.role_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(role_id, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Mirrors Read_Msg_RC_Dead. Only field 1 is known, and any other field number is kept as
	/// extension data.
	/// </summary>
	private static global::SyleDor.Msg_RC_Disappear Read_Msg_RC_Disappear(global::SyleDor.Msg_RC_Disappear message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_Disappear obj = new global::SyleDor.Msg_RC_Disappear();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.role_id = val;
						continue;
					}
			}
			if ((message == null))
			{
				global::SyleDor.Msg_RC_Disappear obj = new global::SyleDor.Msg_RC_Disappear();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		if ((message == null))
		{
			global::SyleDor.Msg_RC_Disappear obj = new global::SyleDor.Msg_RC_Disappear();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Fields 1 to 6 are always written. Fields 7 to 10 are skipped when they hold an empty value,
	/// so a reader sees them as absent and keeps its own defaults for them.
	/// </summary>
	private static void Write_Msg_RC_DropNpc(global::SyleDor.Msg_RC_DropNpc message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_DropNpc))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_DropNpc), message.GetType());
		}
		int npc_id = message.npc_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(npc_id, writer);
		int link_id = message.link_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(link_id, writer);
		int owner_id = message.owner_id;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(owner_id, writer);
		int from_obj_id = message.from_obj_id;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(from_obj_id, writer);
		int drop_type = message.drop_type;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(drop_type, writer);
		int drop_num = message.drop_num;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(drop_num, writer);
		int camp_id = message.camp_id;
		// camp_id 0 is omitted. For example, camp_id 3 writes 0x38 0x03, while 0 writes nothing,
		// and the reader then keeps whatever camp_id it started with.
		if (camp_id != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(camp_id, writer);
		}
		string model = message.model;
		// A null model and an empty model are both skipped. Only non-empty text is written, as a
		// length-delimited field 8.
		if (model != null)
		{
			if (!(model == ""))
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(model, writer);
			}
		}
		string effect = message.effect;
		// effect follows the same rule as model: it is written as field 9 only when it is non-null
		// and non-empty.
		if (effect != null)
		{
			if (!(effect == ""))
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(effect, writer);
			}
		}
		global::SyleDor.Position cur_pos = message.cur_pos;
		// cur_pos is written as nested field 10 (header byte (10 << 3) | 2 = 0x52) only when it is
		// present. A null position adds no bytes.
		if (cur_pos != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(cur_pos, writer);
			WritePosition(cur_pos, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads all ten fields in whatever order they arrive. Strings are stored only when ReadString
	/// returns non-null, and field 10 is merged through Merge10Method in the same way as the
	/// Position in Read_Msg_RC_CreatePartner.
	/// </summary>
	private static global::SyleDor.Msg_RC_DropNpc Read_Msg_RC_DropNpc(global::SyleDor.Msg_RC_DropNpc message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.npc_id = val;
						continue;
					}
				case 2:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.link_id = val;
						continue;
					}
				case 3:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.owner_id = val;
						continue;
					}
				case 4:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.from_obj_id = val;
						continue;
					}
				case 5:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.drop_type = val;
						continue;
					}
				case 6:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.drop_num = val;
						continue;
					}
				case 7:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						int val = reader.ReadInt32();
						message.camp_id = val;
						continue;
					}
				case 8:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						// A null from ReadString leaves the previous model value in place instead
						// of clearing it.
						string val = reader.ReadString();
						if (val != null)
						{
							message.model = val;
						}
						continue;
					}
				case 9:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						string val = reader.ReadString();
						if (val != null)
						{
							message.effect = val;
						}
						continue;
					}
				case 10:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						// As in Read_Msg_RC_CreatePartner, the existing cur_pos is the starting
						// value, and only a non-null result replaces it.
						global::SyleDor.Position value = message.cur_pos;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::SyleDor.Position position = Merge10Method(value, reader);
						ProtoReader.EndSubItem(token, reader);
						global::SyleDor.Position position2 = position;
						if (position2 != null)
						{
							message.cur_pos = position2;
						}
						continue;
					}
			}
			if ((message == null))
			{
				global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		if ((message == null))
		{
			global::SyleDor.Msg_RC_DropNpc obj = new global::SyleDor.Msg_RC_DropNpc();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Writes is_enable as field 1 even when it is false. For example, true becomes 0x08 0x01 and
	/// false becomes 0x08 0x00.
	/// </summary>
	private static void Write_Msg_RC_EnableInput(global::SyleDor.Msg_RC_EnableInput message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_EnableInput))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_EnableInput), message.GetType());
		}
		bool is_enable = message.is_enable;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(is_enable, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads only field 1, as a varint boolean. Any other field number is kept as extension data
	/// for a later Write_Msg_RC_EnableInput to replay.
	/// </summary>
	private static global::SyleDor.Msg_RC_EnableInput Read_Msg_RC_EnableInput(global::SyleDor.Msg_RC_EnableInput message, ProtoBuf.ProtoReader reader){
		int num;
		while ((num = reader.ReadFieldHeader())>0) {
			switch (num) {
				case 1:
					{
						if ((message == null))
						{
							global::SyleDor.Msg_RC_EnableInput obj = new global::SyleDor.Msg_RC_EnableInput();
							ProtoReader.NoteObject(obj, reader);
							message = obj;
						}
						bool val = reader.ReadBoolean();
						message.is_enable = val;
						continue;
					}
			}
			if ((message == null))
			{
				global::SyleDor.Msg_RC_EnableInput obj = new global::SyleDor.Msg_RC_EnableInput();
				ProtoReader.NoteObject(obj, reader);
				message = obj;
			}
			reader.AppendExtensionData(message);
		}
		if ((message == null))
		{
			global::SyleDor.Msg_RC_EnableInput obj = new global::SyleDor.Msg_RC_EnableInput();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}

	/// <summary>
	/// Writes fields 1 to 7 in order, and only position (field 4) is skipped when it is null.
	/// role_id, hero_id, camp_id, face_dir, is_moving and move_dir always appear, zero values
	/// included.
	/// </summary>
	private static void Write_Msg_RC_Enter(global::SyleDor.Msg_RC_Enter message, ProtoBuf.ProtoWriter writer){
		if (!((message.GetType() == typeof(global::SyleDor.Msg_RC_Enter))))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_Enter), message.GetType());
		}
		int role_id = message.role_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(role_id, writer);
		int hero_id = message.hero_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(hero_id, writer);
		int camp_id = message.camp_id;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(camp_id, writer);
		global::SyleDor.Position position = message.position;
		if (position != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(position, writer);
			WritePosition(position, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// face_dir and move_dir use Fixed32, so each costs a 1-byte header plus 4 bytes whatever
		// its value.
		float face_dir = message.face_dir;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(face_dir, writer);
		bool is_moving = message.is_moving;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(is_moving, writer);
		float move_dir = message.move_dir;
		ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(move_dir, writer);
		// Stored extension fields come last, after field 7, as in every other writer here.
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
