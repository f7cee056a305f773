/*
 * Converts a fixed set of message types to and from the protobuf wire format through the
 * protobuf-net TypeModel API, and resolves a type's key by looking it up in knownTypes. Each
 * serializer first rejects subclasses. It then writes the type's fields in ascending field-number
 * order, and finally re-emits any unknown fields kept from an earlier read. Each deserializer
 * loops over field headers until the reader reports none left. It creates the target object lazily
 * and registers it with NoteObject, and it stores fields it does not recognise as extension data.
 * Field numbers and wire types in each serializer must stay in step with its matching
 * deserializer, or round trips lose or misread data.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using SyleDor;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Returns the key recorded for this exact type in knownTypes, or -1 when the type is absent.
    /// Only exact entries match, so a subclass of a registered type is not found unless it has its
    /// own entry.
    /// </summary>
    protected sealed override int GetKeyImpl(Type type)
    {
        int num;
        if (knownTypes.TryGetValue(type, out num))
        {
            return num;
        }
        return -1;
    }

    /// <summary>
    /// Reads a TitleInfo, merging into instance when one is passed; fields present in the stream
    /// overwrite it, and absent fields keep their prior values. Never returns null: an empty
    /// message still yields a new, registered TitleInfo.
    /// </summary>
    private static TitleInfo DeserializeLengthPrefixedTitleInfo(TitleInfo instance, ProtoReader source)
    {
        for (; ;)
        {
            // A result of zero or less means the end of the current message or its length limit,
            // which ends the loop normally.
            int num = source.ReadFieldHeader();
            if (num <= 0)
            {
                break;
            }
            switch (num)
            {
                case 1:
                    {
                        // Each case creates the object on first use and calls NoteObject straight
                        // away, so the reader's reference tracking knows the new object before any
                        // field value is stored in it.
                        if (instance == null)
                        {
                            TitleInfo titleInfo = new TitleInfo();
                            ProtoReader.NoteObject(titleInfo, source);
                            instance = titleInfo;
                        }
                        // Field 1 is read as a varint; for example, the bytes 08 05 are header
                        // 0x08 (field 1, wire type 0) and value 5, so m_TitleId becomes 5.
                        int num2 = source.ReadInt32();
                        instance.m_TitleId = num2;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            TitleInfo titleInfo2 = new TitleInfo();
                            ProtoReader.NoteObject(titleInfo2, source);
                            instance = titleInfo2;
                        }
                        int num2 = source.ReadInt32();
                        instance.m_State = num2;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            TitleInfo titleInfo3 = new TitleInfo();
                            ProtoReader.NoteObject(titleInfo3, source);
                            instance = titleInfo3;
                        }
                        string text = source.ReadString();
                        // A null result leaves any existing m_AquireTime in place instead of
                        // clearing it.
                        if (text != null)
                        {
                            instance.m_AquireTime = text;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            TitleInfo titleInfo4 = new TitleInfo();
                            ProtoReader.NoteObject(titleInfo4, source);
                            instance = titleInfo4;
                        }
                        // Booleans arrive as a varint, where zero reads as false and any other
                        // value reads as true.
                        bool flag = source.ReadBoolean();
                        instance.m_IsShowHint = flag;
                        continue;
                    }
            }
            // Only field numbers outside 1 to 4 reach here; the raw field is kept on the instance
            // so that a later serialize can write it back out unchanged.
            if (instance == null)
            {
                TitleInfo titleInfo5 = new TitleInfo();
                ProtoReader.NoteObject(titleInfo5, source);
                instance = titleInfo5;
            }
            source.AppendExtensionData(instance);
        }
        // Covers a stream with no fields at all, for example a zero-length embedded message, so
        // callers always receive an object.
        if (instance == null)
        {
            TitleInfo titleInfo6 = new TitleInfo();
            ProtoReader.NoteObject(titleInfo6, source);
            instance = titleInfo6;
        }
        return instance;
    }

    /// <summary>
    /// Writes a TDMatchInfoMsg as fields 1 to 6; the caller owns dest and must pass a non-null
    /// instance, because GetType is called on it first.
    /// </summary>
    private static void SerializeLengthPrefixedTDMatchInfoMsg(TDMatchInfoMsg instance, ProtoWriter dest)
    {
        // Only the exact type is accepted: a subclass would carry state that these field writes
        // cannot represent, so it throws instead of silently dropping data.
        if (instance.GetType() != typeof(TDMatchInfoMsg))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TDMatchInfoMsg), instance.GetType());
        }
        ulong guid = instance.Guid;
        // Guid is always written, even when zero; for example, a Guid of 1 becomes header byte
        // 0x08 followed by value byte 0x01.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(guid, dest);
        string nickName = instance.NickName;
        // NickName is the only optional field here: a null name writes nothing, and the reader
        // then leaves its existing NickName untouched.
        if (nickName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(nickName, dest);
        }
        int level = instance.Level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        // Int32 values use plain varint encoding, so a negative Level takes ten bytes on the wire,
        // while 0 to 127 takes one.
        ProtoWriter.WriteInt32(level, dest);
        int fightScore = instance.FightScore;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(fightScore, dest);
        int num = instance.HeroId;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        int dropId = instance.DropId;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(dropId, dest);
        // Writes back any unknown fields captured during an earlier deserialize, so that data from
        // other field numbers survives a round trip through this type.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads an XSoulDataMsg from fields 1 to 4, all varint Int32 values, into the passed instance
    /// or a new one; it follows the same merge and lazy-creation rules as the TitleInfo reader.
    /// </summary>
    private static XSoulDataMsg DeserializeLengthPrefixedXSoulDataMsg(XSoulDataMsg instance, ProtoReader source)
    {
        for (;;)
        {
            // Each loop pass handles exactly one field; a repeated field number overwrites the
            // earlier value, so the last occurrence wins.
            int num = source.ReadFieldHeader();
            if (num <= 0)
            {
                break;
            }
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            XSoulDataMsg xsoulDataMsg = new XSoulDataMsg();
                            ProtoReader.NoteObject(xsoulDataMsg, source);
                            instance = xsoulDataMsg;
                        }
                        int num2 = source.ReadInt32();
                        instance.ItemId = num2;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            XSoulDataMsg xsoulDataMsg2 = new XSoulDataMsg();
                            ProtoReader.NoteObject(xsoulDataMsg2, source);
                            instance = xsoulDataMsg2;
                        }
                        int num3 = source.ReadInt32();
                        instance.Level = num3;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            XSoulDataMsg xsoulDataMsg3 = new XSoulDataMsg();
                            ProtoReader.NoteObject(xsoulDataMsg3, source);
                            instance = xsoulDataMsg3;
                        }
                        int num4 = source.ReadInt32();
                        instance.ModelLevel = num4;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            XSoulDataMsg xsoulDataMsg4 = new XSoulDataMsg();
                            ProtoReader.NoteObject(xsoulDataMsg4, source);
                            instance = xsoulDataMsg4;
                        }
                        int num5 = source.ReadInt32();
                        instance.Experience = num5;
                        continue;
                    }
            }
            // Field numbers above 4 are kept as extension data instead of being skipped and lost.
            if (instance == null)
            {
                XSoulDataMsg xsoulDataMsg5 = new XSoulDataMsg();
                ProtoReader.NoteObject(xsoulDataMsg5, source);
                instance = xsoulDataMsg5;
            }
            source.AppendExtensionData(instance);
        }
        // Guarantees a non-null result when the stream held no fields.
        if (instance == null)
        {
            XSoulDataMsg xsoulDataMsg6 = new XSoulDataMsg();
            ProtoReader.NoteObject(xsoulDataMsg6, source);
            instance = xsoulDataMsg6;
        }
        return instance;
    }

    /// <summary>
    /// Reads a TDMatchInfoMsg using the same field numbers 1 to 6 that
    /// SerializeLengthPrefixedTDMatchInfoMsg writes. Guid is read as an unsigned 64-bit varint, and
    /// the other numeric fields as Int32.
    /// </summary>
    private static TDMatchInfoMsg DeserializeLengthPrefixedTDMatchInfoMsg(TDMatchInfoMsg instance, ProtoReader source)
    {
        for (;;)
        {
            int num = source.ReadFieldHeader();
            if (num <= 0)
            {
                break;
            }
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            TDMatchInfoMsg tdmatchInfoMsg = new TDMatchInfoMsg();
                            ProtoReader.NoteObject(tdmatchInfoMsg, source);
                            instance = tdmatchInfoMsg;
                        }
                        // The value is read as an unsigned 64-bit varint, matching WriteUInt64 in
                        // the serializer, so values above long.MaxValue keep their exact value.
                        ulong guid = source.ReadUInt64();
                        instance.Guid = guid;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            TDMatchInfoMsg tdmatchInfoMsg2 = new TDMatchInfoMsg();
                            ProtoReader.NoteObject(tdmatchInfoMsg2, source);
                            instance = tdmatchInfoMsg2;
                        }
                        string text = source.ReadString();
                        // As with TitleInfo, a null string does not erase a NickName that was
                        // already set on a merged instance.
                        if (text != null)
                        {
                            instance.NickName = text;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            TDMatchInfoMsg tdmatchInfoMsg3 = new TDMatchInfoMsg();
                            ProtoReader.NoteObject(tdmatchInfoMsg3, source);
                            instance = tdmatchInfoMsg3;
                        }
                        int num2 = source.ReadInt32();
                        instance.Level = num2;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            TDMatchInfoMsg tdmatchInfoMsg4 = new TDMatchInfoMsg();
                            ProtoReader.NoteObject(tdmatchInfoMsg4, source);
                            instance = tdmatchInfoMsg4;
                        }
                        int num3 = source.ReadInt32();
                        instance.FightScore = num3;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            TDMatchInfoMsg tdmatchInfoMsg5 = new TDMatchInfoMsg();
                            ProtoReader.NoteObject(tdmatchInfoMsg5, source);
                            instance = tdmatchInfoMsg5;
                        }
                        int num4 = source.ReadInt32();
                        instance.HeroId = num4;
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            TDMatchInfoMsg tdmatchInfoMsg6 = new TDMatchInfoMsg();
                            ProtoReader.NoteObject(tdmatchInfoMsg6, source);
                            instance = tdmatchInfoMsg6;
                        }
                        int num5 = source.ReadInt32();
                        instance.DropId = num5;
                        continue;
                    }
            }
            // Reached only for field numbers outside 1 to 6; the object is created first so that
            // the extension data has an owner.
            if (instance == null)
            {
                TDMatchInfoMsg tdmatchInfoMsg7 = new TDMatchInfoMsg();
                ProtoReader.NoteObject(tdmatchInfoMsg7, source);
                instance = tdmatchInfoMsg7;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            TDMatchInfoMsg tdmatchInfoMsg8 = new TDMatchInfoMsg();
            ProtoReader.NoteObject(tdmatchInfoMsg8, source);
            instance = tdmatchInfoMsg8;
        }
        return instance;
    }

    /// <summary>
    /// Writes a TitleInfo as fields 1 to 4, mirroring DeserializeLengthPrefixedTitleInfo;
    /// m_TitleId, m_State and m_IsShowHint are always written, even at their default values.
    /// </summary>
    private static void SerializeLengthPrefixedTitleInfo(TitleInfo instance, ProtoWriter dest)
    {
        // Rejects subclasses for the same reason as the other serializers, raising the library's
        // unexpected-subtype error before anything is written to dest.
        if (instance.GetType() != typeof(TitleInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TitleInfo), instance.GetType());
        }
        int titleId = instance.m_TitleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(titleId, dest);
        int state = instance.m_State;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(state, dest);
        string aquireTime = instance.m_AquireTime;
        // A null m_AquireTime produces no field 3 at all, which differs from writing an empty
        // string, because an empty string still emits a header and a zero length.
        if (aquireTime != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(aquireTime, dest);
        }
        bool isShowHint = instance.m_IsShowHint;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // A true value is written as the single byte 1 after the header 0x20 (field 4, wire type
        // 0).
        ProtoWriter.WriteBoolean(isShowHint, dest);
        // Called last so that unknown fields follow the known ones; a reader does not rely on this
        // order, but the known fields then stay in ascending order.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Writes XSoulDataMsg fields 1 to 4 as Int32 varints with no default skipping; for example, an
    /// ItemId of 0 still emits the bytes 08 00.
    /// </summary>
    private static void SerializeLengthPrefixedXSoulDataMsg(XSoulDataMsg instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(XSoulDataMsg))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(XSoulDataMsg), instance.GetType());
        }
        int itemId = instance.ItemId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(itemId, dest);
        int level = instance.Level;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(level, dest);
        int modelLevel = instance.ModelLevel;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(modelLevel, dest);
        int experience = instance.Experience;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(experience, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a TalentDataMsg from fields 1 to 5: Slot, ItemGuid as an unsigned 64-bit value,
    /// ItemId, Level and Experience. It follows the same merge, lazy-creation and extension-data
    /// rules as the other readers.
    /// </summary>
    private static TalentDataMsg DeserializeLengthPrefixedTalentDataMsg(TalentDataMsg instance, ProtoReader source)
    {
        for (;;)
        {
            int num = source.ReadFieldHeader();
            if (num <= 0)
            {
                break;
            }
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            TalentDataMsg talentDataMsg = new TalentDataMsg();
                            ProtoReader.NoteObject(talentDataMsg, source);
                            instance = talentDataMsg;
                        }
                        int num2 = source.ReadInt32();
                        instance.Slot = num2;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            TalentDataMsg talentDataMsg2 = new TalentDataMsg();
                            ProtoReader.NoteObject(talentDataMsg2, source);
                            instance = talentDataMsg2;
                        }
                        // Field 2 is the only 64-bit field in this message; reading it as Int32
                        // would fail or truncate the value, so its reader must match the writer's
                        // wire format.
                        ulong itemGuid = source.ReadUInt64();
                        instance.ItemGuid = itemGuid;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            TalentDataMsg talentDataMsg3 = new TalentDataMsg();
                            ProtoReader.NoteObject(talentDataMsg3, source);
                            instance = talentDataMsg3;
                        }
                        int num3 = source.ReadInt32();
                        instance.ItemId = num3;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            TalentDataMsg talentDataMsg4 = new TalentDataMsg();
                            ProtoReader.NoteObject(talentDataMsg4, source);
                            instance = talentDataMsg4;
                        }
                        int num4 = source.ReadInt32();
                        instance.Level = num4;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            TalentDataMsg talentDataMsg5 = new TalentDataMsg();
                            ProtoReader.NoteObject(talentDataMsg5, source);
                            instance = talentDataMsg5;
                        }
                        int num5 = source.ReadInt32();
                        instance.Experience = num5;
                        continue;
                    }
            }
            // Any field number other than 1 to 5 is stored on the instance as raw extension data.
            if (instance == null)
            {
                TalentDataMsg talentDataMsg6 = new TalentDataMsg();
                ProtoReader.NoteObject(talentDataMsg6, source);
                instance = talentDataMsg6;
            }
            source.AppendExtensionData(instance);
        }
        // An empty message still produces a new TalentDataMsg that is registered with the reader.
        if (instance == null)
        {
            TalentDataMsg talentDataMsg7 = new TalentDataMsg();
            ProtoReader.NoteObject(talentDataMsg7, source);
            instance = talentDataMsg7;
        }
        return instance;
    }
}
