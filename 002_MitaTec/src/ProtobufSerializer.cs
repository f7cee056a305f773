/*
 * Converts a set of game message types to and from the protocol buffer wire format by hand, as a
 * partial protobuf-net TypeModel. Each type has a writer that emits its fields in ascending
 * field-number order and a reader that loops over incoming field headers until the current message
 * or sub-item ends. Nested messages and list elements are framed with StartSubItem/EndSubItem, and
 * the body of each is handled by the matching Read or Write method, so ChallengeInfoData calls
 * into ChallengeEntityData, which calls into DamageInfoData. Unrecognised field numbers are kept
 * as extension data on read and written back after the known fields. Readers create their target
 * lazily and register it with the reader through NoteObject.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel {
        /// <summary>
        /// Merges fields from the reader into message, or into a new AuctionInfo when message is
        /// null, and returns the filled instance. Fields missing from the stream keep whatever
        /// value the passed-in instance already had, and a field that appears twice ends with the
        /// last value read. The result is never null, because an empty stream still reaches the
        /// creation block after the loop.
        /// </summary>
        private static SyleDor.AuctionInfo ReadAuctionInfo(SyleDor.AuctionInfo message, ProtoBuf.ProtoReader reader) {
            int field;
            // ReadFieldHeader yields the next field number and returns zero at the end of the
            // current message or sub-item, which ends the loop; the wire type it records is what
            // the following Read call decodes against.
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            // The instance is created only when the first field arrives and is
                            // registered with NoteObject before any value is assigned. Every case
                            // repeats this guard because any field number can be the first one in
                            // the stream.
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            // auctionGuid is an unsigned 64-bit value; a field 1 header with the
                            // Variant wire type is the single byte 0x08 on the wire.
                            ulong newValue = reader.ReadUInt64();
                            message.auctionGuid = newValue;
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            ulong newValue = reader.ReadUInt64();
                            message.userGuid = newValue;
                            break;
                        }
                        case 3: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            string newValue = reader.ReadString();
                            // The null check keeps an existing nickname rather than overwriting it
                            // with null.
                            if (newValue != null) {
                                message.userNickname = newValue;
                            }
                            break;
                        }
                        case 4: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.itemStatus = newValue;
                            break;
                        }
                        case 5: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            long newValue = reader.ReadInt64();
                            message.statusLeftTime = newValue;
                            break;
                        }
                        case 6: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.itemType = newValue;
                            break;
                        }
                        case 7: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.itemNum = newValue;
                            break;
                        }
                        case 8: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            // The current itemInfo is handed to ReadItemDataMsg so that a nested
                            // message arriving in more than one piece is merged into one object
                            // instead of replaced; when itemInfo is null the nested reader is
                            // given null to start from.
                            SyleDor.ItemDataMsg oldValue = message.itemInfo;
                            // StartSubItem reads the nested message's length prefix and limits the
                            // reader to that many bytes, so the nested header loop stops at the
                            // end of the nested payload; EndSubItem restores the outer limit, so
                            // the two calls must stay paired around exactly one nested read.
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            SyleDor.ItemDataMsg newValue = ProtobufSerializer.ReadItemDataMsg(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Only a non-null result replaces itemInfo, so the existing nested
                            // object is kept otherwise.
                            if (newValue != null) {
                                message.itemInfo = newValue;
                            }
                            break;
                        }
                        case 9: {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.price = newValue;
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            // Field numbers outside 1 through 9 are copied into the message's
                            // extension storage rather than discarded; this also moves the reader
                            // past the field's payload so the loop can continue with the next
                            // header.
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            // Covers a stream with no fields at all, such as a zero-length sub-item: the loop body
            // never runs, so this block is the only place the empty instance is created and noted.
            if ((object)message == null) {
                SyleDor.AuctionInfo newInstance = new SyleDor.AuctionInfo();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Serialises an AwardItemInfo as m_Id in field 1 and m_Num in field 2, both varints, and
        /// writes both even when they are zero.
        /// </summary>
        private static void WriteAwardItemInfo(SyleDor.AwardItemInfo message, ProtoBuf.ProtoWriter writer) {
            // Only the exact AwardItemInfo type is accepted; a derived class could carry fields
            // this method does not write, so ThrowUnexpectedSubtype raises an exception instead.
            // message must not be null, because GetType is called on it first.
            if ((object)message.GetType() != (object)typeof(SyleDor.AwardItemInfo)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.AwardItemInfo), message.GetType());
            }
            int movedId = message.m_Id;
            // Each value is preceded by its tag, (field << 3) | wire type, which is 0x08 for field
            // 1 and 0x10 for field 2 as Variant; m_Id = 300 therefore goes out as the bytes 08 AC
            // 02.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedId, writer);
            int movedNum = message.m_Num;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedNum, writer);
            // Extension data is written last, so unknown fields captured by ReadAwardItemInfo on
            // the same object follow the two known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Reads an AwardItemInfo with the same lazy-create, merge-into-existing pattern as the
        /// other readers; unknown field numbers go to extension data.
        /// </summary>
        private static SyleDor.AwardItemInfo ReadAwardItemInfo(SyleDor.AwardItemInfo message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            if ((object)message == null) {
                                SyleDor.AwardItemInfo newInstance = new SyleDor.AwardItemInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.m_Id = newValue;
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.AwardItemInfo newInstance = new SyleDor.AwardItemInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.m_Num = newValue;
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.AwardItemInfo newInstance = new SyleDor.AwardItemInfo();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            if ((object)message == null) {
                SyleDor.AwardItemInfo newInstance = new SyleDor.AwardItemInfo();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Serialises BuyedItemMsg as Id in field 1 and Num in field 2, both varints, followed by
        /// retained extension data. A negative value such as Num = -1 is sign-extended to 64 bits
        /// by the int32 varint encoding, so it takes ten bytes instead of one.
        /// </summary>
        private static void WriteBuyedItemMsg(SyleDor.BuyedItemMsg message, ProtoBuf.ProtoWriter writer) {
            if ((object)message.GetType() != (object)typeof(SyleDor.BuyedItemMsg)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.BuyedItemMsg), message.GetType());
            }
            int movedId = message.Id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedId, writer);
            int movedNum = message.Num;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedNum, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Reads a BuyedItemMsg; when the same field number repeats, the later value overwrites the
        /// earlier one, and the returned instance is never null.
        /// </summary>
        private static SyleDor.BuyedItemMsg ReadBuyedItemMsg(SyleDor.BuyedItemMsg message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            if ((object)message == null) {
                                SyleDor.BuyedItemMsg newInstance = new SyleDor.BuyedItemMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.Id = newValue;
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.BuyedItemMsg newInstance = new SyleDor.BuyedItemMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.Num = newValue;
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.BuyedItemMsg newInstance = new SyleDor.BuyedItemMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            if ((object)message == null) {
                SyleDor.BuyedItemMsg newInstance = new SyleDor.BuyedItemMsg();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Serialises a ChallengeEntityData. The scalar fields 1 through 5 and 7 are always
        /// written, while NickName in field 6 and PartnerDamage in field 8 are omitted when null,
        /// so the reader sees those fields as absent.
        /// </summary>
        private static void WriteChallengeEntityData(SyleDor.ChallengeEntityData message, ProtoBuf.ProtoWriter writer) {
            if ((object)message.GetType() != (object)typeof(SyleDor.ChallengeEntityData)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.ChallengeEntityData), message.GetType());
            }
            // Guid goes out as an unsigned 64-bit varint, so values above long.MaxValue encode
            // without any sign handling, in at most ten bytes.
            ulong movedGuid = message.Guid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(movedGuid, writer);
            int movedHeroId = message.HeroId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedHeroId, writer);
            int movedLevel = message.Level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedLevel, writer);
            int movedRank = message.Rank;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedRank, writer);
            int movedFightScore = message.FightScore;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedFightScore, writer);
            string movedNickName = message.NickName;
            // A null NickName writes nothing, whereas an empty string still writes the tag 0x32,
            // which is (6 << 3) | 2, followed by a zero length byte.
            if (movedNickName == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(movedNickName, writer);
            }
            int movedUserDamage = message.UserDamage;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedUserDamage, writer);
            // PartnerDamage is written as a repeated field with no packed encoding: each element
            // gets its own field 8 header, so a list of three entries produces three separate
            // length-delimited fields, and an empty list writes nothing, the same as null.
            List<SyleDor.DamageInfoData> partnerDamage = message.PartnerDamage;
            if ((object)partnerDamage == null) {
            }
            else {
                List<SyleDor.DamageInfoData> members = partnerDamage;
                foreach (SyleDor.DamageInfoData item in members) {
                    // The tag for field 8 with the String, that is length-delimited, wire type is
                    // (8 << 3) | 2 = 0x42.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves the length prefix for one element and EndSubItem fills
                    // it in once WriteDamageInfoData has written that element's body, so the pair
                    // must bracket exactly one element.
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    ProtobufSerializer.WriteDamageInfoData(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields retained from an earlier read go out after field 8.
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Reads a ChallengeEntityData, merging into message when one is supplied; the repeated
        /// field 8 is read element by element through ReadDamageInfoData.
        /// </summary>
        private static SyleDor.ChallengeEntityData ReadChallengeEntityData(SyleDor.ChallengeEntityData message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            ulong newValue = reader.ReadUInt64();
                            message.Guid = newValue;
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.HeroId = newValue;
                            break;
                        }
                        case 3: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.Level = newValue;
                            break;
                        }
                        case 4: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.Rank = newValue;
                            break;
                        }
                        case 5: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.FightScore = newValue;
                            break;
                        }
                        case 6: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            string newValue = reader.ReadString();
                            if (newValue != null) {
                                message.NickName = newValue;
                            }
                            break;
                        }
                        case 7: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.UserDamage = newValue;
                            break;
                        }
                        case 8: {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            // When PartnerDamage already holds a list, elements are appended to
                            // it, so reading into an already-filled instance adds entries rather
                            // than replacing them.
                            List<SyleDor.DamageInfoData> newList = message.PartnerDamage;
                            if ((object)newList == null) {
                                newList = new List<SyleDor.DamageInfoData>();
                            }
                            // The current field number is remembered so the loop below can keep
                            // consuming consecutive entries of the same repeated field.
                            int num = reader.FieldNumber;
                            // The do-while reads at least one element, because the header that led
                            // into this case already announced one.
                            do {
                                List<SyleDor.DamageInfoData> list = newList;
                                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes every element a fresh DamageInfoData instead
                                // of merging into an earlier one; the sub-item bounds make its
                                // header loop stop at the end of this element.
                                SyleDor.DamageInfoData newInstance = ProtobufSerializer.ReadDamageInfoData(null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(newInstance);
                            } while (reader.TryReadFieldHeader(num));
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            if ((object)message == null) {
                SyleDor.ChallengeEntityData newInstance = new SyleDor.ChallengeEntityData();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Serialises a ChallengeInfoData: two optional nested ChallengeEntityData messages,
        /// Challenger in field 1 and Target in field 2, then IsChallengeSuccess and EndTime, which
        /// are always written.
        /// </summary>
        private static void WriteChallengeInfoData(SyleDor.ChallengeInfoData message, ProtoBuf.ProtoWriter writer) {
            if ((object)message.GetType() != (object)typeof(SyleDor.ChallengeInfoData)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.ChallengeInfoData), message.GetType());
            }
            // A null Challenger omits field 1 entirely. Writing an empty sub-message instead would
            // not be equivalent, because ReadChallengeEntityData returns a new non-null instance
            // even for an empty payload.
            SyleDor.ChallengeEntityData movedChallenger = message.Challenger;
            if (movedChallenger == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // The nested entity is length-prefixed through StartSubItem/EndSubItem, and its
                // own extension data is written inside that frame, before the outer message
                // continues with the Target field.
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(movedChallenger, writer);
                ProtobufSerializer.WriteChallengeEntityData(movedChallenger, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            SyleDor.ChallengeEntityData movedTarget = message.Target;
            if (movedTarget == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(movedTarget, writer);
                ProtobufSerializer.WriteChallengeEntityData(movedTarget, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // A boolean is a one-byte varint, 1 for true and 0 for false, and is sent even when
            // false.
            bool movedIsChallengeSuccess = message.IsChallengeSuccess;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(movedIsChallengeSuccess, writer);
            long movedEndTime = message.EndTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(movedEndTime, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Reads a ChallengeInfoData, delegating both nested entities to ReadChallengeEntityData
        /// within sub-item bounds.
        /// </summary>
        private static SyleDor.ChallengeInfoData ReadChallengeInfoData(SyleDor.ChallengeInfoData message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            if ((object)message == null) {
                                SyleDor.ChallengeInfoData newInstance = new SyleDor.ChallengeInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            // Passing the existing Challenger lets a second field 1 in the same
                            // stream merge into the first instead of replacing it; field 2 does
                            // the same with Target.
                            SyleDor.ChallengeEntityData oldValue = message.Challenger;
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            SyleDor.ChallengeEntityData newValue = ProtobufSerializer.ReadChallengeEntityData(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // A non-null result is stored; since ReadChallengeEntityData always
                            // returns an instance, a field 1 that is present always leaves
                            // Challenger set.
                            if (newValue != null) {
                                message.Challenger = newValue;
                            }
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.ChallengeInfoData newInstance = new SyleDor.ChallengeInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            SyleDor.ChallengeEntityData oldValue = message.Target;
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            SyleDor.ChallengeEntityData newValue = ProtobufSerializer.ReadChallengeEntityData(oldValue, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (newValue != null) {
                                message.Target = newValue;
                            }
                            break;
                        }
                        case 3: {
                            if ((object)message == null) {
                                SyleDor.ChallengeInfoData newInstance = new SyleDor.ChallengeInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            // IsChallengeSuccess is decoded from the varint in the stream; the
                            // writer above sends it as 1 or 0.
                            bool newValue = reader.ReadBoolean();
                            message.IsChallengeSuccess = newValue;
                            break;
                        }
                        case 4: {
                            if ((object)message == null) {
                                SyleDor.ChallengeInfoData newInstance = new SyleDor.ChallengeInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            long newValue = reader.ReadInt64();
                            message.EndTime = newValue;
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.ChallengeInfoData newInstance = new SyleDor.ChallengeInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            if ((object)message == null) {
                SyleDor.ChallengeInfoData newInstance = new SyleDor.ChallengeInfoData();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Serialises a ChatShieldInfoForMsg: Guid, an optional Nickname, then HeroId, Level,
        /// FightingScore, IsOnline and VipMedalId, in field order 1 through 7.
        /// </summary>
        private static void WriteChatShieldInfoForMsg(SyleDor.ChatShieldInfoForMsg message, ProtoBuf.ProtoWriter writer) {
            if ((object)message.GetType() != (object)typeof(SyleDor.ChatShieldInfoForMsg)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.ChatShieldInfoForMsg), message.GetType());
            }
            ulong movedGuid = message.Guid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(movedGuid, writer);
            // Only a null Nickname is skipped; otherwise the tag for field 2 as a length-delimited
            // string is 0x12, followed by the length and the string bytes.
            string movedNickname = message.Nickname;
            if (movedNickname == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(movedNickname, writer);
            }
            int movedHeroId = message.HeroId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedHeroId, writer);
            int movedLevel = message.Level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedLevel, writer);
            int movedFightingScore = message.FightingScore;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedFightingScore, writer);
            // IsOnline is always written, so false is sent explicitly as a single zero byte after
            // the 0x30 tag.
            bool movedIsOnline = message.IsOnline;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(movedIsOnline, writer);
            int movedVipMedalId = message.VipMedalId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedVipMedalId, writer);
            // Unknown fields retained from an earlier read are written after field 7.
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Reads a ChatShieldInfoForMsg; a stream without field 2 leaves the target's current
        /// Nickname untouched, and a null string from the reader is ignored in the same way.
        /// </summary>
        private static SyleDor.ChatShieldInfoForMsg ReadChatShieldInfoForMsg(SyleDor.ChatShieldInfoForMsg message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            ulong newValue = reader.ReadUInt64();
                            message.Guid = newValue;
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            string newValue = reader.ReadString();
                            if (newValue != null) {
                                message.Nickname = newValue;
                            }
                            break;
                        }
                        case 3: {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.HeroId = newValue;
                            break;
                        }
                        case 4: {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.Level = newValue;
                            break;
                        }
                        case 5: {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.FightingScore = newValue;
                            break;
                        }
                        case 6: {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            // IsOnline comes from a varint, matching the Variant header the writer
                            // uses for field 6.
                            bool newValue = reader.ReadBoolean();
                            message.IsOnline = newValue;
                            break;
                        }
                        case 7: {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.VipMedalId = newValue;
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            if ((object)message == null) {
                SyleDor.ChatShieldInfoForMsg newInstance = new SyleDor.ChatShieldInfoForMsg();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Writes only the body of a DamageInfoData; the field 8 header and the length prefix
        /// around it come from WriteChallengeEntityData, so this method adds no framing of its own.
        /// </summary>
        private static void WriteDamageInfoData(SyleDor.DamageInfoData message, ProtoBuf.ProtoWriter writer) {
            if ((object)message.GetType() != (object)typeof(SyleDor.DamageInfoData)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.DamageInfoData), message.GetType());
            }
            int movedOwnerId = message.OwnerId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedOwnerId, writer);
            int movedDamage = message.Damage;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedDamage, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Reads one DamageInfoData inside the bounds set by the caller's StartSubItem, so the
        /// header loop ends at the end of that element rather than at the end of the outer message.
        /// </summary>
        private static SyleDor.DamageInfoData ReadDamageInfoData(SyleDor.DamageInfoData message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            if ((object)message == null) {
                                SyleDor.DamageInfoData newInstance = new SyleDor.DamageInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.OwnerId = newValue;
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.DamageInfoData newInstance = new SyleDor.DamageInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.Damage = newValue;
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.DamageInfoData newInstance = new SyleDor.DamageInfoData();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            // An element whose sub-item is empty still becomes a new DamageInfoData, so a
            // zero-length entry adds an instance to the list rather than being dropped.
            if ((object)message == null) {
                SyleDor.DamageInfoData newInstance = new SyleDor.DamageInfoData();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Serialises an EncodePosition as x in field 1 and z in field 2, both varints. Small
        /// non-negative coordinates stay compact: x = 5, z = 130 becomes 08 05 10 82 01, five
        /// bytes, while a negative coordinate takes ten bytes under the int32 varint encoding.
        /// </summary>
        private static void WriteEncodePosition(SyleDor.EncodePosition message, ProtoBuf.ProtoWriter writer) {
            if ((object)message.GetType() != (object)typeof(SyleDor.EncodePosition)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.EncodePosition), message.GetType());
            }
            int movedX = message.x;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedX, writer);
            int movedZ = message.z;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedZ, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Reads an EncodePosition; a stream carrying only field 2 leaves x at whatever value the
        /// target already held.
        /// </summary>
        private static SyleDor.EncodePosition ReadEncodePosition(SyleDor.EncodePosition message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                        case 1: {
                            if ((object)message == null) {
                                SyleDor.EncodePosition newInstance = new SyleDor.EncodePosition();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.x = newValue;
                            break;
                        }
                        case 2: {
                            if ((object)message == null) {
                                SyleDor.EncodePosition newInstance = new SyleDor.EncodePosition();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            int newValue = reader.ReadInt32();
                            message.z = newValue;
                            break;
                        }
                        default:
                        {
                            if ((object)message == null) {
                                SyleDor.EncodePosition newInstance = new SyleDor.EncodePosition();
                                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                                message = newInstance;
                            }
                            reader.AppendExtensionData(message);
                            break;
                        }
                }
            }
            if ((object)message == null) {
                SyleDor.EncodePosition newInstance = new SyleDor.EncodePosition();
                ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                message = newInstance;
            }
            return message;
        }
        /// <summary>
        /// Serialises EncodePosition3D, a separate type from EncodePosition: y takes field 2 and z
        /// moves to field 3, so the bytes of the two types are not interchangeable, since z is
        /// field 2 in the two-dimensional type.
        /// </summary>
        private static void WriteEncodePosition3D(SyleDor.EncodePosition3D message, ProtoBuf.ProtoWriter writer) {
            if ((object)message.GetType() != (object)typeof(SyleDor.EncodePosition3D)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.EncodePosition3D), message.GetType());
            }
            int movedX = message.x;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedX, writer);
            int movedY = message.y;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedY, writer);
            int movedZ = message.z;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(movedZ, writer);
            // Extension data is written after field 3, as in the other writers.
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
}
