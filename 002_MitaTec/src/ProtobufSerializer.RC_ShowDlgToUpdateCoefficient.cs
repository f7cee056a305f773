/*
 * Converts a set of message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each Write method rejects subtypes, writes its known fields by
 * number, and then re-emits unknown fields kept from an earlier read. Each Read method walks field
 * headers until the current message ends, creates the instance on the first field, and stores any
 * field number it does not recognise as extension data. The corps battle message nests repeated
 * user records as length-delimited sub-items through a pair of list helpers that hand each record
 * to the per-record read and write methods. A Write and its Read must agree on field numbers and
 * wire types, or the bytes will not round-trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SyleDor;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps the varint read from the stream onto the result enum. 0 gives SUCCESS and 1 gives
    /// ERROR. Any other number, such as 7, goes to ThrowEnumException, so an unknown code raises an
    /// error instead of producing an out-of-range enum value.
    /// </summary>
    private static Msg_RC_ShakeHands_Ret.RetType ReadShakeHandsRetType(Msg_RC_ShakeHands_Ret.RetType value, ProtoReader reader)
    {
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0:
                return Msg_RC_ShakeHands_Ret.RetType.SUCCESS;
            case 1:
                return Msg_RC_ShakeHands_Ret.RetType.ERROR;
            default:
                reader.ThrowEnumException(typeof(Msg_RC_ShakeHands_Ret.RetType), raw);
                // This return only satisfies the declared return type, because ThrowEnumException
                // raises a ProtoException in protobuf-net.
                return default(Msg_RC_ShakeHands_Ret.RetType);
        }
    }

    /// <summary>
    /// Writes dialog_id as varint field 1. The header byte is (1 &lt;&lt; 3) | 0, so a dialog_id of
    /// 5 becomes 0x08 0x05. The field is written even when it is zero, so a reader always finds it.
    /// </summary>
    private static void WriteShowDlg(Msg_RC_ShowDlg msg, ProtoWriter writer)
    {
        // The exact-type check rejects subclasses, because this layout knows only the members of
        // this class and would drop a subclass's extra data. Every Write method in this class
        // opens with the same guard.
        if (msg.GetType() != typeof(Msg_RC_ShowDlg))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_ShowDlg), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.dialog_id, writer);
        // Re-emits the fields that an earlier Read stored as extension data, after the known
        // fields. A message that passes through read and then write keeps fields this layout does
        // not know.
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Reads until ReadFieldHeader returns 0, which marks the end of the current message: either
    /// the end of a length-bounded sub-item or the end of the stream. If the caller passes an
    /// existing msg, fields merge into it, and a field that appears twice keeps its last value.
    /// </summary>
    private static Msg_RC_ShowDlg ReadShowDlg(Msg_RC_ShowDlg msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created on the first field, not before the loop, so a
            // caller-supplied msg is reused. NoteObject registers the new instance with the reader
            // straight away, before any further reads, for protobuf-net's object tracking.
            if (msg == null)
            {
                msg = new Msg_RC_ShowDlg();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.dialog_id = reader.ReadInt32();
                    break;
                default:
                    // Unknown field numbers are stored rather than skipped, so that WriteShowDlg
                    // can hand them back through AppendExtensionData.
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        // A message with no fields, which is zero bytes, still yields a fresh instance with
        // default values instead of null.
        if (msg == null)
        {
            msg = new Msg_RC_ShowDlg();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes is_show as varint field 1 with the value 0 or 1. A value of true becomes 0x08 0x01,
    /// and false becomes 0x08 0x00.
    /// </summary>
    private static void WriteShowUi(Msg_RC_ShowUi msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_ShowUi))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_ShowUi), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(msg.is_show, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_ShowUi ReadShowUi(Msg_RC_ShowUi msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_ShowUi();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.is_show = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_ShowUi();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes field 1 only when wall_name is non-null, so a null name leaves no trace on the wire.
    /// is_show is always written as field 2. For example, "ab" with true gives 0x0A 0x02 'a' 'b'
    /// 0x10 0x01.
    /// </summary>
    private static void WriteShowWall(Msg_RC_ShowWall msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_ShowWall))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_ShowWall), msg.GetType());
        }
        string wallName = msg.wall_name;
        if (wallName != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(wallName, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(msg.is_show, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_ShowWall ReadShowWall(Msg_RC_ShowWall msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_ShowWall();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    string wallName = reader.ReadString();
                    // When ReadString yields null, any existing wall_name stays in place. If field
                    // 1 never appears, wall_name keeps its default value or the value it had in a
                    // merged instance.
                    if (wallName != null)
                    {
                        msg.wall_name = wallName;
                    }
                    break;
                case 2:
                    msg.is_show = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_ShowWall();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes count_down_time as varint field 1, and writes it even when it is zero.
    /// </summary>
    private static void WriteStartCountDown(Msg_RC_StartCountDown msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_StartCountDown))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_StartCountDown), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.count_down_time, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_StartCountDown ReadStartCountDown(Msg_RC_StartCountDown msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_StartCountDown();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.count_down_time = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_StartCountDown();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes obj_id and impact_index_id as varint fields 1 and 2, in that order. The reader
    /// switches on each header, so it also accepts the two fields in either order.
    /// </summary>
    private static void WriteStopImpact(Msg_RC_StopImpact msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_StopImpact))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_StopImpact), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.obj_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.impact_index_id, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_StopImpact ReadStopImpact(Msg_RC_StopImpact msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_StopImpact();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.obj_id = reader.ReadInt32();
                    break;
                case 2:
                    msg.impact_index_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_StopImpact();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes hit_count as varint field 1 with no default suppression, so a hit_count of zero still
    /// costs two bytes.
    /// </summary>
    private static void WriteSyncCombatInfo(Msg_RC_SyncCombatInfo msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_SyncCombatInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_SyncCombatInfo), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.hit_count, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_SyncCombatInfo ReadSyncCombatInfo(Msg_RC_SyncCombatInfo msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_SyncCombatInfo();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.hit_count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_SyncCombatInfo();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes five varint fields numbered 1 to 5 in member order. A negative int32 such as -1 is
    /// sign-extended to 64 bits under standard protobuf varint encoding and takes ten bytes.
    /// </summary>
    private static void WriteSyncCombatStatisticInfo(Msg_RC_SyncCombatStatisticInfo msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_SyncCombatStatisticInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_SyncCombatStatisticInfo), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.role_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.kill_hero_count, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.assit_kill_count, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.kill_npc_count, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.dead_count, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_SyncCombatStatisticInfo ReadSyncCombatStatisticInfo(Msg_RC_SyncCombatStatisticInfo msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_SyncCombatStatisticInfo();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.role_id = reader.ReadInt32();
                    break;
                case 2:
                    msg.kill_hero_count = reader.ReadInt32();
                    break;
                case 3:
                    msg.assit_kill_count = reader.ReadInt32();
                    break;
                case 4:
                    msg.kill_npc_count = reader.ReadInt32();
                    break;
                case 5:
                    msg.dead_count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_SyncCombatStatisticInfo();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// FreindUsers go out as repeated field 1 and EnemyUsers as repeated field 2. Every friend
    /// record is written before the first enemy record.
    /// </summary>
    private static void WriteSyncCorpsBattleInfo(Msg_RC_SyncCorpsBattleInfo msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_SyncCorpsBattleInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_SyncCorpsBattleInfo), msg.GetType());
        }
        WriteCorpsBattleUserList(1, msg.FreindUsers, writer);
        WriteCorpsBattleUserList(2, msg.EnemyUsers, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// A null list and an empty list both write nothing, so the reader sees no header for that
    /// field. Each element gets its own header with the length-delimited String wire type, which is
    /// the unpacked repeated form. Three users therefore produce three header, length and body
    /// groups.
    /// </summary>
    private static void WriteCorpsBattleUserList(int fieldNumber, List<MsgCorpsBattleUserInfo> users, ProtoWriter writer)
    {
        if (users == null)
        {
            return;
        }
        foreach (MsgCorpsBattleUserInfo user in users)
        {
            ProtoWriter.WriteFieldHeader(fieldNumber, WireType.String, writer);
            // StartSubItem opens a length-prefixed block for this record. EndSubItem then fills in
            // the length once WriteMsgCorpsBattleUserInfo has written the body.
            SubItemToken token = ProtoWriter.StartSubItem(user, writer);
            WriteMsgCorpsBattleUserInfo(user, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Each time a header for field 1 or field 2 arrives, the helper appends to the matching
    /// existing list. Interleaved headers such as 1, 2, 1 still collect the records into the right
    /// two lists.
    /// </summary>
    private static Msg_RC_SyncCorpsBattleInfo ReadSyncCorpsBattleInfo(Msg_RC_SyncCorpsBattleInfo msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_SyncCorpsBattleInfo();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    ReadCorpsBattleUserList(msg.FreindUsers, reader);
                    break;
                case 2:
                    ReadCorpsBattleUserList(msg.EnemyUsers, reader);
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_SyncCorpsBattleInfo();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Runs just after the caller has consumed a header, so reader.FieldNumber still names field 1
    /// or field 2, and the do-while reads at least one record. TryReadFieldHeader consumes the next
    /// header only when it has the same number. Otherwise it leaves the header for the caller's
    /// loop. With headers 1, 1, 2, the first call reads two users and returns, and the caller's
    /// loop then reads header 2.
    /// </summary>
    private static void ReadCorpsBattleUserList(List<MsgCorpsBattleUserInfo> users, ProtoReader reader)
    {
        if (users == null)
        {
            users = new List<MsgCorpsBattleUserInfo>();
        }
        int fieldNumber = reader.FieldNumber;
        do
        {
            // Limits the reader to the sub-item's length prefix, so ReadMsgCorpsBattleUserInfo
            // stops at the end of one record instead of running into the next.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Passing null makes the per-record reader build a new instance for each element, so
            // consecutive records never merge into one object.
            MsgCorpsBattleUserInfo user = ReadMsgCorpsBattleUserInfo(null, reader);
            // Closes the length-bounded sub-item and returns the reader to the enclosing message
            // before the next header is examined.
            ProtoReader.EndSubItem(token, reader);
            users.Add(user);
        } while (reader.TryReadFieldHeader(fieldNumber));
    }

    /// <summary>
    /// Writes npc_id and owner_id as varint fields 1 and 2, and writes both even when they are
    /// zero.
    /// </summary>
    private static void WriteSyncNpcOwnerId(Msg_RC_SyncNpcOwnerId msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_SyncNpcOwnerId))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_SyncNpcOwnerId), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.npc_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.owner_id, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_SyncNpcOwnerId ReadSyncNpcOwnerId(Msg_RC_SyncNpcOwnerId msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_SyncNpcOwnerId();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.npc_id = reader.ReadInt32();
                    break;
                case 2:
                    msg.owner_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_SyncNpcOwnerId();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes role_id, hp, np and state as varint fields 1 to 4. The field numbers must match the
    /// cases in ReadSyncProperty for the values to land in the same members.
    /// </summary>
    private static void WriteSyncProperty(Msg_RC_SyncProperty msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_SyncProperty))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_SyncProperty), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.role_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.hp, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.np, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.state, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_SyncProperty ReadSyncProperty(Msg_RC_SyncProperty msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_SyncProperty();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.role_id = reader.ReadInt32();
                    break;
                case 2:
                    msg.hp = reader.ReadInt32();
                    break;
                case 3:
                    msg.np = reader.ReadInt32();
                    break;
                case 4:
                    msg.state = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_SyncProperty();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// obj_id is a varint, and the two coefficients are Fixed32: four little-endian IEEE
    /// single-precision bytes each. For example, hpmax_coefficient 1.0f is written as header 0x15,
    /// which is (2 &lt;&lt; 3) | 5, followed by 00 00 80 3F.
    /// </summary>
    private static void WriteUpdateCoefficient(Msg_RC_UpdateCoefficient msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Msg_RC_UpdateCoefficient))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_RC_UpdateCoefficient), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.obj_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(msg.hpmax_coefficient, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(msg.mpmax_coefficient, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static Msg_RC_UpdateCoefficient ReadUpdateCoefficient(Msg_RC_UpdateCoefficient msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new Msg_RC_UpdateCoefficient();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.obj_id = reader.ReadInt32();
                    break;
                case 2:
                    // ReadSingle expects the four-byte Fixed32 form that WriteUpdateCoefficient
                    // produces. If one side's wire type changed without the other, the reader
                    // would misread the following bytes.
                    msg.hpmax_coefficient = reader.ReadSingle();
                    break;
                case 3:
                    msg.mpmax_coefficient = reader.ReadSingle();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new Msg_RC_UpdateCoefficient();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }
}
