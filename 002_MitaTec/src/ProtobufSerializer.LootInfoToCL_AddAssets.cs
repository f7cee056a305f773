/*
 * Encodes and decodes several game messages in the protobuf wire format by hand, as static members
 * of one TypeModel subclass. Each Read method pulls field headers until the reader reports the end
 * of the current message or sub-item. It creates the target object on the first field unless the
 * caller passed one in to merge into, routes each tag to a member, and keeps tags it does not know
 * as extension data. Each Write method rejects any subclass, emits its known fields in ascending
 * tag order and then appends the kept extension bytes, so unknown fields survive a read followed
 * by a write. Nested list elements go to the matching Read method between StartSubItem and
 * EndSubItem, which confines each element to its own length prefix.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SyleDor;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Fills the given instance, or a new one when value is null, until the reader hits the end of
    /// this message or sub-item. NoteObject registers the instance right after it is created, so
    /// reference tracking can resolve it while its fields are still being read.
    /// </summary>
    private static LootInfoMsg ReadLootInfoMsg(LootInfoMsg value, ProtoReader reader)
    {
        // Holds the tag of the current field. ReadFieldHeader also records the wire type, which
        // the packed-list check further down consults through reader.WireType.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creating the object here rather than before the loop leaves a caller-supplied
            // instance in use as is. An empty stream skips the loop and reaches the creation after
            // it.
            if (value == null)
            {
                value = new LootInfoMsg();
                ProtoReader.NoteObject(value, reader);
            }
            // Tags can come in any order, and a tag that repeats simply overwrites an earlier
            // scalar. List tags add to their list instead.
            switch (field)
            {
                case 1:
                    // Key and Guid are unsigned 64-bit varints, so the full unsigned range is kept
                    // without sign conversion. A value of 300, for example, arrives as two bytes.
                    value.Key = reader.ReadUInt64();
                    break;
                case 2:
                    value.Guid = reader.ReadUInt64();
                    break;
                case 3:
                    // Signed ints are plain varints here, so a negative hero id costs ten bytes on
                    // the wire and still reads back to the same int.
                    value.HeroId = reader.ReadInt32();
                    break;
                case 4:
                {
                    // A null result leaves the property as it was rather than clearing it.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value.NickName = text;
                    }
                    break;
                }
                case 5:
                    // Level and FightScore follow the same last-one-wins rule as the other
                    // scalars, so a second tag 5 replaces the first value.
                    value.Level = reader.ReadInt32();
                    break;
                case 6:
                    value.FightScore = reader.ReadInt32();
                    break;
                case 7:
                    // IsOpen and IsGetAward arrive as varints. A stream that omits them leaves
                    // these properties as they were.
                    value.IsOpen = reader.ReadBoolean();
                    break;
                case 8:
                    value.IsGetAward = reader.ReadBoolean();
                    break;
                case 9:
                    value.DomainType = reader.ReadInt32();
                    break;
                case 10:
                {
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        // The session times are kept as raw strings, and no parsing or format
                        // check happens at this layer.
                        value.SessionStartTime = text;
                    }
                    break;
                }
                case 11:
                {
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value.SessionEndTime = text;
                    }
                    break;
                }
                case 12:
                {
                    // A null list property is replaced with a local list, but that list is never
                    // assigned back to value. Items read here only persist through the list the
                    // property already held.
                    List<ItemDataMsg> items = value.EquipInfo;
                    if (items == null)
                    {
                        items = new List<ItemDataMsg>();
                    }
                    // A repeated message field is read as a run of headers with the same tag. The
                    // loop drains the whole run in one case and stops at the first different tag.
                    int fieldNumber = reader.FieldNumber;
                    // A do-while is required because the outer ReadFieldHeader already consumed
                    // the first element's header, so that element must be read before any further
                    // header check.
                    do
                    {
                        // Each element is length-delimited. StartSubItem and EndSubItem bound its
                        // bytes so the nested reader cannot run past its own element.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes each element a fresh ItemDataMsg. For example, three
                        // back-to-back tag-12 entries yield three new items appended in wire
                        // order.
                        ItemDataMsg item = ReadItemDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 13:
                {
                    List<SkillDataInfo> skills = value.ActiveSkills;
                    if (skills == null)
                    {
                        skills = new List<SkillDataInfo>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Merge23Method returns a new object when given null, even for an empty
                        // skill block, so each pass adds one non-null element.
                        SkillDataInfo skill = Merge23Method(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        skills.Add(skill);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 14:
                {
                    List<PartnerDataMsg> partners = value.FightParters;
                    if (partners == null)
                    {
                        partners = new List<PartnerDataMsg>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The partner, legacy, soul, talent and fashion lists repeat the tag-12
                        // pattern, each with its own element reader. A change to the draining
                        // logic has to be made in every copy.
                        PartnerDataMsg partner = ReadPartnerDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        partners.Add(partner);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 15:
                {
                    List<LegacyDataMsg> legacies = value.LegacyAttr;
                    if (legacies == null)
                    {
                        legacies = new List<LegacyDataMsg>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        LegacyDataMsg legacy = DeserializeLegacyDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        legacies.Add(legacy);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 16:
                {
                    List<XSoulDataMsg> souls = value.XSouls;
                    if (souls == null)
                    {
                        souls = new List<XSoulDataMsg>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        XSoulDataMsg soul = DeserializeLengthPrefixedXSoulDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        souls.Add(soul);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 17:
                {
                    List<TalentDataMsg> talents = value.Talents;
                    if (talents == null)
                    {
                        talents = new List<TalentDataMsg>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        TalentDataMsg talent = DeserializeLengthPrefixedTalentDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        talents.Add(talent);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                // These four tags share the same int list logic, with the ternary choosing which
                // list to fill. Adding a new tag here also needs a branch in that chain, or its
                // values go into Refines.
                case 18:
                case 19:
                case 27:
                case 28:
                {
                    // For example, tag 27 fails the first two tests, matches the third and picks
                    // Magics. Tag 28 fails all three tests and lands on Refines through the final
                    // branch.
                    List<int> numbers = field == 18 ? value.FightOrder
                        : field == 19 ? value.LootOrder
                        : field == 27 ? value.Magics
                        : value.Refines;
                    if (numbers == null)
                    {
                        numbers = new List<int>();
                    }
                    // Unpacked elements come as separate varint fields. Packed elements come as a
                    // single length-delimited block, which is read until it runs out.
                    if (reader.WireType != WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Unpacked example: tag 18 appearing three times with 4, 2 and 9 adds
                            // 4, 2 and 9 to FightOrder, in that order, within one run of this
                            // loop.
                            numbers.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed example: one tag-19 header, then a length of 3, then the bytes
                        // for 1 and 300. The value 1 takes one byte and 300 takes two, so the
                        // block holds exactly two values.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The wire type passed in decides how each ReadInt32 inside the block is
                        // decoded, since packed elements carry no headers of their own.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            numbers.Add(reader.ReadInt32());
                        }
                        // This must run even when the block was empty. Otherwise the reader stays
                        // limited to the block's end, and the parent's later fields would look
                        // like the end of the message.
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 20:
                {
                    List<FashionSynMsg> fashions = value.FashionInfo;
                    if (fashions == null)
                    {
                        fashions = new List<FashionSynMsg>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        FashionSynMsg fashion = ReadFashionSynMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        fashions.Add(fashion);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 21:
                    // Income, Loss, LootType and TitleId are plain signed ints, so a negative Loss
                    // is read the same way as a positive one.
                    value.Income = reader.ReadInt32();
                    break;
                case 22:
                    value.Loss = reader.ReadInt32();
                    break;
                case 23:
                    value.LootType = reader.ReadInt32();
                    break;
                case 24:
                    value.TitleId = reader.ReadInt32();
                    break;
                case 25:
                {
                    List<LootInfoMsg.GemInfo> gems = value.Gems;
                    if (gems == null)
                    {
                        gems = new List<LootInfoMsg.GemInfo>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        LootInfoMsg.GemInfo gem = ReadGemInfo((global::SyleDor.LootInfoMsg.GemInfo)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        gems.Add(gem);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 26:
                    value.VipMedalId = reader.ReadInt32();
                    break;
                // Unknown tags are kept on the instance, so newer server fields pass through
                // without error.
                default:
                    // AppendExtensionData consumes the field's payload whatever its wire type. The
                    // next ReadFieldHeader therefore starts on the following field rather than
                    // inside unread bytes.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty payload still yields an object, so the caller never gets null back.
        if (value == null)
        {
            // NoteObject is called here too, so an empty message registers its object just as a
            // non-empty one would.
            value = new LootInfoMsg();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Only the exact type is accepted. A subclass throws, because its extra members would be
    /// silently dropped.
    /// </summary>
    private static void WriteGemInfo(LootInfoMsg.GemInfo value, ProtoWriter writer)
    {
        // The check uses exact Type equality rather than an is-check, so a value of a derived
        // class fails even though it is a GemInfo.
        if (value.GetType() != typeof(LootInfoMsg.GemInfo))
        {
            ThrowUnexpectedSubtype(typeof(LootInfoMsg.GemInfo), value.GetType());
        }
        // A null list writes nothing, and so does an empty one. Both read back the same way, as no
        // tag-1 field at all.
        List<int> itemIds = value.ItemId;
        if (itemIds != null)
        {
            // Ids are written unpacked, one header each. For example, three ids cost three tag
            // bytes plus the varints.
            foreach (int itemId in itemIds)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Each id is a varint, so an id of 5 costs one byte and 1000 costs two, in each
                // case after its one header byte.
                ProtoWriter.WriteInt32(itemId, writer);
            }
        }
        // Unknown fields kept while reading are written back after the known ones.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Tag 1 is the only known field, a repeated int list. Any other tag is kept as extension data.
    /// </summary>
    private static LootInfoMsg.GemInfo ReadGemInfo(LootInfoMsg.GemInfo value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LootInfoMsg.GemInfo();
                ProtoReader.NoteObject(value, reader);
            }
            if (field == 1)
            {
                List<int> itemIds = value.ItemId;
                if (itemIds == null)
                {
                    itemIds = new List<int>();
                }
                // Accepts both the packed and the unpacked encoding, so either sender format
                // decodes to the same list.
                if (reader.WireType != WireType.String)
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Unpacked example: two tag-1 headers carrying 7 and 8 add 7 and then 8 in
                        // a single run of this loop.
                        itemIds.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        itemIds.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
            }
            else
            {
                reader.AppendExtensionData(value);
            }
        }
        // An empty gem block, such as a zero-length tag-25 element in ReadLootInfoMsg, still
        // produces a GemInfo here.
        if (value == null)
        {
            value = new LootInfoMsg.GemInfo();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void WriteMorrowRewardInfo(MorrowRewardInfo value, ProtoWriter writer)
    {
        // The subtype check comes before any field is written, so a rejected value leaves nothing
        // partial in the writer.
        if (value.GetType() != typeof(MorrowRewardInfo))
        {
            ThrowUnexpectedSubtype(typeof(MorrowRewardInfo), value.GetType());
        }
        // All four fields go out every time, including zeros and false, as their required contract
        // demands.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.m_ActiveId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // WriteBoolean writes true as 1 and false as 0, each a one-byte varint after the header.
        ProtoWriter.WriteBoolean(value.m_IsActive, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // An m_LeftSeconds of 3600 costs two varint bytes, while any negative value costs ten.
        ProtoWriter.WriteInt32(value.m_LeftSeconds, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(value.m_CanGetReward, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the four reward fields in any order. A field missing from the stream leaves that
    /// member of a passed-in value unchanged.
    /// </summary>
    private static MorrowRewardInfo ReadMorrowRewardInfo(MorrowRewardInfo value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new MorrowRewardInfo();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.m_ActiveId = reader.ReadInt32();
                    break;
                case 2:
                    value.m_IsActive = reader.ReadBoolean();
                    break;
                case 3:
                    value.m_LeftSeconds = reader.ReadInt32();
                    break;
                case 4:
                    value.m_CanGetReward = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null)
        {
            value = new MorrowRewardInfo();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void WriteMsg_CL_AcceptedDare(Msg_CL_AcceptedDare value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_CL_AcceptedDare))
        {
            ThrowUnexpectedSubtype(typeof(Msg_CL_AcceptedDare), value.GetType());
        }
        // Skipped when null, so a reader gets no field 1 and leaves its own nickname as it was.
        string nickname = value.m_ChallengerNickname;
        if (nickname != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // WriteString emits a length prefix and then the UTF-8 bytes. An empty nickname is
            // therefore still sent as a zero-length field and reads back as an empty string rather
            // than null.
            ProtoWriter.WriteString(nickname, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the challenger nickname from tag 1. When tag 1 repeats, the last string is kept.
    /// </summary>
    private static Msg_CL_AcceptedDare ReadMsg_CL_AcceptedDare(Msg_CL_AcceptedDare value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Msg_CL_AcceptedDare();
                ProtoReader.NoteObject(value, reader);
            }
            if (field == 1)
            {
                string nickname = reader.ReadString();
                if (nickname != null)
                {
                    value.m_ChallengerNickname = nickname;
                }
            }
            else
            {
                reader.AppendExtensionData(value);
            }
        }
        if (value == null)
        {
            value = new Msg_CL_AcceptedDare();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void WriteMsg_CL_ActiveTitle(Msg_CL_ActiveTitle value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_CL_ActiveTitle))
        {
            ThrowUnexpectedSubtype(typeof(Msg_CL_ActiveTitle), value.GetType());
        }
        // Always written, even when the id is zero.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.m_TitleId, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static Msg_CL_ActiveTitle ReadMsg_CL_ActiveTitle(Msg_CL_ActiveTitle value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Msg_CL_ActiveTitle();
                ProtoReader.NoteObject(value, reader);
            }
            if (field == 1)
            {
                // The last tag 1 wins. If the tag is absent, m_TitleId keeps its value on a
                // passed-in instance, or its default on a new one.
                value.m_TitleId = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(value);
            }
        }
        if (value == null)
        {
            value = new Msg_CL_ActiveTitle();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void WriteMsg_CL_AddAssets(Msg_CL_AddAssets value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Msg_CL_AddAssets))
        {
            ThrowUnexpectedSubtype(typeof(Msg_CL_AddAssets), value.GetType());
        }
        // The fields are written in tag order. Negative amounts are encoded as ten-byte varints.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Example: an m_Money of 150 encodes as the bytes 0x96 0x01 after the tag byte 0x08.
        ProtoWriter.WriteInt32(value.m_Money, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.m_Gold, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.m_Exp, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.m_Stamina, writer);
        // Extension bytes kept by ReadMsg_CL_AddAssets come last, after tag 4, so the known tags
        // stay in ascending order ahead of them.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes the four amounts. Merging into an existing instance changes only the amounts the
    /// stream carries and leaves the others as they were.
    /// </summary>
    private static Msg_CL_AddAssets ReadMsg_CL_AddAssets(Msg_CL_AddAssets value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Msg_CL_AddAssets();
                ProtoReader.NoteObject(value, reader);
            }
            // Only the last value for each tag counts, so a repeated tag overwrites the earlier
            // amount rather than adding to it.
            switch (field)
            {
                case 1:
                    value.m_Money = reader.ReadInt32();
                    break;
                case 2:
                    value.m_Gold = reader.ReadInt32();
                    break;
                case 3:
                    value.m_Exp = reader.ReadInt32();
                    break;
                case 4:
                    value.m_Stamina = reader.ReadInt32();
                    break;
                default:
                    // Unknown tags, for example a tag 5, are consumed and kept, so a later
                    // WriteMsg_CL_AddAssets emits them again.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // As in the other readers, an empty payload yields a new object with default amounts.
        if (value == null)
        {
            value = new Msg_CL_AddAssets();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
