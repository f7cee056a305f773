/*
 * Converts a set of SyleDor message classes to and from the protobuf wire format for a
 * protobuf-net TypeModel, with a Write and a Read method per message. Write methods reject derived
 * instances, emit each known field's header and value in ascending field-number order, and then
 * emit any unknown fields stored from an earlier read. Read methods loop over field headers until
 * the reader reports 0, dispatch on the field number, and keep fields they do not recognise as
 * extension data. A Read method can receive an existing instance and merges into it, so fields
 * absent from the input keep their prior values; with no instance it creates one, even for empty
 * input. Nested Position values travel as length-delimited sub-items through WritePosition and
 * Merge10Method, and repeated int fields are written unpacked but read in both packed and unpacked
 * form.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads fields 1 to 4 as 32-bit ints into target_id, attack_range, cur_pos_x and cur_pos_z. A
    /// non-null value argument is filled in place. A null one is replaced by a new message when the
    /// first field arrives, or after the loop if there are no fields, so the result is never null.
    /// When a field number repeats, the later occurrence wins: field 2 read as 3 and then as 5
    /// leaves attack_range at 5.
    /// </summary>
    private static global::SyleDor.Msg_CR_UserMoveToAttack ReadMsg_CR_UserMoveToAttack(global::SyleDor.Msg_CR_UserMoveToAttack value, global::ProtoBuf.ProtoReader source)
    {
        // num holds the current field number. ReadFieldHeader yields 0 at the end of the message
        // or of the enclosing sub-item, and that ends the loop.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created only when a field actually arrives, so a
                        // caller-supplied instance is updated rather than replaced. NoteObject
                        // registers the new instance with the reader before any field is stored on
                        // it.
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToAttack();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // The value read here replaces whatever target_id held, including a value
                        // already present on a caller-supplied instance.
                        int r_target_id = source.ReadInt32();
                        value.target_id = r_target_id;
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToAttack();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_attack_range = source.ReadInt32();
                        value.attack_range = r_attack_range;
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToAttack();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_cur_pos_x = source.ReadInt32();
                        value.cur_pos_x = r_cur_pos_x;
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToAttack();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_cur_pos_z = source.ReadInt32();
                        value.cur_pos_z = r_cur_pos_z;
                        break;
                    }
                // A field number other than 1 to 4 is not skipped. AppendExtensionData keeps its
                // raw bytes on the message, so ProtoWriter.AppendExtensionData can emit them again
                // when the message is written.
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CR_UserMoveToAttack();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // value can still be null here only when the input held no fields at all. An empty message
        // is created so that callers always get an instance back.
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CR_UserMoveToAttack();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
    /// <summary>
    /// Writes all four coordinates without default checks, as int32 varints in field order 1 to 4,
    /// so zeros are always put on the wire. For example, target_pos_x = 0 becomes the field-1
    /// header (wire type Variant) followed by a single zero byte, instead of being left out.
    /// </summary>
    private static void WriteMsg_CR_UserMoveToPos(global::SyleDor.Msg_CR_UserMoveToPos value, global::ProtoBuf.ProtoWriter source)
    {
        Type type = value.GetType();
        // Only the exact message type is accepted. An instance of a derived class makes
        // ThrowUnexpectedSubtype throw before any bytes are written, because this method writes
        // only the fields of this class.
        if (type != typeof(global::SyleDor.Msg_CR_UserMoveToPos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_UserMoveToPos), type);
        }
        // Negative coordinates are still written as int32 varints, and under protobuf encoding
        // each takes ten bytes.
        int t_target_pos_x = (int)value.target_pos_x;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_target_pos_x, source);
        int t_target_pos_z = (int)value.target_pos_z;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_target_pos_z, source);
        int t_cur_pos_x = (int)value.cur_pos_x;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_cur_pos_x, source);
        int t_cur_pos_z = (int)value.cur_pos_z;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_cur_pos_z, source);
        // Unknown fields kept from an earlier read are emitted after the known ones, so they
        // round-trip even though they now follow field 4.
        ProtoWriter.AppendExtensionData(value, source);
    }
    /// <summary>
    /// Reverses WriteMsg_CR_UserMoveToPos: fields 1 to 4 fill target_pos_x, target_pos_z, cur_pos_x
    /// and cur_pos_z. That writer always emits all four, so its output sets every coordinate. Input
    /// that omits a field leaves the existing value in place, or the default on a newly created
    /// message.
    /// </summary>
    private static global::SyleDor.Msg_CR_UserMoveToPos ReadMsg_CR_UserMoveToPos(global::SyleDor.Msg_CR_UserMoveToPos value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop runs once per field header. A field repeated in the input is read again and
        // overwrites the earlier value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Each case repeats the lazy creation because any field may arrive first.
                        // The first field seen creates the instance, and later fields find it
                        // already set.
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToPos();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_target_pos_x = source.ReadInt32();
                        value.target_pos_x = r_target_pos_x;
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToPos();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_target_pos_z = source.ReadInt32();
                        value.target_pos_z = r_target_pos_z;
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToPos();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_cur_pos_x = source.ReadInt32();
                        value.cur_pos_x = r_cur_pos_x;
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CR_UserMoveToPos();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_cur_pos_z = source.ReadInt32();
                        value.cur_pos_z = r_cur_pos_z;
                        break;
                    }
                // Unknown field numbers are kept as extension data on the message rather than
                // discarded.
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CR_UserMoveToPos();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Empty input still produces a new message with default coordinates.
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CR_UserMoveToPos();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
    /// <summary>
    /// Writes RoleId only when it is non-zero, SkillIndexId always, and Msg only when it is
    /// non-null. For example, RoleId = 0, SkillIndexId = 0 and Msg = null produce only field 2 with
    /// value 0. A reader then leaves RoleId and Msg at whatever its target instance already holds.
    /// </summary>
    private static void WriteMsg_CRC_BreakSkill(global::SyleDor.Msg_CRC_BreakSkill value, global::ProtoBuf.ProtoWriter source)
    {
        Type type = value.GetType();
        if (type != typeof(global::SyleDor.Msg_CRC_BreakSkill))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CRC_BreakSkill), type);
        }
        int t_RoleId = (int)value.RoleId;
        // Zero is the protobuf default, so it is left out. A reader that sees no field 1 keeps
        // RoleId unchanged, which equals 0 only on a freshly created message.
        if (t_RoleId != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_RoleId, source);
        }
        int t_SkillIndexId = (int)value.SkillIndexId;
        // SkillIndexId has no default check, so a value of 0 is sent explicitly and overwrites the
        // receiver's field.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_SkillIndexId, source);
        string t_Msg = value.Msg;
        // Only null is skipped. An empty string is still written as a zero-length field 3.
        if (t_Msg != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, source);
            ProtoWriter.WriteString(t_Msg, source);
        }
        ProtoWriter.AppendExtensionData(value, source);
    }
    /// <summary>
    /// Reads RoleId (field 1), SkillIndexId (field 2) and Msg (field 3), and keeps other field
    /// numbers as extension data. Merging and lazy creation follow the same rules as the other Read
    /// methods, so the result is non-null.
    /// </summary>
    private static global::SyleDor.Msg_CRC_BreakSkill ReadMsg_CRC_BreakSkill(global::SyleDor.Msg_CRC_BreakSkill value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_BreakSkill();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_RoleId = source.ReadInt32();
                        value.RoleId = r_RoleId;
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_BreakSkill();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_SkillIndexId = source.ReadInt32();
                        value.SkillIndexId = r_SkillIndexId;
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_BreakSkill();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // Msg is replaced only by a non-null string, so the prior Msg survives if
                        // the reader returns null.
                        string r_Msg = source.ReadString();
                        if (r_Msg != null)
                        {
                            value.Msg = r_Msg;
                        }
                        break;
                    }
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CRC_BreakSkill();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CRC_BreakSkill();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
    /// <summary>
    /// Writes TargetFormId and IsPureMode with no default checks, the boolean as a varint. A false
    /// IsPureMode therefore still appears as an explicit field 2 and resets the flag on a receiving
    /// instance.
    /// </summary>
    private static void WriteMsg_CRC_ChangeForm(global::SyleDor.Msg_CRC_ChangeForm value, global::ProtoBuf.ProtoWriter source)
    {
        Type type = value.GetType();
        if (type != typeof(global::SyleDor.Msg_CRC_ChangeForm))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CRC_ChangeForm), type);
        }
        int t_TargetFormId = (int)value.TargetFormId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_TargetFormId, source);
        bool t_IsPureMode = (bool)value.IsPureMode;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteBoolean(t_IsPureMode, source);
        ProtoWriter.AppendExtensionData(value, source);
    }
    /// <summary>
    /// Reads TargetFormId from field 1 as an int and IsPureMode from field 2 as a boolean, and
    /// keeps other fields as extension data. A merged instance keeps any field the input lacks.
    /// </summary>
    private static global::SyleDor.Msg_CRC_ChangeForm ReadMsg_CRC_ChangeForm(global::SyleDor.Msg_CRC_ChangeForm value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_ChangeForm();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_TargetFormId = source.ReadInt32();
                        value.TargetFormId = r_TargetFormId;
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_ChangeForm();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // IsPureMode is overwritten on every occurrence of field 2, so the last
                        // one in the input decides the flag.
                        bool r_IsPureMode = source.ReadBoolean();
                        value.IsPureMode = r_IsPureMode;
                        break;
                    }
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CRC_ChangeForm();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CRC_ChangeForm();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
    /// <summary>
    /// Writes the creation message as up to 17 fields in ascending order. Each scalar is skipped
    /// when it equals its default, the nickname when it is null or empty, and the position when it
    /// is null. The repeated skill_levels and shop_equipments_id are written unpacked, with one
    /// header per element, and a null or empty list writes nothing. A message with every field at
    /// its default therefore writes no known fields at all, only stored extension data.
    /// </summary>
    private static void WriteMsg_CRC_Create(global::SyleDor.Msg_CRC_Create value, global::ProtoBuf.ProtoWriter source)
    {
        Type type = value.GetType();
        if (type != typeof(global::SyleDor.Msg_CRC_Create))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CRC_Create), type);
        }
        int t_role_id = (int)value.role_id;
        if (t_role_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_role_id, source);
        }
        bool t_is_player_self = (bool)value.is_player_self;
        // A bool is written only when true. False is sent as absence, so a reader merging into an
        // existing instance leaves its is_player_self unchanged.
        if (t_is_player_self)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
            ProtoWriter.WriteBoolean(t_is_player_self, source);
        }
        int t_hero_id = (int)value.hero_id;
        if (t_hero_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_hero_id, source);
        }
        int t_camp_id = (int)value.camp_id;
        if (t_camp_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_camp_id, source);
        }
        global::SyleDor.Position t_position = value.position;
        // The nested Position is written as length-delimited field 5. StartSubItem opens the
        // sub-item, WritePosition fills it, and EndSubItem with the same token closes it and
        // settles its length, so the three calls must stay paired in this order.
        if (t_position != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, source);
            var token = ProtoWriter.StartSubItem(t_position, source);
            WritePosition(t_position, source);
            ProtoWriter.EndSubItem(token, source);
        }
        float t_face_dirction = (float)value.face_dirction;
        // This is a float equality test: 0.0f and -0.0f both equal the default and are skipped.
        // NaN never equals it and is written as four bytes under Fixed32.
        if (t_face_dirction != default(float))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, source);
            ProtoWriter.WriteSingle(t_face_dirction, source);
        }
        // Each element gets its own field-7 header. The list [3, 1, 4] produces three headers,
        // each followed by one varint. The matching Read case accepts this form as well as the
        // packed one.
        List<int> l_skill_levels = value.skill_levels;
        if (l_skill_levels != null)
        {
            var t_skill_levels = (List<int>)l_skill_levels;
            foreach (var item in t_skill_levels)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, source);
                ProtoWriter.WriteInt32(item, source);
            }
        }
        // scene_start_time is written as a 64-bit varint and is left out when 0, like the other
        // scalars.
        long t_scene_start_time = (long)value.scene_start_time;
        if (t_scene_start_time != default(long))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, source);
            ProtoWriter.WriteInt64(t_scene_start_time, source);
        }
        string t_nickname = value.nickname;
        // Both null and empty nicknames are left out. Msg in WriteMsg_CRC_BreakSkill differs:
        // there an empty string is written.
        if (t_nickname != null && ! string.IsNullOrEmpty(t_nickname))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, source);
            ProtoWriter.WriteString(t_nickname, source);
        }
        List<int> l_shop_equipments_id = value.shop_equipments_id;
        // Uses the same unpacked layout as skill_levels, under field 10.
        if (l_shop_equipments_id != null)
        {
            var t_shop_equipments_id = (List<int>)l_shop_equipments_id;
            foreach (var item in t_shop_equipments_id)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, source);
                ProtoWriter.WriteInt32(item, source);
            }
        }
        // Fields 11 to 17 are all int32 varints, each omitted when 0, so a receiver merging into
        // an existing message keeps its old value for every zero sent.
        int t_role_level = (int)value.role_level;
        if (t_role_level != default(int))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_role_level, source);
        }
        int t_fashion_cloth_id = (int)value.fashion_cloth_id;
        if (t_fashion_cloth_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_fashion_cloth_id, source);
        }
        int t_owner_id = (int)value.owner_id;
        if (t_owner_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_owner_id, source);
        }
        int t_partner_id = (int)value.partner_id;
        if (t_partner_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_partner_id, source);
        }
        int t_title_id = (int)value.title_id;
        if (t_title_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_title_id, source);
        }
        int t_vip_medal_id = (int)value.vip_medal_id;
        if (t_vip_medal_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_vip_medal_id, source);
        }
        int t_refine_id = (int)value.refine_id;
        if (t_refine_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_refine_id, source);
        }
        // Extension data is written after the highest known field, 17.
        ProtoWriter.AppendExtensionData(value, source);
    }
    /// <summary>
    /// Reads the known fields of the creation message into value, creating it on the first field or
    /// after the loop for empty input, and keeps unrecognised field numbers as extension data.
    /// Scalars overwrite the current value. The nickname is replaced only by a non-null string, the
    /// position is merged through Merge10Method, and the two repeated int fields accept both packed
    /// and unpacked input.
    /// </summary>
    private static global::SyleDor.Msg_CRC_Create ReadMsg_CRC_Create(global::SyleDor.Msg_CRC_Create value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_role_id = source.ReadInt32();
                        value.role_id = r_role_id;
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        bool r_is_player_self = source.ReadBoolean();
                        value.is_player_self = r_is_player_self;
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_hero_id = source.ReadInt32();
                        value.hero_id = r_hero_id;
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_camp_id = source.ReadInt32();
                        value.camp_id = r_camp_id;
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // The current position, which may be null, is passed to Merge10Method
                        // between StartSubItem and EndSubItem. This confines its reads to the
                        // length given for field 5 and returns the reader to this message
                        // afterwards; both calls use the same token.
                        global::SyleDor.Position r_position = value.position;
                        var token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Position t_position = Merge10Method(r_position, source);
                        ProtoReader.EndSubItem(token, source);
                        // A null result from Merge10Method leaves value.position as it was.
                        if (t_position != null)
                        {
                            value.position = t_position;
                        }
                        break;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // Read as a 32-bit float, matching the Fixed32 wire type used by the
                        // writer for field 6.
                        float r_face_dirction = source.ReadSingle();
                        value.face_dirction = r_face_dirction;
                        break;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // r_skill_levels starts from the existing skill_levels list, so elements
                        // read here are added after any it already holds rather than replacing
                        // them. A new List<int> is made only when the property is null.
                        var r_skill_levels = value.skill_levels;
                        if (r_skill_levels == null)
                        {
                            r_skill_levels = new List<int>();
                        }
                        // A wire type other than String means unpacked input, where each
                        // occurrence carries one varint. After reading one, TryReadFieldHeader
                        // consumes the next header only if it has the same field number. A run
                        // 7:3, 7:1, 7:4 is gathered in one pass, and any other header is left for
                        // the outer loop.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int t_skill_levels = (int)source.FieldNumber;
                            do
                            {
                                r_skill_levels.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(t_skill_levels));
                        }
                        else
                        {
                            // Packed input puts the whole list in one length-delimited field.
                            // HasSubValue stays true while varints remain inside that length, and
                            // EndSubItem with the matching token returns the reader to the
                            // enclosing message.
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                r_skill_levels.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    }
                case 8:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // Read as a 64-bit varint, matching WriteInt64 on the writing side.
                        long r_scene_start_time = source.ReadInt64();
                        value.scene_start_time = r_scene_start_time;
                        break;
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // The writer skips empty nicknames, but this case stores an empty string
                        // if one arrives, so only a null result leaves nickname unchanged.
                        string r_nickname = source.ReadString();
                        if (r_nickname != null)
                        {
                            value.nickname = r_nickname;
                        }
                        break;
                    }
                case 10:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // Handled like skill_levels: unpacked runs are gathered with
                        // TryReadFieldHeader under field 10, packed runs are read inside one
                        // sub-item, and elements are added after existing ones.
                        var r_shop_equipments_id = value.shop_equipments_id;
                        if (r_shop_equipments_id == null)
                        {
                            r_shop_equipments_id = new List<int>();
                        }
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int t_shop_equipments_id = (int)source.FieldNumber;
                            do
                            {
                                r_shop_equipments_id.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(t_shop_equipments_id));
                        }
                        else
                        {
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                r_shop_equipments_id.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    }
                case 11:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        // Cases 11 to 17 each read one int32 and overwrite the matching property.
                        // A repeated field number keeps only its last value.
                        int r_role_level = source.ReadInt32();
                        value.role_level = r_role_level;
                        break;
                    }
                case 12:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_fashion_cloth_id = source.ReadInt32();
                        value.fashion_cloth_id = r_fashion_cloth_id;
                        break;
                    }
                case 13:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_owner_id = source.ReadInt32();
                        value.owner_id = r_owner_id;
                        break;
                    }
                case 14:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_partner_id = source.ReadInt32();
                        value.partner_id = r_partner_id;
                        break;
                    }
                case 15:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_title_id = source.ReadInt32();
                        value.title_id = r_title_id;
                        break;
                    }
                case 16:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_vip_medal_id = source.ReadInt32();
                        value.vip_medal_id = r_vip_medal_id;
                        break;
                    }
                case 17:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Create();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_refine_id = source.ReadInt32();
                        value.refine_id = r_refine_id;
                        break;
                    }
                // Field numbers outside 1 to 17 are kept as extension data.
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CRC_Create();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Ensures that input with no fields still returns a default creation message.
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CRC_Create();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
    /// <summary>
    /// Writes role_id as field 1 only when it is non-zero. An exit message for role 0 therefore
    /// carries no known field, only any stored extension data.
    /// </summary>
    private static void WriteMsg_CRC_Exit(global::SyleDor.Msg_CRC_Exit value, global::ProtoBuf.ProtoWriter source)
    {
        Type type = value.GetType();
        if (type != typeof(global::SyleDor.Msg_CRC_Exit))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CRC_Exit), type);
        }
        int t_role_id = (int)value.role_id;
        if (t_role_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_role_id, source);
        }
        ProtoWriter.AppendExtensionData(value, source);
    }
    /// <summary>
    /// Reads role_id from field 1 and sends every other field number to extension data. Input with
    /// no fields yields a new message with role_id 0.
    /// </summary>
    private static global::SyleDor.Msg_CRC_Exit ReadMsg_CRC_Exit(global::SyleDor.Msg_CRC_Exit value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Exit();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_role_id = source.ReadInt32();
                        value.role_id = r_role_id;
                        break;
                    }
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CRC_Exit();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CRC_Exit();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
    /// <summary>
    /// Writes role_id (field 1) only when it is non-zero, and face_direction (field 2) always. A
    /// direction of 0 is therefore still sent explicitly and overwrites the receiver's value.
    /// </summary>
    private static void WriteMsg_CRC_Face(global::SyleDor.Msg_CRC_Face value, global::ProtoBuf.ProtoWriter source)
    {
        Type type = value.GetType();
        if (type != typeof(global::SyleDor.Msg_CRC_Face))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CRC_Face), type);
        }
        int t_role_id = (int)value.role_id;
        if (t_role_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_role_id, source);
        }
        int t_face_direction = (int)value.face_direction;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_face_direction, source);
        ProtoWriter.AppendExtensionData(value, source);
    }
    /// <summary>
    /// Reads role_id from field 1 and face_direction from field 2 as ints. Other fields become
    /// extension data, and a merged instance keeps whichever of the two the input lacks.
    /// </summary>
    private static global::SyleDor.Msg_CRC_Face ReadMsg_CRC_Face(global::SyleDor.Msg_CRC_Face value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Face();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_role_id = source.ReadInt32();
                        value.role_id = r_role_id;
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_Face();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_face_direction = source.ReadInt32();
                        value.face_direction = r_face_direction;
                        break;
                    }
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CRC_Face();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CRC_Face();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
    /// <summary>
    /// initiator_id is left out when it is 0, but receiver_id is always written. With initiator_id
    /// = 0 and receiver_id = 9, the output is only field 2 with value 9. Reading that into a fresh
    /// instance gives initiator_id 0 and receiver_id 9.
    /// </summary>
    private static void WriteMsg_CRC_InteractObject(global::SyleDor.Msg_CRC_InteractObject value, global::ProtoBuf.ProtoWriter source)
    {
        Type type = value.GetType();
        if (type != typeof(global::SyleDor.Msg_CRC_InteractObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CRC_InteractObject), type);
        }
        int t_initiator_id = (int)value.initiator_id;
        if (t_initiator_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
            ProtoWriter.WriteInt32(t_initiator_id, source);
        }
        int t_receiver_id = (int)value.receiver_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt32(t_receiver_id, source);
        ProtoWriter.AppendExtensionData(value, source);
    }
    /// <summary>
    /// Reads initiator_id from field 1 and receiver_id from field 2, and keeps other field numbers
    /// as extension data. The instance is created lazily as in the other Read methods, and the
    /// result is never null.
    /// </summary>
    private static global::SyleDor.Msg_CRC_InteractObject ReadMsg_CRC_InteractObject(global::SyleDor.Msg_CRC_InteractObject value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_InteractObject();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_initiator_id = source.ReadInt32();
                        value.initiator_id = r_initiator_id;
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            var builderValue = new global::SyleDor.Msg_CRC_InteractObject();
                            ProtoReader.NoteObject(builderValue, source);
                            value = builderValue;
                        }
                        int r_receiver_id = source.ReadInt32();
                        value.receiver_id = r_receiver_id;
                        break;
                    }
                default:
                    if (value == null)
                    {
                        var builderValue = new global::SyleDor.Msg_CRC_InteractObject();
                        ProtoReader.NoteObject(builderValue, source);
                        value = builderValue;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Empty input still yields a new message with both ids at 0.
        if (value == null)
        {
            var builderValue = new global::SyleDor.Msg_CRC_InteractObject();
            ProtoReader.NoteObject(builderValue, source);
            value = builderValue;
        }
        return value;
    }
}
