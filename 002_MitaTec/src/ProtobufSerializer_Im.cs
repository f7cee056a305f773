/*
 * Hand-written protobuf-net serialization routines for several game message types, built on the
 * low-level ProtoReader and ProtoWriter APIs. Each Write method first rejects any object whose
 * runtime type is not exactly the declared type, then emits tagged fields in ascending
 * field-number order. Each Read method loops over field headers, creates the target object lazily
 * when the caller passed null, maps known field numbers to members, and keeps unknown fields as
 * extension data so AppendExtensionData can write them back later. Nested AwardItemInfo lists are
 * framed as length-delimited sub-items, and PaymentRebateDataMsg calls into the AwardItemInfo pair
 * for each element.
 */
using System.Collections.Generic;
using SyleDor;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Decodes fields until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// enclosing sub-item. Field 3 (stand_pos) is read as an unsigned 64-bit varint; the other
    /// three fields are 32-bit signed varints.
    /// </summary>
    private static Msg_RC_UserSkill ReadMsg_RC_UserSkill(Msg_RC_UserSkill msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The caller may pass an existing instance to merge into. A new object is created only
            // when the first field arrives, and NoteObject registers it with the reader before any
            // member is assigned.
            if (msg == null)
            {
                msg = new Msg_RC_UserSkill();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.user_id = reader.ReadInt32();
                    break;
                case 2:
                    msg.skill_index_id = reader.ReadInt32();
                    break;
                case 3:
                    msg.stand_pos = reader.ReadUInt64();
                    break;
                case 4:
                    msg.face_direction = reader.ReadInt32();
                    break;
                // Unrecognised field numbers are stored on the message instead of being dropped,
                // so data from a newer schema survives a read-then-write round trip.
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        // Input with no fields at all still yields a fresh instance, so this method never returns
        // null.
        if (msg == null)
        {
            msg = new Msg_RC_UserSkill();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Guid (field 1) and IsReady (field 5) are always written, even when they are 0 or false.
    /// NickName is skipped when null or empty, and Level and HeroId are skipped when 0. When a
    /// field is absent, the matching Read method leaves that member untouched. For example, Level 0
    /// emits no field-3 tag at all.
    /// </summary>
    private static void WriteMsgCorpsBattleUserInfo(MsgCorpsBattleUserInfo msg, ProtoWriter writer)
    {
        // Requires an exact type match, because a subclass's extra members would have no field
        // numbers here and would be lost silently.
        if (msg.GetType() != typeof(MsgCorpsBattleUserInfo))
        {
            ThrowUnexpectedSubtype(typeof(MsgCorpsBattleUserInfo), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(msg.Guid, writer);
        string nickName = msg.NickName;
        if (!string.IsNullOrEmpty(nickName))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nickName, writer);
        }
        int level = msg.Level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        int heroId = msg.HeroId;
        if (heroId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(heroId, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(msg.IsReady, writer);
        // Writes back any unknown fields that ReadMsgCorpsBattleUserInfo stored, after all known
        // fields.
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Mirrors WriteMsgCorpsBattleUserInfo's numbering: 1 Guid, 2 NickName, 3 Level, 4 HeroId, 5
    /// IsReady. Any other field number goes to extension data.
    /// </summary>
    private static MsgCorpsBattleUserInfo ReadMsgCorpsBattleUserInfo(MsgCorpsBattleUserInfo msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new MsgCorpsBattleUserInfo();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.Guid = reader.ReadUInt64();
                    break;
                case 2:
                    {
                        string nickName = reader.ReadString();
                        // A null result leaves the existing NickName in place rather than clearing
                        // it.
                        if (nickName != null)
                        {
                            msg.NickName = nickName;
                        }
                    }
                    break;
                case 3:
                    msg.Level = reader.ReadInt32();
                    break;
                case 4:
                    msg.HeroId = reader.ReadInt32();
                    break;
                case 5:
                    msg.IsReady = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new MsgCorpsBattleUserInfo();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Uses the same layout as WriteMsgCorpsBattleUserInfo for fields 1–4. Fields 5
    /// (RoleConnectStatus) and 6 (RoleLeftReviveCount) are written unconditionally, so a value of 0
    /// still costs a tag and a one-byte varint.
    /// </summary>
    private static void WriteMsgMpvpUserInfo(MsgMpvpUserInfo msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(MsgMpvpUserInfo))
        {
            ThrowUnexpectedSubtype(typeof(MsgMpvpUserInfo), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(msg.Guid, writer);
        string nickName = msg.NickName;
        if (!string.IsNullOrEmpty(nickName))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nickName, writer);
        }
        int level = msg.Level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        int heroId = msg.HeroId;
        if (heroId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(heroId, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.RoleConnectStatus, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.RoleLeftReviveCount, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Field numbers match WriteMsgMpvpUserInfo. A repeated field number overwrites the earlier
    /// value, so the last occurrence in the stream wins.
    /// </summary>
    private static MsgMpvpUserInfo ReadMsgMpvpUserInfo(MsgMpvpUserInfo msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new MsgMpvpUserInfo();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.Guid = reader.ReadUInt64();
                    break;
                case 2:
                    {
                        string nickName = reader.ReadString();
                        if (nickName != null)
                        {
                            msg.NickName = nickName;
                        }
                    }
                    break;
                case 3:
                    msg.Level = reader.ReadInt32();
                    break;
                case 4:
                    msg.HeroId = reader.ReadInt32();
                    break;
                case 5:
                    msg.RoleConnectStatus = reader.ReadInt32();
                    break;
                case 6:
                    msg.RoleLeftReviveCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new MsgMpvpUserInfo();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// The numbering differs from the two user-info types above: Level is 2, HeroId is 3 and
    /// NickName is 4. Level and HeroId are always written. NickName is skipped only when null, so
    /// an empty string is still sent as a zero-length field 4.
    /// </summary>
    private static void WriteMsgUserInfo(MsgUserInfo msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(MsgUserInfo))
        {
            ThrowUnexpectedSubtype(typeof(MsgUserInfo), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(msg.Guid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.Level, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.HeroId, writer);
        string nickName = msg.NickName;
        if (nickName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(nickName, writer);
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Field numbers follow WriteMsgUserInfo, not the CorpsBattle/Mpvp layout. A stream written by
    /// one of those writers would therefore put Level into HeroId and the nickname bytes into
    /// extension data.
    /// </summary>
    private static MsgUserInfo ReadMsgUserInfo(MsgUserInfo msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new MsgUserInfo();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.Guid = reader.ReadUInt64();
                    break;
                case 2:
                    msg.Level = reader.ReadInt32();
                    break;
                case 3:
                    msg.HeroId = reader.ReadInt32();
                    break;
                case 4:
                    {
                        string nickName = reader.ReadString();
                        if (nickName != null)
                        {
                            msg.NickName = nickName;
                        }
                    }
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new MsgUserInfo();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Id, AdditionLevel and SkillStage are always written. EquipState is written unpacked, with
    /// one field-4 header per element. For example, [true, false, true] becomes three separate
    /// field-4 varints.
    /// </summary>
    private static void WritePartnerDataMsg(PartnerDataMsg msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(PartnerDataMsg))
        {
            ThrowUnexpectedSubtype(typeof(PartnerDataMsg), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.AdditionLevel, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.SkillStage, writer);
        // A null list writes nothing for field 4, and so does an empty list.
        List<bool> equipState = msg.EquipState;
        if (equipState != null)
        {
            foreach (bool state in equipState)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(state, writer);
            }
        }
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    private static PartnerDataMsg ReadPartnerDataMsg(PartnerDataMsg msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new PartnerDataMsg();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.Id = reader.ReadInt32();
                    break;
                case 2:
                    msg.AdditionLevel = reader.ReadInt32();
                    break;
                case 3:
                    msg.SkillStage = reader.ReadInt32();
                    break;
                case 4:
                    {
                        // New values are appended after any entries already in EquipState rather
                        // than replacing them.
                        List<bool> equipState = msg.EquipState ?? new List<bool>();
                        // Accepts both encodings of a repeated bool. Unpacked values arrive as
                        // individual Variant fields, and a packed run arrives as one
                        // length-delimited (String wire type) block.
                        if (reader.WireType != WireType.String)
                        {
                            // Keeps the current field number so TryReadFieldHeader only consumes
                            // the next header if it repeats field 4. A run of adjacent entries is
                            // therefore read in one pass, and a later non-adjacent field 4
                            // re-enters this case.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                equipState.Add(reader.ReadBoolean());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // In the packed form, StartSubItem limits reading to the block's
                            // length, HasSubValue stops at its end, and EndSubItem must follow to
                            // restore the outer message's bounds.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                equipState.Add(reader.ReadBoolean());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                    }
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new PartnerDataMsg();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Id, Group and the four integer amounts are always written. The four strings are skipped only
    /// when null, so empty strings are still sent. Field 12 is written after the award list to keep
    /// field numbers in ascending order.
    /// </summary>
    private static void WritePaymentRebateDataMsg(PaymentRebateDataMsg msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(PaymentRebateDataMsg))
        {
            ThrowUnexpectedSubtype(typeof(PaymentRebateDataMsg), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.Group, writer);
        string describe = msg.Describe;
        if (describe != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(describe, writer);
        }
        string announceTime = msg.AnnounceTime;
        if (announceTime != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(announceTime, writer);
        }
        string startTime = msg.StartTime;
        if (startTime != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(startTime, writer);
        }
        string endTime = msg.EndTime;
        if (endTime != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(endTime, writer);
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.TotalDiamond, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.Diamond, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.Gold, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.Exp, writer);
        // Each award becomes its own field-11 entry: a header, then a nested message framed by
        // StartSubItem/EndSubItem so that it carries a length prefix.
        List<PaymentRebateDataMsg.AwardItemInfo> awardItems = msg.AwardItems;
        if (awardItems != null)
        {
            foreach (PaymentRebateDataMsg.AwardItemInfo item in awardItems)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                // The token from StartSubItem must be passed to EndSubItem for this same item.
                // WriteAwardItemInfo writes only the nested message's own fields, between those
                // two calls.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteAwardItemInfo(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.DiamondAlready, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Decodes fields 1–12 as written by WritePaymentRebateDataMsg. The four string fields keep
    /// their previous value when ReadString returns null.
    /// </summary>
    private static PaymentRebateDataMsg ReadPaymentRebateDataMsg(PaymentRebateDataMsg msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new PaymentRebateDataMsg();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.Id = reader.ReadInt32();
                    break;
                case 2:
                    msg.Group = reader.ReadInt32();
                    break;
                case 3:
                    {
                        string describe = reader.ReadString();
                        if (describe != null)
                        {
                            msg.Describe = describe;
                        }
                    }
                    break;
                case 4:
                    {
                        string announceTime = reader.ReadString();
                        if (announceTime != null)
                        {
                            msg.AnnounceTime = announceTime;
                        }
                    }
                    break;
                case 5:
                    {
                        string startTime = reader.ReadString();
                        if (startTime != null)
                        {
                            msg.StartTime = startTime;
                        }
                    }
                    break;
                case 6:
                    {
                        string endTime = reader.ReadString();
                        if (endTime != null)
                        {
                            msg.EndTime = endTime;
                        }
                    }
                    break;
                case 7:
                    msg.TotalDiamond = reader.ReadInt32();
                    break;
                case 8:
                    msg.Diamond = reader.ReadInt32();
                    break;
                case 9:
                    msg.Gold = reader.ReadInt32();
                    break;
                case 10:
                    msg.Exp = reader.ReadInt32();
                    break;
                case 11:
                    {
                        // New items are appended after any entries already in AwardItems.
                        List<PaymentRebateDataMsg.AwardItemInfo> awardItems = msg.AwardItems ?? new List<PaymentRebateDataMsg.AwardItemInfo>();
                        // Reads consecutive field-11 entries in one loop, the same way as the
                        // unpacked bool case. A field-11 entry that appears after another field
                        // starts a new pass through this case.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // StartSubItem bounds the reader to one element's bytes.
                            // ReadAwardItemInfo's header loop therefore ends at that element's end
                            // rather than running into the parent message. Passing null makes it
                            // allocate a fresh AwardItemInfo for every element.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            PaymentRebateDataMsg.AwardItemInfo item = ReadAwardItemInfo((global::SyleDor.PaymentRebateDataMsg.AwardItemInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            awardItems.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                case 12:
                    msg.DiamondAlready = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new PaymentRebateDataMsg();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// Writes both members unconditionally, even when they are 0. Any fields stored earlier by
    /// ReadAwardItemInfo are written after them.
    /// </summary>
    private static void WriteAwardItemInfo(PaymentRebateDataMsg.AwardItemInfo msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(PaymentRebateDataMsg.AwardItemInfo))
        {
            ThrowUnexpectedSubtype(typeof(PaymentRebateDataMsg.AwardItemInfo), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.m_Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(msg.m_Num, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }

    /// <summary>
    /// Called once per list element by ReadPaymentRebateDataMsg inside a sub-item, so
    /// ReadFieldHeader returns 0 at the element boundary. An element with no fields still produces
    /// an AwardItemInfo.
    /// </summary>
    private static PaymentRebateDataMsg.AwardItemInfo ReadAwardItemInfo(PaymentRebateDataMsg.AwardItemInfo msg, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (msg == null)
            {
                msg = new PaymentRebateDataMsg.AwardItemInfo();
                ProtoReader.NoteObject(msg, reader);
            }
            switch (field)
            {
                case 1:
                    msg.m_Id = reader.ReadInt32();
                    break;
                case 2:
                    msg.m_Num = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(msg);
                    break;
            }
        }
        if (msg == null)
        {
            msg = new PaymentRebateDataMsg.AwardItemInfo();
            ProtoReader.NoteObject(msg, reader);
        }
        return msg;
    }

    /// <summary>
    /// x (field 1) and z (field 2) are written as Fixed32 single-precision floats. Each takes
    /// exactly four bytes plus its one-byte header whatever its value, and both are written even
    /// when 0.
    /// </summary>
    private static void WritePosition(Position msg, ProtoWriter writer)
    {
        if (msg.GetType() != typeof(Position))
        {
            ThrowUnexpectedSubtype(typeof(Position), msg.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(msg.x, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(msg.z, writer);
        ProtoWriter.AppendExtensionData(msg, writer);
    }
}
