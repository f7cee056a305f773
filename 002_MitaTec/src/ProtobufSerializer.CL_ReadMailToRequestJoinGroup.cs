public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a message whose one known field is a 64-bit guid, sent as varint field 1, then
    /// any unknown fields kept from an earlier read. The guid is written even when it is 0, so a
    /// reader always sees field 1. For example, a guid of 300 comes out as header byte 0x08
    /// followed by the varint bytes 0xAC 0x02.
    /// </summary>
    private static void WriteMsg_CL_ReadMail(global::SyleDor.Msg_CL_ReadMail message, global::ProtoBuf.ProtoWriter writer) {
        // The runtime type is compared by reference with the exact declared type, because this
        // method only knows the declared fields. A derived instance goes to ThrowUnexpectedSubtype
        // instead of being written with its extra members dropped silently.
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_ReadMail)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ReadMail), message.GetType());
        }
        ulong value;
        value = message.m_MailGuid;
        // The header packs the field number and wire type as (1 << 3) | 0, giving the single byte
        // 0x08 that must come before the value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        // This runs last, after the known field. Fields this method does not know, captured by the
        // matching Read method through the reader's AppendExtensionData, are written back out here
        // instead of being lost.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Deserializes into the passed instance, or into a new one when it is null, and returns it.
    /// Fields not present on the wire keep whatever value that instance already had, so passing an
    /// existing message merges the input into it.
    /// </summary>
    private static global::SyleDor.Msg_CL_ReadMail ReadMsg_CL_ReadMail(global::SyleDor.Msg_CL_ReadMail message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns the next field number and returns 0 at the end of the message,
        // which ends the loop. A field repeated on the wire is simply read again, so the last
        // occurrence wins.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    // The instance is created only when a field actually arrives. NoteObject
                    // registers it with the reader at once, so protobuf-net's reference tracking
                    // can resolve it before its fields are filled.
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_ReadMail();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.m_MailGuid = reader.ReadUInt64();
                    break;
                // Any field number other than 1 is not discarded. It goes into the message's
                // extension data, which the Write method appends back on output.
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_ReadMail();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // The reader's AppendExtensionData takes in the current field's bytes, so the
                    // loop carries on at the next header.
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        // An empty message body never enters the switch. This fallback makes sure the method never
        // returns null: zero bytes of input still produce a default instance registered with the
        // reader.
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_ReadMail();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// The message declares no fields of its own, so after the exact-type check the only work is
    /// passing extension data through. An instance with no extension data produces zero bytes.
    /// </summary>
    private static void WriteMsg_CL_ReadPpvpRecord(global::SyleDor.Msg_CL_ReadPpvpRecord message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_ReadPpvpRecord)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ReadPpvpRecord), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// No field numbers are known here, so every field in the input goes through the default branch
    /// into extension data. An empty input yields a new default instance from the fallback below.
    /// </summary>
    private static global::SyleDor.Msg_CL_ReadPpvpRecord ReadMsg_CL_ReadPpvpRecord(global::SyleDor.Msg_CL_ReadPpvpRecord message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_ReadPpvpRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_ReadPpvpRecord();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Uses the same layout as the mail-read message: one unsigned 64-bit guid, always written as
    /// varint field 1, followed by any preserved unknown fields.
    /// </summary>
    private static void WriteMsg_CL_ReceiveMail(global::SyleDor.Msg_CL_ReceiveMail message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_ReceiveMail)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_ReceiveMail), message.GetType());
        }
        // The guid is written unconditionally, so a guid of 0 is sent as the two bytes 0x08 0x00
        // rather than left out.
        ulong value;
        value = message.m_MailGuid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads field 1 as an unsigned 64-bit varint into m_MailGuid. It follows the same pattern as
    /// the other readers in this class: create the message on the first field, register it, and
    /// keep unknown fields.
    /// </summary>
    private static global::SyleDor.Msg_CL_ReceiveMail ReadMsg_CL_ReceiveMail(global::SyleDor.Msg_CL_ReceiveMail message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_ReceiveMail();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // ReadUInt64 accepts the full unsigned range, so a guid above long.MaxValue
                    // makes the round trip without sign problems.
                    message.m_MailGuid = reader.ReadUInt64();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_ReceiveMail();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_ReceiveMail();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes one signed 32-bit value as varint field 1. WriteInt32 uses the standard protobuf
    /// int32 encoding: a value of 5 takes header 0x08 plus one byte 0x05, while any negative value
    /// is sign-extended and takes ten bytes.
    /// </summary>
    private static void WriteMsg_CL_RecordNewbieFlag(global::SyleDor.Msg_CL_RecordNewbieFlag message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RecordNewbieFlag)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RecordNewbieFlag), message.GetType());
        }
        int value;
        value = message.m_Bit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads field 1 with ReadInt32, the counterpart of WriteInt32, so negative values written by
    /// the paired method come back unchanged.
    /// </summary>
    private static global::SyleDor.Msg_CL_RecordNewbieFlag ReadMsg_CL_RecordNewbieFlag(global::SyleDor.Msg_CL_RecordNewbieFlag message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RecordNewbieFlag();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    // If the input carries field 1 more than once, each read overwrites m_Bit,
                    // leaving the last value.
                    message.m_Bit = reader.ReadInt32();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RecordNewbieFlag();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RecordNewbieFlag();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Has the same single-int32 shape as the previous pair, with EquipPos as field 1. It is always
    /// written, including when it is 0.
    /// </summary>
    private static void WriteMsg_CL_RefineEquip(global::SyleDor.Msg_CL_RefineEquip message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RefineEquip)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RefineEquip), message.GetType());
        }
        int value;
        value = message.EquipPos;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Mirrors the write side. Field 1 fills EquipPos, every other field is kept as extension data,
    /// and an empty body still returns a new instance.
    /// </summary>
    private static global::SyleDor.Msg_CL_RefineEquip ReadMsg_CL_RefineEquip(global::SyleDor.Msg_CL_RefineEquip message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RefineEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.EquipPos = reader.ReadInt32();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RefineEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RefineEquip();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// String fields behave differently from the numeric ones. The nickname is written only when it
    /// is non-null, so a null value is simply absent on the wire rather than encoded as a
    /// placeholder.
    /// </summary>
    private static void WriteMsg_CL_RefusedDare(global::SyleDor.Msg_CL_RefusedDare message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RefusedDare)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RefusedDare), message.GetType());
        }
        string value;
        if(((value = message.m_ChallengerNickname) != null)) {
            // WireType.String marks a length-delimited field. The header byte is (1 << 3) | 2 =
            // 0x0A, followed by WriteString's length prefix and the encoded text.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads the optional nickname from field 1. Because the writer leaves out a null nickname,
    /// such a message comes back with whatever m_ChallengerNickname the target instance already
    /// held.
    /// </summary>
    private static global::SyleDor.Msg_CL_RefusedDare ReadMsg_CL_RefusedDare(global::SyleDor.Msg_CL_RefusedDare message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RefusedDare();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    string value;
                    // Because of the null check, a null result from ReadString leaves the existing
                    // field untouched instead of clearing it.
                    if(((value = reader.ReadString()) != null)) {
                        message.m_ChallengerNickname = value;
                    }
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RefusedDare();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RefusedDare();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes the requester guid as varint field 1, which is always present, followed by any
    /// preserved extension data.
    /// </summary>
    private static void WriteMsg_CL_RefuseGroupRequest(global::SyleDor.Msg_CL_RefuseGroupRequest message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RefuseGroupRequest)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RefuseGroupRequest), message.GetType());
        }
        ulong value;
        value = message.m_RequesterGuid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads the requester guid from field 1. Like the other readers, it creates the message only
    /// when the first field arrives and still returns an instance for an empty body.
    /// </summary>
    private static global::SyleDor.Msg_CL_RefuseGroupRequest ReadMsg_CL_RefuseGroupRequest(global::SyleDor.Msg_CL_RefuseGroupRequest message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RefuseGroupRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.m_RequesterGuid = reader.ReadUInt64();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RefuseGroupRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RefuseGroupRequest();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes m_Name as an optional length-delimited field 1. The exact-type check comes first, so
    /// a derived instance is stopped before any byte is written.
    /// </summary>
    private static void WriteMsg_CL_RequestChangeName(global::SyleDor.Msg_CL_RequestChangeName message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestChangeName)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestChangeName), message.GetType());
        }
        string value;
        if(((value = message.m_Name) != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Decodes field 1 into m_Name with the same null guard as the other string readers, so an
    /// absent field or a null read keeps the earlier name.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestChangeName ReadMsg_CL_RequestChangeName(global::SyleDor.Msg_CL_RequestChangeName message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestChangeName();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    string value;
                    if(((value = reader.ReadString()) != null)) {
                        message.m_Name = value;
                    }
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestChangeName();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestChangeName();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes the target nickname as optional string field 1. When the nickname is null, the output
    /// is only the extension data, which may be nothing at all.
    /// </summary>
    private static void WriteMsg_CL_RequestDare(global::SyleDor.Msg_CL_RequestDare message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestDare)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestDare), message.GetType());
        }
        string value;
        if(((value = message.m_TargetNickname) != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads field 1 into m_TargetNickname. Any other field number goes to extension data, so a
    /// later write of the same instance keeps it.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestDare ReadMsg_CL_RequestDare(global::SyleDor.Msg_CL_RequestDare message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestDare();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    string value;
                    if(((value = reader.ReadString()) != null)) {
                        message.m_TargetNickname = value;
                    }
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestDare();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestDare();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// This guid-based variant writes m_TargetGuid as varint field 1 instead of a nickname string.
    /// Both messages use field number 1, but with different wire types, so their encodings are not
    /// interchangeable.
    /// </summary>
    private static void WriteMsg_CL_RequestDareByGuid(global::SyleDor.Msg_CL_RequestDareByGuid message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestDareByGuid)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestDareByGuid), message.GetType());
        }
        ulong value;
        value = message.m_TargetGuid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads the target guid from field 1 into m_TargetGuid. When a non-null instance is passed in,
    /// that same instance is the one filled and returned.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestDareByGuid ReadMsg_CL_RequestDareByGuid(global::SyleDor.Msg_CL_RequestDareByGuid message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestDareByGuid();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.m_TargetGuid = reader.ReadUInt64();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestDareByGuid();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestDareByGuid();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes m_ItemID as int32 varint field 1; it is always present, even when it is 0.
    /// </summary>
    private static void WriteMsg_CL_RequestEnhanceEquipmentStar(global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar), message.GetType());
        }
        int value;
        value = message.m_ItemID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads m_ItemID from field 1. Members of a reused instance that this message does not carry
    /// are left as they were.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar ReadMsg_CL_RequestEnhanceEquipmentStar(global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.m_ItemID = reader.ReadInt32();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestEnhanceEquipmentStar();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes two int32 fields in ascending order: m_SceneId as field 1 and m_TollgateNum as field
    /// 2, both always present. For example, scene 3 with count 2 produces 0x08 0x03 0x10 0x02,
    /// followed by any extension data.
    /// </summary>
    private static void WriteMsg_CL_RequestExpedition(global::SyleDor.Msg_CL_RequestExpedition message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestExpedition)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestExpedition), message.GetType());
        }
        // One local is reused for both fields because both are int32. Each write reads the local
        // before the next assignment replaces it.
        int value;
        value = message.m_SceneId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = message.m_TollgateNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Each case handles its field on its own, so the two fields may arrive in either order. If one
    /// is missing, that member keeps its earlier value.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestExpedition ReadMsg_CL_RequestExpedition(global::SyleDor.Msg_CL_RequestExpedition message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestExpedition();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.m_SceneId = reader.ReadInt32();
                    break;
                // Field 2 repeats the create-on-demand step because it may be the first field in
                // the stream, for example when the input has no field 1.
                case 2:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestExpedition();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.m_TollgateNum = reader.ReadInt32();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestExpedition();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestExpedition();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Another message with no fields of its own: only the type check and the extension
    /// pass-through remain, so a plain instance serializes to zero bytes.
    /// </summary>
    private static void WriteMsg_CL_RequestGowBattleResult(global::SyleDor.Msg_CL_RequestGowBattleResult message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestGowBattleResult)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestGowBattleResult), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Every incoming field is treated as unknown and kept in extension data; nothing is set on the
    /// message's own members.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestGowBattleResult ReadMsg_CL_RequestGowBattleResult(global::SyleDor.Msg_CL_RequestGowBattleResult message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestGowBattleResult();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestGowBattleResult();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// A request with no fields of its own; its serialized form consists only of whatever extension
    /// data the instance carries.
    /// </summary>
    private static void WriteMsg_CL_RequestHasNewPpvpRecord(global::SyleDor.Msg_CL_RequestHasNewPpvpRecord message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestHasNewPpvpRecord)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestHasNewPpvpRecord), message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads a message with no fields of its own. The returned instance differs from a default one
    /// only by the extension data it captured.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestHasNewPpvpRecord ReadMsg_CL_RequestHasNewPpvpRecord(global::SyleDor.Msg_CL_RequestHasNewPpvpRecord message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestHasNewPpvpRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestHasNewPpvpRecord();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes the invite code as optional string field 1, with header 0x0A, and skips it when the
    /// code is null.
    /// </summary>
    private static void WriteMsg_CL_RequestInvite(global::SyleDor.Msg_CL_RequestInvite message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestInvite)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestInvite), message.GetType());
        }
        string value;
        if(((value = message.m_InviteCode) != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads the invite code from field 1 with the usual null guard, and keeps unknown fields as
    /// extension data for a later write.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestInvite ReadMsg_CL_RequestInvite(global::SyleDor.Msg_CL_RequestInvite message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestInvite();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    string value;
                    if(((value = reader.ReadString()) != null)) {
                        message.m_InviteCode = value;
                    }
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestInvite();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestInvite();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes m_RewardId as int32 varint field 1; it is always present.
    /// </summary>
    private static void WriteMsg_CL_RequestInviteReward(global::SyleDor.Msg_CL_RequestInviteReward message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestInviteReward)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestInviteReward), message.GetType());
        }
        int value;
        value = message.m_RewardId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
    /// <summary>
    /// Reads m_RewardId from field 1. A negative id written by the paired writer decodes back to
    /// the same negative value.
    /// </summary>
    private static global::SyleDor.Msg_CL_RequestInviteReward ReadMsg_CL_RequestInviteReward(global::SyleDor.Msg_CL_RequestInviteReward message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestInviteReward();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    message.m_RewardId = reader.ReadInt32();
                    break;
                default:
                    if(((message == null))) {
                        message = new global::SyleDor.Msg_CL_RequestInviteReward();
                        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)));
                    break;
            }
        }
        if(((message == null))) {
            message = new global::SyleDor.Msg_CL_RequestInviteReward();
            global::ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Combines both kinds of field. The invitee guid is always written as varint field 1. The
    /// group nick is written as length-delimited field 2 only when it is non-null, so a message
    /// with a null nick carries just the guid and any extension data.
    /// </summary>
    private static void WriteMsg_CL_RequestJoinGroup(global::SyleDor.Msg_CL_RequestJoinGroup message, global::ProtoBuf.ProtoWriter writer) {
        if(((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_CL_RequestJoinGroup)))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CL_RequestJoinGroup), message.GetType());
        }
        ulong inviteeGuid;
        inviteeGuid = message.m_InviteeGuid;
        // Field 1 is written before the nick is even checked, so the guid is present in every
        // output of this method, including a guid of 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(inviteeGuid, writer);
        string groupNick;
        if(((groupNick = message.m_GroupNick) != null)) {
            // The header for field 2 with the string wire type is (2 << 3) | 2 = 0x12. A reader
            // uses this byte to route the value to the group nick.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(groupNick, writer);
        }
        // Extension data again comes last, after both known fields, so preserved unknown fields
        // always follow the known ones in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(message)), writer);
    }
}
