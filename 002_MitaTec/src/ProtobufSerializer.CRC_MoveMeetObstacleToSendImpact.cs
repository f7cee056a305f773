/*
 * Encodes and decodes a group of game network messages in protobuf wire format by hand, with one
 * Write/Read pair per message type inside a partial TypeModel class. Each writer rejects derived
 * types, emits the known fields as numbered varint tags in ascending order (skipping some when
 * they are zero), and ends by replaying unknown fields kept from an earlier read. Each reader
 * loops over field headers until the reader reports none left. It creates the target object on
 * first need, registers it with NoteObject, stores the known tags and keeps unknown ones as
 * extension data. The room-info pair nests user records as length-delimited sub-items through
 * WriteMsgMpvpUserInfo and ReadMsgMpvpUserInfo, so every StartSubItem must be matched by its
 * EndSubItem.
 */
using System;
public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes tags 1 to 3. role_id is left out when it is 0, while both position components are
    /// written even when 0. A reader merging into an existing object therefore always gets fresh x
    /// and z values, but keeps its old role_id when the sender's is 0.
    /// </summary>
    private static void WriteMoveMeetObstacle(SyleDor.Msg_CRC_MoveMeetObstacle obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type test makes ThrowUnexpectedSubtype abort on any derived type instead of
        // writing only the base members this method knows.
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_MoveMeetObstacle))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_MoveMeetObstacle), type);
        }

        int val1 = obj.role_id;
        if (val1 != 0)
        {
            // A varint header is (field << 3) | 0, so tag 1 encodes as the single byte 8. A
            // negative int32 passed to WriteInt32 grows to ten bytes as a varint, while a small
            // positive value such as 5 takes one byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        int val2 = obj.cur_pos_x;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        int val3 = obj.cur_pos_z;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        // Re-emits any fields that an earlier read stored through AppendExtensionData, so unknown
        // tags survive a read-write round trip. Because this call comes last, those fields follow
        // the known tags.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills value, or a new object when value is null. ReadFieldHeader returns 0 at the end of the
    /// message or sub-item, which ends the loop. If a tag appears twice, the later value overwrites
    /// the earlier one. Fields absent from the stream keep whatever value the passed object already
    /// had.
    /// </summary>
    private static SyleDor.Msg_CRC_MoveMeetObstacle ReadMoveMeetObstacle(SyleDor.Msg_CRC_MoveMeetObstacle value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val2;
            switch (num)
            {
                case 1:
                {
                    // The object is created only when the first field arrives. NoteObject
                    // registers the new instance with the reader before any field is stored on it.
                    // Every case repeats this guard because any tag may come first.
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveMeetObstacle();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    // ReadInt32 consumes the varint payload that belongs to the header just read,
                    // leaving the reader positioned at the next header.
                    val2 = source.ReadInt32();
                    value.role_id = val2;
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveMeetObstacle();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.cur_pos_x = val2;
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveMeetObstacle();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.cur_pos_z = val2;
                    continue;
                }
                // Any tag other than 1 to 3 is not dropped. Its raw payload is consumed and kept
                // on the object so the loop can go on to the next header, and
                // WriteMoveMeetObstacle later writes it back out.
                default:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveMeetObstacle();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
            }
        }

        // With an empty payload the loop never runs, so this creates a default object. As a result
        // the method never returns null.
        if (value == null)
        {
            var newObject = new SyleDor.Msg_CRC_MoveMeetObstacle();
            ProtoBuf.ProtoReader.NoteObject(newObject, source);
            value = newObject;
        }
        return value;
    }

    /// <summary>
    /// Writes tags 1 to 4. role_id is omitted when 0, but dir and is_skill_moving are always
    /// written, and so is position. For example, a false is_skill_moving still costs two bytes: the
    /// header 32 (4 &lt;&lt; 3) followed by 0.
    /// </summary>
    private static void WriteMoveStart(SyleDor.Msg_CRC_MoveStart obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_MoveStart))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_MoveStart), type);
        }

        int val1 = obj.role_id;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        // position travels as an unsigned 64-bit varint of 7 bits per byte, so a value of 1 << 40
        // takes six bytes and 0 takes one.
        ulong val2 = obj.position;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(val2, writer);
        int val3 = obj.dir;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        bool val4 = obj.is_skill_moving;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val4, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Uses the same header loop and lazy creation as ReadMoveMeetObstacle. val2 is shared by the
    /// int32 tags 1 and 3, while tag 2 reads into its own ulong because position is 64-bit
    /// unsigned.
    /// </summary>
    private static SyleDor.Msg_CRC_MoveStart ReadMoveStart(SyleDor.Msg_CRC_MoveStart value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val2;
            switch (num)
            {
                case 1:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveStart();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.role_id = val2;
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveStart();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    ulong val3 = source.ReadUInt64();
                    value.position = val3;
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveStart();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.dir = val2;
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveStart();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    // ReadBoolean treats the varint payload as a flag, and WriteMoveStart writes
                    // it as 0 or 1.
                    bool val4 = source.ReadBoolean();
                    value.is_skill_moving = val4;
                    continue;
                }
                // Tags beyond 4 are kept on the object as extension data instead of failing the
                // read.
                default:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveStart();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
            }
        }

        // An empty payload still yields a default object rather than null.
        if (value == null)
        {
            var newObject = new SyleDor.Msg_CRC_MoveStart();
            ProtoBuf.ProtoReader.NoteObject(newObject, source);
            value = newObject;
        }
        return value;
    }

    /// <summary>
    /// Both fields are omitted when they are zero. A stop message with role_id 0 and position 0
    /// therefore writes only any stored extension data, possibly zero bytes, and ReadMoveStop turns
    /// that back into a default object.
    /// </summary>
    private static void WriteMoveStop(SyleDor.Msg_CRC_MoveStop obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_MoveStop))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_MoveStop), type);
        }

        int val1 = obj.role_id;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        ulong val2 = obj.position;
        // The comparison uses 0ul because position is unsigned, so any non-zero bit pattern,
        // including the largest value, is written.
        if (val2 != 0ul)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(val2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads tag 1 as int32 and tag 2 as ulong into value, creating the object lazily. Omitted zero
    /// fields leave the existing values of a passed-in object unchanged.
    /// </summary>
    private static SyleDor.Msg_CRC_MoveStop ReadMoveStop(SyleDor.Msg_CRC_MoveStop value, ProtoBuf.ProtoReader source)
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
                        var newObject = new SyleDor.Msg_CRC_MoveStop();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    int val2 = source.ReadInt32();
                    value.role_id = val2;
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveStop();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    ulong val3 = source.ReadUInt64();
                    value.position = val3;
                    continue;
                }
                default:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MoveStop();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
            }
        }

        // This null check is what turns a zero-byte payload from WriteMoveStop into a usable empty
        // object.
        if (value == null)
        {
            var newObject = new SyleDor.Msg_CRC_MoveStop();
            ProtoBuf.ProtoReader.NoteObject(newObject, source);
            value = newObject;
        }
        return value;
    }

    /// <summary>
    /// IsRequireFullInfo is always written as tag 1. Each entry of UserInfos is then written as its
    /// own tag-2 record, in list order. A null list and an empty list both write nothing for tag 2,
    /// so a reader cannot tell them apart.
    /// </summary>
    private static void WriteMpvpRoomInfo(SyleDor.Msg_CRC_MpvpRoomInfo obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_MpvpRoomInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_MpvpRoomInfo), type);
        }

        bool val1 = obj.IsRequireFullInfo;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val1, writer);
        System.Collections.Generic.List<SyleDor.MsgMpvpUserInfo> val2 = obj.UserInfos;
        if (val2 != null)
        {
            // Uses the list's struct enumerator directly. Changing UserInfos while it is being
            // written makes MoveNext throw InvalidOperationException.
            System.Collections.Generic.List<SyleDor.MsgMpvpUserInfo>.Enumerator en = val2.GetEnumerator();
            while (en.MoveNext())
            {
                SyleDor.MsgMpvpUserInfo current = en.Current;
                // WireType.String is the length-delimited wire type 2, so each element header is
                // (2 << 3) | 2 = 18. StartSubItem comes before WriteMsgMpvpUserInfo and EndSubItem
                // comes after, so the writer can frame the nested record with its length. The
                // token returned by StartSubItem must be handed back to EndSubItem for that
                // element.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                WriteMsgMpvpUserInfo(current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Tag 1 sets the flag, and each tag-2 record becomes one MsgMpvpUserInfo element. Other tags
    /// are kept as extension data, and an empty payload yields a default object.
    /// </summary>
    private static SyleDor.Msg_CRC_MpvpRoomInfo ReadMpvpRoomInfo(SyleDor.Msg_CRC_MpvpRoomInfo value, ProtoBuf.ProtoReader source)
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
                        var newObject = new SyleDor.Msg_CRC_MpvpRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    bool val2 = source.ReadBoolean();
                    value.IsRequireFullInfo = val2;
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MpvpRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    // Elements go into the list already held by value, so reading into an object
                    // that already has users adds to them rather than replacing them.
                    System.Collections.Generic.List<SyleDor.MsgMpvpUserInfo> val3 = value.UserInfos;
                    if (val3 == null)
                    {
                        val3 = new System.Collections.Generic.List<SyleDor.MsgMpvpUserInfo>();
                    }
                    // Remembering the field number lets TryReadFieldHeader consume the next header
                    // only when it is tag 2 again. Three adjacent user records are read in one
                    // pass of the do-while, and the first different header is left for the outer
                    // loop's switch.
                    int field = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<SyleDor.MsgMpvpUserInfo> listInstance = val3;
                        // StartSubItem limits reading to the element's length prefix.
                        // ReadMsgMpvpUserInfo, called with null, builds a new element each time,
                        // and EndSubItem with the same token moves the reader past that element.
                        // The order is required: adding the item before EndSubItem runs would
                        // leave the reader still inside the nested record.
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        SyleDor.MsgMpvpUserInfo item = ReadMsgMpvpUserInfo(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        listInstance.Add(item);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
                default:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_MpvpRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
            }
        }

        if (value == null)
        {
            var newObject = new SyleDor.Msg_CRC_MpvpRoomInfo();
            ProtoBuf.ProtoReader.NoteObject(newObject, source);
            value = newObject;
        }
        return value;
    }

    /// <summary>
    /// The only field, npc_id, is always written, even when it is 0, so a reader always receives it
    /// explicitly.
    /// </summary>
    private static void WriteNpcStopSkill(SyleDor.Msg_CRC_NpcStopSkill obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_NpcStopSkill))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_NpcStopSkill), type);
        }

        int val1 = obj.npc_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Tag 1 sets npc_id, and any other tag is kept as extension data. The object is created on the
    /// first field or at the end, so the result is never null.
    /// </summary>
    private static SyleDor.Msg_CRC_NpcStopSkill ReadNpcStopSkill(SyleDor.Msg_CRC_NpcStopSkill value, ProtoBuf.ProtoReader source)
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
                        var newObject = new SyleDor.Msg_CRC_NpcStopSkill();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    int val2 = source.ReadInt32();
                    value.npc_id = val2;
                    continue;
                }
                default:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_NpcStopSkill();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
            }
        }

        if (value == null)
        {
            var newObject = new SyleDor.Msg_CRC_NpcStopSkill();
            ProtoBuf.ProtoReader.NoteObject(newObject, source);
            value = newObject;
        }
        return value;
    }

    /// <summary>
    /// IsReady is always written as tag 1. Guid goes out as tag 2 only when it is non-zero, so a
    /// Guid of 0 makes the message two bytes plus any extension data.
    /// </summary>
    private static void WritePvpIsReady(SyleDor.Msg_CRC_PvpIsReady obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_PvpIsReady))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_PvpIsReady), type);
        }

        bool val1 = obj.IsReady;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val1, writer);
        ulong val2 = obj.Guid;
        if (val2 != 0ul)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(val2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Tag 1 is read as a boolean and tag 2 as an unsigned 64-bit value. When Guid is absent, a
    /// passed-in object keeps its old Guid, and a new object keeps its default.
    /// </summary>
    private static SyleDor.Msg_CRC_PvpIsReady ReadPvpIsReady(SyleDor.Msg_CRC_PvpIsReady value, ProtoBuf.ProtoReader source)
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
                        var newObject = new SyleDor.Msg_CRC_PvpIsReady();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    bool val2 = source.ReadBoolean();
                    value.IsReady = val2;
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_PvpIsReady();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    ulong val3 = source.ReadUInt64();
                    value.Guid = val3;
                    continue;
                }
                default:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_PvpIsReady();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
            }
        }

        // A zero-byte payload still produces a default message here.
        if (value == null)
        {
            var newObject = new SyleDor.Msg_CRC_PvpIsReady();
            ProtoBuf.ProtoReader.NoteObject(newObject, source);
            value = newObject;
        }
        return value;
    }

    /// <summary>
    /// Tags 1 to 5 are always written, including zero values. Tags 6 to 9 are skipped when zero:
    /// sender_pos is compared as ulong, sender_dir and hit_count as int, and hit_count_id as long.
    /// </summary>
    private static void WriteSendImpactToEntity(SyleDor.Msg_CRC_SendImpactToEntity obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_SendImpactToEntity))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_SendImpactToEntity), type);
        }

        int val1 = obj.sender_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        int val2 = obj.target_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        int val3 = obj.impact_index_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        int val4 = obj.skill_index_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
        int val5 = obj.duration;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
        ulong val6 = obj.sender_pos;
        if (val6 != 0ul)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(val6, writer);
        }
        int val7 = obj.sender_dir;
        if (val7 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val7, writer);
        }
        int val8 = obj.hit_count;
        if (val8 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val8, writer);
        }
        // hit_count_id is a signed 64-bit value written as a plain varint, so any negative value
        // takes ten bytes and 0 is skipped entirely.
        long val9 = obj.hit_count_id;
        if (val9 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(val9, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads up to nine tags. The int32 fields share val2, tag 6 uses a ulong and tag 9 uses a
    /// long, matching the types WriteSendImpactToEntity writes. Skipped zero fields leave existing
    /// values untouched when value is passed in.
    /// </summary>
    private static SyleDor.Msg_CRC_SendImpactToEntity ReadSendImpactToEntity(SyleDor.Msg_CRC_SendImpactToEntity value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val2;
            switch (num)
            {
                case 1:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.sender_id = val2;
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.target_id = val2;
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.impact_index_id = val2;
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.skill_index_id = val2;
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.duration = val2;
                    continue;
                }
                case 6:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    // sender_pos is read with ReadUInt64, the same unsigned type the writer used,
                    // so the full 64-bit value comes back unchanged.
                    ulong val3 = source.ReadUInt64();
                    value.sender_pos = val3;
                    continue;
                }
                case 7:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.sender_dir = val2;
                    continue;
                }
                case 8:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    val2 = source.ReadInt32();
                    value.hit_count = val2;
                    continue;
                }
                case 9:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    // ReadInt64 reverses WriteInt64, so a negative hit_count_id written as ten
                    // bytes returns as the same negative number.
                    long val4 = source.ReadInt64();
                    value.hit_count_id = val4;
                    continue;
                }
                // Any tag above 9 is stored raw on the object so that a later write can replay it.
                default:
                {
                    if (value == null)
                    {
                        var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
                        ProtoBuf.ProtoReader.NoteObject(newObject, source);
                        value = newObject;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
            }
        }

        // Without this check, an empty stream would return null.
        if (value == null)
        {
            var newObject = new SyleDor.Msg_CRC_SendImpactToEntity();
            ProtoBuf.ProtoReader.NoteObject(newObject, source);
            value = newObject;
        }
        return value;
    }

    /// <summary>
    /// Unlike WriteSendImpactToEntity, tags 1 to 9 are all written unconditionally, including both
    /// sides' positions and directions. Only hit_count (tag 10) and hit_count_id (tag 11) are
    /// omitted when zero.
    /// </summary>
    private static void WriteSendImpactToEntityInPvp(SyleDor.Msg_CRC_SendImpactToEntityInPvp obj, ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_CRC_SendImpactToEntityInPvp))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CRC_SendImpactToEntityInPvp), type);
        }

        int val1 = obj.sender_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        int val2 = obj.target_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        int val3 = obj.impact_index_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        int val4 = obj.skill_index_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
        int val5 = obj.duration;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
        ulong val6 = obj.sender_pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(val6, writer);
        int val7 = obj.sender_dir;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val7, writer);
        // target_pos is written even when it is 0, so its tag 8 (header 64) is always present in
        // the output.
        ulong val8 = obj.target_pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(val8, writer);
        int val9 = obj.target_dir;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val9, writer);
        int val10 = obj.hit_count;
        if (val10 != 0)
        {
            // The header for tag 10 is (10 << 3) = 80 and for tag 11 it is 88. Both are below 128,
            // so each still fits in a single varint byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val10, writer);
        }
        long val11 = obj.hit_count_id;
        if (val11 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(val11, writer);
        }
        // Extension data comes after tag 11, so replayed unknown tags always follow the known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

}
