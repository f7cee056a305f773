/*
 * Converts a group of sync messages to and from protobuf wire format on a protobuf-net TypeModel,
 * with one Write method and one Read method per message type. Each writer first rejects any
 * instance whose runtime type is not exactly the declared type. It then emits the known fields in
 * ascending field-number order and finishes by appending the extension data held on the message.
 * Each reader loops over field headers, creates the target object the first time it needs one and
 * registers it with NoteObject, sends unrecognised field numbers into extension data, and never
 * returns null. Nested lists become repeated length-delimited sub-items, and each element is
 * handled by its own type's Write or Read method between StartSubItem and EndSubItem.
 */
using System;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the operation result. Field 1 is always written, even when it is zero. Fields 2 to 4
    /// are left out when they hold their default, so a reader sees them as absent rather than as
    /// explicit empty or zero values.
    /// </summary>
    private static void WriteSyncCorpsOpResult(SyleDor.Msg_LC_SyncCorpsOpResult message, ProtoBuf.ProtoWriter writer)
    {
        // Compares exact runtime types, so an instance of any subclass throws here instead of
        // being written with only the base fields.
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncCorpsOpResult)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncCorpsOpResult), message.GetType());
        }
        int result = message.m_Result;
        // The header byte is (1 << 3) | 0 = 8, so a result of 0 still costs two bytes: 8, then 0.
        // A negative result is encoded as a ten-byte varint, as protobuf does for negative int32
        // values.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        {
            string nickname = message.m_Nickname;
            // Null and empty nicknames are both skipped, so the reader cannot tell them apart, and
            // a message read back keeps its prior or default m_Nickname.
            if (((nickname == null)))
            {
            }
            else
            {
                if ((nickname == ""))
                {
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(nickname, writer);
                }
            }
        }
        {
            int gold = message.m_Gold;
            // Zero gold writes nothing, so reading the message back leaves m_Gold at whatever the
            // target instance already held.
            if ((gold == 0))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
            }
        }
        {
            int goldCash = message.m_GoldCash;
            // Same zero-skip rule as gold. For example, gold 5 with goldCash 0 produces field 3
            // only.
            if ((goldCash == 0))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(goldCash, writer);
            }
        }
        // Extension data goes out after field 4, so fields with no member here still travel back
        // out with the message.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads fields into message and creates a new instance when it is null. Passing an existing
    /// instance merges into it: only the fields present in the stream are overwritten, and the rest
    /// keep their values.
    /// </summary>
    private static SyleDor.Msg_LC_SyncCorpsOpResult ReadSyncCorpsOpResult(SyleDor.Msg_LC_SyncCorpsOpResult message, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 or less at the end of the current message or sub-item, which
        // ends the loop. Fields may arrive in any order, and a scalar field that appears twice
        // ends with the later value.
        while (((fieldNumber = reader.ReadFieldHeader()) > 0))
        {
            int value;
            if ((fieldNumber == 1))
            {
                // Creation waits until a field is actually seen. NoteObject registers the new
                // instance with the reader before any field is stored on it.
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncCorpsOpResult created = new SyleDor.Msg_LC_SyncCorpsOpResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_Result = value;
            }
            else
            {
                if ((fieldNumber == 2))
                {
                    if ((message == null))
                    {
                        SyleDor.Msg_LC_SyncCorpsOpResult created = new SyleDor.Msg_LC_SyncCorpsOpResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    string nickname = reader.ReadString();
                    // A null from ReadString is not stored, so m_Nickname keeps its previous
                    // value.
                    if (((nickname == null)))
                    {
                    }
                    else
                    {
                        message.m_Nickname = nickname;
                    }
                }
                else
                {
                    if ((fieldNumber == 3))
                    {
                        if ((message == null))
                        {
                            SyleDor.Msg_LC_SyncCorpsOpResult created = new SyleDor.Msg_LC_SyncCorpsOpResult();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        value = reader.ReadInt32();
                        message.m_Gold = value;
                    }
                    else
                    {
                        if ((fieldNumber == 4))
                        {
                            if ((message == null))
                            {
                                SyleDor.Msg_LC_SyncCorpsOpResult created = new SyleDor.Msg_LC_SyncCorpsOpResult();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            value = reader.ReadInt32();
                            message.m_GoldCash = value;
                        }
                        else
                        {
                            // Any field number other than 1 to 4 arrives here and is kept as
                            // extension data on the message, to be written again after the known
                            // fields.
                            if ((message == null))
                            {
                                SyleDor.Msg_LC_SyncCorpsOpResult created = new SyleDor.Msg_LC_SyncCorpsOpResult();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            reader.AppendExtensionData(message);
                        }
                    }
                }
            }
        }
        // An empty stream, such as a zero-length sub-item, yields no fields, so the object is
        // created here and callers never receive null.
        if ((message == null))
        {
            SyleDor.Msg_LC_SyncCorpsOpResult created = new SyleDor.Msg_LC_SyncCorpsOpResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the star sync. m_Start and m_Count are always written, and the m_Star entries follow
    /// as repeated field 3, one sub-item per entry, in list order.
    /// </summary>
    private static void WriteSyncCorpsStar(SyleDor.Msg_LC_SyncCorpsStar message, ProtoBuf.ProtoWriter writer)
    {
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncCorpsStar)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncCorpsStar), message.GetType());
        }
        // Both counters are written even when zero, so a reader always gets fields 1 and 2.
        int start = message.m_Start;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(start, writer);
        int count = message.m_Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        {
            System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo> list = message.m_Star;
            // A null list and an empty list both write nothing for field 3, so the two cases read
            // back the same.
            if (((list == null)))
            {
            }
            else
            {
                System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SyleDor.Msg_LC_SyncCorpsInfo item = ((SyleDor.Msg_LC_SyncCorpsInfo)(enumerator.Current));
                    {
                        // Wire type String means length-delimited: header (3 << 3) | 2 = 26, then
                        // a length, then the element bytes. StartSubItem and EndSubItem must stay
                        // paired around the nested write, because the token is what lets the
                        // writer complete the element's length.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        WriteSyncCorpsInfo(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the star sync. Scalar fields overwrite, and field 3 adds one decoded
    /// Msg_LC_SyncCorpsInfo per sub-item.
    /// </summary>
    private static SyleDor.Msg_LC_SyncCorpsStar ReadSyncCorpsStar(SyleDor.Msg_LC_SyncCorpsStar message, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0))
        {
            int value;
            if ((fieldNumber == 1))
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncCorpsStar created = new SyleDor.Msg_LC_SyncCorpsStar();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_Start = value;
            }
            else
            {
                if ((fieldNumber == 2))
                {
                    if ((message == null))
                    {
                        SyleDor.Msg_LC_SyncCorpsStar created = new SyleDor.Msg_LC_SyncCorpsStar();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.m_Count = value;
                }
                else
                {
                    if ((fieldNumber == 3))
                    {
                        if ((message == null))
                        {
                            SyleDor.Msg_LC_SyncCorpsStar created = new SyleDor.Msg_LC_SyncCorpsStar();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // When m_Star already holds a list, new entries are appended after the
                        // existing ones instead of replacing them.
                        System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo> list = message.m_Star;
                        if (((list == null)))
                        {
                            list = new System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo>();
                        }
                        // The int local is reused to hold the current field number, 3, for the
                        // repeat test below.
                        value = reader.FieldNumber;
                        // This is a do-while because ReadFieldHeader has already consumed the
                        // first element's header. TryReadFieldHeader consumes the next header only
                        // if it is also field 3, so a run of consecutive elements is read in one
                        // pass. An element that comes after some other field is picked up on a
                        // later turn of the outer loop.
                        do
                        {
                            System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo> target = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Null is passed so that ReadSyncCorpsInfo builds a new object for
                            // every element. EndSubItem then returns the reader to the enclosing
                            // message.
                            SyleDor.Msg_LC_SyncCorpsInfo item = ReadSyncCorpsInfo(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        }
                        while (reader.TryReadFieldHeader(value));
                    }
                    else
                    {
                        if ((message == null))
                        {
                            SyleDor.Msg_LC_SyncCorpsStar created = new SyleDor.Msg_LC_SyncCorpsStar();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                    }
                }
            }
        }
        // Reached with message still null only when the stream had no fields at all.
        if ((message == null))
        {
            SyleDor.Msg_LC_SyncCorpsStar created = new SyleDor.Msg_LC_SyncCorpsStar();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Both fields are always written, including a zero Guid or Score. Guid is an unsigned 64-bit
    /// varint, so values up to 127 take one byte and the largest value takes ten.
    /// </summary>
    private static void WriteSyncFightingScore(SyleDor.Msg_LC_SyncFightingScore message, ProtoBuf.ProtoWriter writer)
    {
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncFightingScore)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncFightingScore), message.GetType());
        }
        ulong guid = message.Guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(guid, writer);
        int score = message.Score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(score, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    private static SyleDor.Msg_LC_SyncFightingScore ReadSyncFightingScore(SyleDor.Msg_LC_SyncFightingScore message, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The same merge rules as the other readers apply: absent fields leave the target
        // unchanged.
        while (((fieldNumber = reader.ReadFieldHeader()) > 0))
        {
            int value;
            if ((fieldNumber == 1))
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncFightingScore created = new SyleDor.Msg_LC_SyncFightingScore();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ReadUInt64 matches the unsigned varint that WriteSyncFightingScore emits for
                // field 1.
                ulong guid = reader.ReadUInt64();
                message.Guid = guid;
            }
            else
            {
                if ((fieldNumber == 2))
                {
                    if ((message == null))
                    {
                        SyleDor.Msg_LC_SyncFightingScore created = new SyleDor.Msg_LC_SyncFightingScore();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.Score = value;
                }
                else
                {
                    // Unknown field numbers are kept as extension data rather than dropped.
                    if ((message == null))
                    {
                        SyleDor.Msg_LC_SyncFightingScore created = new SyleDor.Msg_LC_SyncFightingScore();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                }
            }
        }
        if ((message == null))
        {
            SyleDor.Msg_LC_SyncFightingScore created = new SyleDor.Msg_LC_SyncFightingScore();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the friend list as repeated field 1. Each entry is a length-delimited sub-item
    /// produced by WriteFriendInfoForMsg, in list order.
    /// </summary>
    private static void WriteSyncFriendList(SyleDor.Msg_LC_SyncFriendList message, ProtoBuf.ProtoWriter writer)
    {
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncFriendList)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncFriendList), message.GetType());
        }
        {
            System.Collections.Generic.List<SyleDor.FriendInfoForMsg> list = message.m_FriendInfo;
            // A null list and an empty list both produce a message with no known fields.
            if (((list == null)))
            {
            }
            else
            {
                System.Collections.Generic.List<SyleDor.FriendInfoForMsg>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SyleDor.FriendInfoForMsg item = ((SyleDor.FriendInfoForMsg)(enumerator.Current));
                    {
                        // Each friend entry starts with header (1 << 3) | 2 = 10.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        WriteFriendInfoForMsg(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads repeated field 1 into FriendInfoForMsg entries. When m_FriendInfo already holds a
    /// list, new entries are appended to it.
    /// </summary>
    private static SyleDor.Msg_LC_SyncFriendList ReadSyncFriendList(SyleDor.Msg_LC_SyncFriendList message, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0))
        {
            if ((fieldNumber == 1))
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncFriendList created = new SyleDor.Msg_LC_SyncFriendList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<SyleDor.FriendInfoForMsg> list = message.m_FriendInfo;
                if (((list == null)))
                {
                    list = new System.Collections.Generic.List<SyleDor.FriendInfoForMsg>();
                }
                // fieldNumber is overwritten with the current field, 1, only for the repeat test.
                // The outer loop assigns it again from ReadFieldHeader before the next dispatch.
                fieldNumber = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<SyleDor.FriendInfoForMsg> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element starts from null, so ReadFriendInfoForMsg creates a fresh
                    // entry.
                    SyleDor.FriendInfoForMsg item = ReadFriendInfoForMsg(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncFriendList created = new SyleDor.Msg_LC_SyncFriendList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        }
        // Ensures a non-null result for a stream that contains no fields.
        if ((message == null))
        {
            SyleDor.Msg_LC_SyncFriendList created = new SyleDor.Msg_LC_SyncFriendList();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the gem sync as repeated field 1 of GemData sub-items. Each GemData in turn holds
    /// sub-items of its own, so the result is two levels of nesting.
    /// </summary>
    private static void WriteSyncGems(SyleDor.Msg_LC_SyncGems message, ProtoBuf.ProtoWriter writer)
    {
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncGems)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGems), message.GetType());
        }
        {
            System.Collections.Generic.List<SyleDor.Msg_LC_SyncGems.GemData> list = message.Gems;
            if (((list == null)))
            {
            }
            else
            {
                System.Collections.Generic.List<SyleDor.Msg_LC_SyncGems.GemData>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SyleDor.Msg_LC_SyncGems.GemData item = ((SyleDor.Msg_LC_SyncGems.GemData)(enumerator.Current));
                    {
                        // Header 10 as for the friend list. WriteGemData writes the inner slot
                        // list inside this sub-item's length.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        WriteGemData(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads repeated GemData sub-items. Each one is handed to ReadGemData, which reads its own
    /// slot list until its sub-item ends.
    /// </summary>
    private static SyleDor.Msg_LC_SyncGems ReadSyncGems(SyleDor.Msg_LC_SyncGems message, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0))
        {
            if ((fieldNumber == 1))
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncGems created = new SyleDor.Msg_LC_SyncGems();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<SyleDor.Msg_LC_SyncGems.GemData> list = message.Gems;
                if (((list == null)))
                {
                    list = new System.Collections.Generic.List<SyleDor.Msg_LC_SyncGems.GemData>();
                }
                // fieldNumber is used as the repeat key, 1, for the TryReadFieldHeader check.
                fieldNumber = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<SyleDor.Msg_LC_SyncGems.GemData> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The sub-item bounds limit ReadGemData to this element's bytes, so its inner
                    // field 1 headers cannot be confused with the outer list's field 1.
                    SyleDor.Msg_LC_SyncGems.GemData item = ReadGemData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncGems created = new SyleDor.Msg_LC_SyncGems();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        }
        if ((message == null))
        {
            SyleDor.Msg_LC_SyncGems created = new SyleDor.Msg_LC_SyncGems();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes one gem's Slots as repeated field 1 of ItemDataMsg sub-items. The same field number
    /// as the outer gem list is reused because each level has its own field numbering.
    /// </summary>
    private static void WriteGemData(SyleDor.Msg_LC_SyncGems.GemData message, ProtoBuf.ProtoWriter writer)
    {
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncGems.GemData)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGems.GemData), message.GetType());
        }
        {
            System.Collections.Generic.List<SyleDor.ItemDataMsg> list = message.Slots;
            // A gem with no slot list writes an empty body, so its sub-item has length 0.
            if (((list == null)))
            {
            }
            else
            {
                System.Collections.Generic.List<SyleDor.ItemDataMsg>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SyleDor.ItemDataMsg item = ((SyleDor.ItemDataMsg)(enumerator.Current));
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        WriteItemDataMsg(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a gem's slot entries into Slots, appending when a list is already present.
    /// </summary>
    private static SyleDor.Msg_LC_SyncGems.GemData ReadGemData(SyleDor.Msg_LC_SyncGems.GemData message, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0))
        {
            if ((fieldNumber == 1))
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncGems.GemData created = new SyleDor.Msg_LC_SyncGems.GemData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<SyleDor.ItemDataMsg> list = message.Slots;
                if (((list == null)))
                {
                    list = new System.Collections.Generic.List<SyleDor.ItemDataMsg>();
                }
                // Holds field 1 for the repeat check so that consecutive slot entries are read in
                // one pass.
                fieldNumber = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<SyleDor.ItemDataMsg> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // ItemDataMsg elements are decoded by ReadItemDataMsg, and each starts from a
                    // new instance.
                    SyleDor.ItemDataMsg item = ReadItemDataMsg(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncGems.GemData created = new SyleDor.Msg_LC_SyncGems.GemData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        }
        // An empty gem sub-item, length 0, comes back as a new GemData with no slots read.
        if ((message == null))
        {
            SyleDor.Msg_LC_SyncGems.GemData created = new SyleDor.Msg_LC_SyncGems.GemData();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes a single always-present counter as field 1.
    /// </summary>
    private static void WriteSyncGoldTollgateInfo(SyleDor.Msg_LC_SyncGoldTollgateInfo message, ProtoBuf.ProtoWriter writer)
    {
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncGoldTollgateInfo)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGoldTollgateInfo), message.GetType());
        }
        int acceptedCount = message.m_GoldCurAcceptedCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // A count of 0 still writes header 8 and value 0, two bytes in total.
        ProtoBuf.ProtoWriter.WriteInt32(acceptedCount, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads m_GoldCurAcceptedCount from field 1. All other fields go to extension data.
    /// </summary>
    private static SyleDor.Msg_LC_SyncGoldTollgateInfo ReadSyncGoldTollgateInfo(SyleDor.Msg_LC_SyncGoldTollgateInfo message, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0))
        {
            if ((fieldNumber == 1))
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncGoldTollgateInfo created = new SyleDor.Msg_LC_SyncGoldTollgateInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // A later field 1 in the same message replaces this value.
                int acceptedCount = reader.ReadInt32();
                message.m_GoldCurAcceptedCount = acceptedCount;
            }
            else
            {
                if ((message == null))
                {
                    SyleDor.Msg_LC_SyncGoldTollgateInfo created = new SyleDor.Msg_LC_SyncGoldTollgateInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        }
        // Ensures a non-null result for a stream that contains no fields.
        if ((message == null))
        {
            SyleDor.Msg_LC_SyncGoldTollgateInfo created = new SyleDor.Msg_LC_SyncGoldTollgateInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the battle result as fields 1 to 19 in order, the player's values first and then the
    /// enemy's. Every integer and the bool are written even when zero or false. Only field 10 can
    /// be absent.
    /// </summary>
    private static void WriteSyncGowBattleResult(SyleDor.Msg_LC_SyncGowBattleResult message, ProtoBuf.ProtoWriter writer)
    {
        if ((((object)(message.GetType())) != ((object)(typeof(SyleDor.Msg_LC_SyncGowBattleResult)))))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGowBattleResult), message.GetType());
        }
        int result = message.m_Result;
        // A negative value here, as with any of these int32 fields, is written as a ten-byte
        // varint.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int oldGowElo = message.m_OldGowElo;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(oldGowElo, writer);
        int gowElo = message.m_GowElo;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gowElo, writer);
        int oldPoint = message.m_OldPoint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(oldPoint, writer);
        int point = message.m_Point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(point, writer);
        int oldRankId = message.m_OldRankId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(oldRankId, writer);
        int rankId = message.m_RankId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rankId, writer);
        int maxMultiHitCount = message.m_MaxMultiHitCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(maxMultiHitCount, writer);
        int totalDamage = message.m_TotalDamage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(totalDamage, writer);
        {
            string enemyNick = message.m_EnemyNick;
            // Only null is skipped here. An empty enemy nickname is still written as field 10 with
            // length 0, unlike m_Nickname in WriteSyncCorpsOpResult, which also drops empty
            // strings.
            if (((enemyNick == null)))
            {
            }
            else
            {
                // The header (10 << 3) | 2 = 82 fits in one byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(enemyNick, writer);
            }
        }
        int enemyHeroId = message.m_EnemyHeroId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(enemyHeroId, writer);
        int enemyOldGowElo = message.m_EnemyOldGowElo;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(enemyOldGowElo, writer);
        int enemyGowElo = message.m_EnemyGowElo;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(enemyGowElo, writer);
        int enemyOldPoint = message.m_EnemyOldPoint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(enemyOldPoint, writer);
        int enemyPoint = message.m_EnemyPoint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(enemyPoint, writer);
        int enemyMaxMultiHitCount = message.m_EnemyMaxMultiHitCount;
        // From field 16 on, headers no longer fit in seven bits: (16 << 3) | 0 = 128 is written as
        // the two bytes 0x80, 0x01.
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(enemyMaxMultiHitCount, writer);
        int enemyTotalDamage = message.m_EnemyTotalDamage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(enemyTotalDamage, writer);
        int sceneType = message.m_SceneType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(sceneType, writer);
        bool onlyOne = message.m_OnlyOne;
        // The bool is written as a varint 0 or 1 under header (19 << 3) | 0 = 152, which also
        // takes two bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(onlyOne, writer);
        // Extension data is appended after field 19, so unknown fields follow every known one.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
