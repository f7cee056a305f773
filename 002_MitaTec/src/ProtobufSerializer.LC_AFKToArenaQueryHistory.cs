/*
 * Encodes and decodes a group of SyleDor message types with protobuf-net's ProtoWriter and
 * ProtoReader, one static Write/Read pair per type inside a partial TypeModel. Each Write method
 * rejects instances of a derived type, writes the known fields in ascending field-number order,
 * wraps every nested message in StartSubItem/EndSubItem, and finishes with any stored extension
 * data. Each Read method loops over field headers until the reader reports the end of the current
 * message. It creates the target instance only when the first field arrives, keeps unknown fields
 * as extension data, and still returns an empty instance when no fields are present. Nested types
 * such as ArenaInfoMsg, ChallengeInfoData, AFKMpveChest and MatchGroupData are handled by calling
 * the matching Write or Read method for that type, so these methods call each other recursively
 * down the message tree.
 */
using System.Security;
using UnityEngine;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes into the instance passed in or, when that is null, into one created on the first
    /// field seen. Fields 1, 3, 4 and 5 are int32 varints and field 2 is a uint64. If a field
    /// appears twice, the later value overwrites the earlier one, which matches the protobuf rule
    /// that the last value wins for scalars.
    /// </summary>
    private static SyleDor.Msg_LC_AddXSoulExperienceResult ReadMsg_LC_AddXSoulExperienceResult(SyleDor.Msg_LC_AddXSoulExperienceResult message, ProtoBuf.ProtoReader reader)
    {
        int num2;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends
        // the loop. Any positive value is the field number of the next record, and the reader is
        // then positioned on that record's payload.
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            // The int32 cases share this local and each one assigns it just before use, so it
            // never carries a value from one field into another.
            int num;
            switch (num2)
            {
                case 1:
                    // Creation waits until a field actually arrives, so an instance supplied by
                    // the caller is merged into rather than replaced. NoteObject registers the new
                    // object with the reader before any of its fields are set.
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AddXSoulExperienceResult result = new SyleDor.Msg_LC_AddXSoulExperienceResult();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    num = reader.ReadInt32();
                    message.m_XSoulPart = num;
                    break;

                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AddXSoulExperienceResult result2 = new SyleDor.Msg_LC_AddXSoulExperienceResult();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    // Field 2 is read as an unsigned 64-bit varint, so the whole ulong range
                    // decodes unchanged; the maximum value decodes as itself and does not wrap to
                    // a negative number.
                    ulong num3 = reader.ReadUInt64();
                    message.m_UseItemId = num3;
                    break;

                case 3:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AddXSoulExperienceResult result3 = new SyleDor.Msg_LC_AddXSoulExperienceResult();
                        ProtoBuf.ProtoReader.NoteObject(result3, reader);
                        message = result3;
                    }
                    num = reader.ReadInt32();
                    message.m_ItemNum = num;
                    break;

                case 4:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AddXSoulExperienceResult result4 = new SyleDor.Msg_LC_AddXSoulExperienceResult();
                        ProtoBuf.ProtoReader.NoteObject(result4, reader);
                        message = result4;
                    }
                    num = reader.ReadInt32();
                    message.m_Result = num;
                    break;

                case 5:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AddXSoulExperienceResult result5 = new SyleDor.Msg_LC_AddXSoulExperienceResult();
                        ProtoBuf.ProtoReader.NoteObject(result5, reader);
                        message = result5;
                    }
                    num = reader.ReadInt32();
                    message.m_Experience = num;
                    break;

                // Any field number not matched above lands here, for example a field 6 that this
                // method does not handle.
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AddXSoulExperienceResult result6 = new SyleDor.Msg_LC_AddXSoulExperienceResult();
                        ProtoBuf.ProtoReader.NoteObject(result6, reader);
                        message = result6;
                    }
                    // AppendExtensionData copies the unread record onto the message instead of
                    // dropping it, so the matching Write method can emit it again when the message
                    // is written out.
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // This covers an empty stream with no instance passed in. Creating the object here means
        // the method never returns null, even for zero bytes of input.
        if (message == null)
        {
            SyleDor.Msg_LC_AddXSoulExperienceResult result7 = new SyleDor.Msg_LC_AddXSoulExperienceResult();
            ProtoBuf.ProtoReader.NoteObject(result7, reader);
            message = result7;
        }
        return message;
    }

    /// <summary>
    /// Writes only the repeated chest list, as field 1, and then any extension data. An empty or
    /// null list produces no known fields at all.
    /// </summary>
    private static void WriteMsg_LC_AFKMpveChest(SyleDor.Msg_LC_AFKMpveChest message, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. An instance of a derived type makes
        // ThrowUnexpectedSubtype throw before any bytes are written, so a subclass is never
        // encoded silently as its base.
        if (message.GetType() != typeof(SyleDor.Msg_LC_AFKMpveChest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_AFKMpveChest), message.GetType());
        }
        System.Collections.Generic.List<SyleDor.AFKMpveChest> mChests = message.m_Chests;
        // A null list writes nothing. On the wire that looks exactly like an empty list, so a
        // reader cannot tell the two apart.
        if (mChests != null)
        {
            System.Collections.Generic.List<SyleDor.AFKMpveChest>.Enumerator enumerator = mChests.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SyleDor.AFKMpveChest current = enumerator.Current;
                // Each chest becomes its own length-delimited field-1 record, with header byte 10
                // = (1 << 3) | 2. Two chests therefore produce two separate field-1 records and
                // not one combined block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the writer can place the
                // length prefix in front of the chest's bytes. The token returned here must go
                // back to the matching EndSubItem, and tokens have to close in the same nested
                // order in which they were opened.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                WriteAFKMpveChest(current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data kept from an earlier read is always written last, after every known
        // field.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes a message whose only known field is a repeated chest entry, field 1. Any other field
    /// numbers are kept as extension data.
    /// </summary>
    private static SyleDor.Msg_LC_AFKMpveChest ReadMsg_LC_AFKMpveChest(SyleDor.Msg_LC_AFKMpveChest message, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AFKMpveChest result = new SyleDor.Msg_LC_AFKMpveChest();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    System.Collections.Generic.List<SyleDor.AFKMpveChest> mChests = message.m_Chests;
                    if (mChests == null)
                    {
                        mChests = new System.Collections.Generic.List<SyleDor.AFKMpveChest>();
                    }
                    // The current field number is saved so that TryReadFieldHeader can consume a
                    // run of consecutive field-1 records in this inner loop. It moves forward only
                    // when the next header carries this same number; otherwise it leaves that
                    // header for the outer loop to read.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<SyleDor.AFKMpveChest> item = mChests;
                        // The sub-item token limits the nested read to this element's declared
                        // length, so ReadAFKMpveChest stops at the element's end instead of
                        // consuming the records that follow.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes every element a fresh AFKMpveChest, so repeated
                        // records are never merged into one another.
                        SyleDor.AFKMpveChest item2 = ReadAFKMpveChest(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        item.Add(item2);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AFKMpveChest result2 = new SyleDor.Msg_LC_AFKMpveChest();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_AFKMpveChest result3 = new SyleDor.Msg_LC_AFKMpveChest();
            ProtoBuf.ProtoReader.NoteObject(result3, reader);
            message = result3;
        }
        return message;
    }

    /// <summary>
    /// Writes field 1 unconditionally, so an m_Exp of 0 still produces header byte 8 followed by a
    /// zero byte. Under the standard int32 varint encoding, a negative value takes ten bytes.
    /// </summary>
    private static void WriteMsg_LC_AFKRewardExp(SyleDor.Msg_LC_AFKRewardExp message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_AFKRewardExp))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_AFKRewardExp), message.GetType());
        }
        int exp = message.m_Exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the single int32 field 1 into m_Exp. If the field repeats, only the last value is
    /// kept.
    /// </summary>
    private static SyleDor.Msg_LC_AFKRewardExp ReadMsg_LC_AFKRewardExp(SyleDor.Msg_LC_AFKRewardExp message, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AFKRewardExp result = new SyleDor.Msg_LC_AFKRewardExp();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    int num2 = reader.ReadInt32();
                    message.m_Exp = num2;
                    break;
                }
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_AFKRewardExp result2 = new SyleDor.Msg_LC_AFKRewardExp();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_AFKRewardExp result3 = new SyleDor.Msg_LC_AFKRewardExp();
            ProtoBuf.ProtoReader.NoteObject(result3, reader);
            message = result3;
        }
        return message;
    }

    /// <summary>
    /// Writes all three int32 fields in order, even when they are zero. For example, Result=0,
    /// CurFightCount=5 and CurBuyTime=2 encode as 08 00 10 05 18 02: headers 8, 16 and 24, each
    /// followed by a one-byte varint.
    /// </summary>
    private static void WriteMsg_LC_ArenaBuyFightCountResult(SyleDor.Msg_LC_ArenaBuyFightCountResult message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_ArenaBuyFightCountResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ArenaBuyFightCountResult), message.GetType());
        }
        // Field 1 carries Result, field 2 CurFightCount and field 3 CurBuyTime. The Read method
        // below must use the same numbers for the values to round-trip.
        int result = message.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int curFightCount = message.CurFightCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(curFightCount, writer);
        int curBuyTime = message.CurBuyTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(curBuyTime, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reverses the writer above by mapping fields 1, 2 and 3 onto Result, CurFightCount and
    /// CurBuyTime. The shared num local holds each decoded int32 until it is stored.
    /// </summary>
    private static SyleDor.Msg_LC_ArenaBuyFightCountResult ReadMsg_LC_ArenaBuyFightCountResult(SyleDor.Msg_LC_ArenaBuyFightCountResult message, ProtoBuf.ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            int num;
            switch (num2)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaBuyFightCountResult result = new SyleDor.Msg_LC_ArenaBuyFightCountResult();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    num = reader.ReadInt32();
                    message.Result = num;
                    break;

                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaBuyFightCountResult result2 = new SyleDor.Msg_LC_ArenaBuyFightCountResult();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    num = reader.ReadInt32();
                    message.CurFightCount = num;
                    break;

                case 3:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaBuyFightCountResult result3 = new SyleDor.Msg_LC_ArenaBuyFightCountResult();
                        ProtoBuf.ProtoReader.NoteObject(result3, reader);
                        message = result3;
                    }
                    num = reader.ReadInt32();
                    message.CurBuyTime = num;
                    break;

                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaBuyFightCountResult result4 = new SyleDor.Msg_LC_ArenaBuyFightCountResult();
                        ProtoBuf.ProtoReader.NoteObject(result4, reader);
                        message = result4;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_ArenaBuyFightCountResult result5 = new SyleDor.Msg_LC_ArenaBuyFightCountResult();
            ProtoBuf.ProtoReader.NoteObject(result5, reader);
            message = result5;
        }
        return message;
    }

    /// <summary>
    /// Writes the single nested ChallengeInfoData as field 1 only when it is set. A message without
    /// it encodes as extension data alone, or as nothing.
    /// </summary>
    private static void WriteMsg_LC_ArenaChallengeResult(SyleDor.Msg_LC_ArenaChallengeResult message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_ArenaChallengeResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ArenaChallengeResult), message.GetType());
        }
        SyleDor.ChallengeInfoData mChallengeInfo = message.m_ChallengeInfo;
        // Skipping a null value here means the reader leaves m_ChallengeInfo unassigned, so
        // whatever the new instance already holds is kept.
        if (mChallengeInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(mChallengeInfo, writer);
            WriteChallengeInfoData(mChallengeInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes field 1 as a nested ChallengeInfoData sub-message. Unknown fields go into extension
    /// data.
    /// </summary>
    private static SyleDor.Msg_LC_ArenaChallengeResult ReadMsg_LC_ArenaChallengeResult(SyleDor.Msg_LC_ArenaChallengeResult message, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaChallengeResult result = new SyleDor.Msg_LC_ArenaChallengeResult();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    // The current m_ChallengeInfo is handed to ReadChallengeInfoData so that a
                    // second field-1 record merges into the same object. This follows the protobuf
                    // rule for embedded messages that appear more than once.
                    SyleDor.ChallengeInfoData mChallengeInfo = message.m_ChallengeInfo;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SyleDor.ChallengeInfoData data2 = ReadChallengeInfoData(mChallengeInfo, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    SyleDor.ChallengeInfoData data3 = data2;
                    // The field is assigned only when the nested read returns an object, so an
                    // existing value is never overwritten with null.
                    if (data3 != null)
                    {
                        message.m_ChallengeInfo = data3;
                    }
                    break;
                }
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaChallengeResult result2 = new SyleDor.Msg_LC_ArenaChallengeResult();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_ArenaChallengeResult result3 = new SyleDor.Msg_LC_ArenaChallengeResult();
            ProtoBuf.ProtoReader.NoteObject(result3, reader);
            message = result3;
        }
        return message;
    }

    /// <summary>
    /// Writes Result as field 1, then each partner as its own unpacked field-2 varint. For example,
    /// Result=0 and Partners=[3,7] give 08 00 10 03 10 07, with one header byte (16) before every
    /// element.
    /// </summary>
    private static void WriteMsg_LC_ArenaChangePartnerResult(SyleDor.Msg_LC_ArenaChangePartnerResult message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_ArenaChangePartnerResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ArenaChangePartnerResult), message.GetType());
        }
        int result = message.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        System.Collections.Generic.List<int> partners = message.Partners;
        // When Partners is null, no field-2 records are written, which is the same encoding as an
        // empty list.
        if (partners != null)
        {
            System.Collections.Generic.List<int>.Enumerator enumerator = partners.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(current, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes Result from field 1 and the partner ids from field 2. For field 2 it accepts both
    /// the unpacked form and the packed form.
    /// </summary>
    private static SyleDor.Msg_LC_ArenaChangePartnerResult ReadMsg_LC_ArenaChangePartnerResult(SyleDor.Msg_LC_ArenaChangePartnerResult message, ProtoBuf.ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaChangePartnerResult result = new SyleDor.Msg_LC_ArenaChangePartnerResult();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    int num = reader.ReadInt32();
                    message.Result = num;
                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaChangePartnerResult result2 = new SyleDor.Msg_LC_ArenaChangePartnerResult();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    System.Collections.Generic.List<int> partners = message.Partners;
                    if (partners == null)
                    {
                        partners = new System.Collections.Generic.List<int>();
                    }
                    // Anything other than the length-delimited wire type is treated as the
                    // unpacked encoding, where each element has its own header, as produced by the
                    // writer above.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // Consumes every consecutive field-2 varint in one pass.
                        // TryReadFieldHeader stops at the first header with a different number and
                        // leaves it for the outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            partners.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    // The packed form is one length-delimited block of varints with no header per
                    // element. For example, header 0x12, length 02 and bytes 03 07 add 3 and then
                    // 7.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // HasSubValue returns true while bytes remain inside the block and prepares
                    // each varint to be read. It returns false at the block's end, after which
                    // EndSubItem checks the position and closes the block.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                    {
                        partners.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaChangePartnerResult result3 = new SyleDor.Msg_LC_ArenaChangePartnerResult();
                        ProtoBuf.ProtoReader.NoteObject(result3, reader);
                        message = result3;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_ArenaChangePartnerResult result4 = new SyleDor.Msg_LC_ArenaChangePartnerResult();
            ProtoBuf.ProtoReader.NoteObject(result4, reader);
            message = result4;
        }
        return message;
    }

    /// <summary>
    /// Writes the optional nested ArenaInfoMsg as field 1. Fields 2 and 3 are always written as
    /// int32, and field 4 is always written as int64, even when zero.
    /// </summary>
    private static void WriteMsg_LC_ArenaInfoResult(SyleDor.Msg_LC_ArenaInfoResult message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_ArenaInfoResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ArenaInfoResult), message.GetType());
        }
        SyleDor.ArenaInfoMsg mArenaInfo = message.m_ArenaInfo;
        // The nested info is written only when present, so the reader leaves m_ArenaInfo untouched
        // if the sender had none.
        if (mArenaInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(mArenaInfo, writer);
            WriteArenaInfoMsg(mArenaInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int mLeftBattleCount = message.m_LeftBattleCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mLeftBattleCount, writer);
        int mCurFightCountByTime = message.m_CurFightCountByTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mCurFightCountByTime, writer);
        // m_BattleLeftCDTime goes out through WriteInt64, so values beyond the int32 range are
        // encoded in full; ReadInt64 in the reader restores them.
        long mBattleLeftCDTime = message.m_BattleLeftCDTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(mBattleLeftCDTime, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the four fields written above and merges a repeated field 1 into the existing
    /// ArenaInfoMsg.
    /// </summary>
    private static SyleDor.Msg_LC_ArenaInfoResult ReadMsg_LC_ArenaInfoResult(SyleDor.Msg_LC_ArenaInfoResult message, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaInfoResult result = new SyleDor.Msg_LC_ArenaInfoResult();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    // Passing the current m_ArenaInfo into ReadArenaInfoMsg makes repeated field-1
                    // records merge into one object instead of replacing it.
                    SyleDor.ArenaInfoMsg mArenaInfo = message.m_ArenaInfo;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SyleDor.ArenaInfoMsg msg2 = ReadArenaInfoMsg(mArenaInfo, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    SyleDor.ArenaInfoMsg msg = msg2;
                    // Assigning only a non-null result keeps any existing m_ArenaInfo when the
                    // nested read yields nothing.
                    if (msg != null)
                    {
                        message.m_ArenaInfo = msg;
                    }
                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaInfoResult result2 = new SyleDor.Msg_LC_ArenaInfoResult();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    int num2 = reader.ReadInt32();
                    message.m_LeftBattleCount = num2;
                    break;
                }
                case 3:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaInfoResult result3 = new SyleDor.Msg_LC_ArenaInfoResult();
                        ProtoBuf.ProtoReader.NoteObject(result3, reader);
                        message = result3;
                    }
                    int num3 = reader.ReadInt32();
                    message.m_CurFightCountByTime = num3;
                    break;
                }
                case 4:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaInfoResult result4 = new SyleDor.Msg_LC_ArenaInfoResult();
                        ProtoBuf.ProtoReader.NoteObject(result4, reader);
                        message = result4;
                    }
                    // Field 4 is read as a 64-bit varint to match WriteInt64. Reading it with
                    // ReadInt32 would fail on values outside the int32 range.
                    long num4 = reader.ReadInt64();
                    message.m_BattleLeftCDTime = num4;
                    break;
                }
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaInfoResult result5 = new SyleDor.Msg_LC_ArenaInfoResult();
                        ProtoBuf.ProtoReader.NoteObject(result5, reader);
                        message = result5;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_ArenaInfoResult result6 = new SyleDor.Msg_LC_ArenaInfoResult();
            ProtoBuf.ProtoReader.NoteObject(result6, reader);
            message = result6;
        }
        return message;
    }

    /// <summary>
    /// Writes each MatchGroupData in list order as its own length-delimited field-1 record, and
    /// hands the element's body to WriteMatchGroupData.
    /// </summary>
    private static void WriteMsg_LC_ArenaMatchGroupResult(SyleDor.Msg_LC_ArenaMatchGroupResult message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_ArenaMatchGroupResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ArenaMatchGroupResult), message.GetType());
        }
        System.Collections.Generic.List<SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData> mMatchGroups = message.m_MatchGroups;
        if (mMatchGroups != null)
        {
            System.Collections.Generic.List<SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData>.Enumerator enumerator = mMatchGroups.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // Each element gets its own sub-item token, so its length prefix covers just that
                // group's nested records.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                WriteMatchGroupData(current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the repeated field 1 into MatchGroupData elements. Unknown fields are kept as
    /// extension data.
    /// </summary>
    private static SyleDor.Msg_LC_ArenaMatchGroupResult ReadMsg_LC_ArenaMatchGroupResult(SyleDor.Msg_LC_ArenaMatchGroupResult message, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaMatchGroupResult result = new SyleDor.Msg_LC_ArenaMatchGroupResult();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    System.Collections.Generic.List<SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData> mMatchGroups = message.m_MatchGroups;
                    if (mMatchGroups == null)
                    {
                        mMatchGroups = new System.Collections.Generic.List<SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData>();
                    }
                    // The field number is saved so that TryReadFieldHeader can take a run of
                    // consecutive field-1 groups in one pass and return control to the outer loop
                    // at the first different header.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData> item = mMatchGroups;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each group is read into a fresh instance because null is passed in, with
                        // its bounds set by the token opened just before.
                        SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData item2 = ReadMatchGroupData(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        item.Add(item2);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaMatchGroupResult result2 = new SyleDor.Msg_LC_ArenaMatchGroupResult();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_ArenaMatchGroupResult result3 = new SyleDor.Msg_LC_ArenaMatchGroupResult();
            ProtoBuf.ProtoReader.NoteObject(result3, reader);
            message = result3;
        }
        return message;
    }

    /// <summary>
    /// Writes up to three ArenaInfoMsg slots, One, Two and Three, as fields 1, 2 and 3, each only
    /// when non-null. A group with only One set encodes just field 1.
    /// </summary>
    private static void WriteMatchGroupData(SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData), message.GetType());
        }
        SyleDor.ArenaInfoMsg one = message.One;
        if (one != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // Each slot opens and closes its own token before the next slot starts, so the three
            // nested records sit side by side on the wire instead of inside each other.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(one, writer);
            WriteArenaInfoMsg(one, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        SyleDor.ArenaInfoMsg two = message.Two;
        if (two != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(two, writer);
            WriteArenaInfoMsg(two, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
        SyleDor.ArenaInfoMsg three = message.Three;
        if (three != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(three, writer);
            WriteArenaInfoMsg(three, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the three slots of a group. Each slot merges into its current value through
    /// ReadArenaInfoMsg and is assigned back only when the result is non-null.
    /// </summary>
    private static SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData ReadMatchGroupData(SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData message, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData result = new SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData();
                        ProtoBuf.ProtoReader.NoteObject(result, reader);
                        message = result;
                    }
                    // The existing One is passed in so that a repeated field 1 merges into the
                    // same ArenaInfoMsg rather than creating a second one.
                    SyleDor.ArenaInfoMsg one = message.One;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SyleDor.ArenaInfoMsg msg2 = ReadArenaInfoMsg(one, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    SyleDor.ArenaInfoMsg msg = msg2;
                    if (msg != null)
                    {
                        message.One = msg;
                    }
                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData result2 = new SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData();
                        ProtoBuf.ProtoReader.NoteObject(result2, reader);
                        message = result2;
                    }
                    // Field 2 fills Two in the same way as field 1 fills One. A slot whose field
                    // never appears is not assigned by this method.
                    SyleDor.ArenaInfoMsg two = message.Two;
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SyleDor.ArenaInfoMsg msg4 = ReadArenaInfoMsg(two, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    SyleDor.ArenaInfoMsg msg3 = msg4;
                    if (msg3 != null)
                    {
                        message.Two = msg3;
                    }
                    break;
                }
                case 3:
                {
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData result3 = new SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData();
                        ProtoBuf.ProtoReader.NoteObject(result3, reader);
                        message = result3;
                    }
                    // Field 3 fills Three with the same merge-and-assign-if-non-null steps as the
                    // other two slots.
                    SyleDor.ArenaInfoMsg three = message.Three;
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SyleDor.ArenaInfoMsg msg6 = ReadArenaInfoMsg(three, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                    SyleDor.ArenaInfoMsg msg5 = msg6;
                    if (msg5 != null)
                    {
                        message.Three = msg5;
                    }
                    break;
                }
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData result4 = new SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData();
                        ProtoBuf.ProtoReader.NoteObject(result4, reader);
                        message = result4;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData result5 = new SyleDor.Msg_LC_ArenaMatchGroupResult.MatchGroupData();
            ProtoBuf.ProtoReader.NoteObject(result5, reader);
            message = result5;
        }
        return message;
    }

    /// <summary>
    /// Writes the challenge history as repeated length-delimited field-1 records in list order,
    /// each body written by WriteChallengeInfoData. A null list produces no known fields, and
    /// extension data still follows.
    /// </summary>
    private static void WriteMsg_LC_ArenaQueryHistoryResult(SyleDor.Msg_LC_ArenaQueryHistoryResult message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_LC_ArenaQueryHistoryResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ArenaQueryHistoryResult), message.GetType());
        }
        System.Collections.Generic.List<SyleDor.ChallengeInfoData> challengeHistory = message.ChallengeHistory;
        if (challengeHistory != null)
        {
            System.Collections.Generic.List<SyleDor.ChallengeInfoData>.Enumerator enumerator = challengeHistory.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SyleDor.ChallengeInfoData current = enumerator.Current;
                // Every entry gets its own header byte 10, so a reader that appends entries one at
                // a time gets them back in the same order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                WriteChallengeInfoData(current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
