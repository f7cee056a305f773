/*
 * Converts client message objects to and from the protobuf wire format, with field numbers and
 * wire types fixed in each method. Each Write first rejects any object whose runtime type is not
 * exactly the declared type. It then emits a header and value per member in ascending field-number
 * order, and finishes by copying out any unknown fields stored on the object. Each Read loops over
 * field headers until the reader reports no more. It creates the target on the first header and
 * registers it with NoteObject, assigns known fields, and keeps unknown field numbers as extension
 * data. Because a passed-in object is filled in place, Read also merges a message into an existing
 * instance, and a Write and its Read must keep the same numbers and wire types.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{

    /// <summary>
    /// Builds or fills a Msg_CL_SecretAreaFightingInfo from the reader. If obj arrives non-null,
    /// fields present in the stream overwrite its members and absent ones keep their current
    /// values, so the call merges rather than resets. A field number seen twice is assigned twice
    /// and the last occurrence wins: two copies of field 3 carrying 50 and then 80 leave m_Hp at
    /// 80.
    /// </summary>
    private static global::SyleDor.Msg_CL_SecretAreaFightingInfo Read(global::SyleDor.Msg_CL_SecretAreaFightingInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields the next field number, or zero or less once the current message
        // has no more fields, which ends the loop. A header byte of 0x08, that is (1 << 3) | 0 for
        // field 1 with varint wire type, gives num 1.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The instance is created on the first field rather than before the loop, so a
                    // caller-supplied obj is reused untouched, and NoteObject registers the new
                    // instance with the reader before any member is set. Every case repeats this
                    // check because any field number may arrive first.
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Reads a varint as a 32-bit int and stores it directly with no range check,
                    // so negative values arrive unchanged.
                    int r33 = (int) reader.ReadInt32();
                    obj.m_Difficulty = r33;
                    // The continue jumps to the next header. Leaving the switch with break instead
                    // would run the extension-data step below for a field whose value was already
                    // consumed.
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r34 = (int) reader.ReadInt32();
                    obj.m_Segment = r34;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r35 = (int) reader.ReadInt32();
                    obj.m_Hp = r35;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r36 = (int) reader.ReadInt32();
                    obj.m_Mp = r36;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Booleans travel as varints, and ReadBoolean turns the decoded value into
                    // true or false for m_Finish.
                    bool r37 = reader.ReadBoolean();
                    obj.m_Finish = r37;
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r38 = (int) reader.ReadInt32();
                    obj.m_PartnerHp = r38;
                    continue;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r39 = (int) reader.ReadInt32();
                    obj.m_CheckNumber = r39;
                    continue;
                }
            }
            // Reached only for a field number the switch does not list, such as 9 for this type.
            // The object must exist first, because AppendExtensionData stores the unread field in
            // the IExtensible storage of obj, so it is kept rather than lost.
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        // When the very first header ends the loop, as with an empty payload, a fresh instance is
        // still created here, so this method never returns null.
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SecretAreaFightingInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes Msg_CL_SecretAreaTrial as fields 1 to 3. All three are written with no default
    /// check, so a zero difficulty or false flags still take space on the wire and overwrite the
    /// reader's values during a merge.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SecretAreaTrial obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted: ThrowUnexpectedSubtype raises an error for a derived
        // instance before any byte is written, because this method emits only the three listed
        // members.
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SecretAreaTrial))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SecretAreaTrial), obj.GetType());
        }
        int r27 = (int) obj.m_Difficulty;
        // The header packs field number and wire type, (1 << 3) | 0 = 0x08. Under the protobuf
        // int32 encoding, a negative m_Difficulty is sign-extended and takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r27, writer);
        bool r28 = (bool) obj.m_Sweept;
        // A bool is written as varint 0 or 1, so field 2 holding true becomes the bytes 0x10 0x01.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(r28, writer);
        bool r29 = (bool) obj.m_Refresh;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(r29, writer);
        // Runs after the declared fields. Any unknown fields that an earlier Read stored on obj
        // are written back out, so they survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads Msg_CL_SecretAreaTrial fields 1 to 3 in the form the Write above emits them. The same
    /// rules for lazy creation, merging and last-occurrence-wins apply as in the fighting-info
    /// reader.
    /// </summary>
    private static global::SyleDor.Msg_CL_SecretAreaTrial Read(global::SyleDor.Msg_CL_SecretAreaTrial obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // A message containing only field 2 with true, the bytes 0x10 0x01, gives one pass with
        // num 2 and then ends the loop. m_Difficulty and m_Refresh are left as they were.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaTrial();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r23 = (int) reader.ReadInt32();
                    obj.m_Difficulty = r23;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaTrial();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Field numbers here must stay paired with the Write above. m_Sweept and
                    // m_Refresh are both booleans, so swapping their numbers on one side only
                    // would exchange their values without any error.
                    bool r24 = reader.ReadBoolean();
                    obj.m_Sweept = r24;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SecretAreaTrial();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    bool r25 = reader.ReadBoolean();
                    obj.m_Refresh = r25;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SecretAreaTrial();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // Any field other than 1 to 3 is kept in extension storage here, and the Write above
            // emits it again through ProtoWriter.AppendExtensionData.
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SecretAreaTrial();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Msg_CL_SelectPartner carries one field. m_PartnerId is written even when zero, which costs
    /// two bytes, 0x08 0x00.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SelectPartner obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SelectPartner))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SelectPartner), obj.GetType());
        }
        int r21 = (int) obj.m_PartnerId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r21, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Mirrors the Write above: field 1 fills m_PartnerId and every other field number goes to
    /// extension storage.
    /// </summary>
    private static global::SyleDor.Msg_CL_SelectPartner Read(global::SyleDor.Msg_CL_SelectPartner obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SelectPartner();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Repeated field 1 entries overwrite each other, so only the last partner id
                    // in the stream is kept.
                    int r20 = (int) reader.ReadInt32();
                    obj.m_PartnerId = r20;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SelectPartner();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SelectPartner();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// ItemGuid is sent as an unsigned 64-bit varint, so any ulong fits. ItemNum uses a signed
    /// 32-bit varint. Both are written even when zero.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SellItem obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SellItem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SellItem), obj.GetType());
        }
        // The header for field 1 is 0x08. A guid of 300 then follows as the varint bytes 0xAC
        // 0x02: the low seven bits with the continuation bit set, then 300 >> 7 = 2.
        ulong r11 = (ulong) obj.ItemGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(r11, writer);
        int r12 = (int) obj.ItemNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r12, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads ItemGuid with ReadUInt64 and ItemNum with ReadInt32, matching the types the Write
    /// above used. Reading field 1 as a signed value instead would give guids at or above 2^63 as
    /// negative numbers.
    /// </summary>
    private static global::SyleDor.Msg_CL_SellItem Read(global::SyleDor.Msg_CL_SellItem obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SellItem();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // A SellItem message with only field 2 leaves ItemGuid at whatever the new or
                    // passed-in instance already holds.
                    ulong r10 = (ulong) reader.ReadUInt64();
                    obj.ItemGuid = r10;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SellItem();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r11 = (int) reader.ReadInt32();
                    obj.ItemNum = r11;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SellItem();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SellItem();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Serializes a chat message. m_Type is always written, but the two strings are optional on the
    /// wire under different rules. On read, a missing string leaves whatever value the target
    /// instance already holds.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SendChat obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SendChat))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SendChat), obj.GetType());
        }
        int r1 = (int) obj.m_Type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r1, writer);
        string r2 = (string) obj.m_TargetNickName;
        // The nickname is skipped when it is null or has zero length, so those two cases look the
        // same on the wire. A reader then keeps its existing m_TargetNickName.
        if (r2 != null && r2 != "")
        {
            // Strings use the length-delimited wire type: the header (2 << 3) | 2 = 0x12, then the
            // UTF-8 byte count as a varint, then the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(r2, writer);
        }
        string r3 = (string) obj.m_Content;
        // Unlike the nickname, content is skipped only when null. Zero-length content is still
        // sent as header 0x1A followed by a length of 0.
        if (r3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(r3, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads the chat message back. A field 1 absent from the stream leaves m_Type as it was, while
    /// fields 2 and 3 are handled as strings.
    /// </summary>
    private static global::SyleDor.Msg_CL_SendChat Read(global::SyleDor.Msg_CL_SendChat obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SendChat();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r1 = (int) reader.ReadInt32();
                    obj.m_Type = r1;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SendChat();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string r2 = reader.ReadString();
                    // The assignment happens only for a non-null result, so a null from ReadString
                    // never clears a nickname already on a passed-in obj.
                    if (r2 != null) obj.m_TargetNickName = r2;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SendChat();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string r3 = reader.ReadString();
                    if (r3 != null) obj.m_Content = r3;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SendChat();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SendChat();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Sends m_Content as field 1 only when it is non-null. A null notice produces a message
    /// holding only extension data, or nothing at all.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SetCorpsNotice obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SetCorpsNotice))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SetCorpsNotice), obj.GetType());
        }
        string r22 = (string) obj.m_Content;
        if (r22 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(r22, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads the single notice field. As in the chat reader, a null string result leaves the
    /// existing m_Content in place.
    /// </summary>
    private static global::SyleDor.Msg_CL_SetCorpsNotice Read(global::SyleDor.Msg_CL_SetCorpsNotice obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SetCorpsNotice();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    string r22 = reader.ReadString();
                    if (r22 != null) obj.m_Content = r22;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SetCorpsNotice();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SetCorpsNotice();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Field 1 carries m_FashionPartType as an int32 varint and field 2 carries m_IsHide as a
    /// boolean. Both are written even when they hold 0 or false.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SetFashionShow obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SetFashionShow))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SetFashionShow), obj.GetType());
        }
        int r26 = (int) obj.m_FashionPartType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r26, writer);
        bool r27 = (bool) obj.m_IsHide;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(r27, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads the two fashion-show fields, and any other field number is kept in extension storage
    /// as in the other readers here.
    /// </summary>
    private static global::SyleDor.Msg_CL_SetFashionShow Read(global::SyleDor.Msg_CL_SetFashionShow obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SetFashionShow();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r26 = (int) reader.ReadInt32();
                    obj.m_FashionPartType = r26;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SetFashionShow();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    bool r27 = reader.ReadBoolean();
                    obj.m_IsHide = r27;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SetFashionShow();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SetFashionShow();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes m_Bit and m_Num as fields 1 and 2, both always present. The Msg_CL_SetNewbieFlag
    /// writer below uses the same numbers and wire types, so with equal values and no extension
    /// data the two types produce identical bytes.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SetNewbieActionFlag obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SetNewbieActionFlag))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SetNewbieActionFlag), obj.GetType());
        }
        int r22 = (int) obj.m_Bit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r22, writer);
        int r23 = (int) obj.m_Num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r23, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads fields 1 and 2 into m_Bit and m_Num. Because the bytes match the newbie-flag layout,
    /// the type the caller asks for decides which class is built.
    /// </summary>
    private static global::SyleDor.Msg_CL_SetNewbieActionFlag Read(global::SyleDor.Msg_CL_SetNewbieActionFlag obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SetNewbieActionFlag();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r17 = (int) reader.ReadInt32();
                    obj.m_Bit = r17;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SetNewbieActionFlag();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r18 = (int) reader.ReadInt32();
                    obj.m_Num = r18;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SetNewbieActionFlag();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SetNewbieActionFlag();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Uses the same layout as the action-flag writer above. Each method stands alone, so editing
    /// one leaves the other's encoding unchanged.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SetNewbieFlag obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SetNewbieFlag))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SetNewbieFlag), obj.GetType());
        }
        int r22 = (int) obj.m_Bit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r22, writer);
        int r23 = (int) obj.m_Num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(r23, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads the same two fields as the action-flag reader. A message with m_Bit = 3 and m_Num = 1
    /// arrives as 0x08 0x03 0x10 0x01.
    /// </summary>
    private static global::SyleDor.Msg_CL_SetNewbieFlag Read(global::SyleDor.Msg_CL_SetNewbieFlag obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SetNewbieFlag();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r17 = (int) reader.ReadInt32();
                    obj.m_Bit = r17;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SetNewbieFlag();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r18 = (int) reader.ReadInt32();
                    obj.m_Num = r18;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SetNewbieFlag();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SetNewbieFlag();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// m_Guid is sent under field 1 as an unsigned 64-bit varint and is written even when zero.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_SignInAndGetReward obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_SignInAndGetReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_SignInAndGetReward), obj.GetType());
        }
        ulong r11 = (ulong) obj.m_Guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(r11, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads field 1 with ReadUInt64 to match the unsigned write above. Any other field is kept as
    /// extension data.
    /// </summary>
    private static global::SyleDor.Msg_CL_SignInAndGetReward Read(global::SyleDor.Msg_CL_SignInAndGetReward obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_SignInAndGetReward();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ulong r11 = (ulong) reader.ReadUInt64();
                    obj.m_Guid = r11;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_SignInAndGetReward();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((IExtensible) obj);
        }
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_SignInAndGetReward();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    
    /// <summary>
    /// Unlike the other writers here, this one omits each member that holds its default: ints equal
    /// to 0 and m_IsFitTime equal to false are not written. A message with only m_Gold = 25 set
    /// encodes as 0x30 0x19, plus any extension data.
    /// </summary>
    private static void Write(global::SyleDor.Msg_CL_StageClear obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_CL_StageClear))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_StageClear), obj.GetType());
        }
        int r77 = (int) obj.m_HitCount;
        // Because zero is skipped, a reader cannot tell an explicit zero from an absent field. An
        // omitted m_HitCount keeps whatever value the new instance starts with, or the value
        // already on a passed-in obj.
        if (r77 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(r77, writer);
        }
        int r78 = (int) obj.m_KillNpcCount;
        if (r78 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(r78, writer);
        }
        int r79 = (int) obj.m_MaxMultHitCount;
        if (r79 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(r79, writer);
        }
        // The test is != 0 rather than > 0, so a negative m_Hp is still written, as a ten-byte
        // varint.
        int r80 = (int) obj.m_Hp;
        if (r80 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(r80, writer);
        }
        int r81 = (int) obj.m_Mp;
        if (r81 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(r81, writer);
        }
        int r82 = (int) obj.m_Gold;
        if (r82 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(r82, writer);
        }
        // m_MatchKey follows the same rule: a key of 0 never reaches the wire, and a key of 7 is
        // sent as 0x38 0x07.
        int r83 = (int) obj.m_MatchKey;
        if (r83 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(r83, writer);
        }
        // Only true is sent, and false is left out, which matches the zero rule for the ints
        // above.
        bool r84 = (bool) obj.m_IsFitTime;
        if (r84)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(r84, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads up to eight fields. Because Write leaves out default values, a short or even empty
    /// message is normal, and members without a field in the stream are not touched.
    /// </summary>
    private static global::SyleDor.Msg_CL_StageClear Read(global::SyleDor.Msg_CL_StageClear obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r51 = (int) reader.ReadInt32();
                    obj.m_HitCount = r51;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r52 = (int) reader.ReadInt32();
                    obj.m_KillNpcCount = r52;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r53 = (int) reader.ReadInt32();
                    obj.m_MaxMultHitCount = r53;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r54 = (int) reader.ReadInt32();
                    obj.m_Hp = r54;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r55 = (int) reader.ReadInt32();
                    obj.m_Mp = r55;
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r56 = (int) reader.ReadInt32();
                    obj.m_Gold = r56;
                    continue;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int r57 = (int) reader.ReadInt32();
                    obj.m_MatchKey = r57;
                    continue;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        obj = new global::SyleDor.Msg_CL_StageClear();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Field 8 appears only when the sender had true, so in practice this
                    // assignment sets m_IsFitTime to true.
                    bool r58 = reader.ReadBoolean();
                    obj.m_IsFitTime = r58;
                    continue;
                }
            }
            if (obj == null)
            {
                obj = new global::SyleDor.Msg_CL_StageClear();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // Field numbers 9 and above end up here and are stored on obj, so the Write above
            // copies them back out after field 8.
            reader.AppendExtensionData((IExtensible) obj);
        }
        // An all-default StageClear with no extension data is written as an empty payload, and
        // here it becomes a new instance whose members keep their initial values.
        if (obj == null)
        {
            obj = new global::SyleDor.Msg_CL_StageClear();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
