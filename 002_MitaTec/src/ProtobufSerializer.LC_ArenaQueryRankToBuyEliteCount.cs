/*
 * Converts arena, auction and fashion reward messages to and from the protobuf wire format by
 * hand, one static Write and one Read routine per message type. Each Write checks the exact
 * runtime type and emits fields in ascending field-number order, each with a header. Nested
 * messages are written as length-prefixed sub-items through a paired Start/End call, and unknown
 * fields kept from an earlier read are appended last. Each Read loops over field headers until the
 * reader reports the end of the current message, creating the target lazily. If a target is passed
 * in, it fills that existing instance instead. The routines share no state beyond the ProtoReader
 * or ProtoWriter passed in.
 */
using System;
using System.Collections.Generic;
using SyleDor;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    #region Misc code
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or the
    /// enclosing sub-item. A non-null value is filled in place, so fields missing from the input
    /// keep their current values. With a null value, an instance is created on the first field that
    /// needs one.
    /// </summary>
    private static Msg_LC_ArenaQueryHistoryResult ReadMsg_LC_ArenaQueryHistoryResult(Msg_LC_ArenaQueryHistoryResult value, ProtoReader reader)
    {
        // The loop condition both fetches the next header and stops on 0. Field order on the wire
        // therefore does not matter, and the case order in the switch does not either.
        for (int field; (field = reader.ReadFieldHeader()) > 0;)
            switch (field)
            {
                // Field numbers this routine does not recognise are kept as extension data, so a
                // later Write can emit them again through AppendExtensionData. The cast only
                // succeeds if the message type implements IExtensible.
                default:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaQueryHistoryResult();
                        // The fresh instance is registered with the reader as soon as it is
                        // created, before any field is stored on it.
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData((IExtensible) value);
                    continue;
                case 1:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaQueryHistoryResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // When the property is null, a new list is used as the target for this run of
                    // elements.
                    var list = value.ChallengeHistory;
                    if (list == null) list = new List<ChallengeInfoData>();
                    // The current field number is captured so the do-while keeps going only while
                    // the very next header repeats it. For example, three back-to-back field-1
                    // entries are read in one pass, while 1, 2, 1 enters this case twice.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var target = list;
                        // Each element is a length-delimited sub-message. StartSubItem limits
                        // reading to its bytes, and EndSubItem with the same token returns to the
                        // outer message, so the two calls must stay paired.
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        // Passing null makes every element a fresh object rather than merging into
                        // an existing one.
                        var item = ReadChallengeInfoData(null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));

                    continue;
            }

        // For an empty message, for example a zero-length sub-item, the loop never runs. A new
        // instance is still created and registered, so the result is never null.
        if (value == null)
        {
            value = new Msg_LC_ArenaQueryHistoryResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// The type check compares exact types, so a subclass instance is rejected through
    /// ThrowUnexpectedSubtype. A null value fails earlier with a NullReferenceException from
    /// GetType.
    /// </summary>
    private static void WriteMsg_LC_ArenaQueryRankResult(Msg_LC_ArenaQueryRankResult value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_LC_ArenaQueryRankResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_ArenaQueryRankResult), value.GetType());
        // A null or empty RankMsg writes nothing for field 1. Otherwise every element gets its own
        // header, tag byte 0x0A (field 1 shifted left 3, OR wire type 2), so the field is repeated
        // rather than packed.
        var rankMsg = value.RankMsg;
        if (rankMsg != null)
            foreach (var arenaInfoMsg in rankMsg)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem opens a length-prefixed region and EndSubItem closes it once the
                // nested fields are written. The token must be passed back unchanged.
                var subItemToken = ProtoWriter.StartSubItem(arenaInfoMsg, writer);
                WriteArenaInfoMsg(arenaInfoMsg, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }

        // Extension data goes after the known fields, so unrecognised fields captured by a Read
        // are sent on again.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Uses the same lazy-create and merge pattern as the history reader, with RankMsg as the
    /// repeated field 1 of ArenaInfoMsg elements.
    /// </summary>
    private static Msg_LC_ArenaQueryRankResult ReadMsg_LC_ArenaQueryRankResult(Msg_LC_ArenaQueryRankResult value, ProtoReader reader)
    {
        for (int field; (field = reader.ReadFieldHeader()) > 0;)
            switch (field)
            {
                default:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaQueryRankResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData((IExtensible) value);
                    continue;
                case 1:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaQueryRankResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var list = value.RankMsg;
                    if (list == null) list = new List<ArenaInfoMsg>();
                    // Captured so TryReadFieldHeader consumes the next header only when it is
                    // field 1 again. Any other header is left for the outer loop.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var target = list;
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        // Each ranking entry is read into a new ArenaInfoMsg, since null is passed
                        // as the starting instance.
                        var item = ReadArenaInfoMsg(null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));

                    continue;
            }

        // With no fields present, this still returns a new, registered, empty instance.
        if (value == null)
        {
            value = new Msg_LC_ArenaQueryRankResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Fields 1 to 4 are written even when zero. For example, m_Sign of 0 still produces the bytes
    /// 0x10 0x00, so the reader always sees these fields explicitly.
    /// </summary>
    private static void WriteMsg_LC_ArenaStartCallengeResult(Msg_LC_ArenaStartCallengeResult value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_LC_ArenaStartCallengeResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_ArenaStartCallengeResult), value.GetType());
        var targetGuid = value.m_TargetGuid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The GUID is written as an unsigned varint, taking one to ten bytes depending on
        // magnitude.
        ProtoWriter.WriteUInt64(targetGuid, writer);
        var sign = value.m_Sign;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // Int32 values use plain varint encoding, so a negative m_Sign is sign-extended and takes
        // ten bytes on the wire.
        ProtoWriter.WriteInt32(sign, writer);
        var resultCode = value.m_ResultCode;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(resultCode, writer);
        var prime = value.m_Prime;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prime, writer);
        var arenaInfoMsg = value.TargetInfo;
        // A null TargetInfo omits field 5 completely. The reader then leaves TargetInfo as the
        // constructor or caller set it.
        if (arenaInfoMsg != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            var subItemToken = ProtoWriter.StartSubItem(arenaInfoMsg, writer);
            WriteArenaInfoMsg(arenaInfoMsg, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Accepts fields 1 to 5 in any order. A field seen twice overwrites the earlier scalar value,
    /// so the last occurrence wins.
    /// </summary>
    private static Msg_LC_ArenaStartCallengeResult ReadMsg_LC_ArenaStartCallengeResult(Msg_LC_ArenaStartCallengeResult value, ProtoReader reader)
    {
        for (int field; (field = reader.ReadFieldHeader()) > 0;)
        {
            // These locals are declared once per loop iteration and shared by the cases, which
            // works because each case assigns before it reads.
            ulong guid;
            int number;
            switch (field)
            {
                default:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaStartCallengeResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData((IExtensible) value);
                    // Here break leaves only the switch, and the for loop then reads the next
                    // header.
                    break;
                case 1:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaStartCallengeResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    guid = reader.ReadUInt64();
                    value.m_TargetGuid = guid;
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaStartCallengeResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    number = reader.ReadInt32();
                    value.m_Sign = number;
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaStartCallengeResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    number = reader.ReadInt32();
                    value.m_ResultCode = number;
                    break;
                case 4:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaStartCallengeResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    number = reader.ReadInt32();
                    value.m_Prime = number;
                    break;
                case 5:
                    if (value == null)
                    {
                        value = new Msg_LC_ArenaStartCallengeResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Any TargetInfo already present is passed in as the starting instance for the
                    // nested read.
                    var existingInfo = value.TargetInfo;
                    var subItemToken = ProtoReader.StartSubItem(reader);
                    var readInfo = ReadArenaInfoMsg(existingInfo, reader);
                    ProtoReader.EndSubItem(subItemToken, reader);
                    var targetInfo = readInfo;
                    // The property is assigned only when the nested read returns non-null, so an
                    // existing TargetInfo is never cleared by this path.
                    if (targetInfo != null) value.TargetInfo = targetInfo;
                    break;
            }
        }

        if (value == null)
        {
            value = new Msg_LC_ArenaStartCallengeResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the repeated AuctionInfo entries as field 1, then IsLastPage and PageNo. Those two
    /// are always written, even when false or zero.
    /// </summary>
    private static void WriteMsg_LC_AuctionAuction(Msg_LC_AuctionAuction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_LC_AuctionAuction))
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_AuctionAuction), value.GetType());
        var auctionInfo = value.auctionInfo;
        if (auctionInfo != null)
            foreach (var info in auctionInfo)
            {
                // One header per entry, not a packed list, which matches the do-while that reads
                // repeated headers.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var subItemToken = ProtoWriter.StartSubItem(info, writer);
                WriteAuctionInfo(info, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }

        var isLastPage = value.IsLastPage;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // A false flag is still written as field 2 with a single 0x00 byte.
        ProtoWriter.WriteBoolean(isLastPage, writer);
        var pageNo = value.PageNo;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pageNo, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Cases are listed 2, 1, 3, but dispatch depends only on the field number read from the wire.
    /// </summary>
    private static Msg_LC_AuctionAuction ReadMsg_LC_AuctionAuction(Msg_LC_AuctionAuction value, ProtoReader reader)
    {
        for (int field; (field = reader.ReadFieldHeader()) > 0;)
            switch (field)
            {
                default:
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionAuction();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData((IExtensible) value);
                    break;
                case 2:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionAuction();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var flag = reader.ReadBoolean();
                    value.IsLastPage = flag;
                    break;
                }
                case 1:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionAuction();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var list = value.auctionInfo;
                    if (list == null) list = new List<AuctionInfo>();
                    // The do-while consumes a run of consecutive field-1 headers. A field-1 header
                    // appearing after field 2 or 3 starts a fresh run through this case.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var target = list;
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        // Each auction entry is read as a new AuctionInfo because null is the
                        // starting instance.
                        var item = ReadAuctionInfo(null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionAuction();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // PageNo is stored as read, with no range check, so zero or negative page
                    // numbers pass through unchanged.
                    var pageNo = reader.ReadInt32();
                    value.PageNo = pageNo;
                    break;
                }
            }

        // An empty message still yields a non-null instance with default values.
        if (value == null)
        {
            value = new Msg_LC_AuctionAuction();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Field 1, result, is always written. Fields 2 to 5 and 7 are written only when non-zero, and
    /// field 6 only when itemInfo is non-null. For example, ItemNum 5 gives 0x18 0x05, while
    /// ItemNum 0 writes no bytes.
    /// </summary>
    private static void WriteMsg_LC_AuctionOpResult(Msg_LC_AuctionOpResult value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_LC_AuctionOpResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_AuctionOpResult), value.GetType());
        var result = value.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        var itemGuid = value.ItemGuid;
        // A zero GUID is omitted. A reader then cannot tell zero apart from absent, and leaves
        // ItemGuid at whatever the instance already held.
        if (itemGuid != 0UL)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(itemGuid, writer);
        }

        var itemNum = value.ItemNum;
        if (itemNum != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemNum, writer);
        }

        var itemType = value.ItemType;
        if (itemType != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemType, writer);
        }

        var price = value.Price;
        // Price is skipped only when exactly zero. Negative prices are written as ten-byte
        // varints.
        if (price != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(price, writer);
        }

        var itemDataMsg = value.itemInfo;
        // A missing item description omits field 6, and readers keep their existing itemInfo.
        if (itemDataMsg != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            var subItemToken = ProtoWriter.StartSubItem(itemDataMsg, writer);
            WriteItemDataMsg(itemDataMsg, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }

        // Cost uses field 7, written after the nested item, and follows the same skip-when-zero
        // rule.
        var cost = value.Cost;
        if (cost != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cost, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Each case sits in its own braces so the local name number can be declared in several cases
    /// without a clash.
    /// </summary>
    private static Msg_LC_AuctionOpResult ReadMsg_LC_AuctionOpResult(Msg_LC_AuctionOpResult value, ProtoReader reader)
    {
        for (int field; (field = reader.ReadFieldHeader()) > 0;)
        {
            switch (field)
            {
                default:
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Unrecognised fields are stored on the instance and re-emitted by
                    // WriteMsg_LC_AuctionOpResult through AppendExtensionData.
                    reader.AppendExtensionData((IExtensible) value);
                    break;
                case 1:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.result = number;
                    break;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var guid = reader.ReadUInt64();
                    value.ItemGuid = guid;
                    break;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.ItemNum = number;
                    break;
                }
                case 4:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.ItemType = number;
                    break;
                }
                case 5:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.Price = number;
                    break;
                }
                case 6:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // The current itemInfo is handed to ReadItemDataMsg as its starting instance.
                    var existingItem = value.itemInfo;
                    var subItemToken = ProtoReader.StartSubItem(reader);
                    var readItem = ReadItemDataMsg(existingItem, reader);
                    ProtoReader.EndSubItem(subItemToken, reader);
                    var itemInfo = readItem;
                    // A null result from the nested read leaves the previous itemInfo in place.
                    if (itemInfo != null) value.itemInfo = itemInfo;
                    break;
                }
                case 7:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionOpResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.Cost = number;
                    break;
                }
            }
        }

        // Returns a new instance when the input held no fields at all.
        if (value == null)
        {
            value = new Msg_LC_AuctionOpResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same repeated AuctionInfo layout as WriteMsg_LC_AuctionAuction, followed by IsAuctionOpen.
    /// The flag is always written, so false goes out as field 2 with value 0.
    /// </summary>
    private static void WriteMsg_LC_AuctionSelfAuction(Msg_LC_AuctionSelfAuction value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_LC_AuctionSelfAuction))
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_AuctionSelfAuction), value.GetType());
        var auctionInfo = value.auctionInfo;
        if (auctionInfo != null)
            foreach (var info in auctionInfo)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var subItemToken = ProtoWriter.StartSubItem(info, writer);
                WriteAuctionInfo(info, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }

        var isAuctionOpen = value.IsAuctionOpen;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isAuctionOpen, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads field 1 entries in consecutive runs through the do-while, and field 2 as a boolean.
    /// Anything else becomes extension data.
    /// </summary>
    private static Msg_LC_AuctionSelfAuction ReadMsg_LC_AuctionSelfAuction(Msg_LC_AuctionSelfAuction value, ProtoReader reader)
    {
        for (int field; (field = reader.ReadFieldHeader()) > 0;)
            switch (field)
            {
                default:
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionSelfAuction();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData((IExtensible) value);
                    continue;
                case 1:
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionSelfAuction();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var list = value.auctionInfo;
                    if (list == null) list = new List<AuctionInfo>();
                    // The captured number lets TryReadFieldHeader stop at the first header that is
                    // not field 1, leaving it for the outer loop.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var target = list;
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        var item = ReadAuctionInfo(null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));

                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new Msg_LC_AuctionSelfAuction();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // ReadBoolean decodes the varint as a flag, so the 0x00 byte written for false
                    // reads back as false.
                    var flag = reader.ReadBoolean();
                    value.IsAuctionOpen = flag;
                    continue;
            }

        if (value == null)
        {
            value = new Msg_LC_AuctionSelfAuction();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// m_ItemID is always written. m_DeadlineSeconds and m_UseDays are written only when non-zero,
    /// and the two flags only when true. For example, m_DressOn true adds 0x18 0x01, while false
    /// adds nothing.
    /// </summary>
    private static void WriteMsg_LC_AwardFashionResult(Msg_LC_AwardFashionResult value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_LC_AwardFashionResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_AwardFashionResult), value.GetType());
        var itemId = value.m_ItemID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(itemId, writer);
        var deadlineSeconds = value.m_DeadlineSeconds;
        if (deadlineSeconds != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(deadlineSeconds, writer);
        }

        var dressOn = value.m_DressOn;
        // Since false is omitted, a reader keeps the prior value of m_DressOn when the field is
        // absent, rather than forcing it to false.
        if (dressOn)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(dressOn, writer);
        }

        var useDays = value.m_UseDays;
        if (useDays != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useDays, writer);
        }

        var isForever = value.m_IsForever;
        // m_IsForever follows the same rule: only a true value reaches the wire, as field 5.
        if (isForever)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isForever, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Fields absent from the input, which includes any zero or false value the writer skipped,
    /// keep the values the instance already had. A fresh instance gets its constructor defaults.
    /// </summary>
    private static Msg_LC_AwardFashionResult ReadMsg_LC_AwardFashionResult(Msg_LC_AwardFashionResult value, ProtoReader reader)
    {
        for (int field; (field = reader.ReadFieldHeader()) > 0;)
            switch (field)
            {
                default:
                    if (value == null)
                    {
                        value = new Msg_LC_AwardFashionResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData((IExtensible) value);
                    // Unknown fields are kept as extension data and written back out after the
                    // known fields.
                    break;
                case 1:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AwardFashionResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.m_ItemID = number;
                    break;
                }
                case 2:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AwardFashionResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.m_DeadlineSeconds = number;
                    break;
                }
                case 3:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AwardFashionResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var flag = reader.ReadBoolean();
                    value.m_DressOn = flag;
                    break;
                }
                case 4:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AwardFashionResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var number = reader.ReadInt32();
                    value.m_UseDays = number;
                    break;
                }
                case 5:
                {
                    if (value == null)
                    {
                        value = new Msg_LC_AwardFashionResult();
                        ProtoReader.NoteObject(value, reader);
                    }
                    var flag = reader.ReadBoolean();
                    value.m_IsForever = flag;
                    break;
                }
            }

        // An empty message still produces a new, registered instance.
        if (value == null)
        {
            value = new Msg_LC_AwardFashionResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// All four fields are written unconditionally as Int32 varints, zeros included. For example,
    /// m_DiamondCount 0 still emits 0x18 0x00, so the receiver always sees an explicit value for
    /// each.
    /// </summary>
    private static void WriteMsg_LC_BuyEliteCountResult(Msg_LC_BuyEliteCountResult value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_LC_BuyEliteCountResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_BuyEliteCountResult), value.GetType());
        var eliteId = value.m_EliteId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(eliteId, writer);
        var resultCode = value.m_ResultCode;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // Field 2 holds the result code. Negative codes are sign-extended to ten bytes like any
        // Int32 varint here.
        ProtoWriter.WriteInt32(resultCode, writer);
        var diamondCount = value.m_DiamondCount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(diamondCount, writer);
        var goldCash = value.m_GoldCash;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goldCash, writer);
        // Any extension data captured on this instance is appended after field 4.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    #endregion
}
