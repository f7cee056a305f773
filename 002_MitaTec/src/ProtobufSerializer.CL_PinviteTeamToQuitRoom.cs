/*
 * Converts a group of client message objects to and from the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each WriteN first rejects any subtype,
 * then writes its fields in ascending field-number order, then appends any extension data stored
 * on the object. Each ReadN loops over field headers until the reader reports the end of the
 * message. It creates the message on the first field it sees and stores unknown field numbers as
 * extension data. A ReadN and the WriteN with the same number must agree on field numbers and wire
 * types, or values land in the wrong members or end up in extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
    // Msg_CL_PinviteTeam
    private static SyleDor.Msg_CL_PinviteTeam Read0(SyleDor.Msg_CL_PinviteTeam obj, ProtoBuf.ProtoReader source)
    {
        // Reads an invite message from source into obj, or into a new instance when obj is null.
        // Passing an existing obj merges the stream into it, so fields absent from the stream keep
        // their current values.
        int fieldNum;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message. That 0 is
        // what ends the loop; negative numbers never occur for valid headers.
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    // The message is created lazily inside every case because any field may arrive
                    // first. NoteObject registers the new instance with the reader so that
                    // protobuf-net reference tracking sees the same object that is returned.
                    if(obj == null) { obj = new SyleDor.Msg_CL_PinviteTeam(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string tmp1 = source.ReadString();
                    // The null check leaves the current nick untouched rather than overwriting it
                    // with null.
                    if (tmp1 != null) obj.m_FirstNick = tmp1;
                    break;
                case 2:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PinviteTeam(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string tmp2 = source.ReadString();
                    if (tmp2 != null) obj.m_SecondNick = tmp2;
                    break;
                case 3:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PinviteTeam(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The value is a varint: for example, 300 arrives as the two bytes 0xAC 0x02
                    // and decodes back to 300.
                    ulong tmp3 = source.ReadUInt64();
                    // If field 3 appears twice in the stream, the later value overwrites the
                    // earlier one.
                    obj.m_FirstGuid = tmp3;
                    break;
                case 4:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PinviteTeam(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    ulong tmp4 = source.ReadUInt64();
                    obj.m_SecondGuid = tmp4;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PinviteTeam(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Any field number other than 1 to 4, for example 7, is kept in the object's
                    // extension data instead of being discarded. A later write of the same object
                    // can then carry it along.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A stream with no fields still yields a fresh default message, so this method never
        // returns null.
        if(obj == null) { obj = new SyleDor.Msg_CL_PinviteTeam(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_PublishNotice
    private static void Write1(SyleDor.Msg_CL_PublishNotice obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_PublishNotice)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_PublishNotice), obj.GetType());
        // write fields
        string tmp1 = obj.m_Content;
        // A null Content omits field 1 completely. An empty string is still written as a header
        // followed by a zero length, unlike the default-skipping in Write8.
        if (tmp1 != null)
        {
            // The header combines the field number and wire type as (1 << 3) | 2, which produces
            // the single byte 10.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(tmp1, dest);
        }
        // RollNum is written even when it is 0. A negative value such as -1 is sign-extended to 64
        // bits as a varint and takes ten bytes on the wire.
        int tmp2 = obj.m_RollNum;
        // The Variant header for field 2 is (2 << 3) | 0 = 16.
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        int tmp3 = obj.m_LogicServerId;
        // The field 3 header is (3 << 3) | 0 = 24. Like RollNum, LogicServerId is always emitted,
        // so a reader always sees both integer fields.
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors Write1: field 1 is a string, and fields 2 and 3 are int32 varints. When obj is
    /// passed in, only the fields present in the stream are replaced.
    /// </summary>
    private static SyleDor.Msg_CL_PublishNotice Read1(SyleDor.Msg_CL_PublishNotice obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PublishNotice(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string tmp1 = source.ReadString();
                    // A non-null string replaces the content. The null check keeps whatever
                    // content obj already had.
                    if (tmp1 != null) obj.m_Content = tmp1;
                    break;
                case 2:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PublishNotice(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // ReadInt32 decodes the same sign-extended varint that WriteInt32 produced, so
                    // a ten-byte -1 comes back as -1.
                    int tmp2 = source.ReadInt32();
                    obj.m_RollNum = tmp2;
                    break;
                case 3:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PublishNotice(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp3 = source.ReadInt32();
                    obj.m_LogicServerId = tmp3;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PublishNotice(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Fields beyond 3 go to extension data, which Write1 re-emits through
                    // AppendExtensionData after its three known fields.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // If the stream carried no fields at all, an empty notice with default members is returned
        // instead of null.
        if(obj == null) { obj = new SyleDor.Msg_CL_PublishNotice(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_PushDelayData
    private static void Write2(SyleDor.Msg_CL_PushDelayData obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_PushDelayData)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_PushDelayData), obj.GetType());
        // write fields
        long tmp1 = obj.m_RoundtripTime;
        // The round-trip time is always written under header byte 8. For example, 150 becomes 0x08
        // 0x96 0x01.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp1, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the single int64 field back. Any other field number is kept as extension data on the
    /// same object.
    /// </summary>
    private static SyleDor.Msg_CL_PushDelayData Read2(SyleDor.Msg_CL_PushDelayData obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PushDelayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // ReadInt64 accepts the varint that WriteInt64 produced, including negative
                    // values encoded in ten bytes.
                    long tmp1 = source.ReadInt64();
                    obj.m_RoundtripTime = tmp1;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_PushDelayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty stream still produces a message object with a default RoundtripTime of 0.
        if(obj == null) { obj = new SyleDor.Msg_CL_PushDelayData(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryArenaInfo
    private static void Write3(SyleDor.Msg_CL_QueryArenaInfo obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryArenaInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryArenaInfo), obj.GetType());
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The message has no known fields, so every header read here goes to the default branch.
    /// </summary>
    private static SyleDor.Msg_CL_QueryArenaInfo Read3(SyleDor.Msg_CL_QueryArenaInfo obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                // Every field number, whatever its value, is stored as extension data. The object
                // itself is created on the first such field.
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryArenaInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields is encoded as zero bytes, so this line is the normal path for
        // this type and returns an empty instance.
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryArenaInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryArenaMatchGroup
    private static void Write4(SyleDor.Msg_CL_QueryArenaMatchGroup obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryArenaMatchGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryArenaMatchGroup), obj.GetType());
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Works the same way as Read3: there are no declared fields, and any incoming field becomes
    /// extension data.
    /// </summary>
    private static SyleDor.Msg_CL_QueryArenaMatchGroup Read4(SyleDor.Msg_CL_QueryArenaMatchGroup obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                // The first unknown field creates the object, and later ones are appended to the
                // same extension store.
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryArenaMatchGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Zero-length input returns a new empty query object rather than null.
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryArenaMatchGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryCorpsByName
    private static void Write5(SyleDor.Msg_CL_QueryCorpsByName obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryCorpsByName)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryCorpsByName), obj.GetType());
        // write fields
        string tmp1 = obj.DimName;
        // DimName is read through a member that is not prefixed with m_, but the encoding is the
        // same as the other strings. A null value omits field 1, while an empty string is still
        // sent.
        if (tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(tmp1, dest);
        }
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes field 1 as a string into DimName and keeps any other fields as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_QueryCorpsByName Read5(SyleDor.Msg_CL_QueryCorpsByName obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsByName(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string tmp1 = source.ReadString();
                    // If the stream lacks field 1, DimName keeps whatever value obj or the new
                    // instance already had.
                    if (tmp1 != null) obj.DimName = tmp1;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsByName(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty stream returns a fresh object whose DimName is whatever that type initializes
        // it to.
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsByName(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryCorpsInfo
    private static void Write6(SyleDor.Msg_CL_QueryCorpsInfo obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryCorpsInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryCorpsInfo), obj.GetType());
        // write fields
        ulong tmp1 = obj.m_CorpsGuid;
        // The guid is always written as an unsigned varint. A guid of 0 still costs two bytes,
        // 0x08 0x00.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt64(tmp1, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the unsigned guid from field 1 and routes any other field into extension data.
    /// </summary>
    private static SyleDor.Msg_CL_QueryCorpsInfo Read6(SyleDor.Msg_CL_QueryCorpsInfo obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // ReadUInt64 decodes the full 64-bit range, so guids above long.MaxValue come
                    // back unchanged.
                    ulong tmp2 = source.ReadUInt64();
                    obj.m_CorpsGuid = tmp2;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryCorpsStar
    private static void Write7(SyleDor.Msg_CL_QueryCorpsStar obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryCorpsStar)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryCorpsStar), obj.GetType());
        // write fields
        int tmp1 = obj.m_Start;
        // Start and Count are both always written, even when 0, as fields 1 and 2 with headers 8
        // and 16.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        // Count follows Start because fields are written in ascending number order. The reader
        // does not depend on that order, since it dispatches on each header.
        int tmp2 = obj.m_Count;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the paging pair written by Write7. Fields missing from the stream leave the
    /// corresponding members unchanged.
    /// </summary>
    private static SyleDor.Msg_CL_QueryCorpsStar Read7(SyleDor.Msg_CL_QueryCorpsStar obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsStar(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp1 = source.ReadInt32();
                    obj.m_Start = tmp1;
                    break;
                case 2:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsStar(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp2 = source.ReadInt32();
                    obj.m_Count = tmp2;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsStar(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryCorpsStar(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryFriendInfo
    private static void Write8(SyleDor.Msg_CL_QueryFriendInfo obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryFriendInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryFriendInfo), obj.GetType());
        // write fields
        int tmp1 = obj.m_QueryType;
        // QueryType is the only field here that is always written, even when it is 0.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        string tmp2 = obj.m_TargetName;
        // The target name is skipped both when it is null and when it equals "". A receiver then
        // sees no field 2 at all.
        if (tmp2 != null)
        {
            if (tmp2 != "")  // default: ""
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(tmp2, dest);
            }
        }
        int tmp3 = obj.m_TargetLevel;
        // Fields 3 to 6 are each sent only when non-zero. For example, a level of 0 with a score
        // of 500 writes just field 4.
        if(tmp3 != 0)  // default: 0
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp3, dest);
        }
        int tmp4 = obj.m_TargetScore;
        if(tmp4 != 0)  // default: 0
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp4, dest);
        }
        int tmp5 = obj.m_TargetFortune;
        if(tmp5 != 0)  // default: 0
        {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp5, dest);
        }
        int tmp6 = obj.m_TargetGender;
        if(tmp6 != 0)  // default: 0
        {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp6, dest);
        }
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Because Write8 omits zero and empty values, reading into an existing obj does not reset
    /// those members. Only a fresh instance ends up with 0 or its initial name for absent fields.
    /// </summary>
    private static SyleDor.Msg_CL_QueryFriendInfo Read8(SyleDor.Msg_CL_QueryFriendInfo obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp1 = source.ReadInt32();
                    obj.m_QueryType = tmp1;
                    break;
                case 2:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string tmp2 = source.ReadString();
                    // A non-null string replaces the target name. An empty string read from the
                    // wire is also stored.
                    if (tmp2 != null) obj.m_TargetName = tmp2;
                    break;
                case 3:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp3 = source.ReadInt32();
                    obj.m_TargetLevel = tmp3;
                    break;
                case 4:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp4 = source.ReadInt32();
                    obj.m_TargetScore = tmp4;
                    break;
                case 5:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp5 = source.ReadInt32();
                    // Each numeric case simply overwrites its member. The order in which fields
                    // arrive does not matter.
                    obj.m_TargetFortune = tmp5;
                    break;
                case 6:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp6 = source.ReadInt32();
                    obj.m_TargetGender = tmp6;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Field numbers above 6 are kept as extension data, and Write8 appends them
                    // after field 6.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryFriendInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryLootInfo
    private static void Write9(SyleDor.Msg_CL_QueryLootInfo obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryLootInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryLootInfo), obj.GetType());
        // write fields
        ulong tmp1 = obj.m_Key;
        // The key is always written as field 1 with an unsigned varint, using the same encoding as
        // the corps guid.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt64(tmp1, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the ulong key back from field 1. Every other field number is kept as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_QueryLootInfo Read9(SyleDor.Msg_CL_QueryLootInfo obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryLootInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    ulong tmp2 = source.ReadUInt64();
                    obj.m_Key = tmp2;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryLootInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // With no fields present, the returned object has its default key.
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryLootInfo(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryTDMatchGroup
    private static void Write10(SyleDor.Msg_CL_QueryTDMatchGroup obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryTDMatchGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryTDMatchGroup), obj.GetType());
        // write fields
        bool tmp1 = obj.IsNext;
        // The bool is written as a varint, 0 for false and 1 for true. A false value is still sent
        // as 0x08 0x00.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmp1, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads field 1 as a bool and routes any other field to extension data.
    /// </summary>
    private static SyleDor.Msg_CL_QueryTDMatchGroup Read10(SyleDor.Msg_CL_QueryTDMatchGroup obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryTDMatchGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // ReadBoolean turns the varint back into false or true, matching the 0 and 1
                    // written by Write10.
                    bool tmp1 = source.ReadBoolean();
                    obj.IsNext = tmp1;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryTDMatchGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryTDMatchGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QueryValidCorpsList
    private static void Write11(SyleDor.Msg_CL_QueryValidCorpsList obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QueryValidCorpsList)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QueryValidCorpsList), obj.GetType());
        // write fields
        int tmp1 = obj.m_Start;
        // Uses the same field layout as Write7. Both members are always present in the output,
        // even when 0.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = obj.m_Count;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp2, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the paging pair written by Write11, with field 1 as Start and field 2 as Count.
    /// </summary>
    private static SyleDor.Msg_CL_QueryValidCorpsList Read11(SyleDor.Msg_CL_QueryValidCorpsList obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryValidCorpsList(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp1 = source.ReadInt32();
                    obj.m_Start = tmp1;
                    break;
                case 2:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryValidCorpsList(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    int tmp2 = source.ReadInt32();
                    obj.m_Count = tmp2;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QueryValidCorpsList(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty stream yields a list query whose Start and Count keep their initial values.
        if(obj == null) { obj = new SyleDor.Msg_CL_QueryValidCorpsList(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QuitGroup
    private static void Write12(SyleDor.Msg_CL_QuitGroup obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QuitGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QuitGroup), obj.GetType());
        // write fields
        string tmp1 = obj.m_DropoutNick;
        // A null nick omits field 1 entirely, while an empty nick is written with length 0.
        if (tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(tmp1, dest);
        }
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads field 1 as the nick. A null result leaves the existing value in place.
    /// </summary>
    private static SyleDor.Msg_CL_QuitGroup Read12(SyleDor.Msg_CL_QuitGroup obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QuitGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    string tmp1 = source.ReadString();
                    if (tmp1 != null) obj.m_DropoutNick = tmp1;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QuitGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { obj = new SyleDor.Msg_CL_QuitGroup(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
    // Msg_CL_QuitRoom
    private static void Write13(SyleDor.Msg_CL_QuitRoom obj, ProtoBuf.ProtoWriter dest)
    {
        // validate subclass serializers
        if(obj.GetType() != typeof(SyleDor.Msg_CL_QuitRoom)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_QuitRoom), obj.GetType());
        // write fields
        bool tmp1 = obj.m_IsQuitRoom;
        // The flag is always written as field 1, so a receiver sees false explicitly rather than
        // inferring it from absence.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmp1, dest);
        // append additional data (usually from proto-ext)
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the bool from field 1. Any other field becomes extension data.
    /// </summary>
    private static SyleDor.Msg_CL_QuitRoom Read13(SyleDor.Msg_CL_QuitRoom obj, ProtoBuf.ProtoReader source)
    {
        int fieldNum;
        while ((fieldNum = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNum)
            {
                case 1:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QuitRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool tmp1 = source.ReadBoolean();
                    obj.m_IsQuitRoom = tmp1;
                    break;
                default:
                    if(obj == null) { obj = new SyleDor.Msg_CL_QuitRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // When the stream has no fields, the returned object keeps the initial value of its flag.
        if(obj == null) { obj = new SyleDor.Msg_CL_QuitRoom(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }
}
