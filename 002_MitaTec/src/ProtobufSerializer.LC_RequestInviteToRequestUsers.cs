/*
 * Converts a set of reply messages and their nested item types to and from the protobuf wire
 * format, using protobuf-net's ProtoReader and ProtoWriter inside a TypeModel subclass. Each
 * writer first rejects any runtime type other than the exact declared one. It then writes its
 * fields in ascending tag order, as a header followed by a value, and finishes by appending
 * whatever extension data the object carries. Each reader loops over field headers and assigns
 * known tags, keeping unknown ones as extension data. List fields connect the two levels: the
 * outer routine opens a sub-item, calls the element routine, then closes the sub-item, so the
 * element routines never handle length prefixes themselves.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Decodes into value, or into a new instance if value is null. Tags can arrive in any order,
    /// and a repeated scalar tag overwrites the earlier value.
    /// </summary>
    private static SyleDor.Msg_LC_RequestGowPrizeResult ReadRequestGowPrizeResult(SyleDor.Msg_LC_RequestGowPrizeResult value, ProtoBuf.ProtoReader reader)
    {
        // _ holds the tag number of the header just read, and the switch below dispatches on it.
        int _;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            // argNum_ is scratch space for the int cases 1, 2 and 5. In case 3 it holds the list's
            // own tag number instead, so TryReadFieldHeader can check whether the next entry
            // continues the same run.
            int argNum_;
            switch (_)
            {
                default:
                  // Unknown tags are kept as extension data rather than dropped, so a newer
                  // sender's fields survive a round trip.
                  if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult(), reader); value = typed; }
                  // AppendExtensionData moves the current field's raw bytes from the reader into
                  // value. It needs an existing object, which is why the creation step above has
                  // to run first.
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        // The instance is created lazily on the first field and registered with
                        // NoteObject before any field is set. Every case repeats this step because
                        // any tag may come first.
                        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult(), reader); value = typed; }
                        // Last value wins: if tag 1 arrives as 5 and then as 7, m_Money ends as 7.
                        argNum_ = reader.ReadInt32();
                        value.m_Money = argNum_;
                        break;
                case 2:
                        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        value.m_Gold = argNum_;
                        break;
                case 3:
                        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult(), reader); value = typed; }
                        // m_Items is never null, so the fallback list is not used. Items are
                        // appended, so decoding into an existing object adds to its old items.
                        List<SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo> arg_Items = value.m_Items
             ?? new List<SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo>();argNum_ = reader.FieldNumber;
                        // Consumes consecutive entries that share tag 3. Each entry is a
                        // length-delimited sub-item and is always decoded into a fresh
                        // AwardItemInfo. Tag 3 appearing again later re-enters this case and
                        // appends more items.
                        do { ProtoBuf.SubItemToken token_Items = ProtoBuf.ProtoReader.StartSubItem(reader); SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo s_Items = ReadAwardItemInfo((global::SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo)null, reader); ProtoBuf.ProtoReader.EndSubItem(token_Items, reader); arg_Items.Add(s_Items); } while (reader.TryReadFieldHeader(argNum_));
                        // TryReadFieldHeader consumes the next header only when it carries tag 3.
                        // Any other header is left for the outer ReadFieldHeader, so the field
                        // after the run is still decoded normally.
                        break;
                case 4:
                        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult(), reader); value = typed; }
                        // Tag 4 is decoded as a boolean rather than an int, so this case does not
                        // use argNum_.
                        bool arg_IsAcquirePrize = reader.ReadBoolean();
                        value.m_IsAcquirePrize = arg_IsAcquirePrize;
                        break;
                case 5:
                        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        // Tag 5 is the highest known tag. Every tag not listed here, higher or
                        // lower, falls to the default branch.
                        value.m_Result = argNum_;
                        break;
            }
        }

        // An empty message contains no fields, so this step makes sure a non-null object is still
        // returned.
        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult(), reader); value = typed; }

        // When an instance was passed in, that same instance is returned, so a caller can either
        // keep its reference or use the return value.
        return value;
    }

    /// <summary>
    /// Writes the id then the num as varints, in ascending tag order. Both are required, so both
    /// are written even when zero.
    /// </summary>
    private static void WriteAwardItemInfo(SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo value, ProtoBuf.ProtoWriter writer)
    {

        // Only this exact type is accepted. A derived instance throws, because its extra data
        // would have no tags.
        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo), value.GetType());

        // A missing field can't be told apart from zero here, because both fields are written
        // unconditionally.
        int arg_Id = value.m_Id;
        // The header must come directly before its value. The Variant wire type declared here is
        // the encoding that WriteInt32 then uses. For tag 1 the header byte is (1 << 3) | 0 =
        // 0x08.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // A positive id is a normal varint: 300 becomes AC 02. A negative id is sign-extended to
        // 64 bits, which makes it a 10-byte varint.
        ProtoBuf.ProtoWriter.WriteInt32(arg_Id, writer);

        int arg_Num = value.m_Num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // With m_Id 300 and m_Num 1, the output so far is 08 AC 02 10 01, five bytes in all.
        ProtoBuf.ProtoWriter.WriteInt32(arg_Num, writer);

        // Extension data goes last, after the known fields, echoing whatever the reader kept.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Called with null for each list entry, so every item is a new object.
    /// </summary>
    private static SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo ReadAwardItemInfo(SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo value, ProtoBuf.ProtoReader reader)
    {
        // The caller opens a sub-item before calling, so this loop is bounded by the item's length
        // prefix. Fields of the enclosing message that follow the item are left for the caller's
        // loop.
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            int argNum_;
            switch (_)
            {
                default:
                  // Unknown tags inside an item are stored on the item, not on the parent message,
                  // so WriteAwardItemInfo writes them back inside the same item.
                  if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        // If tag 1 never appears, m_Id keeps the value it had when the object was
                        // constructed.
                        value.m_Id = argNum_;
                        break;
                case 2:
                        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        value.m_Num = argNum_;
                        break;
            }
        }

        // A zero-length item still yields an object. That keeps the list count equal to the number
        // of entries on the wire.
        if (value == null) { SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// Both fields are required and are always written, so even an all-zero reply is 4 bytes: 2
    /// headers and two 1-byte zero varints.
    /// </summary>
    private static void WriteRequestInviteResult(SyleDor.Msg_LC_RequestInviteResult value, ProtoBuf.ProtoWriter writer)
    {

        // The check compares Type references, so any subclass is rejected, even one that adds no
        // members.
        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestInviteResult)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestInviteResult), value.GetType());

        int arg_ResultCode = value.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // A result code of 0 is still sent, as the two bytes 08 00.
        ProtoBuf.ProtoWriter.WriteInt32(arg_ResultCode, writer);

        int arg_RewardID = value.m_RewardID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // The tag 2 header is (2 << 3) | 0 = 0x10. Result code 1 with reward 5 therefore encodes
        // as 08 01 10 05.
        ProtoBuf.ProtoWriter.WriteInt32(arg_RewardID, writer);

        // Extension data kept by an earlier read is written back here, after the two known tags.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// The same read pattern as the other readers: lazy creation, last value wins, and unknown tags
    /// are kept.
    /// </summary>
    private static SyleDor.Msg_LC_RequestInviteResult ReadRequestInviteResult(SyleDor.Msg_LC_RequestInviteResult value, ProtoBuf.ProtoReader reader)
    {
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            int argNum_;
            switch (_)
            {
                default:
                  // Unknown tags in this reply are stored on the reply object itself.
                  if (value == null) { SyleDor.Msg_LC_RequestInviteResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteResult(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestInviteResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        // A repeated tag 1 replaces the earlier result code.
                        value.m_ResultCode = argNum_;
                        break;
                case 2:
                        if (value == null) { SyleDor.Msg_LC_RequestInviteResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        // Tag 2 feeds m_RewardID, the same member that WriteRequestInviteResult
                        // reads for tag 2.
                        value.m_RewardID = argNum_;
                        break;
            }
        }

        // An empty body still returns an object. Both ints then keep the values they had at
        // construction.
        if (value == null) { SyleDor.Msg_LC_RequestInviteResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteResult(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// The same layout as WriteRequestInviteResult. Only the tag numbers must match the sender.
    /// </summary>
    private static void WriteRequestInviteRewardResult(SyleDor.Msg_LC_RequestInviteRewardResult value, ProtoBuf.ProtoWriter writer)
    {

        // As in the other writers, the exact-type check runs before any bytes are written. A
        // rejected subtype therefore leaves nothing partial for this message.
        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestInviteRewardResult)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestInviteRewardResult), value.GetType());

        int arg_ResultCode = value.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(arg_ResultCode, writer);

        int arg_RewardId = value.m_RewardId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // The member here is m_RewardId with a lower-case d, unlike m_RewardID in the invite
        // reply. Each writer must use the spelling its own type declares.
        ProtoBuf.ProtoWriter.WriteInt32(arg_RewardId, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes the reward reply with the same loop as ReadRequestInviteResult. Tag 1 goes to
    /// m_ResultCode, tag 2 goes to m_RewardId, and any other tag is kept as extension data.
    /// </summary>
    private static SyleDor.Msg_LC_RequestInviteRewardResult ReadRequestInviteRewardResult(SyleDor.Msg_LC_RequestInviteRewardResult value, ProtoBuf.ProtoReader reader)
    {
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            int argNum_;
            switch (_)
            {
                default:
                  if (value == null) { SyleDor.Msg_LC_RequestInviteRewardResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteRewardResult(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestInviteRewardResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteRewardResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        value.m_ResultCode = argNum_;
                        break;
                case 2:
                        if (value == null) { SyleDor.Msg_LC_RequestInviteRewardResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteRewardResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        // A repeated tag 2 overwrites the earlier reward id.
                        value.m_RewardId = argNum_;
                        break;
            }
        }

        // Without this final step, a message with no fields and a null input would return null.
        if (value == null) { SyleDor.Msg_LC_RequestInviteRewardResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestInviteRewardResult(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// Tag 1 is always written. Tag 2 is written only for a non-empty nick.
    /// </summary>
    private static void WriteRequestJoinGroupResult(SyleDor.Msg_LC_RequestJoinGroupResult value, ProtoBuf.ProtoWriter writer)
    {

        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestJoinGroupResult)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestJoinGroupResult), value.GetType());

        // The result is written even when zero, so tag 1 is present in every join reply.
        int arg_Result = value.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(arg_Result, writer);

        string arg_Nick = value.m_Nick;
        // m_Nick never returns null, so only the empty check matters. An empty nick is left off
        // the wire entirely.
        if (arg_Nick != null && arg_Nick != "")
        {
            // The String wire type writes a length prefix followed by UTF-8 bytes. The header is
            // (2 << 3) | 2 = 0x12, so the nick "ab" encodes as 12 02 61 62.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(arg_Nick, writer);
        }
        // Extension data is appended after the nick, or right after tag 1 when the nick was
        // skipped.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes the join reply. The writer leaves out an empty nick, so such a message has no tag 2,
    /// and m_Nick keeps the value it had before decoding.
    /// </summary>
    private static SyleDor.Msg_LC_RequestJoinGroupResult ReadRequestJoinGroupResult(SyleDor.Msg_LC_RequestJoinGroupResult value, ProtoBuf.ProtoReader reader)
    {
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            int argNum_;
            switch (_)
            {
                default:
                  if (value == null) { SyleDor.Msg_LC_RequestJoinGroupResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestJoinGroupResult(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestJoinGroupResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestJoinGroupResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        value.m_Result = argNum_;
                        break;
                case 2:
                        if (value == null) { SyleDor.Msg_LC_RequestJoinGroupResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestJoinGroupResult(), reader); value = typed; }
                        // ReadString decodes the length-prefixed UTF-8 bytes that follow the tag 2
                        // header.
                        string arg_Nick = reader.ReadString();
                        // The null check guards the setter. A present but empty string still sets
                        // "".
                        if (arg_Nick != null) value.m_Nick = arg_Nick;
                        break;
            }
        }

        // A body with no fields still returns an object rather than null.
        if (value == null) { SyleDor.Msg_LC_RequestJoinGroupResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestJoinGroupResult(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// The message has only tag 1, always written, plus any kept extension data.
    /// </summary>
    private static void WriteRequestMatchCorpsBattleResult(SyleDor.Msg_LC_RequestMatchCorpsBattleResult value, ProtoBuf.ProtoWriter writer)
    {

        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestMatchCorpsBattleResult)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestMatchCorpsBattleResult), value.GetType());

        // This type's member is ResultCode, without the m_ prefix used elsewhere. The reader
        // assigns the same member.
        int arg_ResultCode = value.ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(arg_ResultCode, writer);

        // Any tags this type does not know, kept by an earlier read, follow tag 1.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes a reply with a single known field. Every other tag goes to extension data, so a
    /// message with extra fields still parses.
    /// </summary>
    private static SyleDor.Msg_LC_RequestMatchCorpsBattleResult ReadRequestMatchCorpsBattleResult(SyleDor.Msg_LC_RequestMatchCorpsBattleResult value, ProtoBuf.ProtoReader reader)
    {
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            int argNum_;
            switch (_)
            {
                default:
                  if (value == null) { SyleDor.Msg_LC_RequestMatchCorpsBattleResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestMatchCorpsBattleResult(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestMatchCorpsBattleResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestMatchCorpsBattleResult(), reader); value = typed; }
                        argNum_ = reader.ReadInt32();
                        // A repeated tag 1 overwrites ResultCode, and the last occurrence wins.
                        value.ResultCode = argNum_;
                        break;
            }
        }

        if (value == null) { SyleDor.Msg_LC_RequestMatchCorpsBattleResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestMatchCorpsBattleResult(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// m_DateTime never returns null, so tag 1 is always written, even as an empty string (2 bytes:
    /// the header and a zero length).
    /// </summary>
    private static void WriteRequestSyncTimeResult(SyleDor.Msg_LC_RequestSyncTimeResult value, ProtoBuf.ProtoWriter writer)
    {

        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestSyncTimeResult)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestSyncTimeResult), value.GetType());

        // The string is written exactly as held. No date parsing or formatting takes place here,
        // so whatever text the object holds is sent.
        string arg_DateTime = value.m_DateTime;
        if (arg_DateTime != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(arg_DateTime, writer);
        }
        // Kept extension data follows tag 1.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes the time reply. There is no argNum_ local because the only known field is a string.
    /// </summary>
    private static SyleDor.Msg_LC_RequestSyncTimeResult ReadRequestSyncTimeResult(SyleDor.Msg_LC_RequestSyncTimeResult value, ProtoBuf.ProtoReader reader)
    {
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            switch (_)
            {
                default:
                  if (value == null) { SyleDor.Msg_LC_RequestSyncTimeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestSyncTimeResult(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestSyncTimeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestSyncTimeResult(), reader); value = typed; }
                        string arg_DateTime = reader.ReadString();
                        // A second tag 1 replaces the earlier string, and a present but empty
                        // string sets "".
                        if (arg_DateTime != null) value.m_DateTime = arg_DateTime;
                        break;
            }
        }

        // An empty body returns an object whose m_DateTime is whatever construction set.
        if (value == null) { SyleDor.Msg_LC_RequestSyncTimeResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestSyncTimeResult(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// All four fields are required and are written in tag order. The floats add 3 × (1 + 4) = 15
    /// bytes after the user varint.
    /// </summary>
    private static void WriteRequestUserPositionResult(SyleDor.Msg_LC_RequestUserPositionResult value, ProtoBuf.ProtoWriter writer)
    {

        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestUserPositionResult)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestUserPositionResult), value.GetType());

        ulong arg_User = value.m_User;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // The user id is an unsigned 64-bit varint. It takes 1 byte below 128 and up to 10 bytes
        // for the largest values.
        ProtoBuf.ProtoWriter.WriteUInt64(arg_User, writer);

        float arg_X = value.m_X;
        // Fixed32 always takes four little-endian bytes, whatever the magnitude. The header is (2
        // << 3) | 5 = 0x15, so 1.5f is written as 15 00 00 C0 3F.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(arg_X, writer);

        float arg_Z = value.m_Z;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        // Tag 3 carries m_Z straight after m_X, with header byte 0x1D. There is no third
        // coordinate in this message.
        ProtoBuf.ProtoWriter.WriteSingle(arg_Z, writer);

        float arg_FaceDir = value.m_FaceDir;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        // Tag 4's header is 0x25, and like the other floats it is followed by exactly four bytes.
        ProtoBuf.ProtoWriter.WriteSingle(arg_FaceDir, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes a position reply. The id is read with ReadUInt64 and the three floats with
    /// ReadSingle, matching the writer's encodings.
    /// </summary>
    private static SyleDor.Msg_LC_RequestUserPositionResult ReadRequestUserPositionResult(SyleDor.Msg_LC_RequestUserPositionResult value, ProtoBuf.ProtoReader reader)
    {
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            // This is ulong here, unlike the other readers, because tag 1 is an unsigned 64-bit
            // id.
            ulong argNum_;
            switch (_)
            {
                default:
                  if (value == null) { SyleDor.Msg_LC_RequestUserPositionResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUserPositionResult(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestUserPositionResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUserPositionResult(), reader); value = typed; }
                        // Reading as unsigned keeps the full 64-bit range. An id above
                        // long.MaxValue comes back unchanged rather than negative.
                        argNum_ = reader.ReadUInt64();
                        value.m_User = argNum_;
                        break;
                case 2:
                        if (value == null) { SyleDor.Msg_LC_RequestUserPositionResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUserPositionResult(), reader); value = typed; }
                        // ReadSingle expects the 4-byte Fixed32 value written by the matching
                        // writer.
                        float arg_X = reader.ReadSingle();
                        value.m_X = arg_X;
                        break;
                case 3:
                        if (value == null) { SyleDor.Msg_LC_RequestUserPositionResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUserPositionResult(), reader); value = typed; }
                        float arg_Z = reader.ReadSingle();
                        value.m_Z = arg_Z;
                        break;
                case 4:
                        if (value == null) { SyleDor.Msg_LC_RequestUserPositionResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUserPositionResult(), reader); value = typed; }
                        float arg_FaceDir = reader.ReadSingle();
                        value.m_FaceDir = arg_FaceDir;
                        break;
            }
        }

        // A body with no fields still returns an object, with every coordinate at its constructed
        // value.
        if (value == null) { SyleDor.Msg_LC_RequestUserPositionResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUserPositionResult(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// Each user is written as tag 1 with a length-delimited body. An empty list writes no user
    /// entries at all.
    /// </summary>
    private static void WriteRequestUsersResult(SyleDor.Msg_LC_RequestUsersResult value, ProtoBuf.ProtoWriter writer)
    {

        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestUsersResult)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestUsersResult), value.GetType());

        // The list is written in its current order, and the reader appends entries in the same
        // order.
        List<SyleDor.Msg_LC_RequestUsersResult.UserInfo> arg_Users = value.m_Users;
        // m_Users is never null, so this check always passes.
        if (arg_Users != null)
        {
            // StartSubItem and EndSubItem wrap each user so that its length prefix is written.
            // They must stay paired around WriteUserInfo.
            foreach (var s_Users0 in (arg_Users)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token_Users2 = ProtoBuf.ProtoWriter.StartSubItem(s_Users0, writer); WriteUserInfo(s_Users0, writer); ProtoBuf.ProtoWriter.EndSubItem(token_Users2, writer); }
        }
        // Extension data is written after every user entry.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes the user list reply. Tag 1 entries become UserInfo objects, and any other tag is
    /// kept as extension data on the reply.
    /// </summary>
    private static SyleDor.Msg_LC_RequestUsersResult ReadRequestUsersResult(SyleDor.Msg_LC_RequestUsersResult value, ProtoBuf.ProtoReader reader)
    {
        int _;
        while ((_ = reader.ReadFieldHeader()) > 0)
        {
            // argNum_ only records the list's tag number, so that TryReadFieldHeader can continue
            // the run.
            int argNum_;
            switch (_)
            {
                default:
                  if (value == null) { SyleDor.Msg_LC_RequestUsersResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUsersResult(), reader); value = typed; }
                  reader.AppendExtensionData(value);
                  break;
                case 1:
                        if (value == null) { SyleDor.Msg_LC_RequestUsersResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUsersResult(), reader); value = typed; }
                        // Users are appended to the existing list, so decoding into a reused
                        // object keeps the previous users.
                        List<SyleDor.Msg_LC_RequestUsersResult.UserInfo> arg_Users = value.m_Users
             ?? new List<SyleDor.Msg_LC_RequestUsersResult.UserInfo>();argNum_ = reader.FieldNumber;
                        // Reads a run of consecutive tag-1 entries in one pass. Each one becomes a
                        // new UserInfo from ReadUserInfo(null, ...).
                        do { ProtoBuf.SubItemToken token_Users = ProtoBuf.ProtoReader.StartSubItem(reader); SyleDor.Msg_LC_RequestUsersResult.UserInfo s_Users = ReadUserInfo(null, reader); ProtoBuf.ProtoReader.EndSubItem(token_Users, reader); arg_Users.Add(s_Users); } while (reader.TryReadFieldHeader(argNum_));
                        // If users arrive as tag 1, an unknown tag, then tag 1 again, the second
                        // run re-enters this case and appends to the same list. All users are
                        // collected in wire order.
                        break;
            }
        }

        // With no user entries at all, an object is still returned, and its list is left as it
        // was.
        if (value == null) { SyleDor.Msg_LC_RequestUsersResult typed; ProtoBuf.ProtoReader.NoteObject(typed = new SyleDor.Msg_LC_RequestUsersResult(), reader); value = typed; }

        return value;
    }

    /// <summary>
    /// Fields are written in ascending tag order. Optional ints with the value 0 are skipped, and
    /// required ones are always written.
    /// </summary>
    private static void WriteUserInfo(SyleDor.Msg_LC_RequestUsersResult.UserInfo value, ProtoBuf.ProtoWriter writer)
    {

        // The subtype check applies to each list element, because WriteRequestUsersResult calls
        // this method once per user.
        if ((object)value.GetType() != (object)typeof(SyleDor.Msg_LC_RequestUsersResult.UserInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RequestUsersResult.UserInfo), value.GetType());

        ulong arg_Guid = value.m_Guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Tag 1 is the unsigned 64-bit id, always written. Its header byte is 0x08.
        ProtoBuf.ProtoWriter.WriteUInt64(arg_Guid, writer);

        int arg_HeroId = value.m_HeroId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // The hero id is required and written even when 0, as 10 00.
        ProtoBuf.ProtoWriter.WriteInt32(arg_HeroId, writer);

        string arg_Nick = value.m_Nick;
        // m_Nick never returns null, so tag 3 is always present, unlike the nick in
        // WriteRequestJoinGroupResult.
        if (arg_Nick != null)
        {
            // The header is (3 << 3) | 2 = 0x1A, followed by the UTF-8 byte length and then the
            // bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(arg_Nick, writer);
        }
        float arg_X = value.m_X;
        // Tags 4, 5 and 6 are Fixed32 floats. Each takes exactly five bytes including its header
        // (0x25, 0x2D, 0x35).
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(arg_X, writer);

        float arg_Z = value.m_Z;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(arg_Z, writer);

        float arg_FaceDir = value.m_FaceDir;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(arg_FaceDir, writer);

        int arg_XSoulItemId = value.m_XSoulItemId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        // Tag 7 is written even at zero, as 38 00. Tags 8 to 10 are skipped at zero.
        ProtoBuf.ProtoWriter.WriteInt32(arg_XSoulItemId, writer);

        int arg_XSoulLevel = value.m_XSoulLevel;
        // A zero level is omitted. The reader leaves a missing level at 0, so the value
        // round-trips.
        if (arg_XSoulLevel != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(arg_XSoulLevel, writer);
        }
        int arg_XSoulExp = value.m_XSoulExp;
        if (arg_XSoulExp != default(int))
        {
            // A zero experience value is omitted. Because an absent tag leaves the reader's field
            // at its constructed value, a reused object can keep an old non-zero value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(arg_XSoulExp, writer);
        }
        int arg_XSoulShowLevel = value.m_XSoulShowLevel;
        if (arg_XSoulShowLevel != default(int))
        {
            // Tag 10 follows the same rule as tags 8 and 9: it is written only when non-zero.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(arg_XSoulShowLevel, writer);
        }
        // Tag 11 is required and is written even when zero.
        int arg_WingItemId = value.m_WingItemId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(arg_WingItemId, writer);

        int arg_WingLevel = value.m_WingLevel;
        if (arg_WingLevel != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            // Wing level is optional, while the wing item id in tag 11 is always written.
            ProtoBuf.ProtoWriter.WriteInt32(arg_WingLevel, writer);
        }
        int arg_DressedFashionClothId = value.m_DressedFashionClothId;
        if (arg_DressedFashionClothId != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            // Tags 13 to 15 are each written only when non-zero. A user with no dressed items
            // therefore adds no bytes for them.
            ProtoBuf.ProtoWriter.WriteInt32(arg_DressedFashionClothId, writer);
        }
        int arg_DressedFashionWingId = value.m_DressedFashionWingId;
        if (arg_DressedFashionWingId != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(arg_DressedFashionWingId, writer);
        }
        int arg_DressedFashionWeaponId = value.m_DressedFashionWeaponId;
        if (arg_DressedFashionWeaponId != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(arg_DressedFashionWeaponId, writer);
        }
        int arg_TitleId = value.m_TitleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
        // From tag 16 on, a field number times 8 exceeds 127, so the header takes two bytes. Tag
        // 16 with Variant is 128, written as 80 01.
        ProtoBuf.ProtoWriter.WriteInt32(arg_TitleId, writer);

        int arg_VipMedalId = value.m_VipMedalId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
        // The header for tag 17 is (17 << 3) | 0 = 136, written as 88 01.
        ProtoBuf.ProtoWriter.WriteInt32(arg_VipMedalId, writer);

        int arg_RefineId = value.m_RefineId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
        // Tag 18's header is 144, written as 90 01. So tags 16 to 18 cost at least 9 bytes even
        // when all three values are 0.
        ProtoBuf.ProtoWriter.WriteInt32(arg_RefineId, writer);

        // Kept unknown fields are appended after tag 18.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
