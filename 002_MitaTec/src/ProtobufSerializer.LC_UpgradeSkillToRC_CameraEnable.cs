/*
 * Encodes and decodes a set of message classes in the protobuf wire format, as private static
 * helpers on a TypeModel-derived serializer. Each writer first checks that the object is exactly
 * the expected type. It then emits every field as a header plus value, in ascending field-number
 * order, and finishes with any stored extension data. Each reader loops over field headers until
 * the reader reports none left. It creates the target object on the first header if the caller
 * passed null, assigns the fields it knows, and keeps unknown fields as extension data. If the
 * stream holds no fields at all, the reader returns a freshly created default object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;

    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
    {


        /// <summary>
        /// Decodes a partner-level result into the supplied instance, or into a new one when
        /// instance is null. When an existing instance is passed in, the decode merges rather than
        /// replaces. Scalar fields absent from the stream keep their previous values, and field 4
        /// adds to the list already held in m_PartnerEquipState instead of clearing it.
        /// </summary>
        private static SyleDor.Msg_LC_UpgradePartnerLevelResult ReadMsg_LC_UpgradePartnerLevelResult(SyleDor.Msg_LC_UpgradePartnerLevelResult instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns zero or less once the current message or sub-item has no
            // more fields, which ends the loop. Field numbers are matched one by one, and a field
            // may appear in any order or more than once.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Shared scratch variable for every branch; in the field 4 branch it holds a field
                // number instead of a decoded value.
                int value;
                if (field == 1)
                {
                    // The object is created lazily, only once a field header has been seen, so a
                    // caller-supplied instance is never replaced. The same three-step creation is
                    // repeated in every branch because any field may arrive first.
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradePartnerLevelResult created = new SyleDor.Msg_LC_UpgradePartnerLevelResult();
                        // Registers the new object with the reader before any of its fields are
                        // filled, so the reader's object tracking sees it from the start.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    // A repeated scalar field simply overwrites the earlier value. For example, if
                    // field 1 arrives first as 3 and later as 5, m_ResultCode ends as 5.
                    instance.m_ResultCode = value;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradePartnerLevelResult created = new SyleDor.Msg_LC_UpgradePartnerLevelResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_PartnerId = value;
                    continue;
                }
                if (field == 3)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradePartnerLevelResult created = new SyleDor.Msg_LC_UpgradePartnerLevelResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_CurLevel = value;
                    continue;
                }
                if (field == 4)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradePartnerLevelResult created = new SyleDor.Msg_LC_UpgradePartnerLevelResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Starts from the list already on the instance so that repeated entries
                    // accumulate across several occurrences of field 4.
                    List<bool> partnerEquipState = instance.m_PartnerEquipState;
                    List<bool> list;
                    if ((list = partnerEquipState) == null)
                    {
                        list = new List<bool>();
                    }
                    // Any wire type other than String means the booleans were written unpacked,
                    // each value under its own field-4 header.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // The current field number is kept so that the loop below can recognise
                        // further headers for the same field.
                        value = reader.FieldNumber;
                        do
                        {
                            // Reads one boolean per header. TryReadFieldHeader consumes the next
                            // header only when it carries the same number. For example, headers
                            // 4,4,4,2 add three booleans here and leave field 2 for the outer loop
                            // to handle.
                            list.Add(reader.ReadBoolean());
                        }
                        while (reader.TryReadFieldHeader(value));
                    }
                    else
                    {
                        // A length-delimited field 4 holds packed varints. StartSubItem reads the
                        // length prefix and limits reading to that many bytes. For example,
                        // payload bytes 01 00 01 add true, false and true.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue returns true while bytes remain inside the packed block, so
                        // an empty block (length 0) adds nothing.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadBoolean());
                        }
                        // Closes the sub-item and returns the reader to the enclosing message. It
                        // must pair with StartSubItem, or the outer loop would be reading from the
                        // wrong position.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                // Any field number not handled above, such as 9, still forces creation of the
                // instance so that the data has somewhere to be stored.
                if (instance == null)
                {
                    SyleDor.Msg_LC_UpgradePartnerLevelResult created = new SyleDor.Msg_LC_UpgradePartnerLevelResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                // Copies the unrecognised field into the instance's extension storage. The
                // matching writer's AppendExtensionData call can then emit it again, so unknown
                // fields survive a read-write round trip.
                reader.AppendExtensionData(instance);
            }
            // Reached with a null instance only when the caller passed null and the stream
            // contained no field headers. An empty message therefore still yields a non-null
            // default object.
            if (instance == null)
            {
                SyleDor.Msg_LC_UpgradePartnerLevelResult created = new SyleDor.Msg_LC_UpgradePartnerLevelResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes an upgrade-skill result as eight fields numbered 1 to 8. Each field is written
        /// even when its value is zero or false, so a reader always sees all eight on the wire.
        /// </summary>
        private static void WriteMsg_LC_UpgradeSkillResult(SyleDor.Msg_LC_UpgradeSkillResult instance, ProtoBuf.ProtoWriter writer)
        {
            // Compares exact runtime types, so a subclass of the message throws instead of being
            // silently written with only the base fields.
            if (instance.GetType() != typeof(SyleDor.Msg_LC_UpgradeSkillResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_UpgradeSkillResult), instance.GetType());
            }
            int presetIndex = instance.m_PresetIndex;
            // The header pairs field number 1 with the Variant wire type. The read side matches on
            // the number, so each number here must stay in step with
            // ReadMsg_LC_UpgradeSkillResult.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Int32 values are written as varints. Small non-negative numbers such as 5 take a
            // single byte, while a negative value such as -1 is sign-extended and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteInt32(presetIndex, writer);
            int skillId = instance.m_SkillID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(skillId, writer);
            bool allowCostGold = instance.m_AllowCostGold;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // A boolean is written as a varint of 0 or 1.
            ProtoBuf.ProtoWriter.WriteBoolean(allowCostGold, writer);
            int money = instance.m_Money;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(money, writer);
            int gold = instance.m_Gold;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
            int vigor = instance.m_Vigor;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(vigor, writer);
            int result = instance.m_Result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            int goldCash = instance.m_GoldCash;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(goldCash, writer);
            // Writes back any unknown fields that were captured when the instance was read, after
            // all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Mirror of the writer above; it maps field numbers 1 to 8 back onto the same members.
        /// Fields missing from the stream leave the instance's existing or default values
        /// unchanged.
        /// </summary>
        private static SyleDor.Msg_LC_UpgradeSkillResult ReadMsg_LC_UpgradeSkillResult(SyleDor.Msg_LC_UpgradeSkillResult instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_PresetIndex = value;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_SkillID = value;
                    continue;
                }
                if (field == 3)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Field 3 is decoded as a boolean, matching the writer's WriteBoolean for
                    // m_AllowCostGold.
                    bool allowCostGold = reader.ReadBoolean();
                    instance.m_AllowCostGold = allowCostGold;
                    continue;
                }
                if (field == 4)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_Money = value;
                    continue;
                }
                if (field == 5)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_Gold = value;
                    continue;
                }
                if (field == 6)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_Vigor = value;
                    continue;
                }
                if (field == 7)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_Result = value;
                    continue;
                }
                // Field 8 is the last known number; any other number falls through to the
                // extension-data branch below.
                if (field == 8)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_GoldCash = value;
                    continue;
                }
                // An unknown field still creates the instance, so that the extension data can be
                // attached to it.
                if (instance == null)
                {
                    SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            // Only an entirely empty stream with a null instance reaches this point; the result is
            // a default-constructed message.
            if (instance == null)
            {
                SyleDor.Msg_LC_UpgradeSkillResult created = new SyleDor.Msg_LC_UpgradeSkillResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes two Int32 fields, user id as field 1 and level as field 2. Both are always
        /// written, even when zero.
        /// </summary>
        private static void WriteMsg_LC_UserLevelup(SyleDor.Msg_LC_UserLevelup instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_LC_UserLevelup))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_UserLevelup), instance.GetType());
            }
            int userId = instance.m_UserId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
            int userLevel = instance.m_UserLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(userLevel, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes fields 1 and 2 into m_UserId and m_UserLevel. If either field appears twice, the
        /// later value wins.
        /// </summary>
        private static SyleDor.Msg_LC_UserLevelup ReadMsg_LC_UserLevelup(SyleDor.Msg_LC_UserLevelup instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UserLevelup created = new SyleDor.Msg_LC_UserLevelup();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_UserId = value;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_UserLevelup created = new SyleDor.Msg_LC_UserLevelup();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_UserLevel = value;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_LC_UserLevelup created = new SyleDor.Msg_LC_UserLevelup();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_LC_UserLevelup created = new SyleDor.Msg_LC_UserLevelup();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes a single always-present Int32 as field 1, followed by any stored extension data.
        /// </summary>
        private static void WriteMsg_LC_WeeklyLoginRewardResult(SyleDor.Msg_LC_WeeklyLoginRewardResult instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_LC_WeeklyLoginRewardResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_WeeklyLoginRewardResult), instance.GetType());
            }
            int resultCode = instance.m_ResultCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes the single known field. Every other field number goes to extension data, and an
        /// empty stream yields a default instance.
        /// </summary>
        private static SyleDor.Msg_LC_WeeklyLoginRewardResult ReadMsg_LC_WeeklyLoginRewardResult(SyleDor.Msg_LC_WeeklyLoginRewardResult instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_WeeklyLoginRewardResult created = new SyleDor.Msg_LC_WeeklyLoginRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // The local is declared inside the branch because field 1 is the only branch
                    // that decodes a value.
                    int value = reader.ReadInt32();
                    instance.m_ResultCode = value;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_LC_WeeklyLoginRewardResult created = new SyleDor.Msg_LC_WeeklyLoginRewardResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_LC_WeeklyLoginRewardResult created = new SyleDor.Msg_LC_WeeklyLoginRewardResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes three Int32 fields numbered 1 to 3 in a fixed order, always writing each one.
        /// </summary>
        private static void WriteMsg_LC_XSoulChangeShowModelResult(SyleDor.Msg_LC_XSoulChangeShowModelResult instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_LC_XSoulChangeShowModelResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_XSoulChangeShowModelResult), instance.GetType());
            }
            int xSoulPart = instance.m_XSoulPart;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(xSoulPart, writer);
            int modelLevel = instance.m_ModelLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(modelLevel, writer);
            int result = instance.m_Result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Maps fields 1, 2 and 3 back onto m_XSoulPart, m_ModelLevel and m_Result. Field order on
        /// the wire does not matter, because each header is dispatched by its number.
        /// </summary>
        private static SyleDor.Msg_LC_XSoulChangeShowModelResult ReadMsg_LC_XSoulChangeShowModelResult(SyleDor.Msg_LC_XSoulChangeShowModelResult instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_XSoulChangeShowModelResult created = new SyleDor.Msg_LC_XSoulChangeShowModelResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_XSoulPart = value;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_XSoulChangeShowModelResult created = new SyleDor.Msg_LC_XSoulChangeShowModelResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_ModelLevel = value;
                    continue;
                }
                if (field == 3)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_XSoulChangeShowModelResult created = new SyleDor.Msg_LC_XSoulChangeShowModelResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.m_Result = value;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_LC_XSoulChangeShowModelResult created = new SyleDor.Msg_LC_XSoulChangeShowModelResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_LC_XSoulChangeShowModelResult created = new SyleDor.Msg_LC_XSoulChangeShowModelResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes one 64-bit field under number 1.
        /// </summary>
        private static void WriteMsg_Ping(SyleDor.Msg_Ping instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_Ping))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_Ping), instance.GetType());
            }
            long sendPingTime = instance.send_ping_time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // WriteInt64 with the Variant wire type uses one to ten bytes, depending on the
            // magnitude and sign of the value.
            ProtoBuf.ProtoWriter.WriteInt64(sendPingTime, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes field 1 as a 64-bit integer into send_ping_time; other fields are kept as
        /// extension data.
        /// </summary>
        private static SyleDor.Msg_Ping ReadMsg_Ping(SyleDor.Msg_Ping instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_Ping created = new SyleDor.Msg_Ping();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Reading as Int64 matches the writer. Decoding this field with ReadInt32
                    // instead would not preserve values beyond the 32-bit range.
                    long value = reader.ReadInt64();
                    instance.send_ping_time = value;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_Ping created = new SyleDor.Msg_Ping();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_Ping created = new SyleDor.Msg_Ping();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes two 64-bit fields. Field 1 carries the same member name as Msg_Ping's only
        /// field, and field 2 holds send_pong_time.
        /// </summary>
        private static void WriteMsg_Pong(SyleDor.Msg_Pong instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_Pong))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_Pong), instance.GetType());
            }
            long sendPingTime = instance.send_ping_time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(sendPingTime, writer);
            long sendPongTime = instance.send_pong_time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(sendPongTime, writer);
            // Unknown fields captured on read are appended last, after both known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes fields 1 and 2 as Int64 through a shared long local, so both branches use the
        /// same width as the writer.
        /// </summary>
        private static SyleDor.Msg_Pong ReadMsg_Pong(SyleDor.Msg_Pong instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                long value;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_Pong created = new SyleDor.Msg_Pong();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt64();
                    instance.send_ping_time = value;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_Pong created = new SyleDor.Msg_Pong();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt64();
                    instance.send_pong_time = value;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_Pong created = new SyleDor.Msg_Pong();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_Pong created = new SyleDor.Msg_Pong();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes obj_id as field 1 and skill_id as field 2, both as always-written Int32 varints.
        /// </summary>
        private static void WriteMsg_RC_AddSkill(SyleDor.Msg_RC_AddSkill instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_RC_AddSkill))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_AddSkill), instance.GetType());
            }
            int objId = instance.obj_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(objId, writer);
            int skillId = instance.skill_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(skillId, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes the two Int32 fields back onto obj_id and skill_id. If the stream is empty and
        /// instance is null, a default object is returned.
        /// </summary>
        private static SyleDor.Msg_RC_AddSkill ReadMsg_RC_AddSkill(SyleDor.Msg_RC_AddSkill instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_AddSkill created = new SyleDor.Msg_RC_AddSkill();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.obj_id = value;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_AddSkill created = new SyleDor.Msg_RC_AddSkill();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.skill_id = value;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_RC_AddSkill created = new SyleDor.Msg_RC_AddSkill();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_RC_AddSkill created = new SyleDor.Msg_RC_AddSkill();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes role_id, x, z and face_dir as fields 1 to 4, all as Int32 varints.
        /// </summary>
        private static void WriteMsg_RC_AdjustPosition(SyleDor.Msg_RC_AdjustPosition instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_RC_AdjustPosition))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_AdjustPosition), instance.GetType());
            }
            int roleId = instance.role_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
            // The coordinates x and z are integers on the wire, so any conversion to or from other
            // units happens outside these methods.
            int x = instance.x;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(x, writer);
            int z = instance.z;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(z, writer);
            int faceDir = instance.face_dir;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(faceDir, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes fields 1 to 4 onto role_id, x, z and face_dir. If a caller-supplied instance is
        /// given, only the fields present in the stream are overwritten.
        /// </summary>
        private static SyleDor.Msg_RC_AdjustPosition ReadMsg_RC_AdjustPosition(SyleDor.Msg_RC_AdjustPosition instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_AdjustPosition created = new SyleDor.Msg_RC_AdjustPosition();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.role_id = value;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_AdjustPosition created = new SyleDor.Msg_RC_AdjustPosition();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.x = value;
                    continue;
                }
                if (field == 3)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_AdjustPosition created = new SyleDor.Msg_RC_AdjustPosition();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.z = value;
                    continue;
                }
                if (field == 4)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_AdjustPosition created = new SyleDor.Msg_RC_AdjustPosition();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    value = reader.ReadInt32();
                    instance.face_dir = value;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_RC_AdjustPosition created = new SyleDor.Msg_RC_AdjustPosition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_RC_AdjustPosition created = new SyleDor.Msg_RC_AdjustPosition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes a float as field 1 and an Int32 as field 2.
        /// </summary>
        private static void WriteMsg_RC_CameraDistance(SyleDor.Msg_RC_CameraDistance instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_RC_CameraDistance))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CameraDistance), instance.GetType());
            }
            float distance = instance.distance;
            // A float uses the Fixed32 wire type, so it always takes exactly four bytes after the
            // header, whatever its value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(distance, writer);
            int smoothLag = instance.smooth_lag;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(smoothLag, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes field 1 with ReadSingle and field 2 with ReadInt32, matching the wire types
        /// chosen by the writer.
        /// </summary>
        private static SyleDor.Msg_RC_CameraDistance ReadMsg_RC_CameraDistance(SyleDor.Msg_RC_CameraDistance instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_CameraDistance created = new SyleDor.Msg_RC_CameraDistance();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // The reader does not check the value range, so any float present on the wire,
                    // such as a negative distance, is stored as it is.
                    float distance = reader.ReadSingle();
                    instance.distance = distance;
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_CameraDistance created = new SyleDor.Msg_RC_CameraDistance();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    int smoothLag = reader.ReadInt32();
                    instance.smooth_lag = smoothLag;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_RC_CameraDistance created = new SyleDor.Msg_RC_CameraDistance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                SyleDor.Msg_RC_CameraDistance created = new SyleDor.Msg_RC_CameraDistance();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
        /// <summary>
        /// Encodes an optional string as field 1 and an always-present boolean as field 2.
        /// </summary>
        private static void WriteMsg_RC_CameraEnable(SyleDor.Msg_RC_CameraEnable instance, ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(SyleDor.Msg_RC_CameraEnable))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_CameraEnable), instance.GetType());
            }
            string cameraName;
            // A null camera_name writes no field 1 at all. An empty string still writes the header
            // followed by a zero length, so after decoding, null and empty stay distinct.
            if ((cameraName = instance.camera_name) != null)
            {
                // The String wire type length-prefixes the UTF-8 bytes of the name.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(cameraName, writer);
            }
            bool isEnable = instance.is_enable;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isEnable, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes the camera name and the enable flag. If field 1 is absent from the stream,
        /// camera_name keeps whatever value the instance already held.
        /// </summary>
        private static SyleDor.Msg_RC_CameraEnable ReadMsg_RC_CameraEnable(SyleDor.Msg_RC_CameraEnable instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_CameraEnable created = new SyleDor.Msg_RC_CameraEnable();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    string cameraName = reader.ReadString();
                    // Assigns only a non-null result, so an existing camera_name is never
                    // overwritten with null.
                    if (cameraName != null)
                    {
                        instance.camera_name = cameraName;
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (instance == null)
                    {
                        SyleDor.Msg_RC_CameraEnable created = new SyleDor.Msg_RC_CameraEnable();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Field 2 is read as a boolean, matching WriteBoolean in the writer.
                    bool isEnable = reader.ReadBoolean();
                    instance.is_enable = isEnable;
                    continue;
                }
                if (instance == null)
                {
                    SyleDor.Msg_RC_CameraEnable created = new SyleDor.Msg_RC_CameraEnable();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    instance = created;
                }
                reader.AppendExtensionData(instance);
            }
            // Any stream without field headers ends here, and the method returns a default message
            // instead of null.
            if (instance == null)
            {
                SyleDor.Msg_RC_CameraEnable created = new SyleDor.Msg_RC_CameraEnable();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            return instance;
        }
    }
