/*
 * Converts a set of client-bound result and notice messages to and from the protobuf wire format,
 * using protobuf-net's low-level ProtoWriter and ProtoReader. Each message type has a private
 * static pair of methods. The Write method emits each known field as a header followed by its
 * value, then appends any unknown fields kept from earlier reads. The Read method loops over field
 * headers, creates the target instance lazily, and merges each recognised field into it.
 * Unrecognised fields go to the message's extension data so they survive a later write. Repeated
 * fields delegate each element to a nested writer or reader between StartSubItem and EndSubItem,
 * which frame it as length-delimited.
 */
using ProtoBuf;

public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Emits field 1 only when m_Content is non-null and field 2 only when m_Align is non-zero, so
    /// a default message writes nothing but its extension data. For example, m_Content null and
    /// m_Align 3 produce the bytes 0x10 0x03, where the header is (2 &lt;&lt; 3) | 0 for a varint.
    /// The message must not be null, because GetType is called on it first.
    /// </summary>
    private static void WriteSendScreenTip(global::SyleDor.Msg_LC_SendScreenTip message, global::ProtoBuf.ProtoWriter writer) {
        // Compares Type objects by reference, so only this exact class passes. An instance of a
        // derived class is passed to ThrowUnexpectedSubtype, because writing only the base fields
        // would silently drop the subclass's data.
        if (((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_LC_SendScreenTip)))) {
            ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SendScreenTip), message.GetType());
        }
        string p1 = message.m_Content;
        // A null string is left out entirely rather than written as an empty string. The reader
        // therefore sees no field 1 and keeps whatever m_Content it already had.
        if ((p1 != null)) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(p1, writer);
        }
        int p2 = message.m_Align;
        // Zero is the wire default and is skipped. A negative m_Align is still written, and as a
        // protobuf int32 varint it takes 10 bytes; for example, -1 becomes nine 0xFF bytes
        // followed by 0x01.
        if ((p2 != 0)) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p2, writer);
        }
        // Runs after all known fields, so any fields this code did not recognise when the message
        // was read are written back unchanged after the known ones.
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Merges the stream into the message passed in, or into a new instance when that argument is
    /// null. Fields missing from the stream keep their current values. Because WriteSendScreenTip
    /// skips null and zero, reading into an existing instance never resets m_Content or m_Align to
    /// their defaults. The method always returns a non-null message.
    /// </summary>
    private static global::SyleDor.Msg_LC_SendScreenTip ReadSendScreenTip(global::SyleDor.Msg_LC_SendScreenTip message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
        // length-delimited sub-item, which ends the loop. Any positive result is a field number to
        // dispatch on.
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            // The empty then-branch falls through to the next field-number test, and the
            // else-branch handles the match and ends with continue. Each pass of the loop
            // therefore handles exactly one field.
            if ((fieldNumber != 1)) {
            }
            else {
                // The instance is created only when the first field arrives, and it is registered
                // with NoteObject before any of its members are filled in. A caller that passes an
                // existing message skips this block entirely.
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SendScreenTip instance = new global::SyleDor.Msg_LC_SendScreenTip();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                string p2 = reader.ReadString();
                // Assigns only when the value is non-null, so the current m_Content stays in place
                // otherwise. If field 1 appears twice, the later value wins.
                if ((p2 != null)) {
                    message.m_Content = p2;
                }
                continue;
            }
            if ((fieldNumber != 2)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SendScreenTip instance = new global::SyleDor.Msg_LC_SendScreenTip();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                int p1 = reader.ReadInt32();
                // Overwrites any earlier value. A stream carrying field 2 twice, first 5 and then
                // 7, leaves m_Align at 7.
                message.m_Align = p1;
                continue;
            }
            // This point is reached only for field numbers the method does not know. The instance
            // is still created first because the unknown data has to be stored on an object.
            if ((message == null)) {
                global::SyleDor.Msg_LC_SendScreenTip instance = new global::SyleDor.Msg_LC_SendScreenTip();
                ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            // Stores the unread field in the message's extension data. WriteSendScreenTip later
            // re-emits it through ProtoWriter.AppendExtensionData, so fields added by a newer
            // sender are not lost on a round trip.
            reader.AppendExtensionData(message);
        }
        // Handles input with no fields at all, such as a zero-length payload. The caller still
        // receives a fresh, registered instance with default values instead of null.
        if ((message == null)) {
            global::SyleDor.Msg_LC_SendScreenTip instance = new global::SyleDor.Msg_LC_SendScreenTip();
            ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes all three fields unconditionally, even when they hold 0 or false, so the receiver
    /// always gets a value for each. For example, m_Result 0, m_FashionPartType 5 and m_IsHide
    /// false produce 0x08 0x00 0x10 0x05 0x18 0x00. The booleans are written as varints of 0 or 1.
    /// </summary>
    private static void WriteSetFashionShowResult(global::SyleDor.Msg_LC_SetFashionShowResult message, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_LC_SetFashionShowResult)))) {
            ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SetFashionShowResult), message.GetType());
        }
        int val1 = message.m_Result;
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
        }
        int val2 = message.m_FashionPartType;
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
        }
        bool val3 = message.m_IsHide;
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val3, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Uses the same merge-or-create loop as the other readers. nonOptionalTmp holds the int fields
    /// and nonOptionalTmp0 holds the bool; both are declared inside the loop body, so each holds
    /// only the value read in the current pass.
    /// </summary>
    private static global::SyleDor.Msg_LC_SetFashionShowResult ReadSetFashionShowResult(global::SyleDor.Msg_LC_SetFashionShowResult message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            int nonOptionalTmp;
            bool nonOptionalTmp0;
            if ((fieldNumber != 1)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SetFashionShowResult instance = new global::SyleDor.Msg_LC_SetFashionShowResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // The int32 varint is decoded and stored directly. A value that was zero on the
                // wire is assigned too, because the writer always sends this field.
                nonOptionalTmp = reader.ReadInt32();
                message.m_Result = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 2)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SetFashionShowResult instance = new global::SyleDor.Msg_LC_SetFashionShowResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_FashionPartType = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 3)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SetFashionShowResult instance = new global::SyleDor.Msg_LC_SetFashionShowResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // ReadBoolean turns the varint into true or false. Since WriteSetFashionShowResult
                // always sends field 3, reading a complete message always resets m_IsHide, even on
                // a reused instance.
                nonOptionalTmp0 = reader.ReadBoolean();
                message.m_IsHide = nonOptionalTmp0;
                continue;
            }
            if ((message == null)) {
                global::SyleDor.Msg_LC_SetFashionShowResult instance = new global::SyleDor.Msg_LC_SetFashionShowResult();
                ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            // Fields other than 1, 2 and 3 are stored as extension data and written back by
            // WriteSetFashionShowResult after m_IsHide.
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            global::SyleDor.Msg_LC_SetFashionShowResult instance = new global::SyleDor.Msg_LC_SetFashionShowResult();
            ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// m_ResultCode is always sent, but m_RewardId is sent only when it is non-zero. For example,
    /// code 1 with reward 0 writes just 0x08 0x01, while code 1 with reward 40 adds 0x10 0x28.
    /// </summary>
    private static void WriteSignInAndGetRewardResult(global::SyleDor.Msg_LC_SignInAndGetRewardResult message, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_LC_SignInAndGetRewardResult)))) {
            ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SignInAndGetRewardResult), message.GetType());
        }
        int val1 = message.m_ResultCode;
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
        }
        int val2 = message.m_RewardId;
        // Skipping zero here means a receiver that merges into a reused message keeps its old
        // m_RewardId when the new reward is 0. Only a fresh instance shows 0 in that case.
        if ((val2 != 0)) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads field 1 into m_ResultCode and field 2 into m_RewardId. Any other field goes to
    /// extension data. With no fields at all, a new default instance is returned.
    /// </summary>
    private static global::SyleDor.Msg_LC_SignInAndGetRewardResult ReadSignInAndGetRewardResult(global::SyleDor.Msg_LC_SignInAndGetRewardResult message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            int nonOptionalTmp;
            if ((fieldNumber != 1)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SignInAndGetRewardResult instance = new global::SyleDor.Msg_LC_SignInAndGetRewardResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_ResultCode = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 2)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SignInAndGetRewardResult instance = new global::SyleDor.Msg_LC_SignInAndGetRewardResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_RewardId = nonOptionalTmp;
                continue;
            }
            if ((message == null)) {
                global::SyleDor.Msg_LC_SignInAndGetRewardResult instance = new global::SyleDor.Msg_LC_SignInAndGetRewardResult();
                ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            global::SyleDor.Msg_LC_SignInAndGetRewardResult instance = new global::SyleDor.Msg_LC_SignInAndGetRewardResult();
            ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes a single field, ResultCode as field 1, every time, including when it is zero. So the
    /// smallest payload is two bytes, for example 0x08 0x00 for a code of 0.
    /// </summary>
    private static void WriteSignUpCorpsBattleResult(global::SyleDor.Msg_LC_SignUpCorpsBattleResult message, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_LC_SignUpCorpsBattleResult)))) {
            ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SignUpCorpsBattleResult), message.GetType());
        }
        int val1 = message.ResultCode;
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val1, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads field 1 into ResultCode, and keeps every other field number as extension data for a
    /// round trip.
    /// </summary>
    private static global::SyleDor.Msg_LC_SignUpCorpsBattleResult ReadSignUpCorpsBattleResult(global::SyleDor.Msg_LC_SignUpCorpsBattleResult message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            int nonOptionalTmp;
            if ((fieldNumber != 1)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_SignUpCorpsBattleResult instance = new global::SyleDor.Msg_LC_SignUpCorpsBattleResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.ResultCode = nonOptionalTmp;
                continue;
            }
            if ((message == null)) {
                global::SyleDor.Msg_LC_SignUpCorpsBattleResult instance = new global::SyleDor.Msg_LC_SignUpCorpsBattleResult();
                ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            global::SyleDor.Msg_LC_SignUpCorpsBattleResult instance = new global::SyleDor.Msg_LC_SignUpCorpsBattleResult();
            ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes fields 1 through 22 in ascending number order; the local variable names do not follow
    /// that order. Scalar fields are skipped when zero, except m_ResultCode (field 16), which is
    /// always written. The four list fields write nothing when the list is null or empty, and
    /// otherwise write one header per element.
    /// </summary>
    private static void WriteStageClearResult(global::SyleDor.Msg_LC_StageClearResult message, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_LC_StageClearResult)))) {
            ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_StageClearResult), message.GetType());
        }
        int p1 = message.m_SceneId;
        if ((p1 != 0)) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p1, writer);
        }
        int p2 = message.m_HitCount;
        if ((p2 != 0)) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p2, writer);
        }
        int p7 = message.m_MaxMultHitCount;
        if ((p7 != 0)) {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p7, writer);
        }
        // m_Duration is a long written as an int64 varint under the same zero-skip rule. Values
        // above int.MaxValue therefore survive, and ReadStageClearResult reads them back with
        // ReadInt64.
        long p3 = message.m_Duration;
        if ((p3 != 0)) {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(p3, writer);
        }
        int p12 = message.m_ItemId;
        if ((p12 != 0)) {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p12, writer);
        }
        int p18 = message.m_ItemCount;
        if ((p18 != 0)) {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p18, writer);
        }
        int p15 = message.m_ExpPoint;
        if ((p15 != 0)) {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p15, writer);
        }
        int p13 = message.m_Hp;
        if ((p13 != 0)) {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p13, writer);
        }
        int p0 = message.m_Mp;
        if ((p0 != 0)) {
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p0, writer);
        }
        int p17 = message.m_Gold;
        if ((p17 != 0)) {
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p17, writer);
        }
        int p4 = message.m_DeadCount;
        if ((p4 != 0)) {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p4, writer);
        }
        int p9 = message.m_CompletedRewardId;
        if ((p9 != 0)) {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p9, writer);
        }
        int p14 = message.m_SceneStarNum;
        if ((p14 != 0)) {
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p14, writer);
        }
        // Each mission is written under its own field-14 header, (14 << 3) | 2 = 114 (0x72).
        // StartSubItem and EndSubItem wrap the bytes from WriteMissionInfoForSync and supply their
        // length prefix, so a list of three missions produces three separate length-delimited
        // entries.
        global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync> p8 = message.m_Missions;
        if ((p8 != null)) {
            global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync>.Enumerator en = p8.GetEnumerator();
            for (
            ; en.MoveNext(); 
            ) {
                global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync element = en.Current;
                ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(element, writer);
                WriteMissionInfoForSync(element, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int p6 = message.m_KillNpcCount;
        if ((p6 != 0)) {
            ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p6, writer);
        }
        // Unlike the surrounding fields, this one has no zero check, so field 16 is present in
        // every encoded StageClearResult.
        int val = message.m_ResultCode;
        {
            ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
        }
        // Teammates are written like missions, one field-17 entry per element, with each body
        // produced by Write_Msg_LC_StageClearResult_Teammate inside its own sub-item.
        global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.Teammate> p10 = message.m_Teammate;
        if ((p10 != null)) {
            global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.Teammate>.Enumerator en0 = p10.GetEnumerator();
            for (
            ; en0.MoveNext(); 
            ) {
                global::SyleDor.Msg_LC_StageClearResult.Teammate element0 = en0.Current;
                ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token0 = ProtoWriter.StartSubItem(element0, writer);
                Write_Msg_LC_StageClearResult_Teammate(element0, writer);
                ProtoWriter.EndSubItem(token0, writer);
            }
        }
        int p11 = message.m_Level;
        if ((p11 != 0)) {
            ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p11, writer);
        }
        int p13d = message.m_BattleResult;
        if ((p13d != 0)) {
            ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p13d, writer);
        }
        int p13im = message.m_StageScore;
        if ((p13im != 0)) {
            ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(p13im, writer);
        }
        // The reward ids are written unpacked, with a separate varint header before each value.
        // Field 21's header is (21 << 3) | 0 = 168, which encodes as 0xA8 0x01. So the list [7, 9]
        // becomes 0xA8 0x01 0x07 0xA8 0x01 0x09.
        global::System.Collections.Generic.List<int> p16 = message.m_RewardItemIdList;
        if ((p16 != null)) {
            global::System.Collections.Generic.List<int>.Enumerator enInt32 = p16.GetEnumerator();
            for (
            ; enInt32.MoveNext(); 
            ) {
                int element1 = enInt32.Current;
                ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(element1, writer);
            }
        }
        // Uses the same unpacked encoding under field 22, whose header is (22 << 3) | 0 = 176,
        // encoded as 0xB0 0x01. Each list is emitted independently of the others, and no length
        // check ties this list to m_RewardItemIdList.
        global::System.Collections.Generic.List<int> p19 = message.m_RewardItemNumList;
        if ((p19 != null)) {
            global::System.Collections.Generic.List<int>.Enumerator enInt320 = p19.GetEnumerator();
            for (
            ; enInt320.MoveNext(); 
            ) {
                int element2 = enInt320.Current;
                ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(element2, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Dispatches fields 1 to 22 in the same way as the other readers. Scalars overwrite the
    /// current value. List fields append elements to the list obtained from the message. Unknown
    /// numbers become extension data. The message argument may be null, in which case the first
    /// field creates and registers the instance.
    /// </summary>
    private static global::SyleDor.Msg_LC_StageClearResult ReadStageClearResult(global::SyleDor.Msg_LC_StageClearResult message, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            int nonOptionalTmp;
            // This is the only 64-bit temporary, and it is used just for field 4, m_Duration. All
            // other scalar fields go through nonOptionalTmp.
            long nonOptionalTmp0;
            if ((fieldNumber != 1)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_SceneId = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 2)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_HitCount = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 3)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_MaxMultHitCount = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 4)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp0 = reader.ReadInt64();
                message.m_Duration = nonOptionalTmp0;
                continue;
            }
            if ((fieldNumber != 5)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_ItemId = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 6)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_ItemCount = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 7)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_ExpPoint = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 8)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_Hp = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 9)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_Mp = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 10)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_Gold = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 11)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_DeadCount = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 12)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_CompletedRewardId = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 13)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_SceneStarNum = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 14)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync> oneof0ms = message.m_Missions;
                if ((oneof0ms == null)) {
                    oneof0ms = new global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync>();
                }
                // Records the field number of the current entry so that the do/while loop can take
                // every directly following entry with the same number. For example, three
                // consecutive field-14 entries are consumed in one pass, and the outer loop then
                // sees the next different field.
                int numFieldNumber = reader.FieldNumber;
                do {
                    // Each element is a length-delimited sub-message. StartSubItem limits the
                    // reader to that element's bytes, so the nested read stops at its end, and
                    // EndSubItem returns to the parent message.
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    // null is passed so that each element is read into a new instance instead of
                    // merging into an existing mission.
                    global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync mission = Read_Msg_LC_StageClearResult_MissionInfoForSync(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    oneof0ms.Add(mission);
                }
                while (reader.TryReadFieldHeader(numFieldNumber));
                continue;
            }
            if ((fieldNumber != 15)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_KillNpcCount = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 16)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_ResultCode = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 17)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.Teammate> oneof0ms0 = message.m_Teammate;
                if ((oneof0ms0 == null)) {
                    oneof0ms0 = new global::System.Collections.Generic.List<global::SyleDor.Msg_LC_StageClearResult.Teammate>();
                }
                // The teammate list is read exactly like missions. It takes each consecutive
                // field-17 entry as a sub-item and reads every element into a new Teammate through
                // Read_Msg_LC_StageClearResult_Teammate.
                int numFieldNumber0 = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token0 = ProtoReader.StartSubItem(reader);
                    global::SyleDor.Msg_LC_StageClearResult.Teammate teammate = Read_Msg_LC_StageClearResult_Teammate(null, reader);
                    ProtoReader.EndSubItem(token0, reader);
                    oneof0ms0.Add(teammate);
                }
                while (reader.TryReadFieldHeader(numFieldNumber0));
                continue;
            }
            if ((fieldNumber != 18)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_Level = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 19)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_BattleResult = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 20)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                nonOptionalTmp = reader.ReadInt32();
                message.m_StageScore = nonOptionalTmp;
                continue;
            }
            if ((fieldNumber != 21)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                global::System.Collections.Generic.List<int> oneof0xyc = message.m_RewardItemIdList;
                if ((oneof0xyc == null)) {
                    oneof0xyc = new global::System.Collections.Generic.List<int>();
                }
                // Accepts both encodings of a repeated int32. The String wire type means packed,
                // with one length-prefixed block of varints. The Variant type means one value per
                // header, which is the form WriteStageClearResult produces. For example, the
                // packed bytes 0xAA 0x01 0x02 0x07 0x09 add 7 and 9.
                if ((reader.WireType == global::ProtoBuf.WireType.String)) {
                    global::ProtoBuf.SubItemToken token0 = ProtoReader.StartSubItem(reader);
                    // HasSubValue stays true while unread bytes remain inside the packed block, so
                    // the loop reads exactly as many varints as the block length allows. An empty
                    // block, 0xAA 0x01 0x00, adds nothing.
                    for (
                    ; ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader); 
                    ) {
                        oneof0xyc.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token0, reader);
                }
                else {
                    // Unpacked form: the value under the current header is read first, then every
                    // immediately following field-21 header and value, matching the per-element
                    // headers the writer emits.
                    int numFieldNumber0 = reader.FieldNumber;
                    do {
                        oneof0xyc.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(numFieldNumber0));
                }
                continue;
            }
            if ((fieldNumber != 22)) {
            }
            else {
                if ((message == null)) {
                    global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                    ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                global::System.Collections.Generic.List<int> oneof0xyc = message.m_RewardItemNumList;
                if ((oneof0xyc == null)) {
                    oneof0xyc = new global::System.Collections.Generic.List<int>();
                }
                // Field 22 is decoded in the same way as field 21, taking either one packed block
                // or a run of individual varint entries.
                if ((reader.WireType == global::ProtoBuf.WireType.String)) {
                    global::ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    for (
                    ; ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader); 
                    ) {
                        oneof0xyc.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token1, reader);
                }
                else {
                    int numFieldNumber0 = reader.FieldNumber;
                    do {
                        oneof0xyc.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(numFieldNumber0));
                }
                continue;
            }
            // Any field number outside 1 to 22 is kept as extension data, and
            // WriteStageClearResult appends it again after field 22.
            if ((message == null)) {
                global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
                ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            reader.AppendExtensionData(message);
        }
        // A stream that carries no fields, including one with no field 16, still yields a new
        // instance with every member at its default.
        if ((message == null)) {
            global::SyleDor.Msg_LC_StageClearResult instance = new global::SyleDor.Msg_LC_StageClearResult();
            ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }
    
    /// <summary>
    /// Writes one mission's body. It is called once per element by WriteStageClearResult between
    /// StartSubItem and EndSubItem, which add the length prefix, so it writes only the fields
    /// themselves. m_MissionId and m_IsCompleted are always written, and m_Progress is written only
    /// when it is non-null. For example, id 3, completed true and progress null give 0x08 0x03 0x10
    /// 0x01.
    /// </summary>
    private static void WriteMissionInfoForSync(global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync message, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(message.GetType()) != (object)(typeof(global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync)))) {
            ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_StageClearResult.MissionInfoForSync), message.GetType());
        }
        int val0 = message.m_MissionId;
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val0, writer);
        }
        bool val1 = message.m_IsCompleted;
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val1, writer);
        }
        string p = message.m_Progress;
        // A null progress string leaves out field 3 entirely. An empty string is still written, as
        // the header 0x1A followed by a zero length.
        if ((p != null)) {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(p, writer);
        }
        // Extension data for the mission comes after field 3, which keeps any unknown fields
        // inside this element's length-delimited block.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
