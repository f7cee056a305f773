/*
 * Converts a group of chat, compound and group-join result messages to and from the protobuf wire
 * format, using hand-written routines on the shared ProtobufSerializer partial class. Each Write
 * method checks the object's exact runtime type and emits its fields in ascending field-number
 * order. For nested list entries it recurses into WriteChatShieldInfoForMsg or WriteItemDataMsg,
 * and it ends by re-emitting stored extension data. Each Read method loops over field headers from
 * a ProtoReader, creates its target on first need and registers it with NoteObject, routes unknown
 * fields into extension data, and hands nested entries to ReadChatShieldInfoForMsg or
 * ReadItemDataMsg. Sub-message boundaries on both sides depend on matched StartSubItem and
 * EndSubItem calls.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Reads a Msg_LC_ChatRoleInfoReturn body into the object passed in, or into a new one when obj
    /// is null; that object is created the first time any field, known or unknown, arrives. Fields
    /// 1 to 7 map to the target guid, nickname, level, power, shield flag, online flag and hero id.
    /// A repeated field overwrites the earlier value, so the last occurrence wins, and the result
    /// is never null, even for an empty body.
    /// </summary>
    private static SyleDor.Msg_LC_ChatRoleInfoReturn ReadMsg_LC_ChatRoleInfoReturn(SyleDor.Msg_LC_ChatRoleInfoReturn obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields 0 once the current message or sub-message is exhausted, which
        // ends the loop; any positive value is a field number for the switch to dispatch on.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                        // The new instance is registered with the reader before any field is
                        // stored on it, the same create-then-NoteObject step that every case below
                        // repeats.
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    // Field 1 is read as an unsigned 64-bit varint; a guid of 0 on the wire ends
                    // up stored as 0, the same as when the field is absent from a fresh object.
                    ulong num2 = reader.ReadUInt64();
                    obj.m_TargetGuid = num2;
                    continue;

                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    string text = reader.ReadString();
                    // A null from ReadString leaves the existing nickname untouched rather than
                    // overwriting it with null.
                    if (text != null)
                    {
                        obj.m_TargetNickName = text;
                    }
                    continue;

                case 3:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    // One int local is reused for fields 3, 4 and 7; each value is stored at once,
                    // so the reuse carries nothing from one field to the next.
                    int num3 = reader.ReadInt32();
                    obj.m_TargetLevel = num3;
                    continue;

                case 4:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    num3 = reader.ReadInt32();
                    obj.m_TargetPower = num3;
                    continue;

                case 5:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    // ReadBoolean supplies the flag directly, and the same local is reused for
                    // field 6.
                    bool flag = reader.ReadBoolean();
                    obj.m_IsShield = flag;
                    continue;

                case 6:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    flag = reader.ReadBoolean();
                    obj.m_IsOnline = flag;
                    continue;

                case 7:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    num3 = reader.ReadInt32();
                    obj.m_HeroId = num3;
                    continue;
            }
            // Reached only for field numbers outside 1 to 7. The object is still created if needed
            // so the unknown field has somewhere to be kept.
            if (obj == null)
            {
                SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            // Unknown fields are kept as extension data on obj, so a writer that calls
            // AppendExtensionData can emit them again later.
            reader.AppendExtensionData(obj);
        }
        // Covers an empty body, where the loop never ran: callers still get a fresh, registered
        // instance with default field values instead of null.
        if (obj == null)
        {
            SyleDor.Msg_LC_ChatRoleInfoReturn note = new SyleDor.Msg_LC_ChatRoleInfoReturn();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes the shield list as repeated field 1, one length-delimited sub-message per entry. A
    /// null list writes no field 1 at all, and on the wire an empty list looks the same.
    /// </summary>
    private static void WriteMsg_LC_ChatShieldListReturn(SyleDor.Msg_LC_ChatShieldListReturn obj, ProtoWriter writer)
    {
        // Only the exact declared type passes; a derived instance is handed to
        // ThrowUnexpectedSubtype, since only this type's own members are written here.
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_ChatShieldListReturn))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatShieldListReturn), type);
        }
        // The list is read into a local once, so the null check and the enumeration both work on
        // the same instance.
        List<SyleDor.ChatShieldInfoForMsg> m_ShieldInfoList = obj.m_ShieldInfoList;
        if (m_ShieldInfoList != null)
        {
            List<SyleDor.ChatShieldInfoForMsg>.Enumerator enumerator = m_ShieldInfoList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SyleDor.ChatShieldInfoForMsg current = enumerator.Current;
                // Header for field 1 with the length-delimited wire type; by the protobuf tag rule
                // this is (1 << 3) | 2, which is 10.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the writer can prefix
                // each entry with its byte length. Every StartSubItem must be closed with its own
                // token's EndSubItem, or the output that follows is misframed.
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                WriteChatShieldInfoForMsg(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Re-emits any unknown fields captured when obj was read, placing them after the known
        // fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a Msg_LC_ChatShieldListReturn whose only known field, 1, is a repeated nested
    /// ChatShieldInfoForMsg. Any other field becomes extension data, and an empty body still yields
    /// a non-null object.
    /// </summary>
    private static SyleDor.Msg_LC_ChatShieldListReturn ReadMsg_LC_ChatShieldListReturn(SyleDor.Msg_LC_ChatShieldListReturn obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SyleDor.Msg_LC_ChatShieldListReturn note = new SyleDor.Msg_LC_ChatShieldListReturn();
                            ProtoReader.NoteObject(note, reader);
                            obj = note;
                        }
                        // Entries are appended to the list already on obj, so entries present
                        // before the read are kept; when obj has no list, a local one is started
                        // for this run of entries.
                        List<SyleDor.ChatShieldInfoForMsg> m_ShieldInfoList = obj.m_ShieldInfoList;
                        if (m_ShieldInfoList == null)
                        {
                            m_ShieldInfoList = new List<SyleDor.ChatShieldInfoForMsg>();
                        }
                        // The field number is captured so the loop below keeps consuming entries
                        // only while the next header repeats that same number.
                        int fieldNumber = reader.FieldNumber;
                        // The first entry's header was already consumed by the outer loop, so the
                        // do-while reads at least one entry. For three consecutive field 1
                        // entries, TryReadFieldHeader succeeds twice and then returns false. A
                        // header for a different field is left for the outer ReadFieldHeader to
                        // handle.
                        do
                        {
                            List<SyleDor.ChatShieldInfoForMsg> obj2 = m_ShieldInfoList;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Null is passed as the target, so no existing entry is refilled by
                            // the nested reader.
                            SyleDor.ChatShieldInfoForMsg item = ReadChatShieldInfoForMsg(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // The entry is added only after EndSubItem has closed its sub-message,
                            // so a nested read that fails part-way adds nothing.
                            obj2.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_ChatShieldListReturn note = new SyleDor.Msg_LC_ChatShieldListReturn();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty body, which the writer produces for a null or empty list, still returns a new
        // registered instance here.
        if (obj == null)
        {
            SyleDor.Msg_LC_ChatShieldListReturn note = new SyleDor.Msg_LC_ChatShieldListReturn();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes Msg_LC_ChatStatus. Field 1 is written every time, even when m_Result is 0, unlike the
    /// zero-skipping writer for Msg_LC_ChatWorldResult.
    /// </summary>
    private static void WriteMsg_LC_ChatStatus(SyleDor.Msg_LC_ChatStatus obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_ChatStatus))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatStatus), type);
        }
        int num = obj.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteInt32 emits a varint; under protobuf's int32 encoding a negative m_Result is
        // sign-extended, so -1 takes ten bytes on the wire while 1 takes one.
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Msg_LC_ChatStatus. Field 1 sets m_Result, with the last occurrence winning, and other
    /// fields become extension data. An empty body returns a new instance whose m_Result keeps its
    /// default.
    /// </summary>
    private static SyleDor.Msg_LC_ChatStatus ReadMsg_LC_ChatStatus(SyleDor.Msg_LC_ChatStatus obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SyleDor.Msg_LC_ChatStatus note = new SyleDor.Msg_LC_ChatStatus();
                            ProtoReader.NoteObject(note, reader);
                            obj = note;
                        }
                        int num2 = reader.ReadInt32();
                        obj.m_Result = num2;
                        continue;
                    }
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_ChatStatus note = new SyleDor.Msg_LC_ChatStatus();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            SyleDor.Msg_LC_ChatStatus note = new SyleDor.Msg_LC_ChatStatus();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes Msg_LC_ChatWorldResult and omits fields that hold default values: a zero guid, hero
    /// id or VIP level and a null or empty nickname are skipped. The matching reader then leaves
    /// those members at whatever the target already holds.
    /// </summary>
    private static void WriteMsg_LC_ChatWorldResult(SyleDor.Msg_LC_ChatWorldResult obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_ChatWorldResult))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatWorldResult), type);
        }
        // Example: an m_SenderGuid of 0 writes nothing, while 42 writes the field 1 varint header
        // followed by the single byte 42.
        ulong num = obj.m_SenderGuid;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(num, writer);
        }
        string text = obj.m_SenderNickName;
        // Both null and empty nicknames are skipped here.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        int m_SenderHeroId = obj.m_SenderHeroId;
        if (m_SenderHeroId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(m_SenderHeroId, writer);
        }
        // m_Content is tested only for null, so an empty string is still written as field 4 with
        // length 0, whereas an empty nickname is omitted.
        text = obj.m_Content;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        // The VIP level follows the same zero-skip rule as the hero id.
        int m_SenderVipLevel = obj.m_SenderVipLevel;
        if (m_SenderVipLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(m_SenderVipLevel, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Msg_LC_ChatWorldResult fields 1 to 5 into sender guid, nickname, hero id, content and
    /// VIP level. Fields absent from the body, such as those the writer skipped as defaults, keep
    /// the object's current values.
    /// </summary>
    private static SyleDor.Msg_LC_ChatWorldResult ReadMsg_LC_ChatWorldResult(SyleDor.Msg_LC_ChatWorldResult obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatWorldResult note = new SyleDor.Msg_LC_ChatWorldResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    ulong num2 = reader.ReadUInt64();
                    obj.m_SenderGuid = num2;
                    continue;

                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatWorldResult note = new SyleDor.Msg_LC_ChatWorldResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.m_SenderNickName = text;
                    }
                    continue;

                case 3:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatWorldResult note = new SyleDor.Msg_LC_ChatWorldResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    int num3 = reader.ReadInt32();
                    obj.m_SenderHeroId = num3;
                    continue;

                case 4:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatWorldResult note = new SyleDor.Msg_LC_ChatWorldResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    // The string local from field 2 is reused; as with the nickname, a null read
                    // leaves m_Content as it was.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.m_Content = text;
                    }
                    continue;

                case 5:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ChatWorldResult note = new SyleDor.Msg_LC_ChatWorldResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    num3 = reader.ReadInt32();
                    obj.m_SenderVipLevel = num3;
                    continue;
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_ChatWorldResult note = new SyleDor.Msg_LC_ChatWorldResult();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty body, which the writer produces when every field is default and no extension
        // data exists, still returns a new Msg_LC_ChatWorldResult here.
        if (obj == null)
        {
            SyleDor.Msg_LC_ChatWorldResult note = new SyleDor.Msg_LC_ChatWorldResult();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes all three ints of Msg_LC_CompoundEquipResult unconditionally, in field order 1, 2, 3,
    /// reusing one local for each value.
    /// </summary>
    private static void WriteMsg_LC_CompoundEquipResult(SyleDor.Msg_LC_CompoundEquipResult obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_CompoundEquipResult))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_CompoundEquipResult), type);
        }
        int num = obj.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        num = obj.m_PartId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        num = obj.m_ItemId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Msg_LC_CompoundEquipResult: fields 1, 2 and 3 set m_Result, m_PartId and m_ItemId. Any
    /// other field goes to extension data, and an empty body still returns an instance.
    /// </summary>
    private static SyleDor.Msg_LC_CompoundEquipResult ReadMsg_LC_CompoundEquipResult(SyleDor.Msg_LC_CompoundEquipResult obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundEquipResult note = new SyleDor.Msg_LC_CompoundEquipResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    int num2 = reader.ReadInt32();
                    obj.m_Result = num2;
                    continue;

                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundEquipResult note = new SyleDor.Msg_LC_CompoundEquipResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_PartId = num2;
                    continue;

                case 3:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundEquipResult note = new SyleDor.Msg_LC_CompoundEquipResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_ItemId = num2;
                    continue;
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_CompoundEquipResult note = new SyleDor.Msg_LC_CompoundEquipResult();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            SyleDor.Msg_LC_CompoundEquipResult note = new SyleDor.Msg_LC_CompoundEquipResult();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes Msg_LC_CompoundGem: OperateResult always goes out as field 1, then each bag item goes
    /// out as its own field 2 sub-message, in list order.
    /// </summary>
    private static void WriteMsg_LC_CompoundGem(SyleDor.Msg_LC_CompoundGem obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_CompoundGem))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_CompoundGem), type);
        }
        int operateResult = obj.OperateResult;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(operateResult, writer);
        // A null m_BagItems writes nothing for field 2, so the reader sees no entries.
        List<SyleDor.ItemDataMsg> m_BagItems = obj.m_BagItems;
        if (m_BagItems != null)
        {
            List<SyleDor.ItemDataMsg>.Enumerator enumerator = m_BagItems.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SyleDor.ItemDataMsg current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                WriteItemDataMsg(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Msg_LC_CompoundGem, with field 1 as OperateResult and field 2 as a repeated
    /// ItemDataMsg read in runs by the do-while below.
    /// </summary>
    private static SyleDor.Msg_LC_CompoundGem ReadMsg_LC_CompoundGem(SyleDor.Msg_LC_CompoundGem obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundGem note = new SyleDor.Msg_LC_CompoundGem();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    int operateResult = reader.ReadInt32();
                    obj.OperateResult = operateResult;
                    continue;

                case 2:
                    {
                        if (obj == null)
                        {
                            SyleDor.Msg_LC_CompoundGem note = new SyleDor.Msg_LC_CompoundGem();
                            ProtoReader.NoteObject(note, reader);
                            obj = note;
                        }
                        List<SyleDor.ItemDataMsg> m_BagItems = obj.m_BagItems;
                        if (m_BagItems == null)
                        {
                            m_BagItems = new List<SyleDor.ItemDataMsg>();
                        }
                        // Same run-reading as the shield list: consecutive field 2 headers are
                        // consumed by TryReadFieldHeader. A field 2 that reappears after some
                        // other field starts a new run, appending to obj's list when obj already
                        // has one.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<SyleDor.ItemDataMsg> obj2 = m_BagItems;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            SyleDor.ItemDataMsg item = ReadItemDataMsg(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            obj2.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_CompoundGem note = new SyleDor.Msg_LC_CompoundGem();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            SyleDor.Msg_LC_CompoundGem note = new SyleDor.Msg_LC_CompoundGem();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes Msg_LC_CompoundMagic as OperateResult (1), CompMagicId (2), each bag item as a field
    /// 3 sub-message, then Money (4). The three ints are written even when zero.
    /// </summary>
    private static void WriteMsg_LC_CompoundMagic(SyleDor.Msg_LC_CompoundMagic obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_CompoundMagic))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_CompoundMagic), type);
        }
        int operateResult = obj.OperateResult;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(operateResult, writer);
        int compMagicId = obj.CompMagicId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(compMagicId, writer);
        List<SyleDor.ItemDataMsg> m_BagItems = obj.m_BagItems;
        if (m_BagItems != null)
        {
            List<SyleDor.ItemDataMsg>.Enumerator enumerator = m_BagItems.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SyleDor.ItemDataMsg current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                WriteItemDataMsg(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Money is written after the list so that field numbers stay ascending on the wire.
        int money = obj.Money;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(money, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Msg_LC_CompoundMagic. One int local serves fields 1, 2 and 4, and field 3 entries are
    /// gathered in runs like the other repeated fields.
    /// </summary>
    private static SyleDor.Msg_LC_CompoundMagic ReadMsg_LC_CompoundMagic(SyleDor.Msg_LC_CompoundMagic obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundMagic note = new SyleDor.Msg_LC_CompoundMagic();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    int operateResult = reader.ReadInt32();
                    obj.OperateResult = operateResult;
                    continue;

                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundMagic note = new SyleDor.Msg_LC_CompoundMagic();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    operateResult = reader.ReadInt32();
                    obj.CompMagicId = operateResult;
                    continue;

                case 3:
                    {
                        if (obj == null)
                        {
                            SyleDor.Msg_LC_CompoundMagic note = new SyleDor.Msg_LC_CompoundMagic();
                            ProtoReader.NoteObject(note, reader);
                            obj = note;
                        }
                        List<SyleDor.ItemDataMsg> m_BagItems = obj.m_BagItems;
                        if (m_BagItems == null)
                        {
                            m_BagItems = new List<SyleDor.ItemDataMsg>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<SyleDor.ItemDataMsg> obj2 = m_BagItems;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            SyleDor.ItemDataMsg item = ReadItemDataMsg(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            obj2.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }

                // The switch accepts fields in any order, so Money is handled the same whether it
                // arrives before or after the bag items.
                case 4:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundMagic note = new SyleDor.Msg_LC_CompoundMagic();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    operateResult = reader.ReadInt32();
                    obj.Money = operateResult;
                    continue;
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_CompoundMagic note = new SyleDor.Msg_LC_CompoundMagic();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            SyleDor.Msg_LC_CompoundMagic note = new SyleDor.Msg_LC_CompoundMagic();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes Msg_LC_CompoundPartnerResult: m_ResultCode as field 1 and m_PartnerId as field 2,
    /// both emitted even when zero.
    /// </summary>
    private static void WriteMsg_LC_CompoundPartnerResult(SyleDor.Msg_LC_CompoundPartnerResult obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_CompoundPartnerResult))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_CompoundPartnerResult), type);
        }
        int num = obj.m_ResultCode;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        num = obj.m_PartnerId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Msg_LC_CompoundPartnerResult. Fields 1 and 2 set m_ResultCode and m_PartnerId, other
    /// fields become extension data, and an empty body yields a new default instance.
    /// </summary>
    private static SyleDor.Msg_LC_CompoundPartnerResult ReadMsg_LC_CompoundPartnerResult(SyleDor.Msg_LC_CompoundPartnerResult obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundPartnerResult note = new SyleDor.Msg_LC_CompoundPartnerResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    int num2 = reader.ReadInt32();
                    obj.m_ResultCode = num2;
                    continue;

                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_CompoundPartnerResult note = new SyleDor.Msg_LC_CompoundPartnerResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_PartnerId = num2;
                    continue;
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_CompoundPartnerResult note = new SyleDor.Msg_LC_CompoundPartnerResult();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            SyleDor.Msg_LC_CompoundPartnerResult note = new SyleDor.Msg_LC_CompoundPartnerResult();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes Msg_LC_ConfirmJoinGroupResult. m_Result is always written as field 1, while m_Nick
    /// goes out as field 2 only when it is neither null nor empty.
    /// </summary>
    private static void WriteMsg_LC_ConfirmJoinGroupResult(SyleDor.Msg_LC_ConfirmJoinGroupResult obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_ConfirmJoinGroupResult))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ConfirmJoinGroupResult), type);
        }
        int num = obj.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        string text = obj.m_Nick;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads Msg_LC_ConfirmJoinGroupResult. When field 2 is absent, as it is for the empty nickname
    /// the writer omits, m_Nick keeps its existing value.
    /// </summary>
    private static SyleDor.Msg_LC_ConfirmJoinGroupResult ReadMsg_LC_ConfirmJoinGroupResult(SyleDor.Msg_LC_ConfirmJoinGroupResult obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ConfirmJoinGroupResult note = new SyleDor.Msg_LC_ConfirmJoinGroupResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    int num2 = reader.ReadInt32();
                    obj.m_Result = num2;
                    continue;

                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_ConfirmJoinGroupResult note = new SyleDor.Msg_LC_ConfirmJoinGroupResult();
                        ProtoReader.NoteObject(note, reader);
                        obj = note;
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.m_Nick = text;
                    }
                    continue;
            }
            if (obj == null)
            {
                SyleDor.Msg_LC_ConfirmJoinGroupResult note = new SyleDor.Msg_LC_ConfirmJoinGroupResult();
                ProtoReader.NoteObject(note, reader);
                obj = note;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            SyleDor.Msg_LC_ConfirmJoinGroupResult note = new SyleDor.Msg_LC_ConfirmJoinGroupResult();
            ProtoReader.NoteObject(note, reader);
            obj = note;
        }
        return obj;
    }

    /// <summary>
    /// Writes Msg_LC_CorpsSignIn with m_Stamina as field 1 and m_CorpsSignInState as field 2, both
    /// written even at 0 or false.
    /// </summary>
    private static void WriteMsg_LC_CorpsSignIn(SyleDor.Msg_LC_CorpsSignIn obj, ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(SyleDor.Msg_LC_CorpsSignIn))
        {
            ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_CorpsSignIn), type);
        }
        int num = obj.m_Stamina;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        bool flag = obj.m_CorpsSignInState;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // Per protobuf's bool encoding, the flag goes out as a one-byte varint, 1 for true and 0
        // for false.
        ProtoWriter.WriteBoolean(flag, writer);
        // Extension data comes last, after both known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
