/*
 * Converts a set of SyleDor message classes to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader, as static members of the ProtobufSerializer type
 * model. Each Write method first rejects subclasses, then emits fields in ascending field-number
 * order, and ends by appending retained extension data. Each Read method loops over field headers,
 * switches on the tag, and creates the target object on demand. A Read and its Write must agree on
 * field numbers and wire types, because the reader assigns values by tag alone. Nested messages
 * pass through sub-item tokens, and the one repeated field accepts both packed and unpacked input.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using SyleDor;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006, IDE0019

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a Msg_LC_BuyStaminaResult from the reader, merging into the passed instance when it
    /// is non-null. Fields missing from the stream keep whatever value the instance already had.
    /// When a tag appears twice, the later value wins because each case simply reassigns.
    /// </summary>
    private static SyleDor.Msg_LC_BuyStaminaResult ReadMsg_LC_BuyStaminaResult(SyleDor.Msg_LC_BuyStaminaResult instance, ProtoBuf.ProtoReader source)
    {
        // The name fieldNumber is kept as it stands, but it holds the decoded field value, not a
        // field number.
        int tag;
        int fieldNumber;
        
        // ReadFieldHeader returns 0 when the current message or sub-item ends, which stops the
        // loop. An empty payload therefore skips the switch entirely.
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                // The object is created lazily on the first field seen. NoteObject registers the
                // new instance with the reader before any field is assigned.
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyStaminaResult()), source); {
                    // Field 1 is read as a varint Int32. A 10-byte varint, which is how a negative
                    // int is encoded, still decodes to a negative value.
                    fieldNumber = source.ReadInt32();
                    instance.m_Result = fieldNumber;
                    
                }
                
                break;
            
            case 2: // 2
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyStaminaResult()), source); {
                    fieldNumber = source.ReadInt32();
                    instance.m_Gold = fieldNumber;
                    
                }
                
                break;
            
            case 3: // 3
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyStaminaResult()), source); {
                    fieldNumber = source.ReadInt32();
                    instance.m_GoldCash = fieldNumber;
                    
                }
                
                break;
            
            // Any tag without a case, for example a field added later by the sender, is not
            // discarded.
            default:
                
                // AppendExtensionData stores the unknown field's raw bytes on the instance. A
                // matching writer can then emit them again, so the field survives a round trip.
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyStaminaResult()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        // This guarantees a non-null result even when the stream had no fields. In that case the
        // caller receives a freshly constructed default object.
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyStaminaResult()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_BuyTDFightCountResult. Field 1 is always written, while fields 2 and 3 are
    /// skipped when zero.
    /// </summary>
    private static void WriteMsg_LC_BuyTDFightCountResult(SyleDor.Msg_LC_BuyTDFightCountResult instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws here instead of being
        // silently encoded as its base, which would drop the subclass's extra data.
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_BuyTDFightCountResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_BuyTDFightCountResult), instance.GetType());
        int selectedObj;
        
        // The name selectedObj is reused for each int field in turn. Nothing in it carries over
        // from one field to the next.
        selectedObj = instance.Result;
        
        {
            // Result is emitted even when it is 0, so a reader always sees field 1. The header
            // byte is (1 << 3) | 0 = 0x08.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(selectedObj, dest);
        }
        
        selectedObj = instance.BuyCount;
        
        // A zero BuyCount writes nothing at all. On reading, BuyCount then keeps the instance's
        // existing or constructed value rather than being set to 0 explicitly.
        if((selectedObj) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(selectedObj, dest);
        }
        
        // The same zero-skip rule applies to field 3. For example, CurFightCount = 5 produces
        // header 0x18 followed by the varint byte 0x05.
        selectedObj = instance.CurFightCount;
        
        if((selectedObj) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(selectedObj, dest);
        }
        
        // This writes back any unknown fields the reader stored earlier. It comes last because it
        // appends after all the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors WriteMsg_LC_BuyTDFightCountResult with tags 1 to 3 mapped to Result, BuyCount and
    /// CurFightCount. All three are read as varint Int32.
    /// </summary>
    private static SyleDor.Msg_LC_BuyTDFightCountResult ReadMsg_LC_BuyTDFightCountResult(SyleDor.Msg_LC_BuyTDFightCountResult instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        int fieldNumber;
        
        // Tags arrive in whatever order the writer used. The switch therefore does not depend on
        // ascending order, even though the writer produces it.
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyTDFightCountResult()), source); {
                    fieldNumber = source.ReadInt32();
                    instance.Result = fieldNumber;
                    
                }
                
                break;
            
            case 2: // 2
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyTDFightCountResult()), source); {
                    fieldNumber = source.ReadInt32();
                    instance.BuyCount = fieldNumber;
                    
                }
                
                break;
            
            case 3: // 3
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyTDFightCountResult()), source); {
                    fieldNumber = source.ReadInt32();
                    instance.CurFightCount = fieldNumber;
                    
                }
                
                break;
            
            default:
                
                // Unknown tags are preserved here exactly as in the other readers.
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyTDFightCountResult()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        // Callers can rely on a non-null return, even for a zero-length message.
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_BuyTDFightCountResult()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_CancelMatchCorpsBattleResult, which has a single always-written field. Even
    /// ResultCode = 0 produces the two bytes 0x08 0x00.
    /// </summary>
    private static void WriteMsg_LC_CancelMatchCorpsBattleResult(SyleDor.Msg_LC_CancelMatchCorpsBattleResult instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_CancelMatchCorpsBattleResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_CancelMatchCorpsBattleResult), instance.GetType());
        int selectedObj;
        
        selectedObj = instance.ResultCode;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(selectedObj, dest);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the single ResultCode field. Every other tag goes to extension data.
    /// </summary>
    private static SyleDor.Msg_LC_CancelMatchCorpsBattleResult ReadMsg_LC_CancelMatchCorpsBattleResult(SyleDor.Msg_LC_CancelMatchCorpsBattleResult instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        int fieldNumber;
        
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_CancelMatchCorpsBattleResult()), source); {
                    fieldNumber = source.ReadInt32();
                    instance.ResultCode = fieldNumber;
                    
                }
                
                break;
            
            default:
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_CancelMatchCorpsBattleResult()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_CancelMatchCorpsBattleResult()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_CancelSelectPartnerResult. It holds a result code plus the int list
    /// m_Partners.
    /// </summary>
    private static void WriteMsg_LC_CancelSelectPartnerResult(SyleDor.Msg_LC_CancelSelectPartnerResult instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_CancelSelectPartnerResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_CancelSelectPartnerResult), instance.GetType());
        int fieldNumber;
        
        // Here fieldNumber again carries the field value, which is the result code.
        fieldNumber = instance.m_ResultCode;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(fieldNumber, dest);
        }
        
        // A null list writes nothing, and so does an empty list, since the loop body never runs. A
        // reader cannot tell these two cases apart.
        if(((instance.m_Partners) is object)) {
            // Elements are written unpacked, with one header per element. For example, partners
            // {7, 9} produce 0x10 0x07 0x10 0x09.
            foreach(int partner in instance.m_Partners) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(partner, dest);
            }
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a Msg_LC_CancelSelectPartnerResult. Field 2 is a repeated int that may arrive packed
    /// or unpacked.
    /// </summary>
    private static SyleDor.Msg_LC_CancelSelectPartnerResult ReadMsg_LC_CancelSelectPartnerResult(SyleDor.Msg_LC_CancelSelectPartnerResult instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        int fieldNumber;
        
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_CancelSelectPartnerResult()), source); {
                    fieldNumber = source.ReadInt32();
                    instance.m_ResultCode = fieldNumber;
                    
                }
                
                break;
            
            case 2: // 2
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_CancelSelectPartnerResult()), source); {
                    // The code adds to the existing m_Partners list when one is present, so values
                    // from several occurrences of field 2 accumulate rather than replace each
                    // other.
                    var value = (instance.m_Partners) ?? (new System.Collections.Generic.List<int>());
                    // A varint wire type means the unpacked form, as this file's writer produces.
                    // The String wire type means a length-prefixed packed block.
                    if(source.WireType != ProtoBuf.WireType.String) {
                        // The current field number is captured so the loop can recognise more
                        // elements of the same field.
                        fieldNumber = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only if it has this same
                        // field number. Consecutive unpacked elements are therefore read in one
                        // pass, and any other tag is left for the outer loop.
                        do {
                            value.Add(source.ReadInt32());
                        } while(source.TryReadFieldHeader(fieldNumber));
                    }else{
                        // A packed block is length-delimited. StartSubItem limits reading to that
                        // length, and the token must be handed back to EndSubItem.
                        ProtoBuf.SubItemToken packedItem = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Varints are read until the packed block's length is used up. A
                        // zero-length block adds no elements.
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                            value.Add(source.ReadInt32());
                        }
                        
                        // EndSubItem closes the block and restores the outer message's limit.
                        // Skipping it would leave the reader out of position for later fields.
                        ProtoBuf.ProtoReader.EndSubItem(packedItem, source);
                    }
                    
                }
                
                break;
            
            default:
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_CancelSelectPartnerResult()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_CancelSelectPartnerResult()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_ChangeCaptain with one optional ulong. When m_CreatorGuid is 0 the message
    /// body is empty, apart from any extension data.
    /// </summary>
    private static void WriteMsg_LC_ChangeCaptain(SyleDor.Msg_LC_ChangeCaptain instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_ChangeCaptain))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChangeCaptain), instance.GetType());
        ulong selectedObj;
        
        selectedObj = instance.m_CreatorGuid;
        
        // The comparison is against 0ul, so only an exact zero is omitted. Any nonzero guid,
        // including very large values, is written as an unsigned varint.
        if((selectedObj) != (0ul)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(selectedObj, dest);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes the single ulong field 1 into m_CreatorGuid. An empty stream returns a new default
    /// instance.
    /// </summary>
    private static SyleDor.Msg_LC_ChangeCaptain ReadMsg_LC_ChangeCaptain(SyleDor.Msg_LC_ChangeCaptain instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        // The name fieldNumber holds the decoded ulong value here.
        ulong fieldNumber;
        
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChangeCaptain()), source); {
                    fieldNumber = source.ReadUInt64();
                    instance.m_CreatorGuid = fieldNumber;
                    
                }
                
                break;
            
            default:
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChangeCaptain()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChangeCaptain()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_ChatAddShieldResult. It writes an always-present result, an optional guid,
    /// an optional nickname, and an optional nested ChatShieldInfoForMsg.
    /// </summary>
    private static void WriteMsg_LC_ChatAddShieldResult(SyleDor.Msg_LC_ChatAddShieldResult instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_ChatAddShieldResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatAddShieldResult), instance.GetType());
        int intFieldNumber;
        
        intFieldNumber = instance.m_Result;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        // The names selectedObj, selectedObj0 and selectedObj1 are separate locals of different
        // types, one for each field kind.
        ulong selectedObj;
        
        selectedObj = instance.m_TargetGuid;
        
        if((selectedObj) != (0ul)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(selectedObj, dest);
        }
        
        string selectedObj0;
        
        selectedObj0 = instance.m_TargetNickName;
        
        // The cast to object makes this a reference-null check, and the second test skips the
        // empty string as well. Both "" and null therefore leave field 3 out.
        if(((object)selectedObj0) != null && selectedObj0 != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(selectedObj0, dest);
        }
        
        SyleDor.ChatShieldInfoForMsg selectedObj1;
        
        selectedObj1 = instance.m_ShieldInfo;
        
        // A null m_ShieldInfo omits field 4 entirely.
        if((selectedObj1) != null) {
            // The nested message is written as a length-delimited field. Its header is (4 << 3) |
            // 2 = 0x22.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            // StartSubItem reserves room for the length prefix. EndSubItem fills it in once
            // WriteChatShieldInfoForMsg has written the nested fields, so the three calls must
            // stay in this order.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(selectedObj1, dest);
            WriteChatShieldInfoForMsg(selectedObj1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a Msg_LC_ChatAddShieldResult. It reads scalars, a string, and a nested
    /// ChatShieldInfoForMsg that merges into any existing value.
    /// </summary>
    private static SyleDor.Msg_LC_ChatAddShieldResult ReadMsg_LC_ChatAddShieldResult(SyleDor.Msg_LC_ChatAddShieldResult instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        int intFieldNumber;
        
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatAddShieldResult()), source); {
                    intFieldNumber = source.ReadInt32();
                    instance.m_Result = intFieldNumber;
                    
                }
                
                break;
            
            case 2: // 2
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatAddShieldResult()), source); {
                    // The name strFieldNumber holds the ulong guid, not a string.
                    ulong strFieldNumber;
                    strFieldNumber = source.ReadUInt64();
                    instance.m_TargetGuid = strFieldNumber;
                    
                }
                
                break;
            
            case 3: // 3
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatAddShieldResult()), source); {
                    string selectedObj;
                    selectedObj = source.ReadString();
                    // The assignment is guarded by a null check, so a null from ReadString leaves
                    // the existing nickname in place.
                    if((selectedObj) != null) instance.m_TargetNickName = selectedObj;
                    
                }
                
                break;
            
            case 4: // 4
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatAddShieldResult()), source); {
                    // The token narrows the reader to the nested message's length.
                    // ReadChatShieldInfoForMsg's own header loop then stops at the end of that
                    // length instead of running into outer fields.
                    var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing m_ShieldInfo is passed in, so a second occurrence of field 4
                    // merges into the same object rather than replacing it.
                    var selectedObj0 = ReadChatShieldInfoForMsg((instance.m_ShieldInfo), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A new object is assigned only when the nested reader returned one. A null
                    // result keeps the current value.
                    if((selectedObj0) != null) instance.m_ShieldInfo = selectedObj0;
                    
                }
                
                break;
            
            default:
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatAddShieldResult()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatAddShieldResult()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_ChatDelShieldResult. Both fields are always written, with the guid at field
    /// 1 and the result at field 2, so zeros are also sent explicitly.
    /// </summary>
    private static void WriteMsg_LC_ChatDelShieldResult(SyleDor.Msg_LC_ChatDelShieldResult instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_ChatDelShieldResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatDelShieldResult), instance.GetType());
        ulong ulongFieldNumber;
        
        ulongFieldNumber = instance.m_TargetGuid;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(ulongFieldNumber, dest);
        }
        
        int intFieldNumber;
        
        intFieldNumber = instance.m_Result;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the guid from tag 1 and the result from tag 2. This order of tags is the reverse of
    /// the AddShield message's layout.
    /// </summary>
    private static SyleDor.Msg_LC_ChatDelShieldResult ReadMsg_LC_ChatDelShieldResult(SyleDor.Msg_LC_ChatDelShieldResult instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        ulong strFieldNumber;
        
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatDelShieldResult()), source); {
                    strFieldNumber = source.ReadUInt64();
                    instance.m_TargetGuid = strFieldNumber;
                    
                }
                
                break;
            
            case 2: // 2
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatDelShieldResult()), source); {
                    // This inner intFieldNumber is scoped to the case block and declared only
                    // here.
                    int intFieldNumber;
                    intFieldNumber = source.ReadInt32();
                    instance.m_Result = intFieldNumber;
                    
                }
                
                break;
            
            default:
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatDelShieldResult()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatDelShieldResult()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_ChatEquipInfoReturn. Its single guid field is written even when it is 0.
    /// </summary>
    private static void WriteMsg_LC_ChatEquipInfoReturn(SyleDor.Msg_LC_ChatEquipInfoReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_ChatEquipInfoReturn))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatEquipInfoReturn), instance.GetType());
        ulong selectedObj;
        
        selectedObj = instance.m_TargetGuid;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(selectedObj, dest);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes the single guid field of Msg_LC_ChatEquipInfoReturn. Unknown tags are kept as
    /// extension data.
    /// </summary>
    private static SyleDor.Msg_LC_ChatEquipInfoReturn ReadMsg_LC_ChatEquipInfoReturn(SyleDor.Msg_LC_ChatEquipInfoReturn instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        ulong strFieldNumber;
        
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatEquipInfoReturn()), source); {
                    strFieldNumber = source.ReadUInt64();
                    instance.m_TargetGuid = strFieldNumber;
                    
                }
                
                break;
            
            default:
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatEquipInfoReturn()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatEquipInfoReturn()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_ChatResult with ten fields. Only m_Type is written unconditionally; the
    /// others are skipped when zero or empty, with m_Content as the exception.
    /// </summary>
    private static void WriteMsg_LC_ChatResult(SyleDor.Msg_LC_ChatResult instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_ChatResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatResult), instance.GetType());
        int intFieldNumber;
        
        intFieldNumber = instance.m_Type;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        ulong selectedObj;
        
        selectedObj = instance.m_SenderGuid;
        
        if((selectedObj) != (0ul)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(selectedObj, dest);
        }
        
        string selectedObj0;
        
        selectedObj0 = instance.m_SenderNickName;
        
        if(((object)selectedObj0) != null && selectedObj0 != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(selectedObj0, dest);
        }
        
        // The int local is reused for fields 4, 7 and 9. Each field is reloaded before it is
        // tested, so no value leaks from one field to another.
        intFieldNumber = instance.m_SenderHeroId;
        
        if((intFieldNumber) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        // The ulong local is reused for the target guid. It follows the same rule as the sender
        // guid: zero is omitted.
        selectedObj = instance.m_TargetGuid;
        
        if((selectedObj) != (0ul)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(selectedObj, dest);
        }
        
        selectedObj0 = instance.m_TargetNickName;
        
        if(((object)selectedObj0) != null && selectedObj0 != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(selectedObj0, dest);
        }
        
        intFieldNumber = instance.m_TargetHeroId;
        
        if((intFieldNumber) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        string intFieldNumber0;
        
        // The name intFieldNumber0 is a string here. Unlike the nickname fields, only null is
        // skipped, so an empty m_Content is still sent as header 0x42 followed by length 0x00.
        intFieldNumber0 = instance.m_Content;
        
        if((intFieldNumber0) != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(intFieldNumber0, dest);
        }
        
        intFieldNumber = instance.m_SenderVipLevel;
        
        if((intFieldNumber) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        int objFieldNumber;
        
        objFieldNumber = instance.m_TargetVipLevel;
        
        // The tenth field gets its own local, named objFieldNumber. Its header byte is (10 << 3) |
        // 0 = 80.
        if((objFieldNumber) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(objFieldNumber, dest);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a Msg_LC_ChatResult. Tags 1 to 10 map to the same members that
    /// WriteMsg_LC_ChatResult emits under those numbers.
    /// </summary>
    private static SyleDor.Msg_LC_ChatResult ReadMsg_LC_ChatResult(SyleDor.Msg_LC_ChatResult instance, ProtoBuf.ProtoReader source)
    {
        int tag;
        int intFieldNumber;
        
        while((tag = source.ReadFieldHeader()) > 0)
        switch(tag){
            case 1: // 1
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    intFieldNumber = source.ReadInt32();
                    instance.m_Type = intFieldNumber;
                    
                }
                
                break;
            
            case 2: // 2
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    ulong strFieldNumber;
                    strFieldNumber = source.ReadUInt64();
                    instance.m_SenderGuid = strFieldNumber;
                    
                }
                
                break;
            
            case 3: // 3
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    string selectedObj;
                    selectedObj = source.ReadString();
                    // A null string is never assigned, so the previous nickname survives.
                    if((selectedObj) != null) instance.m_SenderNickName = selectedObj;
                    
                }
                
                break;
            
            case 4: // 4
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    intFieldNumber = source.ReadInt32();
                    instance.m_SenderHeroId = intFieldNumber;
                    
                }
                
                break;
            
            case 5: // 5
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    ulong selectedObj0;
                    selectedObj0 = source.ReadUInt64();
                    instance.m_TargetGuid = selectedObj0;
                    
                }
                
                break;
            
            case 6: // 6
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    string selectedObj1;
                    selectedObj1 = source.ReadString();
                    if((selectedObj1) != null) instance.m_TargetNickName = selectedObj1;
                    
                }
                
                break;
            
            case 7: // 7
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    intFieldNumber = source.ReadInt32();
                    instance.m_TargetHeroId = intFieldNumber;
                    
                }
                
                break;
            
            case 8: // 8
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    string objVal;
                    objVal = source.ReadString();
                    // Combined with the writer, an empty m_Content round-trips as "", because the
                    // writer emits field 8 for an empty string.
                    if((objVal) != null) instance.m_Content = objVal;
                    
                }
                
                break;
            
            case 9: // 9
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    intFieldNumber = source.ReadInt32();
                    instance.m_SenderVipLevel = intFieldNumber;
                    
                }
                
                break;
            
            case 10: // 10
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); {
                    // The VIP levels in fields 9 and 10 are plain varint Int32 values. Zero levels
                    // never appear in the stream, because the writer omits them.
                    intFieldNumber = source.ReadInt32();
                    instance.m_TargetVipLevel = intFieldNumber;
                    
                }
                
                break;
            
            default:
                
                if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source); source.AppendExtensionData(instance);
                
                break;
            
        }
        
        if((instance) is null) ProtoBuf.ProtoReader.NoteObject(instance = (new SyleDor.Msg_LC_ChatResult()), source);
        return instance;
    }
    
    /// <summary>
    /// Encodes a Msg_LC_ChatRoleInfoReturn. It writes an always-present guid, a nickname, level and
    /// power, two flags, and a hero id.
    /// </summary>
    private static void WriteMsg_LC_ChatRoleInfoReturn(SyleDor.Msg_LC_ChatRoleInfoReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if((instance.GetType()) != (typeof(SyleDor.Msg_LC_ChatRoleInfoReturn))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_ChatRoleInfoReturn), instance.GetType());
        ulong selectedObj;
        
        selectedObj = instance.m_TargetGuid;
        
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(selectedObj, dest);
        }
        
        string selectedObj0;
        
        selectedObj0 = instance.m_TargetNickName;
        
        // Only null is skipped here, so an empty m_TargetNickName is written as a zero-length
        // string at field 2.
        if((selectedObj0) != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(selectedObj0, dest);
        }
        
        int intFieldNumber;
        
        intFieldNumber = instance.m_TargetLevel;
        
        if((intFieldNumber) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        intFieldNumber = instance.m_TargetPower;
        
        if((intFieldNumber) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        // The name objVal is reused for the two bool fields.
        bool objVal;
        
        objVal = instance.m_IsShield;
        
        // Only true is written. False is omitted, so a reader sees field 5 only when the flag is
        // set, and it encodes as 0x28 0x01.
        if(objVal) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(objVal, dest);
        }
        
        objVal = instance.m_IsOnline;
        
        // The same rule holds for m_IsOnline at field 6: false produces no bytes.
        if(objVal) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(objVal, dest);
        }
        
        intFieldNumber = instance.m_HeroId;
        
        // A hero id of 0 is omitted like the other int fields.
        if((intFieldNumber) != (0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intFieldNumber, dest);
        }
        
        // Appends retained unknown fields after field 7.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
