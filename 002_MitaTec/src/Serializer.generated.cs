/*
 * Converts several game message types between objects and the protobuf wire format, with one
 * private static Write and one Read method per type on this TypeModel subclass. Each Write method
 * first rejects subclasses of the expected type. It then emits each member as a field header
 * followed by its value, in ascending field-number order, and ends by appending any stored
 * extension data. Each Read method loops over field headers until the reader reports the end,
 * creates its target object on the first field it sees, and stores unrecognised field numbers as
 * extension data. The nested TargetInfo message is framed with sub-item tokens and handed to
 * WriteArenaInfoMsg or ReadArenaInfoMsg.
 */
#pragma warning disable 1591, 0612
using ProtoBuf.Meta;
public sealed partial class ProtobufSerializer : TypeModel {
    /// <summary>
    /// Fills obj from the reader, or builds a new instance when obj is null, and returns the
    /// result; callers must keep the returned reference because a null argument is replaced. Field
    /// 1 goes to m_MissionId, field 2 to m_IsCompleted and field 3 to m_Progress; members whose
    /// fields are absent from the stream keep the value the object already had.
    /// </summary>
    private static SyleDor.Msg_LC_StageClearResult.MissionInfoForSync Read_Msg_LC_StageClearResult_MissionInfoForSync(SyleDor.Msg_LC_StageClearResult.MissionInfoForSync obj, ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader yields the next field number, and a value of zero or less ends the loop
        // at the end of the message or of the enclosing sub-item. If a field number occurs twice,
        // the second value overwrites the first, so the last occurrence wins.
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // Creation is deferred to the first field so that an object supplied by the
                    // caller is filled in place rather than replaced. NoteObject registers the
                    // fresh instance with the reader before any of its fields are read.
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.MissionInfoForSync obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new SyleDor.Msg_LC_StageClearResult.MissionInfoForSync(), reader);
                        obj = obj3;
                    }
                    // Field 1 is read as a plain int32 varint, the same form used for every int
                    // field in this class.
                    int value = reader.ReadInt32();
                    obj.m_MissionId = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.MissionInfoForSync obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new SyleDor.Msg_LC_StageClearResult.MissionInfoForSync(), reader);
                        obj = obj2;
                    }
                    // Field 2 arrives as a varint and is read as a bool.
                    bool flag = reader.ReadBoolean();
                    obj.m_IsCompleted = flag;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.MissionInfoForSync obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new SyleDor.Msg_LC_StageClearResult.MissionInfoForSync(), reader);
                        obj = obj4;
                    }
                    // Field 3 is length-delimited text.
                    string txt = reader.ReadString();
                    // A null string leaves any existing m_Progress in place rather than clearing
                    // it.
                    if (txt != null) {
                        obj.m_Progress = txt;
                    }
                    break;
                }
                // Unknown field numbers are not thrown away. AppendExtensionData keeps their raw
                // data on obj, and the Write methods here end with
                // ProtoWriter.AppendExtensionData, so such fields can survive a read followed by a
                // write.
                default: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.MissionInfoForSync obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new SyleDor.Msg_LC_StageClearResult.MissionInfoForSync(), reader);
                        obj = obj5;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Reached only when the stream held no fields at all and no object was passed in. The
        // caller still gets a non-null, default-constructed instance; for example, a zero-length
        // message decodes to a new MissionInfoForSync.
        if (obj == null) {
            SyleDor.Msg_LC_StageClearResult.MissionInfoForSync obj6;
            ProtoBuf.ProtoReader.NoteObject(obj6 = new SyleDor.Msg_LC_StageClearResult.MissionInfoForSync(), reader);
            obj = obj6;
        }
        return obj;
    }
    /// <summary>
    /// Writes the nine Teammate members as fields 1 to 9. Only m_Nick is conditional and is skipped
    /// when null; every numeric and bool member is written even when it is zero or false, so each
    /// encoded Teammate carries them explicitly.
    /// </summary>
    private static void Write_Msg_LC_StageClearResult_Teammate(SyleDor.Msg_LC_StageClearResult.Teammate obj, ProtoBuf.ProtoWriter writer) {
        // The exact-type check means an object whose runtime type derives from Teammate is
        // rejected through ThrowUnexpectedSubtype instead of being written as the base type.
        if (obj.GetType() != typeof(SyleDor.Msg_LC_StageClearResult.Teammate)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_StageClearResult.Teammate), obj.GetType());
        }
        string txtValue;
        // A null nick produces no field 1 at all, while an empty string is still written as a
        // zero-length field.
        if ((txtValue = obj.m_Nick) != null) {
            // A field header packs the number and wire type as (number << 3) | type; for field 1
            // with the length-delimited String type that is (1 << 3) | 2 = 10, followed by the
            // UTF-8 byte length and the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(txtValue, writer);
        }
        int nValue = obj.m_ResId;
        // Variant is the varint wire type, and field 2 gives header (2 << 3) | 0 = 16. A small
        // non-negative value such as 5 takes a single byte, while under the standard encoding a
        // negative int32 takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(nValue, writer);
        int num = obj.m_Money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        float value = obj.m_TotalDamage;
        // Fixed32 stores the float as four raw bytes whatever its value. The header for field 4 is
        // (4 << 3) | 5 = 37, and the reader must use ReadSingle to match.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        int num2 = obj.m_ReliveTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        int num3 = obj.m_HitCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        int num4 = obj.m_Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        // The two bools are written as varints 0 or 1 even when false, unlike the conditional bool
        // in Write_Msg_LC_StartTDChallengeResult.
        bool value2 = obj.m_HitCountFit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(value2, writer);
        bool value3 = obj.m_TimeFit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(value3, writer);
        // Appended last so that unknown fields captured on a read are written back after all the
        // known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 9 into the same members and wire types that
    /// Write_Msg_LC_StageClearResult_Teammate uses. When m_Nick was null on write, field 1 is
    /// absent and m_Nick keeps whatever value the new or passed-in object already had.
    /// </summary>
    private static SyleDor.Msg_LC_StageClearResult.Teammate Read_Msg_LC_StageClearResult_Teammate(SyleDor.Msg_LC_StageClearResult.Teammate obj, ProtoBuf.ProtoReader reader) {
        string txt;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            // num2, flag and txt are declared outside the switch and reused by several cases; each
            // case assigns them before use, so no value carries over from one field to the next.
            int num2;
            bool flag;
            switch (num) {
                case 1: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj2;
                    }
                    txt = reader.ReadString();
                    // A null result leaves the existing m_Nick untouched.
                    if (txt != null) {
                        obj.m_Nick = txt;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj3;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_ResId = num2;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj4;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_Money = num2;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj5;
                    }
                    // Read as a 32-bit float to match the Fixed32 encoding of field 4.
                    float num3 = reader.ReadSingle();
                    obj.m_TotalDamage = num3;
                    break;
                }
                case 5: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj6;
                        ProtoBuf.ProtoReader.NoteObject(obj6 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj6;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_ReliveTime = num2;
                    break;
                }
                case 6: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj7;
                        ProtoBuf.ProtoReader.NoteObject(obj7 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj7;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_HitCount = num2;
                    break;
                }
                case 7: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj8;
                        ProtoBuf.ProtoReader.NoteObject(obj8 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj8;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_Level = num2;
                    break;
                }
                case 8: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj9;
                        ProtoBuf.ProtoReader.NoteObject(obj9 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj9;
                    }
                    // Fields 8 and 9 share the flag variable; each case reads it fresh from the
                    // stream.
                    flag = reader.ReadBoolean();
                    obj.m_HitCountFit = flag;
                    break;
                }
                case 9: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj10;
                        ProtoBuf.ProtoReader.NoteObject(obj10 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj10;
                    }
                    flag = reader.ReadBoolean();
                    obj.m_TimeFit = flag;
                    break;
                }
                // Same unknown-field handling as the other Read methods: the raw field is kept on
                // obj instead of being skipped.
                default: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StageClearResult.Teammate obj11;
                        ProtoBuf.ProtoReader.NoteObject(obj11 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
                        obj = obj11;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty Teammate message still yields a new instance here.
        if (obj == null) {
            SyleDor.Msg_LC_StageClearResult.Teammate obj12;
            ProtoBuf.ProtoReader.NoteObject(obj12 = new SyleDor.Msg_LC_StageClearResult.Teammate(), reader);
            obj = obj12;
        }
        return obj;
    }
    /// <summary>
    /// Unlike the Teammate writer, fields 1 to 6 are omitted when they hold their default value,
    /// while result (field 7) and prime (field 8) are always written. For example, an object with
    /// server_port 0, key 42 and the other optional members at default writes field 3, then fields
    /// 7 and 8.
    /// </summary>
    private static void Write_Msg_LC_StartGameResult(SyleDor.Msg_LC_StartGameResult obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_LC_StartGameResult)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_StartGameResult), obj.GetType());
        }
        string txtValue;
        // server_ip is skipped both when it is null and when it is the empty string, so a reader
        // never sees field 1 in either case.
        if ((txtValue = obj.server_ip) != null) {
            if (txtValue != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(txtValue, writer);
            }
        }
        uint num;
        // Zero is not written, so on the wire an explicit 0 cannot be told apart from an absent
        // value; in both cases the reader leaves the member unchanged.
        if ((num = obj.server_port) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // WriteUInt32 uses an unsigned varint, so the full uint range up to 4294967295 fits in
            // at most five bytes.
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2;
        if ((num2 = obj.key) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        int num3;
        // camp_id, scene_type and match_key follow the same rule: a zero value produces no bytes
        // at all.
        if ((num3 = obj.camp_id) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        int num4;
        if ((num4 = obj.scene_type) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        }
        int num5;
        if ((num5 = obj.match_key) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        }
        // result and prime have no default check and appear in every encoded message, even when
        // zero; the field 7 header is (7 << 3) | 0 = 56.
        int num6 = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
        int num7 = obj.prime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Assigns fields 1 to 8 to server_ip, server_port, key, camp_id, scene_type, match_key, result
    /// and prime. Because the writer omits defaulted fields 1 to 6, a member whose field is absent
    /// keeps its value from before the call.
    /// </summary>
    private static SyleDor.Msg_LC_StartGameResult Read_Msg_LC_StartGameResult(SyleDor.Msg_LC_StartGameResult obj, ProtoBuf.ProtoReader reader) {
        string txt;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                case 1: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj2;
                    }
                    txt = reader.ReadString();
                    // Only a non-null string replaces server_ip.
                    if (txt != null) {
                        obj.server_ip = txt;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj3;
                    }
                    // Fields 2 and 3 are read as unsigned to match WriteUInt32. num3 is declared
                    // inside each case block, so the two declarations do not clash.
                    uint num3 = reader.ReadUInt32();
                    obj.server_port = num3;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj4;
                    }
                    uint num3 = reader.ReadUInt32();
                    obj.key = num3;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj5;
                    }
                    num2 = reader.ReadInt32();
                    obj.camp_id = num2;
                    break;
                }
                case 5: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj6;
                        ProtoBuf.ProtoReader.NoteObject(obj6 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj6;
                    }
                    num2 = reader.ReadInt32();
                    obj.scene_type = num2;
                    break;
                }
                case 6: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj7;
                        ProtoBuf.ProtoReader.NoteObject(obj7 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj7;
                    }
                    num2 = reader.ReadInt32();
                    obj.match_key = num2;
                    break;
                }
                case 7: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj8;
                        ProtoBuf.ProtoReader.NoteObject(obj8 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj8;
                    }
                    // result is always present in messages from Write_Msg_LC_StartGameResult, so
                    // for those messages this case always runs.
                    num2 = reader.ReadInt32();
                    obj.result = num2;
                    break;
                }
                case 8: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj9;
                        ProtoBuf.ProtoReader.NoteObject(obj9 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj9;
                    }
                    num2 = reader.ReadInt32();
                    obj.prime = num2;
                    break;
                }
                default: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartGameResult obj10;
                        ProtoBuf.ProtoReader.NoteObject(obj10 = new SyleDor.Msg_LC_StartGameResult(), reader);
                        obj = obj10;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty StartGameResult message still returns a fresh instance.
        if (obj == null) {
            SyleDor.Msg_LC_StartGameResult obj11;
            ProtoBuf.ProtoReader.NoteObject(obj11 = new SyleDor.Msg_LC_StartGameResult(), reader);
            obj = obj11;
        }
        return obj;
    }
    /// <summary>
    /// All four fields are written unconditionally, zeros included. m_TargetGuid is a 64-bit
    /// unsigned varint of up to ten bytes; for example, 300 encodes as the two bytes 0xAC 0x02.
    /// </summary>
    private static void Write_Msg_LC_StartLootResult(SyleDor.Msg_LC_StartLootResult obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_LC_StartLootResult)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_StartLootResult), obj.GetType());
        }
        // The exact-type check above runs before any field is written, so a rejected subclass
        // leaves the writer without a partial message from this method.
        ulong u64Value = obj.m_TargetGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(u64Value, writer);
        int num = obj.m_Sign;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        int num3 = obj.m_Prime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Restores m_TargetGuid from field 1 as a 64-bit unsigned value and m_Sign, m_ResultCode and
    /// m_Prime from fields 2 to 4. Each int keeps its sign because both sides use the same Int32
    /// varint form.
    /// </summary>
    private static SyleDor.Msg_LC_StartLootResult Read_Msg_LC_StartLootResult(SyleDor.Msg_LC_StartLootResult obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartLootResult obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new SyleDor.Msg_LC_StartLootResult(), reader);
                        obj = obj2;
                    }
                    // ReadUInt64 matches WriteUInt64, so the full 64-bit range of the guid is
                    // kept.
                    ulong num2 = reader.ReadUInt64();
                    obj.m_TargetGuid = num2;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartLootResult obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new SyleDor.Msg_LC_StartLootResult(), reader);
                        obj = obj3;
                    }
                    int num3 = reader.ReadInt32();
                    obj.m_Sign = num3;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartLootResult obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new SyleDor.Msg_LC_StartLootResult(), reader);
                        obj = obj4;
                    }
                    int num3 = reader.ReadInt32();
                    obj.m_ResultCode = num3;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartLootResult obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new SyleDor.Msg_LC_StartLootResult(), reader);
                        obj = obj5;
                    }
                    int num3 = reader.ReadInt32();
                    obj.m_Prime = num3;
                    break;
                }
                default: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartLootResult obj6;
                        ProtoBuf.ProtoReader.NoteObject(obj6 = new SyleDor.Msg_LC_StartLootResult(), reader);
                        obj = obj6;
                    }
                    // Extra field numbers beyond 4 end up here.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            SyleDor.Msg_LC_StartLootResult obj7;
            ProtoBuf.ProtoReader.NoteObject(obj7 = new SyleDor.Msg_LC_StartLootResult(), reader);
            obj = obj7;
        }
        return obj;
    }
    /// <summary>
    /// m_ResultCode in field 1 is always written, while m_MatchKey, m_HideAttrKey and m_Index are
    /// written only when non-zero. An object with result code 0 and index 3 therefore encodes as
    /// field 1 with value 0 followed by field 4 with value 3.
    /// </summary>
    private static void Write_Msg_LC_StartPartnerBattleResult(SyleDor.Msg_LC_StartPartnerBattleResult obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_LC_StartPartnerBattleResult)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_StartPartnerBattleResult), obj.GetType());
        }
        int num = obj.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        int num2;
        // A zero m_MatchKey is omitted, and the reader then leaves m_MatchKey as it was.
        if ((num2 = obj.m_MatchKey) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        int num3;
        if ((num3 = obj.m_HideAttrKey) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        int num4;
        if ((num4 = obj.m_Index) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Assigns fields 1 to 4 back to m_ResultCode, m_MatchKey, m_HideAttrKey and m_Index. Members
    /// whose fields were skipped by the writer keep their existing values.
    /// </summary>
    private static SyleDor.Msg_LC_StartPartnerBattleResult Read_Msg_LC_StartPartnerBattleResult(SyleDor.Msg_LC_StartPartnerBattleResult obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                case 1: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartPartnerBattleResult obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new SyleDor.Msg_LC_StartPartnerBattleResult(), reader);
                        obj = obj2;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_ResultCode = num2;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartPartnerBattleResult obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new SyleDor.Msg_LC_StartPartnerBattleResult(), reader);
                        obj = obj3;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_MatchKey = num2;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartPartnerBattleResult obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new SyleDor.Msg_LC_StartPartnerBattleResult(), reader);
                        obj = obj4;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_HideAttrKey = num2;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartPartnerBattleResult obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new SyleDor.Msg_LC_StartPartnerBattleResult(), reader);
                        obj = obj5;
                    }
                    num2 = reader.ReadInt32();
                    obj.m_Index = num2;
                    break;
                }
                default: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartPartnerBattleResult obj6;
                        ProtoBuf.ProtoReader.NoteObject(obj6 = new SyleDor.Msg_LC_StartPartnerBattleResult(), reader);
                        obj = obj6;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // A message with no fields gives a default-constructed result.
        if (obj == null) {
            SyleDor.Msg_LC_StartPartnerBattleResult obj7;
            ProtoBuf.ProtoReader.NoteObject(obj7 = new SyleDor.Msg_LC_StartPartnerBattleResult(), reader);
            obj = obj7;
        }
        return obj;
    }
    /// <summary>
    /// Writes Result always, IsFull only when true, LeftFightCount, QueryCount, BuyFightCount and
    /// Sign only when non-zero, and TargetInfo as a nested message only when it is not null.
    /// </summary>
    private static void Write_Msg_LC_StartTDChallengeResult(SyleDor.Msg_LC_StartTDChallengeResult obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_LC_StartTDChallengeResult)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_StartTDChallengeResult), obj.GetType());
        }
        // Result is field 1 and is written even when zero.
        int result = obj.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        bool flag;
        // A false IsFull is omitted entirely, so on read IsFull keeps the value the object already
        // had.
        if ((flag = obj.IsFull) != false) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        int num;
        if ((num = obj.LeftFightCount) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        int num2;
        if ((num2 = obj.QueryCount) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        int num3;
        if ((num3 = obj.BuyFightCount) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        int num4;
        if ((num4 = obj.Sign) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        }
        SyleDor.ArenaInfoMsg objValue;
        // A null TargetInfo writes nothing for field 7.
        if ((objValue = obj.TargetInfo) != null) {
            // The nested ArenaInfoMsg uses the length-delimited String wire type, with header (7
            // << 3) | 2 = 58. StartSubItem and EndSubItem bracket WriteArenaInfoMsg so the nested
            // bytes are framed with their length, and the token from StartSubItem must be handed
            // back to EndSubItem on the same writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(objValue, writer);
            WriteArenaInfoMsg(objValue, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 6 into Result, IsFull, LeftFightCount, QueryCount, BuyFightCount and
    /// Sign, and field 7 into the nested TargetInfo. Scalar members missing from the stream keep
    /// their prior values.
    /// </summary>
    private static SyleDor.Msg_LC_StartTDChallengeResult Read_Msg_LC_StartTDChallengeResult(SyleDor.Msg_LC_StartTDChallengeResult obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                case 1: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj2;
                    }
                    num2 = reader.ReadInt32();
                    obj.Result = num2;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj3;
                    }
                    // IsFull is present only when it was true on write, so this case normally sets
                    // it to true.
                    bool flag = reader.ReadBoolean();
                    obj.IsFull = flag;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj4;
                    }
                    num2 = reader.ReadInt32();
                    obj.LeftFightCount = num2;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj5;
                    }
                    num2 = reader.ReadInt32();
                    obj.QueryCount = num2;
                    break;
                }
                case 5: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj6;
                        ProtoBuf.ProtoReader.NoteObject(obj6 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj6;
                    }
                    num2 = reader.ReadInt32();
                    obj.BuyFightCount = num2;
                    break;
                }
                case 6: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj7;
                        ProtoBuf.ProtoReader.NoteObject(obj7 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj7;
                    }
                    num2 = reader.ReadInt32();
                    obj.Sign = num2;
                    break;
                }
                case 7: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj8;
                        ProtoBuf.ProtoReader.NoteObject(obj8 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj8;
                    }
                    // The current TargetInfo is passed in, so ReadArenaInfoMsg fills that existing
                    // object. If field 7 occurs more than once, later occurrences are read into
                    // that same ArenaInfoMsg, which is passed in again each time, instead of
                    // starting from a new one.
                    SyleDor.ArenaInfoMsg objValue = obj.TargetInfo;
                    // StartSubItem limits the reader to the nested message's bytes so that
                    // ReadArenaInfoMsg's field loop stops at its boundary. EndSubItem with the
                    // same token restores the outer message before the next header is read.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SyleDor.ArenaInfoMsg oldValue = ReadArenaInfoMsg(objValue, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    SyleDor.ArenaInfoMsg arenaInfoMsg;
                    // TargetInfo is replaced only by a non-null result, so a null return keeps the
                    // previous value.
                    if ((arenaInfoMsg = oldValue) != null) {
                        obj.TargetInfo = arenaInfoMsg;
                    }
                    break;
                }
                default: {
                    if (obj == null) {
                        SyleDor.Msg_LC_StartTDChallengeResult obj9;
                        ProtoBuf.ProtoReader.NoteObject(obj9 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
                        obj = obj9;
                    }
                    // Unknown fields at this level go to the outer message, not to TargetInfo; the
                    // nested reader handles its own.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty message still gives a new Msg_LC_StartTDChallengeResult, with TargetInfo left
        // as the constructor set it.
        if (obj == null) {
            SyleDor.Msg_LC_StartTDChallengeResult obj10;
            ProtoBuf.ProtoReader.NoteObject(obj10 = new SyleDor.Msg_LC_StartTDChallengeResult(), reader);
            obj = obj10;
        }
        return obj;
    }
    /// <summary>
    /// Writes m_PresetIndex, m_SkillID, m_SourcePos, m_TargetPos and m_Result as fields 1 to 5,
    /// each unconditionally even when zero, followed by any stored extension data. For example,
    /// m_PresetIndex 0 and m_SkillID 1001 give field 1 with value 0 and field 2 with value 1001.
    /// </summary>
    private static void Write_Msg_LC_SwapSkillResult(SyleDor.Msg_LC_SwapSkillResult obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_LC_SwapSkillResult)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SwapSkillResult), obj.GetType());
        }
        int num = obj.m_PresetIndex;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.m_SkillID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        int num3 = obj.m_SourcePos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        int num4 = obj.m_TargetPos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        int num5 = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        // Extension data follows field 5, so unknown fields always come after the known ones in
        // the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
#pragma warning restore 1591, 0612
