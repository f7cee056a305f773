public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the role-list result with its fields in ascending order, 1 to 3. The message must be
    /// non-null because GetType is called on it first. The exact-type check rejects subclasses
    /// through ThrowUnexpectedSubtype, because this writer only knows the fields declared here.
    /// </summary>
    private static void WriteRoleListResult(SyleDor.Msg_LC_RoleListResult message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(SyleDor.Msg_LC_RoleListResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleListResult), message.GetType());
        // m_Result is written every time, even when it is zero. As a plain int32 varint, a
        // negative value such as -1 takes ten bytes on the wire, while 0 to 127 take one byte.
        int result = message.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        // m_UserInfoCount is written exactly as held. Nothing in this method ties it to how many
        // entries m_UserInfos actually contains.
        int userInfoCount = message.m_UserInfoCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(userInfoCount, writer);
        System.Collections.Generic.List<SyleDor.Msg_LC_RoleListResult.UserInfoForMessage> userInfos = message.m_UserInfos;
        // When m_UserInfos is null, nothing is written for field 3. An empty list also writes
        // nothing, so a reader cannot tell the two cases apart.
        if (userInfos == null) {
        } else foreach (SyleDor.Msg_LC_RoleListResult.UserInfoForMessage userInfo in userInfos) {
            // Each entry gets its own field-3 header with wire type String, meaning
            // length-delimited. This is the repeated, non-packed layout that ReadRoleListResult
            // loops over.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested entry so that protobuf-net can put
            // the entry's byte length in front of it. The token from StartSubItem must go back to
            // the matching EndSubItem, and the calls must nest properly.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userInfo, writer);
            WriteUserInfoForMessage(userInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Writes any unrecognised fields kept on the message from an earlier read, after the known
        // fields. This lets a read-then-write round trip keep data this model does not define.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0, which marks the end of the message or
    /// of the enclosing sub-item. The incoming message may be null; an instance is then created on
    /// the first field. Fields may arrive in any order, and a repeated scalar field number
    /// overwrites the earlier value.
    /// </summary>
    private static SyleDor.Msg_LC_RoleListResult ReadRoleListResult(SyleDor.Msg_LC_RoleListResult message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // This lazy-creation block is repeated in every branch. NoteObject registers the
                // new instance with the reader before any field is stored on it, which
                // protobuf-net uses for object tracking.
                if (message == null) {
                    SyleDor.Msg_LC_RoleListResult created = new SyleDor.Msg_LC_RoleListResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Result = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    SyleDor.Msg_LC_RoleListResult created = new SyleDor.Msg_LC_RoleListResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_UserInfoCount = value;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    SyleDor.Msg_LC_RoleListResult created = new SyleDor.Msg_LC_RoleListResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Starts from the message's existing list, if it has one, so entries read here
                // follow any entries already present on a passed-in message.
                System.Collections.Generic.List<SyleDor.Msg_LC_RoleListResult.UserInfoForMessage> userInfos = message.m_UserInfos;
                if (userInfos == null) userInfos = new System.Collections.Generic.List<SyleDor.Msg_LC_RoleListResult.UserInfoForMessage>();
                // Keeps the current field number so the loop below can take in consecutive field-3
                // entries. TryReadFieldHeader consumes the next header only when it carries this
                // number; otherwise it leaves the header for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<SyleDor.Msg_LC_RoleListResult.UserInfoForMessage> list = userInfos;
                    // Each entry is length-delimited. StartSubItem limits the reader to that
                    // length, so the loop inside ReadUserInfoForMessage ends when ReadFieldHeader
                    // returns 0 at the entry's end. EndSubItem then returns to the outer message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // null is passed in, so every entry becomes a new instance rather than reusing
                    // a previous one.
                    SyleDor.Msg_LC_RoleListResult.UserInfoForMessage userInfo = ReadUserInfoForMessage(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(userInfo);
                }while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Any field number not handled above lands here. The message is created if needed,
            // then AppendExtensionData stores the raw field so WriteRoleListResult can write it
            // out again.
            if (message == null) {
                SyleDor.Msg_LC_RoleListResult created = new SyleDor.Msg_LC_RoleListResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // Input with no fields at all still produces a new, registered instance, so this method
        // does not return null.
        if (message == null) {
            SyleDor.Msg_LC_RoleListResult created = new SyleDor.Msg_LC_RoleListResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes one role entry. Field 1 is optional; fields 2 to 4 are always written. Like the other
    /// writers, it requires a non-null message of exactly this type.
    /// </summary>
    private static void WriteUserInfoForMessage(SyleDor.Msg_LC_RoleListResult.UserInfoForMessage message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(SyleDor.Msg_LC_RoleListResult.UserInfoForMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleListResult.UserInfoForMessage), message.GetType());
        string nickname = message.m_Nickname;
        // A null nickname leaves field 1 out entirely. An empty string is still written, as a
        // zero-length string, so a reader sees different results for the two.
        if (nickname == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nickname, writer);
        }
        // Hero id and level are written even when they are zero. A reader therefore always
        // receives them from this writer.
        int heroId = message.m_HeroId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        int level = message.m_Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        // The ulong is written as an unsigned varint: 300 takes two bytes, and values of 2^63 or
        // more take ten.
        ulong userGuid = message.m_UserGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(userGuid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads one role entry. ReadRoleListResult calls it with null for each entry, inside a
    /// sub-item, so the loop stops at the entry's length boundary.
    /// </summary>
    private static SyleDor.Msg_LC_RoleListResult.UserInfoForMessage ReadUserInfoForMessage(SyleDor.Msg_LC_RoleListResult.UserInfoForMessage message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    SyleDor.Msg_LC_RoleListResult.UserInfoForMessage created = new SyleDor.Msg_LC_RoleListResult.UserInfoForMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                string value = reader.ReadString();
                // If ReadString gives null, m_Nickname keeps whatever value the instance already
                // held.
                if (value != null) message.m_Nickname = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    SyleDor.Msg_LC_RoleListResult.UserInfoForMessage created = new SyleDor.Msg_LC_RoleListResult.UserInfoForMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_HeroId = value;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    SyleDor.Msg_LC_RoleListResult.UserInfoForMessage created = new SyleDor.Msg_LC_RoleListResult.UserInfoForMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Level = value;
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    SyleDor.Msg_LC_RoleListResult.UserInfoForMessage created = new SyleDor.Msg_LC_RoleListResult.UserInfoForMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ulong value = reader.ReadUInt64();
                message.m_UserGuid = value;
                continue;
            }
            if (message == null) {
                SyleDor.Msg_LC_RoleListResult.UserInfoForMessage created = new SyleDor.Msg_LC_RoleListResult.UserInfoForMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Field numbers above 4, or any other unhandled number, are kept as extension data.
            // They are written back by WriteUserInfoForMessage.
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            SyleDor.Msg_LC_RoleListResult.UserInfoForMessage created = new SyleDor.Msg_LC_RoleListResult.UserInfoForMessage();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the award message as two fields, both always present. WriteBoolean puts false as
    /// varint 0 and true as varint 1.
    /// </summary>
    private static void WriteSecretAreaTrialAward(SyleDor.Msg_LC_SecretAreaTrialAward message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(SyleDor.Msg_LC_SecretAreaTrialAward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SecretAreaTrialAward), message.GetType());
        int awardId = message.m_AwardId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(awardId, writer);
        bool finish = message.m_Finish;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(finish, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Same read loop as the other readers. A field missing from the input leaves its member at the
    /// value the instance held before reading, which for a new instance is its construction value.
    /// </summary>
    private static SyleDor.Msg_LC_SecretAreaTrialAward ReadSecretAreaTrialAward(SyleDor.Msg_LC_SecretAreaTrialAward message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialAward created = new SyleDor.Msg_LC_SecretAreaTrialAward();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_AwardId = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialAward created = new SyleDor.Msg_LC_SecretAreaTrialAward();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ReadBoolean turns the varint back into a bool. Here field 2 is read into
                // m_Finish.
                bool value = reader.ReadBoolean();
                message.m_Finish = value;
                continue;
            }
            if (message == null) {
                SyleDor.Msg_LC_SecretAreaTrialAward created = new SyleDor.Msg_LC_SecretAreaTrialAward();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            SyleDor.Msg_LC_SecretAreaTrialAward created = new SyleDor.Msg_LC_SecretAreaTrialAward();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes eleven scalar fields, 1 to 11, every time, including zeros and false. Field 12 is
    /// repeated and only written when the list has elements.
    /// </summary>
    private static void WriteSecretAreaTrialResult(SyleDor.Msg_LC_SecretAreaTrialResult message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(SyleDor.Msg_LC_SecretAreaTrialResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SecretAreaTrialResult), message.GetType());
        int difficulty = message.m_Difficulty;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(difficulty, writer);
        int result = message.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int alreadyFightNum = message.m_AlreadyFightNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(alreadyFightNum, writer);
        int segments = message.m_Segments;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(segments, writer);
        int hp = message.m_Hp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(hp, writer);
        int mp = message.m_Mp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mp, writer);
        int alreadyFought = message.m_AlreadyFought;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(alreadyFought, writer);
        bool sweept = message.m_Sweept;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(sweept, writer);
        bool refresh = message.m_Refresh;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(refresh, writer);
        int partnerHp = message.m_PartnerHp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(partnerHp, writer);
        int prime = message.m_Prime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(prime, writer);
        // The check numbers are written unpacked, with one header per element. For example, [5, 6,
        // 7] becomes three pairs: header byte 0x60 (12 shifted left by 3, wire type 0) followed by
        // 0x05, then 0x60 0x06, then 0x60 0x07.
        System.Collections.Generic.List<int> checkNumbers = message.m_CheckNumbers;
        if (checkNumbers == null) {
        } else foreach (int checkNumber in checkNumbers) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(checkNumber, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the trial result. Fields 1 to 11 overwrite one member each, and field 12 appends
    /// integers to a list. Unknown numbers go to extension data, and an empty input still yields a
    /// new instance.
    /// </summary>
    private static SyleDor.Msg_LC_SecretAreaTrialResult ReadSecretAreaTrialResult(SyleDor.Msg_LC_SecretAreaTrialResult message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Difficulty = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Result = value;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_AlreadyFightNum = value;
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Segments = value;
                continue;
            }
            if (field == 5) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Hp = value;
                continue;
            }
            if (field == 6) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Mp = value;
                continue;
            }
            if (field == 7) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_AlreadyFought = value;
                continue;
            }
            if (field == 8) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                bool value = reader.ReadBoolean();
                message.m_Sweept = value;
                continue;
            }
            if (field == 9) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                bool value = reader.ReadBoolean();
                message.m_Refresh = value;
                continue;
            }
            if (field == 10) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_PartnerHp = value;
                continue;
            }
            if (field == 11) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_Prime = value;
                continue;
            }
            if (field == 12) {
                if (message == null) {
                    SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Starts from the message's existing list, if any, so values read here follow
                // values already there.
                System.Collections.Generic.List<int> checkNumbers = message.m_CheckNumbers;
                if (checkNumbers == null) checkNumbers = new System.Collections.Generic.List<int>();
                // Accepts both encodings of a repeated int32. In the unpacked form each value has
                // its own Variant header. In the packed form there is one length-delimited block:
                // [5, 6, 7] arrives as header 0x62, length 3, then bytes 05 06 07.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    // The do-while reads the value under the header already consumed first. It
                    // then keeps pulling the following headers while they are still field 12.
                    do checkNumbers.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // HasSubValue stays true while bytes remain inside the packed block. Each
                    // ReadInt32 reads one varint. EndSubItem then checks that the reader is at the
                    // block's end.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) checkNumbers.Add(reader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (message == null) {
                SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            SyleDor.Msg_LC_SecretAreaTrialResult created = new SyleDor.Msg_LC_SecretAreaTrialResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the result code, always, and then each partner as a separate, unpacked field-2 value.
    /// A null or empty m_Partners writes nothing for field 2.
    /// </summary>
    private static void WriteSelectPartnerResult(SyleDor.Msg_LC_SelectPartnerResult message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(SyleDor.Msg_LC_SelectPartnerResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SelectPartnerResult), message.GetType());
        int resultCode = message.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
        System.Collections.Generic.List<int> partners = message.m_Partners;
        if (partners == null) {
        } else foreach (int partner in partners) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(partner, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the partner result. Field 1 overwrites m_ResultCode, and field 2 collects integers in
    /// either wire layout. Other fields become extension data.
    /// </summary>
    private static SyleDor.Msg_LC_SelectPartnerResult ReadSelectPartnerResult(SyleDor.Msg_LC_SelectPartnerResult message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    SyleDor.Msg_LC_SelectPartnerResult created = new SyleDor.Msg_LC_SelectPartnerResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.m_ResultCode = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    SyleDor.Msg_LC_SelectPartnerResult created = new SyleDor.Msg_LC_SelectPartnerResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<int> partners = message.m_Partners;
                if (partners == null) partners = new System.Collections.Generic.List<int>();
                // Same two-layout handling as field 12 in ReadSecretAreaTrialResult. Unpacked
                // values come one per header, and packed values come as one length-delimited run
                // of varints.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do partners.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) partners.Add(reader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (message == null) {
                SyleDor.Msg_LC_SelectPartnerResult created = new SyleDor.Msg_LC_SelectPartnerResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            SyleDor.Msg_LC_SelectPartnerResult created = new SyleDor.Msg_LC_SelectPartnerResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the sell result. Fields 1 to 3 are always written. Fields 4 to 7 are left out when
    /// they are zero: with Diamand 0 and Money 50, only field 5 of those four appears, as header
    /// 0x28 followed by 0x32.
    /// </summary>
    private static void WriteSellItemResult(SyleDor.Msg_LC_SellItemResult message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(SyleDor.Msg_LC_SellItemResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SellItemResult), message.GetType());
        ulong itemGuid = message.ItemGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(itemGuid, writer);
        int itemNum = message.ItemNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemNum, writer);
        int result = message.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        // A zero Diamand writes no bytes. A reader then keeps the property's existing value
        // instead of receiving 0.
        int diamand = message.Diamand;
        if (diamand == 0) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(diamand, writer);
        }
        int money = message.Money;
        if (money == 0) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(money, writer);
        }
        int totalIncome = message.TotalIncome;
        if (totalIncome == 0) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(totalIncome, writer);
        }
        int goldCash = message.GoldCash;
        if (goldCash == 0) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(goldCash, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the sell result through its properties rather than m_ fields. Because the writer
    /// leaves out zero values for fields 4 to 7, those properties keep the instance's construction
    /// values, or a passed-in message's values, when the input carries none.
    /// </summary>
    private static SyleDor.Msg_LC_SellItemResult ReadSellItemResult(SyleDor.Msg_LC_SellItemResult message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ulong value = reader.ReadUInt64();
                message.ItemGuid = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.ItemNum = value;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.Result = value;
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.Diamand = value;
                continue;
            }
            if (field == 5) {
                if (message == null) {
                    SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.Money = value;
                continue;
            }
            if (field == 6) {
                if (message == null) {
                    SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.TotalIncome = value;
                continue;
            }
            if (field == 7) {
                if (message == null) {
                    SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int value = reader.ReadInt32();
                message.GoldCash = value;
                continue;
            }
            if (message == null) {
                SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Field numbers above 7, or any other unhandled number, are kept as extension data.
            // WriteSellItemResult writes them back after its own fields.
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            SyleDor.Msg_LC_SellItemResult created = new SyleDor.Msg_LC_SellItemResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes the mail result as a single enum field. It uses its own mapping to wire numbers
    /// rather than the enum's numeric values.
    /// </summary>
    private static void WriteSendMail(SyleDor.Msg_LC_SendMail message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(SyleDor.Msg_LC_SendMail)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SendMail), message.GetType());
        SyleDor.GmResultEnum result = message.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Success is written as 1 and Failed as 2. Any other enum value reaches ThrowEnumException
        // after the field-1 header has already gone to the writer.
        switch (result) {
            case SyleDor.GmResultEnum.Success:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
            case SyleDor.GmResultEnum.Failed:
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
            default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, result);
            break;
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the mail result. If field 1 is absent, m_Result keeps the value the instance held
    /// before reading.
    /// </summary>
    private static SyleDor.Msg_LC_SendMail ReadSendMail(SyleDor.Msg_LC_SendMail message, ProtoBuf.ProtoReader reader) {
        // Declared outside the loop with the enum's default. The switch sets it before every
        // assignment to m_Result, unless the default case throws.
        SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    SyleDor.Msg_LC_SendMail created = new SyleDor.Msg_LC_SendMail();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int rawValue = reader.ReadInt32();
                // Wire value 1 becomes Success and 2 becomes Failed, mirroring WriteSendMail. Any
                // other number, such as 0 or 3, goes to ThrowEnumException, so it is not mapped to
                // an enum value.
                switch (rawValue) {
                    case 1:
                    result = SyleDor.GmResultEnum.Success;
                    break;
                    case 2:
                    result = SyleDor.GmResultEnum.Failed;
                    break;
                    default:
                    reader.ThrowEnumException(typeof(SyleDor.GmResultEnum), rawValue);
                    break;
                }
                SyleDor.GmResultEnum value = result;
                message.m_Result = value;
                continue;
            }
            // Any field other than 1 is kept as extension data on the message. WriteSendMail
            // writes it back after field 1.
            if (message == null) {
                SyleDor.Msg_LC_SendMail created = new SyleDor.Msg_LC_SendMail();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // Returns a new, registered instance even when the input had no fields. Callers therefore
        // get a non-null message.
        if (message == null) {
            SyleDor.Msg_LC_SendMail created = new SyleDor.Msg_LC_SendMail();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
}
