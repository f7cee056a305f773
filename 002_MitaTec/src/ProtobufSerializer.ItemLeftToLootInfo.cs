/*
 * Converts several SyleDor message types to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter: ItemLeftMsg can be read, LootInfoMsg can be written,
 * and LegacyDataMsg, LootEntityData and LootHistoryData can be both written and read. Each
 * Serialize method first rejects subclasses, then writes fields in ascending field-number order
 * and finishes with any stored extension data. Each Deserialize method loops over field headers
 * until the reader reports the end of the message, creating the target object only when it needs
 * one, and keeps unknown fields as extension data so a later write emits them again. Nested
 * messages link the methods: LootHistoryData's field 3 goes through SerializeLootEntityData and
 * DeserializeLootEntityData inside a length-prefixed sub-item, and LootInfoMsg's field 15 entries
 * go through SerializeLegacyDataMsg.
 */
#pragma warning disable CS1591, CS0612, CS3021
using ProtoBuf.Meta;
public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an ItemLeftMsg, merging into the instance passed in or creating one when it is null.
    /// Field 1 fills ItemGuid as an unsigned 64-bit varint, field 2 fills ItemNum as a 32-bit
    /// varint, and every other field number is kept as extension data. Even an empty message yields
    /// a non-null object.
    /// </summary>
    private static SyleDor.ItemLeftMsg DeserializeItemLeftMsg(SyleDor.ItemLeftMsg value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, so the
        // loop stops there; a field number that appears twice is simply read again, and the later
        // value overwrites the earlier one.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created at the first field rather than up front, so a
                    // caller-supplied instance is filled in place. NoteObject registers the new
                    // instance with the reader as soon as it exists.
                    if (value == null)
                    {
                        value = new SyleDor.ItemLeftMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.ItemGuid = source.ReadUInt64();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new SyleDor.ItemLeftMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.ItemNum = source.ReadInt32();
                    break;
                // Unknown field numbers are not skipped and dropped; AppendExtensionData stores
                // their raw bytes on the object, and the matching writer call replays them, so
                // fields this code does not recognise survive a read-then-write round trip.
                default:
                {
                        if (value == null)
                        {
                                value = new SyleDor.ItemLeftMsg();
                                global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                         source.AppendExtensionData(value);
                         break;
                    }
            }
        }
        // Reached when the stream held no fields at all, for example a zero-length sub-item: a
        // fresh default object is still returned, so callers never receive null.
        if (value == null)
        {
            value = new SyleDor.ItemLeftMsg();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a LegacyDataMsg as up to four varint fields. A zero or false value is left out
    /// entirely, which means a reader sees an absent field and keeps the type's default value for
    /// it.
    /// </summary>
    private static void SerializeLegacyDataMsg(SyleDor.LegacyDataMsg LegacyDataMsg_0, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact LegacyDataMsg type is accepted; a derived instance makes
        // ThrowUnexpectedSubtype throw, because this layout has no way to record which subtype was
        // written.
        if (!ReferenceEquals(LegacyDataMsg_0.GetType(), typeof(SyleDor.LegacyDataMsg)))
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.LegacyDataMsg), LegacyDataMsg_0.GetType());
        // Omitting zero saves bytes: ItemId 7 is written as header byte 0x08 (field 1 shifted left
        // by 3, wire type 0) followed by 0x07, while ItemId 0 writes nothing. A negative int32
        // still goes out as a ten-byte varint.
        if (LegacyDataMsg_0.ItemId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(LegacyDataMsg_0.ItemId, dest);
         }
        if (LegacyDataMsg_0.Level != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(LegacyDataMsg_0.Level, dest);
         }
        if (LegacyDataMsg_0.AppendProperty != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(LegacyDataMsg_0.AppendProperty, dest);
         }
        // WriteBoolean emits the varint 1 for true; because false is skipped by this check, the
        // field is only ever present with value 1.
        if (LegacyDataMsg_0.IsUnlock)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(LegacyDataMsg_0.IsUnlock, dest);
         }
        // Extension data goes after all known fields, so stored unknown fields come out at the end
        // of the message whatever their field numbers are.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(LegacyDataMsg_0, dest);
    }

    /// <summary>
    /// Reads a LegacyDataMsg, the inverse of SerializeLegacyDataMsg: fields 1 to 3 are int32
    /// varints, field 4 is a boolean, and fields may arrive in any order. A field that is absent,
    /// because zero or false was skipped when writing, leaves the object's existing value
    /// untouched.
    /// </summary>
    private static SyleDor.LegacyDataMsg DeserializeLegacyDataMsg(SyleDor.LegacyDataMsg value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new SyleDor.LegacyDataMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.ItemId = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new SyleDor.LegacyDataMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.Level = source.ReadInt32();
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new SyleDor.LegacyDataMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.AppendProperty = source.ReadInt32();
                    break;
                case 4:
                    if (value == null)
                    {
                        value = new SyleDor.LegacyDataMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // ReadBoolean turns any nonzero varint into true, so a sender writing 2
                    // instead of 1 still unlocks.
                    value.IsUnlock = source.ReadBoolean();
                    break;
                default:
                {
                        if (value == null)
                        {
                                value = new SyleDor.LegacyDataMsg();
                                global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                         source.AppendExtensionData(value);
                         break;
                    }
            }
        }
        if (value == null)
        {
            value = new SyleDor.LegacyDataMsg();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a LootEntityData. Unlike SerializeLegacyDataMsg, the scalar fields 1 to 5 and 7 are
    /// written even when zero. Only NickName is skipped, and only when it is null. The two int
    /// lists go out as repeated, unpacked entries.
    /// </summary>
    private static void SerializeLootEntityData (SyleDor.LootEntityData LootEntityData_0, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(LootEntityData_0.GetType(), typeof(SyleDor.LootEntityData)))
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.LootEntityData), LootEntityData_0.GetType());
        // Key and Guid are unsigned 64-bit varints: a value under 128 takes one byte after the
        // 0x08 and 0x10 headers, and the largest ulong takes ten.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(LootEntityData_0.Key, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(LootEntityData_0.Guid, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootEntityData_0.HeroId, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootEntityData_0.Level, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootEntityData_0.FightScore, dest);
        // The check is for null only, so an empty NickName is still written as header 0x32 plus a
        // zero length byte, and a reader then gets an empty string rather than keeping its old
        // value.
        if (LootEntityData_0.NickName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(LootEntityData_0.NickName, dest);
         }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootEntityData_0.UserDamage, dest);
        // Each list element gets its own header (0x40 for field 8), so the list [3, 5] becomes
        // 0x40 0x03 0x40 0x05. A null list and an empty list both write nothing and cannot be told
        // apart by a reader.
        if (LootEntityData_0.DefenseOrder != null)
            {
                foreach (var obj in LootEntityData_0.DefenseOrder)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(obj, dest);
                }
            }
        if (LootEntityData_0.LootOrder != null)
            {
                foreach (var obj in LootEntityData_0.LootOrder)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(obj, dest);
                }
            }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(LootEntityData_0, dest);
    }

    /// <summary>
    /// Reads a LootEntityData field by field into the supplied or a newly created instance. Fields
    /// 8 and 9 accept both the packed encoding and the repeated encoding of int lists, so data from
    /// writers using either style can be read.
    /// </summary>
    private static SyleDor.LootEntityData DeserializeLootEntityData(SyleDor.LootEntityData value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new SyleDor.LootEntityData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.Key = source.ReadUInt64();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new SyleDor.LootEntityData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.Guid = source.ReadUInt64();
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new SyleDor.LootEntityData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.HeroId = source.ReadInt32();
                    break;
                case 4:
                    if (value == null)
                    {
                        value = new SyleDor.LootEntityData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.Level = source.ReadInt32();
                    break;
                case 5:
                    if (value == null)
                    {
                        value = new SyleDor.LootEntityData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.FightScore = source.ReadInt32();
                    break;
                case 6:
                    if (value == null)
                    {
                        value = new SyleDor.LootEntityData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // A null result from ReadString leaves any NickName already on the object in
                    // place; otherwise the read string replaces it.
                    var LootEntityData_0 = source.ReadString();
                    if (LootEntityData_0 != null) value.NickName = LootEntityData_0;
                    break;
                case 7:
                    if (value == null)
                    {
                        value = new SyleDor.LootEntityData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.UserDamage = source.ReadInt32();
                    break;
                case 8:
                    {
                        if (value == null)
                        {
                            value = new SyleDor.LootEntityData();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var DefenseOrder_0 = value.DefenseOrder;
                        if (DefenseOrder_0 == null)
                            DefenseOrder_0 = new global::System.Collections.Generic.List<int>();
                        // Wire type String on this int field means the packed form: one header
                        // (0x42), a byte length, then varints back to back, so [3, 5] arrives as
                        // 0x42 0x02 0x03 0x05. StartSubItem limits reading to that length, and
                        // HasSubValue reports when it is used up.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            var len_23 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                DefenseOrder_0.Add(source.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(len_23, source);
                        }
                        else
                        {
                            // Unpacked form: the header already consumed belongs to the first
                            // element, so one value is read before any check. TryReadFieldHeader
                            // consumes the next header only if it carries the same field number,
                            // gathering a run of consecutive entries in one pass; an entry that
                            // comes after some other field re-enters this case later.
                            do
                            {
                                DefenseOrder_0.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(source.FieldNumber));
                        }
                        break;
                    }
                // Handles LootOrder exactly as case 8 handles DefenseOrder, accepting both the
                // packed form and consecutive unpacked entries under field number 9.
                case 9:
                    {
                        if (value == null)
                        {
                            value = new SyleDor.LootEntityData();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var LootOrder_0 = value.LootOrder;
                        if (LootOrder_0 == null)
                            LootOrder_0 = new global::System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            var len_24 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                LootOrder_0.Add(source.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(len_24, source);
                        }
                        else
                        {
                            do
                            {
                                LootOrder_0.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(source.FieldNumber));
                        }
                        break;
                    }
                default:
                {
                        if (value == null)
                        {
                                value = new SyleDor.LootEntityData();
                                global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                         source.AppendExtensionData(value);
                         break;
                    }
            }
        }
        if (value == null)
        {
            value = new SyleDor.LootEntityData();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a LootHistoryData: DomainType, Booty and IsLootSuccess always go out, even when zero
    /// or false. Looter is written as an embedded LootEntityData message and the two time strings
    /// as strings, each only when non-null.
    /// </summary>
    private static void SerializeLootHistoryData(SyleDor.LootHistoryData LootHistoryData_0, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(LootHistoryData_0.GetType(), typeof(SyleDor.LootHistoryData)))
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.LootHistoryData), LootHistoryData_0.GetType());
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootHistoryData_0.DomainType, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootHistoryData_0.Booty, dest);
        if (LootHistoryData_0.Looter != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // The nested Looter has to be length-prefixed. StartSubItem returns a token that marks
            // where its body starts, and EndSubItem uses the token to fill in the body's length
            // once SerializeLootEntityData has written it. The two calls must stay paired around
            // the nested write.
            var token_0 = global::ProtoBuf.ProtoWriter.StartSubItem(LootHistoryData_0.Looter, dest);
            SerializeLootEntityData(LootHistoryData_0.Looter, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
         }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(LootHistoryData_0.IsLootSuccess, dest);
        // BeginTime and EndTime are stored and sent as plain strings; this code neither parses
        // them nor checks their format or their order.
        if (LootHistoryData_0.BeginTime != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(LootHistoryData_0.BeginTime, dest);
         }
        if (LootHistoryData_0.EndTime != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(LootHistoryData_0.EndTime, dest);
         }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(LootHistoryData_0, dest);
    }

    /// <summary>
    /// Reads a LootHistoryData, including a nested LootEntityData under field 3. A repeated field 3
    /// is merged into the same Looter, not used to replace it, because the existing value is passed
    /// down.
    /// </summary>
    private static SyleDor.LootHistoryData DeserializeLootHistoryData(SyleDor.LootHistoryData value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new SyleDor.LootHistoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.DomainType = source.ReadInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new SyleDor.LootHistoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.Booty = source.ReadInt32();
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new SyleDor.LootHistoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // StartSubItem reads the length prefix and bounds the reader, so
                    // DeserializeLootEntityData's loop stops at the end of the nested message
                    // instead of consuming the parent's remaining fields. EndSubItem then restores
                    // the parent's bounds.
                    var token_0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var LootHistoryData_0 = DeserializeLootEntityData(value.Looter, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                    // When Looter was null, DeserializeLootEntityData creates and returns a new
                    // object, and this assignment attaches it to the parent. When it was non-null,
                    // the same instance comes back filled in.
                    if (LootHistoryData_0 != null) value.Looter = LootHistoryData_0;
                    break;
                case 4:
                    if (value == null)
                    {
                        value = new SyleDor.LootHistoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.IsLootSuccess = source.ReadBoolean();
                    break;
                case 5:
                    if (value == null)
                    {
                        value = new SyleDor.LootHistoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // As with NickName, a null string leaves BeginTime unchanged; field 6 below
                    // handles EndTime the same way.
                    var LootHistoryData_1 = source.ReadString();
                    if (LootHistoryData_1 != null) value.BeginTime = LootHistoryData_1;
                    break;
                case 6:
                    if (value == null)
                    {
                        value = new SyleDor.LootHistoryData();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var LootHistoryData_2 = source.ReadString();
                    if (LootHistoryData_2 != null) value.EndTime = LootHistoryData_2;
                    break;
                default:
                {
                        if (value == null)
                        {
                                value = new SyleDor.LootHistoryData();
                                global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                         source.AppendExtensionData(value);
                         break;
                    }
            }
        }
        if (value == null)
        {
            value = new SyleDor.LootHistoryData();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a LootInfoMsg, the largest message here. Its int, bool and ulong scalars are written
    /// even when zero, strings only when non-null, and lists entry by entry. Each list of messages
    /// hands its entries to a per-type writer inside its own length-prefixed sub-item, and legacy
    /// attributes use SerializeLegacyDataMsg from this file.
    /// </summary>
    private static void SerializeLootInfoMsg(SyleDor.LootInfoMsg LootInfoMsg_1, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(LootInfoMsg_1.GetType(), typeof(SyleDor.LootInfoMsg)))
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.LootInfoMsg), LootInfoMsg_1.GetType());
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(LootInfoMsg_1.Key, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(LootInfoMsg_1.Guid, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.HeroId, dest);
        if (LootInfoMsg_1.NickName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(LootInfoMsg_1.NickName, dest);
         }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.Level, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.FightScore, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        // IsOpen and IsGetAward are always written, so false appears on the wire as an explicit 0
        // rather than as an absent field.
        global::ProtoBuf.ProtoWriter.WriteBoolean(LootInfoMsg_1.IsOpen, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(LootInfoMsg_1.IsGetAward, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.DomainType, dest);
        // The session times are emitted only when non-null; an empty string is still written, with
        // a zero length.
        if (LootInfoMsg_1.SessionStartTime != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(LootInfoMsg_1.SessionStartTime, dest);
         }
        if (LootInfoMsg_1.SessionEndTime != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(LootInfoMsg_1.SessionEndTime, dest);
         }
        // Each EquipInfo entry becomes its own field-12 record. A null list writes nothing, and an
        // empty list writes nothing as well.
        if (LootInfoMsg_1.EquipInfo != null)
            {
                foreach (var obj in LootInfoMsg_1.EquipInfo)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                    var token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    WriteItemDataMsg(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, dest);
                }
            }
        if (LootInfoMsg_1.ActiveSkills != null)
            {
                foreach (var obj in LootInfoMsg_1.ActiveSkills)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                    var token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    SkillDataInfoSerialize23Method(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
                }
            }
        if (LootInfoMsg_1.FightParters != null)
            {
                foreach (var obj in LootInfoMsg_1.FightParters)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                    var token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    WritePartnerDataMsg(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_3, dest);
                }
            }
        if (LootInfoMsg_1.LegacyAttr != null)
            {
                foreach (var obj in LootInfoMsg_1.LegacyAttr)
                {
                    // Field 15's header, (15 << 3) | 2 = 122, still fits in one byte; from field
                    // 16 onward headers need two bytes, for example field 16 is 130, encoded as
                    // 0x82 0x01.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                    var token_4 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    SerializeLegacyDataMsg(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_4, dest);
                }
            }
        if (LootInfoMsg_1.XSouls != null)
            {
                foreach (var obj in LootInfoMsg_1.XSouls)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                    var token_5 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    SerializeLengthPrefixedXSoulDataMsg(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_5, dest);
                }
            }
        if (LootInfoMsg_1.Talents != null)
            {
                foreach (var obj in LootInfoMsg_1.Talents)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                    var token_6 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    TalentDataMsgSerialize24Method(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_6, dest);
                }
            }
        // FightOrder and LootOrder are written unpacked, one header per int, which suits readers
        // like DeserializeLootEntityData that accept both the packed and the unpacked form.
        if (LootInfoMsg_1.FightOrder != null)
            {
                foreach (var obj in LootInfoMsg_1.FightOrder)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(obj, dest);
                }
            }
        if (LootInfoMsg_1.LootOrder != null)
            {
                foreach (var obj in LootInfoMsg_1.LootOrder)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(obj, dest);
                }
            }
        if (LootInfoMsg_1.FashionInfo != null)
            {
                foreach (var obj in LootInfoMsg_1.FashionInfo)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                    var token_7 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    WriteFashionSynMsg(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_7, dest);
                }
            }
        // Fields 21 to 24 come after the list fields 12 to 20 so that the output stays in
        // ascending field-number order; readers accept fields in any order.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.Income, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.Loss, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.LootType, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.TitleId, dest);
        if (LootInfoMsg_1.Gems != null)
            {
                foreach (var obj in LootInfoMsg_1.Gems)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
                    var token_8 = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    WriteGemInfo(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_8, dest);
                }
            }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(LootInfoMsg_1.VipMedalId, dest);
        // Magics and Refines use the same unpacked int layout as FightOrder: a header byte of 0xD8
        // or 0xE0 followed by two bytes, 0x01, for each entry.
        if (LootInfoMsg_1.Magics != null)
            {
                foreach (var obj in LootInfoMsg_1.Magics)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(obj, dest);
                }
            }
        if (LootInfoMsg_1.Refines != null)
            {
                foreach (var obj in LootInfoMsg_1.Refines)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(obj, dest);
                }
            }
        // Stored unknown fields from an earlier read are written last, after field 28.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(LootInfoMsg_1, dest);
    }
}
