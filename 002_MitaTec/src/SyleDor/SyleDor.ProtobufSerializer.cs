/*
 * Converts AFKMpveChest, ArenaInfoMsg, its nested GemInfo and AuctionInfo to and from protobuf
 * wire format by calling protobuf-net's ProtoWriter and ProtoReader directly. Each Write method
 * rejects subclasses and emits known fields in ascending field-number order. Nested messages are
 * wrapped in StartSubItem/EndSubItem length prefixes, with the per-type helper of the same partial
 * class writing their bodies, and any stored extension data comes last. Each Read method loops
 * over field headers until ReadFieldHeader returns 0, creates its target object only when first
 * needed, registers it with NoteObject, and sends unrecognised fields into extension data. A
 * type's write and read helpers must agree on field numbers and wire types, because nothing else
 * checks that they match.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ProtoBuf;
using ProtoBuf.Meta;

using SyleDor;
    public sealed partial class ProtobufSerializer : TypeModel
    {
        private static readonly Dictionary<Type, int> knownTypes;

        /// <summary>
        /// Writes m_Type as field 1 and m_Chest as field 2, both as varints and without any zero
        /// check, so zeros are still put on the wire; for example m_Type = 3 becomes the tag byte
        /// 0x08 ((1 &lt;&lt; 3) | 0) followed by 0x03.
        /// </summary>
        private static void WriteAFKMpveChest(AFKMpveChest value, ProtoWriter writer)
        {
            // The exact-type check makes a derived instance throw through ThrowUnexpectedSubtype
            // instead of being written as the base type with its extra members dropped.
            if (value.GetType() != typeof(AFKMpveChest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AFKMpveChest), value.GetType());
            }
            int type = value.m_Type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // WriteInt32 with a Variant header sign-extends negatives to 64 bits, so a negative
            // value takes ten bytes on the wire while small positive values take one.
            ProtoWriter.WriteInt32(type, writer);
            int chest = value.m_Chest;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chest, writer);
            // Fields that the read method stored through AppendExtensionData are written back
            // after the known ones, so unrecognised fields survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Merges incoming fields into value, or into a new AFKMpveChest when value is null; the
        /// object is created only when a field arrives or after the loop, so a caller's instance is
        /// updated in place.
        /// </summary>
        private static AFKMpveChest ReadAFKMpveChest(AFKMpveChest value, ProtoReader reader)
        {
            int field;

            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop; fields may arrive in any order and may repeat, and for a scalar the last
            // occurrence wins.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        value = new AFKMpveChest();
                        // NoteObject registers the new instance with the reader as soon as it
                        // exists, before any member is filled, so the reader tracks the same
                        // object this method returns.
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.m_Type = reader.ReadInt32();
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        value = new AFKMpveChest();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.m_Chest = reader.ReadInt32();
                    continue;
                }
                // Any other field number is kept rather than skipped: AppendExtensionData copies
                // it into the object's extension store, and WriteAFKMpveChest emits it again.
                if (value == null)
                {
                    value = new AFKMpveChest();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            // Reached when the input held no fields at all, for example a zero-length sub-item;
            // creating the object here means the method never returns null.
            if (value == null)
            {
                value = new AFKMpveChest();
                ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes ArenaInfoMsg's 19 fields. Fields 1, 2, 3, 5 and 6 are always written, 15 and 17
        /// only when nonzero, and string field 4 only when non-null. Each list element gets its own
        /// header, so a null or empty list writes nothing.
        /// </summary>
        private static void WriteArenaInfoMsg(ArenaInfoMsg value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(ArenaInfoMsg))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(ArenaInfoMsg), value.GetType());
            }
            int rank = value.Rank;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
            ulong guid = value.Guid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // Guid is a ulong written as an unsigned varint, using between one and ten bytes
            // depending on its magnitude.
            ProtoWriter.WriteUInt64(guid, writer);
            int heroId = value.HeroId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(heroId, writer);
            string nickName = value.NickName;
            if (nickName != null)
            {
                // WireType.String marks length-delimited data: the tag for field 4 is (4 << 3) | 2
                // = 0x22, followed by the UTF-8 byte length and then the bytes.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(nickName, writer);
            }
            int level = value.Level;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
            int fightScore = value.FightScore;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fightScore, writer);
            // One token variable is reused for every nested element below. Each StartSubItem must
            // be closed by its EndSubItem before the next element begins, because the token is
            // what lets EndSubItem finish that element's length prefix.
            SubItemToken token;
            List<PartnerDataMsg> activePartners = value.ActivePartners;
            if (activePartners != null)
            {
                // Repeated messages are written unpacked: two partners produce two field-7
                // headers, each followed by a length and the bytes from WritePartnerDataMsg.
                foreach (PartnerDataMsg partner in activePartners)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(partner, writer);
                    WritePartnerDataMsg(partner, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<ItemDataMsg> equipInfo = value.EquipInfo;
            if (equipInfo != null)
            {
                foreach (ItemDataMsg item in equipInfo)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    WriteItemDataMsg(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<SkillDataInfo> activeSkills = value.ActiveSkills;
            if (activeSkills != null)
            {
                foreach (SkillDataInfo skill in activeSkills)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(skill, writer);
                    // Skill elements are written by SkillDataInfoSerialize23Method and read back
                    // in ReadArenaInfoMsg by Merge23Method, so those two must stay in step for
                    // field 9 to round-trip.
                    SkillDataInfoSerialize23Method(skill, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // FightParters uses the same element type and writer as ActivePartners but field 10,
            // so on the wire the two lists are told apart only by field number.
            List<PartnerDataMsg> fightPartners = value.FightParters;
            if (fightPartners != null)
            {
                foreach (PartnerDataMsg partner in fightPartners)
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(partner, writer);
                    WritePartnerDataMsg(partner, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<LegacyDataMsg> legacyAttr = value.LegacyAttr;
            if (legacyAttr != null)
            {
                foreach (LegacyDataMsg legacy in legacyAttr)
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(legacy, writer);
                    SerializeLegacyDataMsg(legacy, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<XSoulDataMsg> xSouls = value.XSouls;
            if (xSouls != null)
            {
                foreach (XSoulDataMsg xSoul in xSouls)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(xSoul, writer);
                    // XSoul elements pair with DeserializeLengthPrefixedXSoulDataMsg on the read
                    // side.
                    SerializeLengthPrefixedXSoulDataMsg(xSoul, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<TalentDataMsg> talents = value.Talents;
            if (talents != null)
            {
                foreach (TalentDataMsg talent in talents)
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(talent, writer);
                    // Talent elements are written by TalentDataMsgSerialize24Method but read by
                    // DeserializeLengthPrefixedTalentDataMsg, and the two must agree on the talent
                    // layout.
                    TalentDataMsgSerialize24Method(talent, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<FashionSynMsg> fashions = value.Fashions;
            if (fashions != null)
            {
                foreach (FashionSynMsg fashion in fashions)
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(fashion, writer);
                    WriteFashionSynMsg(fashion, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            int titleId = value.TitleId;
            // TitleId is left out when it is 0, unlike Rank or Level. A reader then keeps whatever
            // TitleId the target object already holds, which for a freshly created ArenaInfoMsg is
            // its default.
            if (titleId != 0)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(titleId, writer);
            }
            List<ArenaInfoMsg.GemInfo> gems = value.Gems;
            if (gems != null)
            {
                foreach (ArenaInfoMsg.GemInfo gem in gems)
                {
                    // The field-16 tag no longer fits in one byte: (16 << 3) | 2 = 130, written as
                    // the varint bytes 0x82 0x01.
                    ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(gem, writer);
                    WriteGemInfo(gem, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            int vipMedalId = value.VipMedalId;
            if (vipMedalId != 0)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(vipMedalId, writer);
            }
            // Integer lists are written unpacked, one header per value. For example Magics [7, 9]
            // gives 0x90 0x01 0x07 0x90 0x01 0x09, since the field-18 Variant tag is 18 << 3 =
            // 144.
            List<int> magics = value.Magics;
            if (magics != null)
            {
                foreach (int magic in magics)
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(magic, writer);
                }
            }
            List<int> refines = value.Refines;
            if (refines != null)
            {
                foreach (int refine in refines)
                {
                    ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(refine, writer);
                }
            }
            // Extension data goes after field 19, so any unknown fields kept from an earlier read
            // follow all the known ones.
            ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads ArenaInfoMsg by branching on each field number. Scalars overwrite, while lists
        /// collect elements and nested messages are parsed by the helper matching each writer
        /// above. The object is created lazily on the first field, as in ReadAFKMpveChest.
        /// </summary>
        private static ArenaInfoMsg ReadArenaInfoMsg(ArenaInfoMsg value, ProtoReader reader)
        {
            int field;

            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int fieldNumber;
                SubItemToken token;

                if (field == 1)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.Rank = reader.ReadInt32();
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.Guid = reader.ReadUInt64();
                    continue;
                }
                if (field == 3)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.HeroId = reader.ReadInt32();
                    continue;
                }
                if (field == 4)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // NickName is replaced only by a non-null string, so a null result keeps the
                    // name already on the object.
                    string nickName = reader.ReadString();
                    if (nickName != null)
                    {
                        value.NickName = nickName;
                    }
                    continue;
                }
                if (field == 5)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.Level = reader.ReadInt32();
                    continue;
                }
                if (field == 6)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.FightScore = reader.ReadInt32();
                    continue;
                }
                if (field == 7)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // Collection for field 7 starts from the object's current ActivePartners, or
                    // from a new list when that is null, and adds every partner in this run of
                    // consecutive field-7 entries.
                    List<PartnerDataMsg> activePartners = value.ActivePartners;
                    if (activePartners == null)
                    {
                        activePartners = new List<PartnerDataMsg>();
                    }
                    // fieldNumber is captured so TryReadFieldHeader consumes the next header only
                    // when it has the same number. For fields 7, 7, 8 the inner loop reads two
                    // partners and stops, and the outer loop then reads field 8.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem limits the nested read to this element's length, so the
                        // header loop inside ReadPartnerDataMsg ends at the element's last byte,
                        // and EndSubItem returns the reader to the enclosing message.
                        token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested reader build a new element for each entry
                        // rather than merging into an earlier one.
                        PartnerDataMsg partner = ReadPartnerDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        activePartners.Add(partner);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 8)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<ItemDataMsg> equipInfo = value.EquipInfo;
                    if (equipInfo == null)
                    {
                        equipInfo = new List<ItemDataMsg>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        ItemDataMsg item = ReadItemDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        equipInfo.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 9)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<SkillDataInfo> activeSkills = value.ActiveSkills;
                    if (activeSkills == null)
                    {
                        activeSkills = new List<SkillDataInfo>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Merge23Method is the reading side of SkillDataInfoSerialize23Method and
                        // is handed null, so each skill entry becomes a new SkillDataInfo.
                        SkillDataInfo skill = Merge23Method(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        activeSkills.Add(skill);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 10)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<PartnerDataMsg> fightPartners = value.FightParters;
                    if (fightPartners == null)
                    {
                        fightPartners = new List<PartnerDataMsg>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        PartnerDataMsg partner = ReadPartnerDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        fightPartners.Add(partner);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 11)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<LegacyDataMsg> legacyAttr = value.LegacyAttr;
                    if (legacyAttr == null)
                    {
                        legacyAttr = new List<LegacyDataMsg>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Legacy entries pair with SerializeLegacyDataMsg on the write side.
                        LegacyDataMsg legacy = DeserializeLegacyDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        legacyAttr.Add(legacy);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 12)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<XSoulDataMsg> xSouls = value.XSouls;
                    if (xSouls == null)
                    {
                        xSouls = new List<XSoulDataMsg>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        XSoulDataMsg xSoul = DeserializeLengthPrefixedXSoulDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        xSouls.Add(xSoul);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 13)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<TalentDataMsg> talents = value.Talents;
                    if (talents == null)
                    {
                        talents = new List<TalentDataMsg>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Talents are parsed by DeserializeLengthPrefixedTalentDataMsg, the
                        // counterpart of TalentDataMsgSerialize24Method used by the writer.
                        TalentDataMsg talent = DeserializeLengthPrefixedTalentDataMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        talents.Add(talent);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 14)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<FashionSynMsg> fashions = value.Fashions;
                    if (fashions == null)
                    {
                        fashions = new List<FashionSynMsg>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        FashionSynMsg fashion = ReadFashionSynMsg(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        fashions.Add(fashion);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 15)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    // TitleId is accepted here whenever present, although the writer only emits it
                    // when nonzero.
                    value.TitleId = reader.ReadInt32();
                    continue;
                }
                if (field == 16)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<ArenaInfoMsg.GemInfo> gems = value.Gems;
                    if (gems == null)
                    {
                        gems = new List<ArenaInfoMsg.GemInfo>();
                    }
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Each gem is read by ReadGemInfo inside its own sub-item, so the gem's
                        // repeated ItemId values stop at the gem's boundary.
                        ArenaInfoMsg.GemInfo gem = ReadGemInfo((global::SyleDor.ArenaInfoMsg.GemInfo)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        gems.Add(gem);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 17)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    value.VipMedalId = reader.ReadInt32();
                    continue;
                }
                if (field == 18)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<int> magics = value.Magics;
                    if (magics == null)
                    {
                        magics = new List<int>();
                    }
                    // Repeated ints accept both encodings. A Variant wire type means unpacked
                    // values, each with its own header and gathered through TryReadFieldHeader,
                    // while String means a packed block of varints inside one length prefix.
                    if (reader.WireType != WireType.String)
                    {
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            magics.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed example: the header 0x92 0x01 (field 18, length-delimited),
                        // length 2 and bytes 0x07 0x09 yield the values 7 and 9, and HasSubValue
                        // returns false once the block's bytes are used up.
                        token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            magics.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                if (field == 19)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<int> refines = value.Refines;
                    if (refines == null)
                    {
                        refines = new List<int>();
                    }
                    // Field 19 is read the same two ways as Magics, so a packed or an unpacked
                    // sender is both accepted even though the writer always sends it unpacked.
                    if (reader.WireType != WireType.String)
                    {
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            refines.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            refines.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                // Any field number outside 1 to 19 lands here and is kept as extension data for
                // WriteArenaInfoMsg to emit again.
                if (value == null)
                {
                    value = new ArenaInfoMsg();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            // An empty message still yields a new ArenaInfoMsg, so the method never returns null.
            if (value == null)
            {
                value = new ArenaInfoMsg();
                ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes each ItemId value as its own field-1 varint. When the list is null, only the
        /// extension data is written, which leaves an empty message body.
        /// </summary>
        private static void WriteGemInfo(ArenaInfoMsg.GemInfo value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(ArenaInfoMsg.GemInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(ArenaInfoMsg.GemInfo), value.GetType());
            }
            List<int> itemIds = value.ItemId;
            if (itemIds != null)
            {
                foreach (int itemId in itemIds)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(itemId, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads GemInfo's only known field, ItemId, taking both packed and unpacked forms like
        /// Magics. Every other field goes to extension data, and an empty input still returns a new
        /// instance.
        /// </summary>
        private static ArenaInfoMsg.GemInfo ReadGemInfo(ArenaInfoMsg.GemInfo value, ProtoReader reader)
        {
            int field;

            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        value = new ArenaInfoMsg.GemInfo();
                        ProtoReader.NoteObject(value, reader);
                    }
                    List<int> itemIds = value.ItemId;
                    if (itemIds == null)
                    {
                        itemIds = new List<int>();
                    }
                    if (reader.WireType != WireType.String)
                    {
                        // Consecutive field-1 headers are consumed here, so an unpacked list such
                        // as 0x08 0x05 0x08 0x06 yields 5 and 6 in one pass of the outer loop.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            itemIds.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // A length-delimited field 1 (tag 0x0A) holds packed varints, which are
                        // read until the sub-item ends.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            itemIds.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                if (value == null)
                {
                    value = new ArenaInfoMsg.GemInfo();
                    ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                value = new ArenaInfoMsg.GemInfo();
                ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes AuctionInfo's nine fields in order. The nickname and itemInfo are skipped when
        /// null, and every numeric field is written even when it is zero.
        /// </summary>
        private static void WriteAuctionInfo(AuctionInfo value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(AuctionInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(AuctionInfo), value.GetType());
            }
            ulong auctionGuid = value.auctionGuid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(auctionGuid, writer);
            ulong userGuid = value.userGuid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(userGuid, writer);
            string userNickname = value.userNickname;
            if (userNickname != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(userNickname, writer);
            }
            int itemStatus = value.itemStatus;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemStatus, writer);
            long statusLeftTime = value.statusLeftTime;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            // statusLeftTime is a long written as a signed varint, so a negative value takes ten
            // bytes.
            ProtoWriter.WriteInt64(statusLeftTime, writer);
            int itemType = value.itemType;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemType, writer);
            int itemNum = value.itemNum;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemNum, writer);
            ItemDataMsg itemInfo = value.itemInfo;
            if (itemInfo != null)
            {
                // itemInfo is a single nested message rather than a list, so at most one field-8
                // entry is written, with its body produced by WriteItemDataMsg inside a length
                // prefix.
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(itemInfo, writer);
                WriteItemDataMsg(itemInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            int price = value.price;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(price, writer);
            // After price, field 9, any extension data kept on the object is appended, ending the
            // message body.
            ProtoWriter.AppendExtensionData(value, writer);
        }
    }
