/*
 * Encodes and decodes a group of SyleDor message types in the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader through static Serialize and Deserialize overloads on
 * the ProtobufSerializer type model. Each Serialize first rejects any runtime subtype. It then
 * writes each known field as a numbered header followed by its value, and finishes by appending
 * stored unknown fields. Each Deserialize reads headers until the reader reports zero, assigns the
 * field whose number matches, and keeps unmatched fields as extension data, so a decode followed
 * by an encode carries them along. Nested messages and list items are wrapped in
 * StartSubItem/EndSubItem pairs and handed to per-type helpers, and Deserialize either merges into
 * an instance it is given or creates one when first needed.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using global::System.Collections.Generic;
using global::ProtoBuf;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    

    /// <summary>
    /// Writes a UserInfoForGroup as fields 1 to 7 in ascending order. Every value-type field is
    /// written even when it is zero, and the nick string is the only field that can be left out.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup obj, ProtoBuf.ProtoWriter dest)
    {
        // Compares exact runtime types, so an instance of a class derived from UserInfoForGroup
        // throws here instead of being written with only the base fields.
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup), obj.GetType());
        {var __obj = obj;
            var val = __obj.m_Guid;
        // The header for field 1 with Variant wire type is the single byte (1 << 3) | 0 = 0x08.
        // The guid follows as an unsigned varint, so a guid of 300 takes the two bytes 0xAC 0x02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(val, dest);
        }
        {var __obj = obj;
            var val = __obj.m_HeroId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // Int32 values are written as plain varints, not zigzag. A negative hero id is
        // sign-extended and costs ten bytes on the wire, while 0 to 127 cost one.
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
            {var __obj = obj;
                // A null nick writes nothing for field 3. An empty string is still written, as
                // header 0x1A, which is (3 << 3) | 2, followed by a zero length byte.
                if((object)(object)(__obj.m_Nick) != (object)null)
                {var val = __obj.m_Nick;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
                }}
        {var __obj = obj;
            var val = __obj.m_Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.m_FightingScore;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.m_Status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.m_VipMedalId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Unknown fields captured by an earlier Deserialize are written after all known fields, in
        // the order they were stored.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads into obj when one is passed, laying the incoming fields over its current values. When
    /// obj is null, a fresh instance is created and returned instead.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup Deserialize(global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields 0 once the current message or sub-item has no bytes left, which
        // ends the loop. Any positive value is the field number of the next entry.
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                // The instance is created on the first field and registered with the reader
                // through NoteObject before any value is assigned. Each case repeats this check
                // because any field may arrive first.
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                // If field 1 appears twice, the second read overwrites the first, so the last guid
                // on the wire wins.
                obj.m_Guid = source.ReadUInt64();
                break;
            case 2: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_HeroId = source.ReadInt32();
                break;
            case 3: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                {var __v = source.ReadString();
                // The nick is replaced only by a non-null read, so the previous value survives
                // when the reader returns null.
                if((object)(object)__v != (object)null) obj.m_Nick = __v; }
                break;
            case 4: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_Level = source.ReadInt32();
                break;
            case 5: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_FightingScore = source.ReadInt32();
                break;
            case 6: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_Status = source.ReadInt32();
                break;
            case 7: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_VipMedalId = source.ReadInt32();
                break;
            // Field numbers other than 1 to 7 are not dropped. AppendExtensionData stores the raw
            // field in obj so that a later Serialize writes it back.
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        // Covers empty input, where the loop body never runs, so the method still returns a new
        // instance rather than null.
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// Writes the single Int64 flag as field 1 even when it is zero, so every encoded SyncGuideFlag
    /// has at least two bytes of field data.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncGuideFlag obj, ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type guard as the other writers: a subclass instance throws rather than being
        // partly written.
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncGuideFlag)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncGuideFlag), obj.GetType());
        {var __obj = obj;
            var val = __obj.m_Flag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // A flag of 5 encodes as 0x08 0x05. Any negative flag takes the full ten varint bytes
        // after the header.
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Follows the same merge-or-create pattern as the other readers. A missing field 1 leaves
    /// m_Flag unchanged on a passed-in instance.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncGuideFlag Deserialize(global::SyleDor.Msg_LC_SyncGuideFlag obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGuideFlag(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_Flag = source.ReadInt64();
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncGuideFlag(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncGuideFlag(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// Only field 1 carries data, and only when Content is non-null. A message with null content
    /// encodes as just its stored unknown fields, which may be zero bytes.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncHomeNotice obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncHomeNotice)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncHomeNotice), obj.GetType());
            {var __obj = obj;
                if((object)(object)(__obj.m_Content) != (object)null)
                {var val = __obj.m_Content;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
                }}
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::SyleDor.Msg_LC_SyncHomeNotice Deserialize(global::SyleDor.Msg_LC_SyncHomeNotice obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncHomeNotice(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                {var __v = source.ReadString();
                // A null read keeps whatever Content the target already held.
                if((object)(object)__v != (object)null) obj.m_Content = __v; }
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncHomeNotice(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncHomeNotice(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// The three fields use three different omission rules: m_Result is always written, m_GroupNick
    /// is skipped when null or empty, and m_NeedTip is skipped when false.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncLeaveGroup obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncLeaveGroup)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncLeaveGroup), obj.GetType());
        {var __obj = obj;
            var val = __obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
            {var __obj = obj;
                // The nick is skipped both when null and when equal to the empty string, so a
                // reader cannot tell an empty group nick from one that was never sent.
                if((object)(object)(__obj.m_GroupNick) != (object)null && __obj.m_GroupNick != "")
                {var val = __obj.m_GroupNick;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
                }}
            {var __obj = obj;
                // The flag is written only when true, as 0x18 0x01. False produces no field 3
                // bytes, and the reader then leaves m_NeedTip as it was on the target instance.
                if(__obj.m_NeedTip)
                {var val = __obj.m_NeedTip;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
                }}
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Each field absent from the input keeps its prior value on a passed-in obj. This matters for
    /// fields 2 and 3, which Serialize may leave out.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncLeaveGroup Deserialize(global::SyleDor.Msg_LC_SyncLeaveGroup obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLeaveGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_Result = source.ReadInt32();
                break;
            case 2: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLeaveGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                {var __v = source.ReadString();
                if((object)(object)__v != (object)null) obj.m_GroupNick = __v; }
                break;
            case 3: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLeaveGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                // ReadBoolean takes the field 3 varint and turns it into the bool value.
                obj.m_NeedTip = source.ReadBoolean();
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLeaveGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncLeaveGroup(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// The properties here lack the m_ prefix but follow the same rule: all three Int32 values are
    /// always written, as fields 1, 2 and 3.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncLootAward obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncLootAward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncLootAward), obj.GetType());
        {var __obj = obj;
            var val = __obj.ItemId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.ItemNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads ItemId, ItemNum and Result from fields 1 to 3. Any other field number is kept as
    /// extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncLootAward Deserialize(global::SyleDor.Msg_LC_SyncLootAward obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootAward(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.ItemId = source.ReadInt32();
                break;
            case 2: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootAward(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.ItemNum = source.ReadInt32();
                break;
            case 3: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootAward(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.Result = source.ReadInt32();
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootAward(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncLootAward(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// Writes History as repeated field 1, one length-prefixed nested message per element.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncLootHistory obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncLootHistory)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncLootHistory), obj.GetType());
            {var __obj = obj;
                // A null History writes no field. An empty list also writes nothing, so null and
                // empty produce identical output.
                if((object)(object)(__obj.History) != (object)null)
                {var list = __obj.History;
                    {
                        // Count is read once before the loop, so the list has to stay unchanged
                        // while it is being written.
                        var knownLength = list.Count;
                        for(int i = 0; i < knownLength; i++)
                        {var __val = list[i];
                        // Each element gets its own header with String wire type, marking a
                        // length-prefixed body. StartSubItem and EndSubItem frame the bytes that
                        // SerializeLootHistoryData produces, so the prefix covers exactly that
                        // element.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    
                                    var token = ProtoBuf.ProtoWriter.StartSubItem(__val, dest);
                                    SerializeLootHistoryData(__val, dest);
                                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                            }
                    }}}
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Collects repeated field-1 entries into LootHistoryData items and stores unknown fields as
    /// extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncLootHistory Deserialize(global::SyleDor.Msg_LC_SyncLootHistory obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootHistory(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                { var list = obj.History;
                if(list == null)
                {
                    list = new global::System.Collections.Generic.List<global::SyleDor.LootHistoryData>();
                }
                // Saves the field number so the do/while loop can consume consecutive entries with
                // the same number without going back to the outer switch. TryReadFieldHeader
                // advances only when the next header matches key.
                var key = source.FieldNumber;
                do { global::System.Collections.Generic.List<global::SyleDor.LootHistoryData> __target = list;
                    // StartSubItem reads the length prefix and limits the reader to that span. The
                    // nested ReadFieldHeader therefore returns 0 at the end of this element
                    // instead of running into the next one.
                    var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each element is read into a new instance, since null is passed, and appended
                    // in wire order. Three consecutive field-1 records become three Add calls.
                    var __item = DeserializeLootHistoryData((global::SyleDor.LootHistoryData)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    __target.Add(__item);
                } while(source.TryReadFieldHeader(key)); }
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootHistory(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncLootHistory(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    private static void Serialize(global::SyleDor.Msg_LC_SyncLootInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncLootInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncLootInfo), obj.GetType());
            {var __obj = obj;
                // Info is written only when non-null, as one length-prefixed nested message whose
                // body comes from SerializeLootInfoMsg.
                var sObj = __obj.Info;if(sObj != null)
                {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(sObj, dest);
                    SerializeLootInfoMsg(sObj, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }}
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::SyleDor.Msg_LC_SyncLootInfo Deserialize(global::SyleDor.Msg_LC_SyncLootInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootInfo(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                    // The current Info is passed to ReadLootInfoMsg, so a second field-1 entry can
                    // merge into the existing nested object rather than start from nothing.
                    var __fld = obj.Info; var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    var __tmp =  ReadLootInfoMsg(__fld, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    
                {var __v = __tmp;
                // Info is reassigned only when the nested read returns a non-null value.
                if((object)(object)__v != (object)null) obj.Info = __v; }
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLootInfo(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncLootInfo(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// Both fields are always written. The hint flag goes out even when false, unlike m_NeedTip in
    /// SyncLeaveGroup, and encodes as 0x10 0x00.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncLotteryHint obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncLotteryHint)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncLotteryHint), obj.GetType());
        {var __obj = obj;
            var val = __obj.m_Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.m_IsShowHint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads m_Id from field 1 and the hint flag from field 2, merging into obj when one is
    /// supplied.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncLotteryHint Deserialize(global::SyleDor.Msg_LC_SyncLotteryHint obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLotteryHint(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_Id = source.ReadInt32();
                break;
            case 2: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLotteryHint(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_IsShowHint = source.ReadBoolean();
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLotteryHint(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncLotteryHint(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// Both Int32 fields are always written. A free count of zero still costs the two bytes 0x10
    /// 0x00.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncLotteryInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncLotteryInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncLotteryInfo), obj.GetType());
        {var __obj = obj;
            var val = __obj.m_Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.m_CurFreeCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// The same two fields are read back. Any other number goes to extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncLotteryInfo Deserialize(global::SyleDor.Msg_LC_SyncLotteryInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLotteryInfo(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_Id = source.ReadInt32();
                break;
            case 2: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLotteryInfo(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                obj.m_CurFreeCount = source.ReadInt32();
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncLotteryInfo(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncLotteryInfo(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// Uses the same list layout as History. Each element in Magics is written through
    /// WriteItemDataMsg inside its own sub-item.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncMagics obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncMagics)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncMagics), obj.GetType());
            {var __obj = obj;
                if((object)(object)(__obj.Magics) != (object)null)
                {var list = __obj.Magics;
                    {
                        var knownLength = list.Count;
                        for(int i = 0; i < knownLength; i++)
                        {var __val = list[i];
                        // Every item repeats the field 1 header with String wire type, so readers
                        // see one record per element.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    
                                    var token = ProtoBuf.ProtoWriter.StartSubItem(__val, dest);
                                    WriteItemDataMsg(__val, dest);
                                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                            }
                    }}}
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::SyleDor.Msg_LC_SyncMagics Deserialize(global::SyleDor.Msg_LC_SyncMagics obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { switch (num) {
            case 1: 
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncMagics(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                { var list = obj.Magics;
                if(list == null)
                {
                    list = new global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg>();
                }
                // Keeps the field number so that runs of consecutive Magics entries are read in
                // one pass.
                var key = source.FieldNumber;
                do { global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg> __target = list;
                    var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // ReadItemDataMsg builds each element from scratch, because null is passed
                    // rather than an existing item.
                    var __item = ReadItemDataMsg((global::SyleDor.ItemDataMsg)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    __target.Add(__item);
                } while(source.TryReadFieldHeader(key)); }
                break;
            default:
                if(obj == null) { var __ref = new global::SyleDor.Msg_LC_SyncMagics(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
                source.AppendExtensionData(obj);
                break;
        } }
        if(obj == null)
        { var __ref = new global::SyleDor.Msg_LC_SyncMagics(); ProtoBuf.ProtoReader.NoteObject(__ref, source); obj = __ref; }
        return obj;
    }

    /// <summary>
    /// Writes scalar fields 1, 3 and 4 and list fields 2, 5 and 6, in field-number order. The lists
    /// are unpacked, with one header per element.
    /// </summary>
    private static void Serialize(global::SyleDor.Msg_LC_SyncMpveInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if((object)obj.GetType() != (object)typeof(global::SyleDor.Msg_LC_SyncMpveInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncMpveInfo), obj.GetType());
        {var __obj = obj;
            var val = __obj.m_Type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
            {var __obj = obj;
                // A null m_Difficulty writes no field 2 at all, and an empty list writes nothing
                // either.
                if((object)(object)(__obj.m_Difficulty) != (object)null)
                {var list = __obj.m_Difficulty;
                    {
                        var knownLength = list.Count;
                        // Each int gets its own field 2 header, so the list [1, 3] produces 0x10
                        // 0x01 0x10 0x03 rather than a single packed length-prefixed block.
                        for(int i = 0; i < knownLength; i++)
                        {var __val = list[i];
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
                        }
                    }}}
        {var __obj = obj;
            // The dare and award counts are always written, even when zero.
            var val = __obj.m_DareCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {var __obj = obj;
            var val = __obj.m_AwardCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
            {var __obj = obj;
                if((object)(object)(__obj.m_AwardIndex) != (object)null)
                {var list = __obj.m_AwardIndex;
                    {
                        var knownLength = list.Count;
                        for(int i = 0; i < knownLength; i++)
                        {var __val = list[i];
                        // The header for each award index is (5 << 3) | 0 = 0x28, repeated before
                        // every element.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
                        }
                    }}}
            {var __obj = obj;
                if((object)(object)(__obj.m_IsGet) != (object)null)
                {var list = __obj.m_IsGet;
                    {
                        var knownLength = list.Count;
                        for(int i = 0; i < knownLength; i++)
                        {var __val = list[i];
                        // Each bool costs two bytes: header 0x30 for field 6, then 0x00 or 0x01. A
                        // null list writes nothing, the same as an empty one.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteBoolean(__val, dest);
                        }
                    }}}
        // As in every other Serialize here, stored unknown fields come after the six known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
