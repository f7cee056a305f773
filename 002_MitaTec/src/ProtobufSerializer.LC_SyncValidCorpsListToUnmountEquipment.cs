/*
 * Converts several message types to and from the protobuf wire format, with one writer and one
 * reader per type on a partial TypeModel class. Each writer rejects subclasses, writes the fields
 * in ascending field-number order as a header followed by a value, wraps nested messages in
 * sub-item tokens, and ends by appending any stored unknown fields. Each reader loops over field
 * headers until the reader returns zero and branches on the field number. It creates the target
 * message on the first field it sees, so an instance passed in by the caller is filled in place.
 * Nested types go through sibling methods of this same class, such as WriteSyncCorpsInfo,
 * ReadSyncCorpsInfo and ReadChallengeInfoData.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

public sealed partial class ProtobufSerializer : TypeModel
{

    /// <summary>
    /// Fills the given message, or a new one if it is null, from the reader's current scope and
    /// returns it. Fields 1 and 2 are int32 values and field 3 is a repeated nested entry. Any
    /// other field number is kept as extension data and not thrown away. If a scalar field appears
    /// twice, the later value overwrites the earlier one.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncTitleOperate ReadMsg_LC_SyncTitleOperate(global::SyleDor.Msg_LC_SyncTitleOperate message, ProtoBuf.ProtoReader reader)
    {

        int field;

        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // stops there. It does not run on to the end of the whole stream.
        while ((field = reader.ReadFieldHeader()) > 0)
        {

            int value;

            if (field == 1)
            {
                // The message is created only when a field actually arrives, so a caller-supplied
                // instance is merged into and never replaced. This same block is repeated in every
                // branch because any field may come first on the wire.
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncTitleOperate created = new global::SyleDor.Msg_LC_SyncTitleOperate();
                    // NoteObject registers the new instance with the reader before its fields are
                    // read. The reader can then resolve references to this object while it is
                    // still being built.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // A negative int32 takes ten bytes as a varint, and ReadInt32 narrows it back to
                // the same negative number.
                value = reader.ReadInt32();
                message.m_OpTitleId = value;

                continue;
            }

            if (field == 2)
            {
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncTitleOperate created = new global::SyleDor.Msg_LC_SyncTitleOperate();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_OpResult = value;

                continue;
            }

            if (field == 3)
            {
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncTitleOperate created = new global::SyleDor.Msg_LC_SyncTitleOperate();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The existing list is reused when present, and a new one is made only when it is
                // null. Entries read in an earlier pass over the same field are therefore not
                // cleared here.
                List<global::SyleDor.TitleInfo> titles = message.m_Titles;
                if (titles == null)
                {
                    titles = new List<global::SyleDor.TitleInfo>();
                }
                // The int scratch variable is reused to hold field number 3, so the loop below can
                // test later headers against it.
                value = reader.FieldNumber;

                // A do/while is used because the header for the first entry has already been
                // consumed by ReadFieldHeader. The body must run at least once before any further
                // header is checked.
                do
                {
                    List<global::SyleDor.TitleInfo> list = titles;
                    // The StartSubItem/EndSubItem pair limits the nested read to this entry's
                    // length prefix. The nested reader therefore cannot consume bytes that belong
                    // to the next field.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Null is passed so that each entry becomes a new object rather than merging
                    // into a shared one.
                    global::SyleDor.TitleInfo item = ProtobufSerializer.DeserializeLengthPrefixedTitleInfo(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(value));

                continue;
            }

            // The field number did not match any known field. The message is still created, so the
            // unknown data has an object to be stored on.
            if (message == null)
            {
                global::SyleDor.Msg_LC_SyncTitleOperate created = new global::SyleDor.Msg_LC_SyncTitleOperate();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The unknown field's raw bytes are stored on the message, which lets the matching
            // writer emit them again through AppendExtensionData.
            reader.AppendExtensionData(message);

        }

        // An empty payload, or one that holds only the end of a sub-item, never enters a branch.
        // This final check still returns a fresh default instance rather than null.
        if (message == null)
        {
            global::SyleDor.Msg_LC_SyncTitleOperate created = new global::SyleDor.Msg_LC_SyncTitleOperate();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;

    }

    /// <summary>
    /// Writes m_Start as field 1, m_Count as field 2 and each m_List entry as a repeated field 3,
    /// then writes any stored unknown fields.
    /// </summary>
    private static void WriteMsg_LC_SyncValidCorpsList(global::SyleDor.Msg_LC_SyncValidCorpsList message, ProtoBuf.ProtoWriter writer)
    {

        // Only the exact type is accepted. A subclass with extra data would otherwise be written
        // silently as its base type, so it raises an error instead.
        if (message.GetType() != typeof(global::SyleDor.Msg_LC_SyncValidCorpsList))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncValidCorpsList), message.GetType());

        }

        int start = message.m_Start;

        // The header byte is (field << 3) | wire type. For field 1 with the varint type that is
        // 0x08, so m_Start = 5 is written as the bytes 08 05. Scalars have no default-value check,
        // so a zero is still written.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(start, writer);

        int count = message.m_Count;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(count, writer);

        // A null list writes nothing for field 3. An empty list also writes nothing, so after a
        // round trip a reader cannot tell the two apart.
        List<global::SyleDor.Msg_LC_SyncCorpsInfo> list = message.m_List;

        if (list != null)
        {

            foreach (global::SyleDor.Msg_LC_SyncCorpsInfo item in list)
            {

                // Wire type String is the length-delimited type. For field 3 the header byte is (3
                // << 3) | 2 = 0x1A, and it is written again before every element.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);

                // StartSubItem reserves the length prefix, and EndSubItem fills it in once
                // WriteSyncCorpsInfo has written the body. The two calls must stay paired around
                // the nested write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);

                ProtobufSerializer.WriteSyncCorpsInfo(item, writer);

                ProtoBuf.ProtoWriter.EndSubItem(token, writer);

            }

        }

        // Writes back the unknown fields that a reader stored on this message. They come after the
        // known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reader for the same layout that WriteMsg_LC_SyncValidCorpsList produces. Field 1 goes to
    /// m_Start, field 2 to m_Count, and field 3 is read as a run of nested corps entries.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncValidCorpsList ReadMsg_LC_SyncValidCorpsList(global::SyleDor.Msg_LC_SyncValidCorpsList message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            int value;

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_SyncValidCorpsList created = new global::SyleDor.Msg_LC_SyncValidCorpsList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                // Field 1 is read as int32 and stored in m_Start. A second field-1 entry would
                // overwrite this value.
                value = reader.ReadInt32();

                message.m_Start = value;

                continue;

            }

            if (field == 2)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_SyncValidCorpsList created = new global::SyleDor.Msg_LC_SyncValidCorpsList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_Count = value;

                continue;

            }

            if (field == 3)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_SyncValidCorpsList created = new global::SyleDor.Msg_LC_SyncValidCorpsList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                // The list already on the message is reused when it is not null. A new list is
                // made only when the field is null.
                List<global::SyleDor.Msg_LC_SyncCorpsInfo> corps = message.m_List;

                if (corps == null)
                {
                    corps = new List<global::SyleDor.Msg_LC_SyncCorpsInfo>();
                }
                // The current field number (3) is kept so the do/while can tell whether the next
                // header continues the same repeated field.
                value = reader.FieldNumber;

                do
                {

                    List<global::SyleDor.Msg_LC_SyncCorpsInfo> list = corps;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each entry is decoded into a new object because null is passed, and only
                    // within the bounds set by StartSubItem.
                    global::SyleDor.Msg_LC_SyncCorpsInfo item = ProtobufSerializer.ReadSyncCorpsInfo(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);

                }
                while (reader.TryReadFieldHeader(value));

                continue;

            }

            // The field number is unknown. The message is created if needed so the raw bytes can
            // be kept as extension data.
            if (message == null)
            {

                global::SyleDor.Msg_LC_SyncValidCorpsList created = new global::SyleDor.Msg_LC_SyncValidCorpsList();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            reader.AppendExtensionData(message);

        }

        // Ensures a non-null result even when the sub-item had no fields at all.
        if (message == null)
        {

            global::SyleDor.Msg_LC_SyncValidCorpsList created = new global::SyleDor.Msg_LC_SyncValidCorpsList();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;

    }

    /// <summary>
    /// Writes m_Vigor as field 1 using varint encoding, then any stored unknown fields. Zero is
    /// written as the two bytes 08 00.
    /// </summary>
    private static void WriteMsg_LC_SyncVigor(global::SyleDor.Msg_LC_SyncVigor message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_SyncVigor))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncVigor), message.GetType());

        }

        int vigor = message.m_Vigor;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(vigor, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads field 1 into m_Vigor. Every other field number goes into extension data. If field 1
    /// appears more than once, the last occurrence wins.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncVigor ReadMsg_LC_SyncVigor(global::SyleDor.Msg_LC_SyncVigor message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_SyncVigor created = new global::SyleDor.Msg_LC_SyncVigor();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                int value = reader.ReadInt32();

                message.m_Vigor = value;

                continue;

            }

            // Any field other than 1 ends up here. The object is created first because
            // AppendExtensionData needs an instance to store the bytes on.
            if (message == null)
            {

                global::SyleDor.Msg_LC_SyncVigor created = new global::SyleDor.Msg_LC_SyncVigor();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            reader.AppendExtensionData(message);

        }

        // An empty input still produces a default instance, not null.
        if (message == null)
        {

            global::SyleDor.Msg_LC_SyncVigor created = new global::SyleDor.Msg_LC_SyncVigor();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;
    }

    /// <summary>
    /// Writes five fields in order: VipMedalId, IsShowHint, Diamond, GoldCash and Result. Field 2
    /// is a boolean written as a varint, and all the others are int32 values. No field is skipped
    /// when it holds its default value.
    /// </summary>
    private static void WriteMsg_LC_SyncVipMedal(global::SyleDor.Msg_LC_SyncVipMedal message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_SyncVipMedal))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncVipMedal), message.GetType());

        }

        int vipMedalId = message.VipMedalId;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(vipMedalId, writer);

        bool isShowHint = message.IsShowHint;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // A boolean is sent as the varint 0 or 1 under header 0x10 (field 2, varint), so true
        // becomes the bytes 10 01.
        ProtoBuf.ProtoWriter.WriteBoolean(isShowHint, writer);

        int diamond = message.Diamond;

        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(diamond, writer);

        int goldCash = message.GoldCash;

        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(goldCash, writer);

        int result = message.Result;

        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the five fields that WriteMsg_LC_SyncVipMedal writes. Each branch maps one field
    /// number to one property, and anything unrecognised goes to extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncVipMedal ReadMsg_LC_SyncVipMedal(global::SyleDor.Msg_LC_SyncVipMedal message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            int value;

            if (field == 1)
            {
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncVipMedal created = new global::SyleDor.Msg_LC_SyncVipMedal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.VipMedalId = value;

                continue;
            }

            if (field == 2)
            {
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncVipMedal created = new global::SyleDor.Msg_LC_SyncVipMedal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 2 is read as a boolean, so any non-zero varint sets IsShowHint to true.
                bool flag = reader.ReadBoolean();
                message.IsShowHint = flag;

                continue;
            }

            if (field == 3)
            {
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncVipMedal created = new global::SyleDor.Msg_LC_SyncVipMedal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.Diamond = value;

                continue;
            }

            if (field == 4)
            {
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncVipMedal created = new global::SyleDor.Msg_LC_SyncVipMedal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.GoldCash = value;

                continue;
            }

            if (field == 5)
            {
                if (message == null)
                {
                    global::SyleDor.Msg_LC_SyncVipMedal created = new global::SyleDor.Msg_LC_SyncVipMedal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.Result = value;

                continue;
            }

            // Unknown fields are kept on the message and are not skipped.
            if (message == null)
            {
                global::SyleDor.Msg_LC_SyncVipMedal created = new global::SyleDor.Msg_LC_SyncVipMedal();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);

        }

        if (message == null)
        {
            global::SyleDor.Msg_LC_SyncVipMedal created = new global::SyleDor.Msg_LC_SyncVipMedal();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes m_Vitality as varint field 1 and then any stored unknown fields, following the same
    /// pattern as the vigor writer.
    /// </summary>
    private static void WriteMsg_LC_SyncVitality(global::SyleDor.Msg_LC_SyncVitality message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_SyncVitality))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncVitality), message.GetType());

        }

        int vitality = message.m_Vitality;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(vitality, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads field 1 into m_Vitality and keeps all other fields as extension data. An empty input
    /// returns a default instance.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncVitality ReadMsg_LC_SyncVitality(global::SyleDor.Msg_LC_SyncVitality message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_SyncVitality created = new global::SyleDor.Msg_LC_SyncVitality();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                int value = reader.ReadInt32();

                message.m_Vitality = value;

                continue;

            }

            if (message == null)
            {

                global::SyleDor.Msg_LC_SyncVitality created = new global::SyleDor.Msg_LC_SyncVitality();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            reader.AppendExtensionData(message);

        }

        if (message == null)
        {

            global::SyleDor.Msg_LC_SyncVitality created = new global::SyleDor.Msg_LC_SyncVitality();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;

    }

    /// <summary>
    /// Writes m_Content as field 1 only when it is not null, so a null content adds no bytes at all
    /// for that field.
    /// </summary>
    private static void WriteMsg_LC_SystemChatWorldResult(global::SyleDor.Msg_LC_SystemChatWorldResult message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_SystemChatWorldResult))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SystemChatWorldResult), message.GetType());

        }

        string content = message.m_Content;

        // An empty string is still written, as header 0x0A followed by length 0. Only null is left
        // out.
        if (content != null)
        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(content, writer);

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads field 1 as a string into m_Content. Any other field is kept as extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SystemChatWorldResult ReadMsg_LC_SystemChatWorldResult(global::SyleDor.Msg_LC_SystemChatWorldResult message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_SystemChatWorldResult created = new global::SyleDor.Msg_LC_SystemChatWorldResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                string text = reader.ReadString();

                // A null result from ReadString leaves the existing m_Content as it was. An empty
                // string does replace it.
                if (text != null)
                {

                    message.m_Content = text;

                }

                continue;

            }

            if (message == null)
            {

                global::SyleDor.Msg_LC_SystemChatWorldResult created = new global::SyleDor.Msg_LC_SystemChatWorldResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            reader.AppendExtensionData(message);

        }

        if (message == null)
        {

            global::SyleDor.Msg_LC_SystemChatWorldResult created = new global::SyleDor.Msg_LC_SystemChatWorldResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;

    }

    /// <summary>
    /// Writes Result as varint field 1. When ChallengeInfo is not null, it is written as
    /// length-delimited field 2 by WriteChallengeInfoData.
    /// </summary>
    private static void WriteMsg_LC_TDChallengeResult(global::SyleDor.Msg_LC_TDChallengeResult message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_TDChallengeResult))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_TDChallengeResult), message.GetType());

        }

        int result = message.Result;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);

        // A null ChallengeInfo writes no field 2, so a reader keeps whatever value its own
        // instance already has.
        global::SyleDor.ChallengeInfoData challengeInfo = message.ChallengeInfo;

        if (challengeInfo != null)
        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);

            // The token holds the place of the length prefix, which EndSubItem writes once the
            // nested body is complete.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(challengeInfo, writer);

            ProtobufSerializer.WriteChallengeInfoData(challengeInfo, writer);

            ProtoBuf.ProtoWriter.EndSubItem(token, writer);

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads Result from field 1 and ChallengeInfo from field 2. The nested object is merged into
    /// the existing one when the message already has one.
    /// </summary>
    private static global::SyleDor.Msg_LC_TDChallengeResult ReadMsg_LC_TDChallengeResult(global::SyleDor.Msg_LC_TDChallengeResult message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_TDChallengeResult created = new global::SyleDor.Msg_LC_TDChallengeResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                int value = reader.ReadInt32();

                message.Result = value;

                continue;

            }

            if (field == 2)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_TDChallengeResult created = new global::SyleDor.Msg_LC_TDChallengeResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                // The current ChallengeInfo is passed into the nested reader, so field 2 updates
                // that object in place. A new one is created only when this is null.
                global::SyleDor.ChallengeInfoData existing = message.ChallengeInfo;

                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);

                global::SyleDor.ChallengeInfoData readInfo = ProtobufSerializer.ReadChallengeInfoData(existing, reader);

                // EndSubItem must run after the nested reader returns so that the reader's
                // position moves past the whole length-prefixed block.
                ProtoBuf.ProtoReader.EndSubItem(token, reader);

                global::SyleDor.ChallengeInfoData challengeInfo = readInfo;
                // The property is set only for a non-null result, which keeps an existing
                // ChallengeInfo from being cleared.
                if (challengeInfo != null)
                {
                    message.ChallengeInfo = challengeInfo;
                }

                continue;

            }

            if (message == null)
            {

                global::SyleDor.Msg_LC_TDChallengeResult created = new global::SyleDor.Msg_LC_TDChallengeResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            // Fields other than 1 and 2 are kept as extension data on the message.
            reader.AppendExtensionData(message);

        }

        if (message == null)
        {

            global::SyleDor.Msg_LC_TDChallengeResult created = new global::SyleDor.Msg_LC_TDChallengeResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;

    }

    /// <summary>
    /// Writes Diamond as varint field 1 and Time as string field 2, but writes Time only when it is
    /// not null. Any stored unknown fields are written last.
    /// </summary>
    private static void WriteMsg_LC_TodayFirstPaymentInfoMsg(global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg), message.GetType());

        }

        int diamond = message.Diamond;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(diamond, writer);

        // A null Time is left out entirely, and an empty string is written with length 0.
        string time = message.Time;

        if (time != null)
        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(time, writer);

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads Diamond from field 1 and Time from field 2. Unknown fields are kept, and an empty
    /// input yields a default instance.
    /// </summary>
    private static global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg ReadMsg_LC_TodayFirstPaymentInfoMsg(global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg created = new global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                int value = reader.ReadInt32();

                message.Diamond = value;

                continue;

            }

            if (field == 2)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg created = new global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                string text = reader.ReadString();

                // A null string does not overwrite the current Time.
                if (text != null)
                {

                    message.Time = text;

                }

                continue;

            }

            if (message == null)
            {

                global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg created = new global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            reader.AppendExtensionData(message);

        }

        if (message == null)
        {

            global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg created = new global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;

    }

    /// <summary>
    /// Writes m_Index, m_ItemID and m_Result as varint fields 1 to 3 in that order, then any stored
    /// unknown fields.
    /// </summary>
    private static void WriteMsg_LC_UnlockLegacyResult(global::SyleDor.Msg_LC_UnlockLegacyResult message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_UnlockLegacyResult))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UnlockLegacyResult), message.GetType());

        }

        // Each int is written even when it is zero. For example, m_Index = 0 produces the bytes 08
        // 00.
        int index = message.m_Index;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(index, writer);

        int itemId = message.m_ItemID;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);

        int result = message.m_Result;

        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads fields 1 to 3 into m_Index, m_ItemID and m_Result. Everything else is kept as
    /// extension data, and an empty input returns a default instance.
    /// </summary>
    private static global::SyleDor.Msg_LC_UnlockLegacyResult ReadMsg_LC_UnlockLegacyResult(global::SyleDor.Msg_LC_UnlockLegacyResult message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            int value;

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockLegacyResult created = new global::SyleDor.Msg_LC_UnlockLegacyResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_Index = value;

                continue;

            }

            if (field == 2)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockLegacyResult created = new global::SyleDor.Msg_LC_UnlockLegacyResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_ItemID = value;

                continue;

            }

            if (field == 3)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockLegacyResult created = new global::SyleDor.Msg_LC_UnlockLegacyResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_Result = value;

                continue;

            }

            // Unrecognised field numbers go into extension data, so they survive being read and
            // written back.
            if (message == null)
            {

                global::SyleDor.Msg_LC_UnlockLegacyResult created = new global::SyleDor.Msg_LC_UnlockLegacyResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            reader.AppendExtensionData(message);

        }

        if (message == null)
        {

            global::SyleDor.Msg_LC_UnlockLegacyResult created = new global::SyleDor.Msg_LC_UnlockLegacyResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;

    }

    /// <summary>
    /// Writes m_PresetIndex, m_SkillID, m_UserLevel, m_SlotPos and m_Result as varint fields 1 to
    /// 5, then any stored unknown fields.
    /// </summary>
    private static void WriteMsg_LC_UnlockSkillResult(global::SyleDor.Msg_LC_UnlockSkillResult message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_UnlockSkillResult))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UnlockSkillResult), message.GetType());

        }

        int presetIndex = message.m_PresetIndex;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(presetIndex, writer);

        int skillId = message.m_SkillID;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(skillId, writer);

        int userLevel = message.m_UserLevel;

        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        // Field 3 uses header byte (3 << 3) | 0 = 0x18. A level of 10 is written as the bytes 18
        // 0A.
        ProtoBuf.ProtoWriter.WriteInt32(userLevel, writer);

        int slotPos = message.m_SlotPos;

        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(slotPos, writer);

        int result = message.m_Result;

        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

    /// <summary>
    /// Reads the five int32 fields that WriteMsg_LC_UnlockSkillResult writes. Any other field goes
    /// into extension data, and a repeated field number keeps only its last value.
    /// </summary>
    private static global::SyleDor.Msg_LC_UnlockSkillResult ReadMsg_LC_UnlockSkillResult(global::SyleDor.Msg_LC_UnlockSkillResult message, ProtoBuf.ProtoReader reader)
    {

        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {

            int value;

            if (field == 1)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockSkillResult created = new global::SyleDor.Msg_LC_UnlockSkillResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_PresetIndex = value;

                continue;

            }

            if (field == 2)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockSkillResult created = new global::SyleDor.Msg_LC_UnlockSkillResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_SkillID = value;

                continue;

            }

            if (field == 3)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockSkillResult created = new global::SyleDor.Msg_LC_UnlockSkillResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_UserLevel = value;

                continue;

            }

            if (field == 4)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockSkillResult created = new global::SyleDor.Msg_LC_UnlockSkillResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_SlotPos = value;

                continue;

            }

            if (field == 5)
            {

                if (message == null)
                {

                    global::SyleDor.Msg_LC_UnlockSkillResult created = new global::SyleDor.Msg_LC_UnlockSkillResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;

                }

                value = reader.ReadInt32();

                message.m_Result = value;

                continue;

            }

            // Unknown fields are kept rather than skipped, so a later write can emit them again.
            if (message == null)
            {

                global::SyleDor.Msg_LC_UnlockSkillResult created = new global::SyleDor.Msg_LC_UnlockSkillResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;

            }

            reader.AppendExtensionData(message);

        }

        // When no field was read, a fresh default instance is returned instead of null.
        if (message == null)
        {

            global::SyleDor.Msg_LC_UnlockSkillResult created = new global::SyleDor.Msg_LC_UnlockSkillResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;

        }

        return message;

    }

    /// <summary>
    /// Writes m_EquipPos as varint field 1 and m_Result as varint field 2. Both are written even
    /// when zero, and any stored unknown fields follow.
    /// </summary>
    private static void WriteMsg_LC_UnmountEquipmentResult(global::SyleDor.Msg_LC_UnmountEquipmentResult message, ProtoBuf.ProtoWriter writer)
    {

        if (message.GetType() != typeof(global::SyleDor.Msg_LC_UnmountEquipmentResult))
        {

            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_UnmountEquipmentResult), message.GetType());

        }

        int equipPos = message.m_EquipPos;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipPos, writer);

        int result = message.m_Result;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);

        // Writes any unknown fields kept from an earlier read after the two known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);

    }

}
