/*
 * Converts a group of server-to-client result messages between their object form and the protobuf
 * wire format, inside a partial TypeModel. Each TrySerialize method checks the exact runtime type,
 * writes each field as a header followed by a value, and ends by appending stored unknown fields.
 * Each TryDeserialize method loops over field headers, creates the target object lazily, and
 * routes known field numbers to members and all other numbers to extension data. Nested award and
 * lottery entries travel as length-prefixed sub-items whose bodies are written by their own
 * helpers. Repeated fields are written with one header per element, but the readers accept both
 * packed and unpacked forms.
 */
using System.Collections.Generic;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. A caller may pass an existing instance to merge into. Fields present on the wire
    /// overwrite its members, and fields that are absent keep their current values. When null is
    /// passed, the object is created when the first field arrives, or at the end if no field
    /// arrives.
    /// </summary>
    private static SyleDor.Msg_LC_CorpsSignIn TryDeserializeMsg_LC_CorpsSignIn(SyleDor.Msg_LC_CorpsSignIn instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // The returned header value is the field number, and the reader keeps the wire type for
        // the Read call that follows. A value of 0 or less ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Each case repeats this lazy creation because any field number may be the
                    // first on the wire. NoteObject registers the new object with the reader
                    // before its members are filled, so reference tracking can see it.
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_CorpsSignIn msg_LC_CorpsSignIn = new SyleDor.Msg_LC_CorpsSignIn();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_CorpsSignIn, source);
                        instance = msg_LC_CorpsSignIn;
                    }
                    // Field 1 is a varint int32 and is stored into m_Stamina. If field 1 appears
                    // twice, the later value overwrites the earlier one.
                    int staminaIncrease = source.ReadInt32();
                    instance.m_Stamina= staminaIncrease;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_CorpsSignIn msg_LC_CorpsSignIn = new SyleDor.Msg_LC_CorpsSignIn();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_CorpsSignIn, source);
                        instance = msg_LC_CorpsSignIn;
                    }
                    // Field 2 is a varint decoded as a boolean and stored into m_CorpsSignInState.
                    bool corpsSignInState = source.ReadBoolean();
                    instance.m_CorpsSignInState= corpsSignInState;
                    continue;
                // Unrecognised field numbers are not dropped. AppendExtensionData copies the raw
                // field onto the instance, so a later serialize can write it back out.
                default:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_CorpsSignIn msg_LC_CorpsSignIn = new SyleDor.Msg_LC_CorpsSignIn();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_CorpsSignIn, source);
                        instance = msg_LC_CorpsSignIn;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // This branch is reached only when the message held no fields at all, for example a
        // zero-length payload where the loop body never ran. It guarantees that the method never
        // returns null.
        if (instance == null)
        {
            SyleDor.Msg_LC_CorpsSignIn msg_LC_CorpsSignIn = new SyleDor.Msg_LC_CorpsSignIn();
            ProtoBuf.ProtoReader.NoteObject(msg_LC_CorpsSignIn, source);
            instance = msg_LC_CorpsSignIn;
        }
        return instance;
    }

    /// <summary>
    /// Writes m_DeleteType as field 1 and m_MailGuid as field 2. Both are always written, even when
    /// they are zero, and any stored extension data follows them. The exact type comparison makes a
    /// subclass instance throw rather than be written with only these members.
    /// </summary>
    private static void TrySerializeMsg_LC_DeleteMailResult(SyleDor.Msg_LC_DeleteMailResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_LC_DeleteMailResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_DeleteMailResult), instance.GetType());
        }
        int deleteType = instance.m_DeleteType;
        // Each field is a header that packs the field number with the wire type, followed by the
        // value. With Variant encoding, an int32 of 5 takes one byte, while a negative int32 such
        // as -1 takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(deleteType, dest);
        // The GUID goes out as an unsigned 64-bit varint, so a large value at or above 2^63 takes
        // ten bytes.
        ulong mailGuid = instance.m_MailGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(mailGuid, dest);
        // Stored unknown fields are written after the known ones. The readers here dispatch by
        // field number, so their position on the wire does not change how they are decoded.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into m_DeleteType and field 2 into m_MailGuid, matching the writer above. Any
    /// other field number goes to extension data. If a field repeats on the wire, the last
    /// occurrence wins.
    /// </summary>
    private static SyleDor.Msg_LC_DeleteMailResult TryDeserializeMsg_LC_DeleteMailResult(SyleDor.Msg_LC_DeleteMailResult instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DeleteMailResult msg_LC_DeleteMailResult = new SyleDor.Msg_LC_DeleteMailResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DeleteMailResult, source);
                        instance = msg_LC_DeleteMailResult;
                    }
                    // Uses ReadInt32 to match the writer's WriteInt32 on the same field number. A
                    // mismatched pair would decode a different value from the same bytes.
                    int deleteType = source.ReadInt32();
                    instance.m_DeleteType= deleteType;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DeleteMailResult msg_LC_DeleteMailResult = new SyleDor.Msg_LC_DeleteMailResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DeleteMailResult, source);
                        instance = msg_LC_DeleteMailResult;
                    }
                    // Uses ReadUInt64 to match WriteUInt64. Reading this field as a signed 64-bit
                    // value would turn GUIDs above long.MaxValue negative.
                    ulong mailGuid = source.ReadUInt64();
                    instance.m_MailGuid= mailGuid;
                    continue;
                default:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DeleteMailResult msg_LC_DeleteMailResult = new SyleDor.Msg_LC_DeleteMailResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DeleteMailResult, source);
                        instance = msg_LC_DeleteMailResult;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Covers the empty-message case by returning a new instance instead of null.
        if (instance == null)
        {
            SyleDor.Msg_LC_DeleteMailResult msg_LC_DeleteMailResult = new SyleDor.Msg_LC_DeleteMailResult();
            ProtoBuf.ProtoReader.NoteObject(msg_LC_DeleteMailResult, source);
            instance = msg_LC_DeleteMailResult;
        }
        return instance;
    }

    /// <summary>
    /// Has the same shape as the delete-mail result, but places the 64-bit GUID in field 1 and the
    /// int result in field 2. The reader below relies on exactly this numbering.
    /// </summary>
    private static void TrySerializeMsg_LC_DelFriendResult(SyleDor.Msg_LC_DelFriendResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_LC_DelFriendResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_DelFriendResult), instance.GetType());
        }
        // m_TargetGuid is written first as field 1.
        ulong targetGuid = instance.m_TargetGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(targetGuid, dest);
        // m_Result is always written, even when it is 0.
        int result = instance.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads m_TargetGuid from field 1 and m_Result from field 2, and keeps other fields as
    /// extension data. When merging into an existing instance, fields absent from the wire leave
    /// its current values in place.
    /// </summary>
    private static SyleDor.Msg_LC_DelFriendResult TryDeserializeMsg_LC_DelFriendResult(SyleDor.Msg_LC_DelFriendResult instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DelFriendResult msg_LC_DelFriendResult = new SyleDor.Msg_LC_DelFriendResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DelFriendResult, source);
                        instance = msg_LC_DelFriendResult;
                    }
                    ulong targetGuid = source.ReadUInt64();
                    instance.m_TargetGuid= targetGuid;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DelFriendResult msg_LC_DelFriendResult = new SyleDor.Msg_LC_DelFriendResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DelFriendResult, source);
                        instance = msg_LC_DelFriendResult;
                    }
                    int result = source.ReadInt32();
                    instance.m_Result= result;
                    continue;
                default:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DelFriendResult msg_LC_DelFriendResult = new SyleDor.Msg_LC_DelFriendResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DelFriendResult, source);
                        instance = msg_LC_DelFriendResult;
                    }
                    // Stores unknown fields so that TrySerializeMsg_LC_DelFriendResult can write
                    // them back after fields 1 and 2.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty message still produces a fresh object here.
        if (instance == null)
        {
            SyleDor.Msg_LC_DelFriendResult msg_LC_DelFriendResult = new SyleDor.Msg_LC_DelFriendResult();
            ProtoBuf.ProtoReader.NoteObject(msg_LC_DelFriendResult, source);
            instance = msg_LC_DelFriendResult;
        }
        return instance;
    }

    /// <summary>
    /// Writes eight fields in ascending number order. Scalar fields are always written, even when
    /// they are zero or false. The item list is written only when it is non-null, and an empty list
    /// writes nothing, so on the wire a null list and an empty list look the same.
    /// </summary>
    private static void TrySerializeMsg_LC_DiamondExtraBuyBoxResult(SyleDor.Msg_LC_DiamondExtraBuyBoxResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_LC_DiamondExtraBuyBoxResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_DiamondExtraBuyBoxResult), instance.GetType());
        }
        int boxPlace = instance.m_BoxPlace;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(boxPlace, dest);
        int result = instance.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        bool fresh = instance.m_Fresh;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        // A boolean goes out as a one-byte varint: 1 for true, 0 for false.
        ProtoBuf.ProtoWriter.WriteBoolean(fresh, dest);
        int addMoney = instance.m_AddMoney;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(addMoney, dest);
        int addGold = instance.m_AddGold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(addGold, dest);
        // Each award item becomes its own field-6 record rather than one packed block, because
        // message-typed entries cannot be packed.
        List<SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo> m_Items = instance.m_Items;
        if (m_Items != null)
        {
            // The list is walked with its struct enumerator inside try/finally. If the list is
            // changed during the write, MoveNext throws.
            List<SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo>.Enumerator enumerator = m_Items.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo current = enumerator.Current;
                    // The String wire type means length-delimited. StartSubItem reserves the
                    // length prefix, and EndSubItem fills it in after TrySerializeAwardItemInfo
                    // has written the body, so each token must be ended on the same writer in this
                    // order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                    TrySerializeAwardItemInfo(current, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // m_Gold goes out as field 7 and m_GoldCash as field 8, after the item records. Readers do
        // not depend on this position.
        int constGold = instance.m_Gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(constGold, dest);
        int goldCash = instance.m_GoldCash;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(goldCash, dest);
        // Unknown fields kept from an earlier read are written last.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field numbers 1 to 8 as the writer above lays them out. Field 6 is read as a run:
    /// after one sub-item, the reader keeps going while the very next header is field 6 again.
    /// Every other number goes to extension data.
    /// </summary>
    private static SyleDor.Msg_LC_DiamondExtraBuyBoxResult TryDeserializeMsg_LC_DiamondExtraBuyBoxResult(SyleDor.Msg_LC_DiamondExtraBuyBoxResult instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    int boxPlace = source.ReadInt32();
                    instance.m_BoxPlace= boxPlace;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    int result = source.ReadInt32();
                    instance.m_Result= result;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    bool fresh = source.ReadBoolean();
                    instance.m_Fresh= fresh;
                    continue;
                case 4:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    int addMoney = source.ReadInt32();
                    instance.m_AddMoney= addMoney;
                    continue;
                case 5:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    int addGold = source.ReadInt32();
                    instance.m_AddGold= addGold;
                    continue;
                case 6:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    // Items are appended to the list taken from the instance, so entries it
                    // already holds are kept rather than replaced.
                    List<SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo> m_Items = instance.m_Items;
                    if (m_Items == null)
                    {
                        m_Items = new List<SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo>();
                    }
                    // The current field number is captured so that TryReadFieldHeader consumes the
                    // next header only when it matches. For example, headers 6, 6, 7 yield two
                    // items, and the 7 is left for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo> destination = m_Items;
                        // StartSubItem limits the reader to this item's length prefix, so the
                        // nested reader sees its end as a 0 header. EndSubItem then restores the
                        // outer message's limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes each entry a new object instead of merging into a
                        // previous one.
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo awardItemInfo = TryDeserializeAwardItemInfo(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        destination.Add(awardItemInfo);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 7:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    // m_Gold comes from field 7 and m_GoldCash from field 8, as in the writer.
                    int constGold = source.ReadInt32();
                    instance.m_Gold= constGold;
                    continue;
                case 8:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    int goldCash = source.ReadInt32();
                    instance.m_GoldCash= goldCash;
                    continue;
                default:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
                        instance = msg_LC_DiamondExtraBuyBoxResult;
                    }
                    // Any field number outside 1 to 8 is kept on the instance as extension data.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Returns a new instance for an empty message so callers never receive null.
        if (instance == null)
        {
            SyleDor.Msg_LC_DiamondExtraBuyBoxResult msg_LC_DiamondExtraBuyBoxResult = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult();
            ProtoBuf.ProtoReader.NoteObject(msg_LC_DiamondExtraBuyBoxResult, source);
            instance = msg_LC_DiamondExtraBuyBoxResult;
        }
        return instance;
    }

    /// <summary>
    /// Writes the body of one award item between the caller's StartSubItem and EndSubItem. It
    /// writes no header or length of its own. m_Id and m_Num are always written.
    /// </summary>
    private static void TrySerializeAwardItemInfo(SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo), instance.GetType());
        }
        // m_Id goes out as field 1.
        int id = instance.m_Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        // m_Num goes out as field 2. Zero is written explicitly here rather than skipped.
        int num = instance.m_Num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        // Unknown fields stored on this entry follow its two known fields inside the same
        // sub-item.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads one award item body. The caller passes null, so the object is created when the first
    /// field arrives. Inside a sub-item, ReadFieldHeader returns 0 at the sub-item's end rather
    /// than at the end of the whole stream, and that is what ends this loop.
    /// </summary>
    private static SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo TryDeserializeAwardItemInfo(SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo awardItemInfo = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(awardItemInfo, source);
                        instance = awardItemInfo;
                    }
                    int id = source.ReadInt32();
                    instance.m_Id= id;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo awardItemInfo = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(awardItemInfo, source);
                        instance = awardItemInfo;
                    }
                    // The value goes into num2 because num already holds the current field header.
                    int num2 = source.ReadInt32();
                    instance.m_Num= num2;
                    continue;
                default:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo awardItemInfo = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(awardItemInfo, source);
                        instance = awardItemInfo;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An item record with zero length still becomes an object rather than null.
        if (instance == null)
        {
            SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo awardItemInfo = new SyleDor.Msg_LC_DiamondExtraBuyBoxResult.AwardItemInfo();
            ProtoBuf.ProtoReader.NoteObject(awardItemInfo, source);
            instance = awardItemInfo;
        }
        return instance;
    }

    /// <summary>
    /// Writes the item GUIDs as repeated unpacked field 1, with one header per value; three GUIDs
    /// give three header-value pairs. It then writes m_TotalIncome, m_Gold, m_Money and m_Result as
    /// fields 2 to 5 unconditionally.
    /// </summary>
    private static void TrySerializeMsg_LC_DiscardItemResult(SyleDor.Msg_LC_DiscardItemResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_LC_DiscardItemResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_DiscardItemResult), instance.GetType());
        }
        // A null list writes nothing for field 1, and so does an empty list.
        List<ulong> m_ItemGuids = instance.m_ItemGuids;
        if (m_ItemGuids != null)
        {
            List<ulong>.Enumerator enumerator = m_ItemGuids.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    ulong current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteUInt64(current, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // The four scalar fields follow the GUIDs in field-number order.
        int totalIncome = instance.m_TotalIncome;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(totalIncome, dest);
        int constGold = instance.m_Gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(constGold, dest);
        int money = instance.m_Money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(money, dest);
        int result = instance.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        // Stored unknown fields are appended after field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Accepts field 1 in both repeated forms, so it can read the unpacked output of the writer
    /// above as well as a packed block. Fields 2 to 5 are plain varint int32s.
    /// </summary>
    private static SyleDor.Msg_LC_DiscardItemResult TryDeserializeMsg_LC_DiscardItemResult(SyleDor.Msg_LC_DiscardItemResult instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiscardItemResult msg_LC_DiscardItemResult = new SyleDor.Msg_LC_DiscardItemResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiscardItemResult, source);
                        instance = msg_LC_DiscardItemResult;
                    }
                    // GUIDs are appended to the instance's existing list, so values it already
                    // holds stay in front of the new ones.
                    List<ulong> m_ItemGuids = instance.m_ItemGuids;
                    if (m_ItemGuids == null)
                    {
                        m_ItemGuids = new List<ulong>();
                    }
                    // A Variant wire type means unpacked values. The first GUID is read here, then
                    // more are read while the next header is field 1 again. For headers 1, 1, 1,
                    // 2, three GUIDs are added and field 2 goes back to the switch.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            m_ItemGuids.Add(source.ReadUInt64());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // A String wire type means a packed block: one length prefix followed by
                        // varints back to back. HasSubValue stops the loop once the block is used
                        // up, so block bytes 01 02 03 give GUIDs 1, 2 and 3.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            m_ItemGuids.Add(source.ReadUInt64());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                case 2:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiscardItemResult msg_LC_DiscardItemResult = new SyleDor.Msg_LC_DiscardItemResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiscardItemResult, source);
                        instance = msg_LC_DiscardItemResult;
                    }
                    // Fields 2 to 5 each overwrite one member with the last value seen.
                    int totalIncome = source.ReadInt32();
                    instance.m_TotalIncome= totalIncome;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiscardItemResult msg_LC_DiscardItemResult = new SyleDor.Msg_LC_DiscardItemResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiscardItemResult, source);
                        instance = msg_LC_DiscardItemResult;
                    }
                    int constGold = source.ReadInt32();
                    instance.m_Gold= constGold;
                    continue;
                case 4:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiscardItemResult msg_LC_DiscardItemResult = new SyleDor.Msg_LC_DiscardItemResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiscardItemResult, source);
                        instance = msg_LC_DiscardItemResult;
                    }
                    int money = source.ReadInt32();
                    instance.m_Money= money;
                    continue;
                case 5:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiscardItemResult msg_LC_DiscardItemResult = new SyleDor.Msg_LC_DiscardItemResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiscardItemResult, source);
                        instance = msg_LC_DiscardItemResult;
                    }
                    int result = source.ReadInt32();
                    instance.m_Result= result;
                    continue;
                default:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DiscardItemResult msg_LC_DiscardItemResult = new SyleDor.Msg_LC_DiscardItemResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DiscardItemResult, source);
                        instance = msg_LC_DiscardItemResult;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Returns a new object when the payload held no fields.
        if (instance == null)
        {
            SyleDor.Msg_LC_DiscardItemResult msg_LC_DiscardItemResult = new SyleDor.Msg_LC_DiscardItemResult();
            ProtoBuf.ProtoReader.NoteObject(msg_LC_DiscardItemResult, source);
            instance = msg_LC_DiscardItemResult;
        }
        return instance;
    }

    /// <summary>
    /// Unlike most of the writers here, this one leaves out money and diamond (fields 2 and 3) when
    /// they are zero. m_Result, m_LotteryType and m_DiamondCash are always written. The reward ids
    /// and lottery entries are written only when their lists are non-null.
    /// </summary>
    private static void TrySerializeMsg_LC_DrawRewardResult(SyleDor.Msg_LC_DrawRewardResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_LC_DrawRewardResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_DrawRewardResult), instance.GetType());
        }
        int result = instance.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        int money = instance.m_Money;
        // Because a zero is not sent, a reader merging into an instance whose m_Money is 50 keeps
        // 50 when the sender's value is 0. Only a fresh instance ends up with its initial value.
        if (money != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(money, dest);
        }
        int diamond = instance.m_Diamond;
        // The same skip-on-zero rule applies to m_Diamond on field 3.
        if (diamond != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(diamond, dest);
        }
        // Reward ids go out as repeated unpacked int32s on field 4, with one header per id.
        List<int> m_RewardId = instance.m_RewardId;
        if (m_RewardId != null)
        {
            List<int>.Enumerator enumerator = m_RewardId.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(current, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // Lottery entries go out as length-prefixed field-5 sub-items. Each body is written by
        // TrySerializeLotteryInfo between StartSubItem and EndSubItem.
        List<SyleDor.Msg_LC_DrawRewardResult.LotteryInfo> m_Lottery = instance.m_Lottery;
        if (m_Lottery != null)
        {
            List<SyleDor.Msg_LC_DrawRewardResult.LotteryInfo>.Enumerator enumerator2 = m_Lottery.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    SyleDor.Msg_LC_DrawRewardResult.LotteryInfo current2 = enumerator2.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
                    TrySerializeLotteryInfo(current2, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
        }
        // m_LotteryType and m_DiamondCash are written even when they are zero.
        int lotteryType = instance.m_LotteryType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(lotteryType, dest);
        int diamondCash = instance.m_DiamondCash;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(diamondCash, dest);
        // Extension data stored on the message is written after field 7.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 to 7. Field 4 is accepted in either packed or unpacked form, and field 5 is
    /// read as a run of sub-items. Scalars overwrite members, and list entries are appended.
    /// </summary>
    private static SyleDor.Msg_LC_DrawRewardResult TryDeserializeMsg_LC_DrawRewardResult(SyleDor.Msg_LC_DrawRewardResult instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    int result = source.ReadInt32();
                    instance.m_Result= result;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    int money = source.ReadInt32();
                    instance.m_Money= money;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    int diamond = source.ReadInt32();
                    instance.m_Diamond= diamond;
                    continue;
                case 4:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    // Reward ids are appended after any ids already on the instance's list.
                    List<int> m_RewardId = instance.m_RewardId;
                    if (m_RewardId == null)
                    {
                        m_RewardId = new List<int>();
                    }
                    // A varint header starts a run of unpacked ids that continues while field 4
                    // repeats. A String header instead wraps a packed block of varints.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            m_RewardId.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Inside the packed block, HasSubValue reports whether bytes remain before
                        // the block's length limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            m_RewardId.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                case 5:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    List<SyleDor.Msg_LC_DrawRewardResult.LotteryInfo> m_Lottery = instance.m_Lottery;
                    if (m_Lottery == null)
                    {
                        m_Lottery = new List<SyleDor.Msg_LC_DrawRewardResult.LotteryInfo>();
                    }
                    // The field number is captured so that only consecutive field-5 headers
                    // continue the run. Any other number returns to the outer switch.
                    int fieldNumber2 = source.FieldNumber;
                    do
                    {
                        List<SyleDor.Msg_LC_DrawRewardResult.LotteryInfo> destination = m_Lottery;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each lottery body is decoded by ReadLotteryInfo with null, inside the
                        // sub-item limits set by StartSubItem and EndSubItem.
                        SyleDor.Msg_LC_DrawRewardResult.LotteryInfo lotteryInfo = ReadLotteryInfo(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        destination.Add(lotteryInfo);
                    }
                    while (source.TryReadFieldHeader(fieldNumber2));
                    continue;
                case 6:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    int lotteryType = source.ReadInt32();
                    instance.m_LotteryType= lotteryType;
                    continue;
                case 7:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    int diamondCash = source.ReadInt32();
                    instance.m_DiamondCash= diamondCash;
                    continue;
                default:
                    if (instance == null)
                    {
                        SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
                        instance = msg_LC_DrawRewardResult;
                    }
                    // Any field number outside 1 to 7 is stored as extension data.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // If the message had no fields, a fresh instance is returned here.
        if (instance == null)
        {
            SyleDor.Msg_LC_DrawRewardResult msg_LC_DrawRewardResult = new SyleDor.Msg_LC_DrawRewardResult();
            ProtoBuf.ProtoReader.NoteObject(msg_LC_DrawRewardResult, source);
            instance = msg_LC_DrawRewardResult;
        }
        return instance;
    }

    /// <summary>
    /// Writes the body of one lottery entry inside the caller's sub-item. Fields 1 and 2 always go
    /// out. Field 3 is skipped for a null string, field 4 is written only when true, and field 5
    /// only when nonzero, so an entry holding only an id and a count is just two small varint
    /// fields.
    /// </summary>
    private static void TrySerializeLotteryInfo(SyleDor.Msg_LC_DrawRewardResult.LotteryInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_LC_DrawRewardResult.LotteryInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_DrawRewardResult.LotteryInfo), instance.GetType());
        }
        int id = instance.m_Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        int curFreeCount = instance.m_CurFreeCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(curFreeCount, dest);
        string lastDrawTime = instance.m_LastDrawTime;
        // Only null is skipped, so an empty string is still written as a header with a zero length
        // prefix.
        if (lastDrawTime != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            // The string is written length-delimited, as UTF-8 per the protobuf string encoding.
            ProtoBuf.ProtoWriter.WriteString(lastDrawTime, dest);
        }
        bool isShowHint = instance.m_IsShowHint;
        // False is never written. A reader then keeps the member's current value, which for a
        // fresh entry is its initial value.
        if (isShowHint)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isShowHint, dest);
        }
        int surplusTime = instance.m_SurplusTime;
        // A surplus time of 0 is left off the wire, following the same rule as money and diamond
        // above.
        if (surplusTime != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(surplusTime, dest);
        }
        // Unknown fields stored on the entry are written last, still inside the same sub-item
        // length.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
