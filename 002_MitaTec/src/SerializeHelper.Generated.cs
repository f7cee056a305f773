/*
 * Converts several SyleDor message types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with static Serialize and Deserialize methods per
 * message. Each Serialize method first refuses any runtime subtype, then writes the known members
 * in field-number order with a field header before each value, and ends by writing back any
 * unknown fields kept as extension data. Each Deserialize method loops over field headers until
 * the reader reports none left. It creates the target object only when the caller passed null, and
 * stores fields it does not know as extension data so a later Serialize emits them again. Nested
 * DamageInfoData values are handed to WriteDamageInfoData and ReadDamageInfoData inside
 * length-prefixed sub-items.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System;

public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a Msg_CL_AddFriend body: the nickname as field 1 and the GUID as field 2, each left
    /// out entirely when it holds its default, followed by any stored extension data.
    /// </summary>
    private static void Msg_CL_AddFriend_Serialize(global::SyleDor.Msg_CL_AddFriend obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact Msg_CL_AddFriend type is accepted; a derived runtime type is passed with
        // the expected type to ThrowUnexpectedSubtype instead of being written, because this
        // layout covers only these two members.
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_AddFriend))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_AddFriend), @obj.GetType());
        {
            string value = @obj.m_TargetNick;
            // Both null and the empty string are skipped, so an empty nickname produces no bytes
            // and a reader leaves m_TargetNick as the constructed or passed-in object had it.
            if (value != null && value != "")
            {
                // Field 1 uses the length-delimited wire type, so the header is followed by a byte
                // length and then the UTF-8 text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            var value = @obj.m_TargetGuid;
            // A zero GUID is omitted, so the reader never sees field 2 and m_TargetGuid keeps
            // whatever value the target object already held.
            if (value != default)
            {
                // The GUID goes out as an unsigned varint, so small values take fewer bytes: 300
                // becomes the two bytes 0xAC 0x02.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        // Unknown fields captured by an earlier Deserialize of this object are written back after
        // the known ones, so a message can pass through without losing fields this code does not
        // model.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    /// <summary>
    /// Reads fields into obj when one is supplied, merging over its current values, or into a new
    /// Msg_CL_AddFriend created on the first field; it never returns null.
    /// </summary>
    private static global::SyleDor.Msg_CL_AddFriend Msg_CL_AddFriend_Deserialize(global::SyleDor.Msg_CL_AddFriend obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop; each case must consume exactly its field's value so the next call lands
        // on a header.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is created lazily, and NoteObject records it with the reader as
                    // soon as it exists, before any value is stored into it.
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddFriend(), reader);
                    {
                        string val = reader.ReadString();
                        // The null check keeps an existing nickname when the reader yields no
                        // string; an empty string read from the stream is still assigned.
                        if (val != null) @obj.m_TargetNick = val;
                    }
                    continue;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddFriend(), reader);
                    {
                        var val = reader.ReadUInt64();
                        // If field 2 appears more than once, the last value read wins because each
                        // occurrence simply overwrites m_TargetGuid.
                        @obj.m_TargetGuid = val;
                    }
                    continue;
                default:
                    // Any field number without a case is copied into the object's extension data
                    // rather than skipped, so its bytes are consumed and the serializer can write
                    // them again.
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddFriend(), reader);
                    reader.AppendExtensionData(@obj);
                    // Leaving the switch with break goes on to the next loop iteration, the same
                    // effect as the continue used by the known cases.
                    break;
            }
        }
        // A message with no fields at all still yields an empty instance here, so callers get an
        // object rather than null for a zero-length body.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddFriend(), reader);
        return @obj;
    }
    /// <summary>
    /// Writes the four Msg_CL_AddTalentExperience members in field order 1 to 4: Slot
    /// unconditionally, every ItemGuid entry, and Result and Experience only when non-zero.
    /// </summary>
    private static void Msg_CL_AddTalentExperience_Serialize(global::SyleDor.Msg_CL_AddTalentExperience obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_AddTalentExperience))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_AddTalentExperience), @obj.GetType());
        {
            // Slot has no default check, so a Slot of 0 still costs two bytes on the wire, the
            // header 0x08 and the value 0x00.
            var value = @obj.Slot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // The list is written unpacked: every GUID gets its own field-2 header, so three
            // entries produce three header-and-varint pairs, while a null or empty list writes
            // nothing.
            var list = @obj.ItemGuid;
            if (list != null)
            {
                foreach (var value in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
                }
            }
        }
        {
            var value = @obj.Result;
            // Result and Experience share the rule that 0 is left out, so a reader cannot tell a
            // sent 0 from an absent field.
            if (value != default)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            var value = @obj.Experience;
            if (value != default)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    /// <summary>
    /// Accepts both encodings of the repeated GUID field, packed and unpacked, so it reads what
    /// this class writes as well as packed input.
    /// </summary>
    private static global::SyleDor.Msg_CL_AddTalentExperience Msg_CL_AddTalentExperience_Deserialize(global::SyleDor.Msg_CL_AddTalentExperience obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddTalentExperience(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.Slot = val;
                    }
                    continue;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddTalentExperience(), reader);
                    {
                        var list = @obj.ItemGuid;
                        if (list is null) list = new System.Collections.Generic.List<ulong>();
                        // A wire type other than length-delimited means unpacked encoding, one
                        // varint per header.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // The current field number is kept so the do-while reads on only while
                            // the next header is the same field. For entries 5 and 7 sent as two
                            // field-2 pairs, the first ReadUInt64 gives 5, TryReadFieldHeader(2)
                            // succeeds, the second gives 7, and the next header stops the loop and
                            // is left for the outer loop.
                            int field0 = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadUInt64());
                            } while (reader.TryReadFieldHeader(field0));
                        }
                        else
                        {
                            // Packed encoding wraps all values in one length-delimited block;
                            // StartSubItem limits reading to that block and returns a token that
                            // EndSubItem needs to restore the outer position.
                            var inTmpListnew = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue turns false once the block's bytes are used up, so a
                            // block holding the varints 5 and 7 adds exactly two entries.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                list.Add(reader.ReadUInt64());
                            global::ProtoBuf.ProtoReader.EndSubItem(inTmpListnew, reader);
                        }
                    }
                    continue;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddTalentExperience(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.Result = val;
                    }
                    continue;
                case 4:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddTalentExperience(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.Experience = val;
                    }
                    continue;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddTalentExperience(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddTalentExperience(), reader);
        return @obj;
    }
    /// <summary>
    /// Writes all three Msg_CL_AddXSoulExperience members with no default checks, so zero values
    /// are still sent and a reader always sees fields 1, 2 and 3.
    /// </summary>
    private static void Msg_CL_AddXSoulExperience_Serialize(global::SyleDor.Msg_CL_AddXSoulExperience obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_AddXSoulExperience))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_AddXSoulExperience), @obj.GetType());
        {
            var value = @obj.m_XSoulPart;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = @obj.m_UseItemId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // m_UseItemId is a 64-bit unsigned varint and can take up to ten bytes, against at
            // most five for a non-negative Int32.
            global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        }
        {
            var value = @obj.m_ItemNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    /// <summary>
    /// Uses the same merge-or-create loop as the other readers; fields 1 to 3 map to m_XSoulPart,
    /// m_UseItemId and m_ItemNum, and a repeated field overwrites the earlier value.
    /// </summary>
    private static global::SyleDor.Msg_CL_AddXSoulExperience Msg_CL_AddXSoulExperience_Deserialize(global::SyleDor.Msg_CL_AddXSoulExperience obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddXSoulExperience(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.m_XSoulPart = val;
                    }
                    continue;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddXSoulExperience(), reader);
                    {
                        var val = reader.ReadUInt64();
                        @obj.m_UseItemId = val;
                    }
                    continue;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddXSoulExperience(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.m_ItemNum = val;
                    }
                    continue;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddXSoulExperience(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AddXSoulExperience(), reader);
        return @obj;
    }
    /// <summary>
    /// Msg_CL_ArenaBeginFight has no serialized members, so the body holds only extension data, and
    /// an instance without any produces a zero-length body.
    /// </summary>
    private static void Msg_CL_ArenaBeginFight_Serialize(global::SyleDor.Msg_CL_ArenaBeginFight obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_ArenaBeginFight))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ArenaBeginFight), @obj.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    /// <summary>
    /// With no known fields, every field read goes to the default case and is kept as extension
    /// data.
    /// </summary>
    private static global::SyleDor.Msg_CL_ArenaBeginFight Msg_CL_ArenaBeginFight_Deserialize(global::SyleDor.Msg_CL_ArenaBeginFight obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaBeginFight(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        // obj is still null here only when the body held no fields at all.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaBeginFight(), reader);
        return @obj;
    }
    /// <summary>
    /// Like Msg_CL_ArenaBeginFight, this message has no members of its own and writes only
    /// extension data.
    /// </summary>
    private static void Msg_CL_ArenaBuyFightCount_Serialize(global::SyleDor.Msg_CL_ArenaBuyFightCount obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_ArenaBuyFightCount))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ArenaBuyFightCount), @obj.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    private static global::SyleDor.Msg_CL_ArenaBuyFightCount Msg_CL_ArenaBuyFightCount_Deserialize(global::SyleDor.Msg_CL_ArenaBuyFightCount obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaBuyFightCount(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaBuyFightCount(), reader);
        return @obj;
    }
    /// <summary>
    /// Writes the challenge result: the success flag and both damage totals always, the two partner
    /// damage lists as repeated nested messages in fields 4 and 5, then Sign as field 6.
    /// </summary>
    private static void Msg_CL_ArenaChallengeOver_Serialize(global::SyleDor.Msg_CL_ArenaChallengeOver obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_ArenaChallengeOver))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ArenaChallengeOver), @obj.GetType());
        {
            var value = @obj.IsSuccess;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // A bool is sent as the varint 0 or 1, and because there is no default check a false
            // result is still written.
            global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            var value = @obj.ChallengerDamage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = @obj.TargetDamage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var list = @obj.ChallengerPartnerDamage;
            if (list != null)
            {
                // Each DamageInfoData becomes its own length-delimited entry: a field-4 header,
                // then StartSubItem, the nested fields from WriteDamageInfoData, then EndSubItem,
                // which completes the length prefix. Dropping either bracket call would leave the
                // nested bytes without a correct length and break reading of every field after
                // them.
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    WriteDamageInfoData(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
        }
        {
            // The target's partner list repeats the same pattern under field 5, so the two lists
            // are told apart only by field number.
            var list = @obj.TargetPartnerDamage;
            if (list != null)
            {
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    WriteDamageInfoData(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
        }
        {
            // Sign is written as a plain Int32 varint with no default check, so 0 is sent too.
            var value = @obj.Sign;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    /// <summary>
    /// Nested damage entries are read one sub-item at a time; unlike the Int32 and UInt64 lists
    /// there is no packed branch, since protobuf packs only scalar values.
    /// </summary>
    private static global::SyleDor.Msg_CL_ArenaChallengeOver Msg_CL_ArenaChallengeOver_Deserialize(global::SyleDor.Msg_CL_ArenaChallengeOver obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
                    {
                        var val = reader.ReadBoolean();
                        @obj.IsSuccess = val;
                    }
                    continue;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.ChallengerDamage = val;
                    }
                    continue;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.TargetDamage = val;
                    }
                    continue;
                case 4:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
                    {
                        var list = @obj.ChallengerPartnerDamage;
                        if (list is null) list = new System.Collections.Generic.List<global::SyleDor.DamageInfoData>();
                        // As with unpacked scalars, consecutive field-4 headers are drained in
                        // this do-while, so a run of three entries takes one pass through the
                        // outer switch.
                        int field0 = reader.FieldNumber;
                        do
                        {
                            // StartSubItem bounds the reader to this entry's length so
                            // ReadDamageInfoData stops at its end; null is passed as the existing
                            // instance, the same convention these readers use when there is
                            // nothing to merge into.
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var val = ReadDamageInfoData(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                            list.Add(val);
                        } while (reader.TryReadFieldHeader(field0));
                    }
                    continue;
                case 5:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
                    {
                        var list = @obj.TargetPartnerDamage;
                        if (list is null) list = new System.Collections.Generic.List<global::SyleDor.DamageInfoData>();
                        int field0 = reader.FieldNumber;
                        do
                        {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var val = ReadDamageInfoData(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                            list.Add(val);
                        } while (reader.TryReadFieldHeader(field0));
                    }
                    continue;
                case 6:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
                    {
                        var val = reader.ReadInt32();
                        @obj.Sign = val;
                    }
                    continue;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChallengeOver(), reader);
        return @obj;
    }
    /// <summary>
    /// Writes the partner ids unpacked under field 1, one header per id; a null list writes no
    /// field at all.
    /// </summary>
    private static void Msg_CL_ArenaChangePartner_Serialize(global::SyleDor.Msg_CL_ArenaChangePartner obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_ArenaChangePartner))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ArenaChangePartner), @obj.GetType());
        {
            var list = @obj.Partners;
            if (list != null)
            {
                foreach (var value in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    /// <summary>
    /// Reads partner ids in either packed or unpacked form through the same two branches as the
    /// ItemGuid reader, with ReadInt32 in place of ReadUInt64.
    /// </summary>
    private static global::SyleDor.Msg_CL_ArenaChangePartner Msg_CL_ArenaChangePartner_Deserialize(global::SyleDor.Msg_CL_ArenaChangePartner obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChangePartner(), reader);
                    {
                        var list = @obj.Partners;
                        if (list is null) list = new System.Collections.Generic.List<int>();
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            int field0 = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(field0));
                        }
                        else
                        {
                            // In the packed form field 1 arrives as a single length-delimited
                            // block; a block of length 2 holding the bytes 0x03 0x04, for example,
                            // yields the ids 3 and 4.
                            var inTmpListnew = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                list.Add(reader.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(inTmpListnew, reader);
                        }
                    }
                    continue;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChangePartner(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaChangePartner(), reader);
        return @obj;
    }
    /// <summary>
    /// Msg_CL_ArenaQueryHistory, like Msg_CL_ArenaQueryRank below, has no serialized members and
    /// writes only its extension data.
    /// </summary>
    private static void Msg_CL_ArenaQueryHistory_Serialize(global::SyleDor.Msg_CL_ArenaQueryHistory obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_ArenaQueryHistory))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ArenaQueryHistory), @obj.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    private static global::SyleDor.Msg_CL_ArenaQueryHistory Msg_CL_ArenaQueryHistory_Deserialize(global::SyleDor.Msg_CL_ArenaQueryHistory obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaQueryHistory(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaQueryHistory(), reader);
        return @obj;
    }
    private static void Msg_CL_ArenaQueryRank_Serialize(global::SyleDor.Msg_CL_ArenaQueryRank obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_ArenaQueryRank))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ArenaQueryRank), @obj.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    private static global::SyleDor.Msg_CL_ArenaQueryRank Msg_CL_ArenaQueryRank_Deserialize(global::SyleDor.Msg_CL_ArenaQueryRank obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaQueryRank(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaQueryRank(), reader);
        return @obj;
    }
    /// <summary>
    /// Writes only the challenge target's GUID as field 1, unconditionally, so a zero GUID is still
    /// sent, unlike the GUID in Msg_CL_AddFriend.
    /// </summary>
    private static void Msg_CL_ArenaStartChallenge_Serialize(global::SyleDor.Msg_CL_ArenaStartChallenge obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_ArenaStartChallenge))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ArenaStartChallenge), @obj.GetType());
        {
            var value = @obj.m_TargetGuid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    private static global::SyleDor.Msg_CL_ArenaStartChallenge Msg_CL_ArenaStartChallenge_Deserialize(global::SyleDor.Msg_CL_ArenaStartChallenge obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaStartChallenge(), reader);
                    {
                        var val = reader.ReadUInt64();
                        @obj.m_TargetGuid = val;
                    }
                    continue;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaStartChallenge(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_ArenaStartChallenge(), reader);
        return @obj;
    }
    /// <summary>
    /// Writes the auction entry's GUID as field 1 with no default check.
    /// </summary>
    private static void Msg_CL_AuctionBuy_Serialize(global::SyleDor.Msg_CL_AuctionBuy obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_AuctionBuy))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_AuctionBuy), @obj.GetType());
        {
            var value = @obj.AuctionGuid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
    private static global::SyleDor.Msg_CL_AuctionBuy Msg_CL_AuctionBuy_Deserialize(global::SyleDor.Msg_CL_AuctionBuy obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AuctionBuy(), reader);
                    {
                        var val = reader.ReadUInt64();
                        @obj.AuctionGuid = val;
                    }
                    continue;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AuctionBuy(), reader);
                    reader.AppendExtensionData(@obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(@obj = new global::SyleDor.Msg_CL_AuctionBuy(), reader);
        return @obj;
    }
    /// <summary>
    /// Writes the auction query: both category numbers, the price-order flag, the name filter and
    /// the page number, in field order 1 to 5.
    /// </summary>
    private static void Msg_CL_AuctionQuery_Serialize(global::SyleDor.Msg_CL_AuctionQuery obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (!(@obj.GetType() == typeof(global::SyleDor.Msg_CL_AuctionQuery))) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_AuctionQuery), @obj.GetType());
        {
            var value = @obj.Category1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = @obj.Category2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = @obj.AscPrice;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            var value = @obj.ItemName;
            // Unlike the nickname in Msg_CL_AddFriend, only null is skipped here, so an empty
            // ItemName is still written as the field-4 header 0x22 followed by the zero length
            // byte 0x00.
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // PageNo has no default check, so page 0 still costs the two bytes 0x28 0x00.
            var value = @obj.PageNo;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        // Any extension data collected earlier follows the five known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@obj, writer);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
