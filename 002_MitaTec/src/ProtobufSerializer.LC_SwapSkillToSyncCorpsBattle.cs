/*
 * Converts several client-bound game messages to and from the protobuf wire format through
 * ProtoWriter and ProtoReader. Each writer first rejects subclasses, then emits fields in
 * ascending field-number order, and ends by replaying any unknown fields kept from an earlier
 * read. Each reader loops over field headers until the end of the current message or sub-item,
 * creating the target object lazily on the first field if none was passed in. Repeated message
 * fields are handed element by element to per-type helpers such as WriteItemDataMsg and
 * ReadItemDataMsg. Each element is bracketed by StartSubItem and EndSubItem so it travels as one
 * length-prefixed block.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Reads a swap-skill result by merging into object_ when one is supplied, or into a new
    /// instance otherwise, and returns that instance. Fields 1 to 5 are all plain int32 values. A
    /// field that appears twice keeps the later value, because each case simply overwrites the
    /// member. Fields absent from the stream keep whatever value the passed-in object already had.
    /// </summary>
    private static global::SyleDor.Msg_LC_SwapSkillResult _InitSwapSkillResult(global::SyleDor.Msg_LC_SwapSkillResult object_, global::ProtoBuf.ProtoReader reader_)
    {
        // Holds the field number of the header just read; ReadFieldHeader returns 0 at the end of
        // the stream or of the enclosing sub-item, which ends the loop.
        int fieldNumber;
        while((fieldNumber = reader_.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber) {
                case 1:
                {
                    // Creates the object only when the first field arrives. It is registered with
                    // the reader through NoteObject before any member is set, so the reader can
                    // track the instance. Every case repeats this check, because any field number
                    // may come first.
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SwapSkillResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v1 = default(int);
                    // Reads a varint as a 32-bit signed value; for example, the bytes 0xAC 0x02
                    // decode to 300.
                    v1 = reader_.ReadInt32();
                    (object_).m_PresetIndex = v1;
                    continue;
                }
                
                case 2:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SwapSkillResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v2 = default(int);
                    v2 = reader_.ReadInt32();
                    (object_).m_SkillID = v2;
                    continue;
                }
                
                case 3:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SwapSkillResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v3 = default(int);
                    v3 = reader_.ReadInt32();
                    (object_).m_SourcePos = v3;
                    continue;
                }
                
                case 4:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SwapSkillResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v4 = default(int);
                    v4 = reader_.ReadInt32();
                    (object_).m_TargetPos = v4;
                    continue;
                }
                
                case 5:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SwapSkillResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v5 = default(int);
                    v5 = reader_.ReadInt32();
                    (object_).m_Result = v5;
                    continue;
                }
                
                // Field numbers this method doesn't know land here instead of being dropped.
                default:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SwapSkillResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // AppendExtensionData copies the unknown field's raw bytes onto the object. A
                    // writer that calls ProtoWriter.AppendExtensionData can then re-emit them
                    // unchanged.
                    reader_.AppendExtensionData(object_);
                    continue;
                }
            } // switch.
        }
        
        // An empty message has no headers, so the loop never runs; this still returns a fresh
        // registered instance rather than null.
        if((object_) == null) {
            object_ = new global::SyleDor.Msg_LC_SwapSkillResult();
            global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
        }

        return object_;
    }

    /// <summary>
    /// Writes a sweep-stage result in field order 1 to 6 and then any kept extension data. Fields 1
    /// and 2 are always written. Fields 4 to 6 are left out when they are zero, so a reader sees
    /// them only when they hold a non-zero value.
    /// </summary>
    private static void _WriteSweepStageResult(global::SyleDor.Msg_LC_SweepStageResult object_, global::ProtoBuf.ProtoWriter writer_)
    {
        // The layout below is valid only for this exact type. A derived instance makes
        // ThrowUnexpectedSubtype throw rather than be written without its extra members.
        if(object_.GetType() != typeof(global::SyleDor.Msg_LC_SweepStageResult)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SweepStageResult), object_.GetType());
        }

        // The local copy and default initialisers add nothing beyond a plain read of m_SceneId
        // into v1.
        global::SyleDor.Msg_LC_SweepStageResult Msg_LC_SweepStageResult_ = object_;global::System.Int32 v1 = default(global::System.Int32);
        v1 = (Msg_LC_SweepStageResult_).m_SceneId;
        // The header byte is (field << 3) | wire type. Field 1 as Variant gives 0x08 and field 2
        // gives 0x10. These two fields are written even when zero, so each costs at least two
        // bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer_);
        // Negative values are sign-extended to 64 bits by the varint encoding, so -1 takes ten
        // bytes after the header while 1 takes one.
        global::ProtoBuf.ProtoWriter.WriteInt32(v1, writer_);
        global::System.Int32 v2 = default(global::System.Int32);
        v2 = (Msg_LC_SweepStageResult_).m_ResultCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v2, writer_);
        // A null list writes nothing for field 3, and so does an empty list, because its
        // enumerator yields no elements. Both cases therefore produce the same bytes on the wire.
        System.Collections.Generic.List<global::SyleDor.ItemDataMsg> repeated_ = (Msg_LC_SweepStageResult_).m_ItemInfo;if(repeated_ != null) {
                    System.Collections.Generic.List<global::SyleDor.ItemDataMsg>.Enumerator en_ = repeated_.GetEnumerator();
                    while(en_.MoveNext()) {
                        global::SyleDor.ItemDataMsg nested_ = en_.Current;
                    // Each element gets its own field-3 header with the String (length-delimited)
                    // wire type. Three items therefore appear as three separate field-3 entries,
                    // not one packed block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer_);
                    // StartSubItem opens a length-prefixed region, and EndSubItem with the same
                    // token closes it once WriteItemDataMsg has written the nested fields. Tokens
                    // must be closed in the reverse order they were opened.
                    ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(nested_, writer_);
                    WriteItemDataMsg(nested_, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_, writer_);
                    } // while.
                }
                        
                
                    global::System.Int32 v4 = default(global::System.Int32);
        v4 = (Msg_LC_SweepStageResult_).m_Exp;
        // Zero is skipped, so m_Exp = 0 produces no bytes at all, while m_Exp = 300 produces 0x20
        // 0xAC 0x02.
        if(v4 != default(global::System.Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v4, writer_);
        } // if.
                
                    global::System.Int32 v5 = default(global::System.Int32);
        v5 = (Msg_LC_SweepStageResult_).m_Gold;
        if(v5 != default(global::System.Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v5, writer_);
        } // if.
                
                    global::System.Int32 v6 = default(global::System.Int32);
        v6 = (Msg_LC_SweepStageResult_).m_SweepItemCost;
        if(v6 != default(global::System.Int32)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v6, writer_);
        } // if.
                
            
        // Re-emits any unknown fields stored on the object by a previous read, after all known
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((Msg_LC_SweepStageResult_), writer_);
    }

    /// <summary>
    /// Reads a sweep-stage result into object_ or a new instance. It mirrors the writer's field
    /// numbers: 1, 2, 4, 5 and 6 are int32 values, and 3 holds repeated ItemDataMsg entries.
    /// Unknown numbers go to extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SweepStageResult _InitSweepStageResult(global::SyleDor.Msg_LC_SweepStageResult object_, global::ProtoBuf.ProtoReader reader_)
    {
        int fieldNumber;
        while((fieldNumber = reader_.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber) {
                case 1:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SweepStageResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v1 = default(int);
                    v1 = reader_.ReadInt32();
                    (object_).m_SceneId = v1;
                    continue;
                }
                
                case 2:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SweepStageResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v2 = default(int);
                    v2 = reader_.ReadInt32();
                    (object_).m_ResultCode = v2;
                    continue;
                }
                
                case 3:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SweepStageResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // Takes the member's current list, or a fresh one when the member is null, as
                    // the place each decoded item is added.
                    System.Collections.Generic.List<global::SyleDor.ItemDataMsg> v3 = (object_).m_ItemInfo;
                    if(v3 == default(System.Collections.Generic.List<global::SyleDor.ItemDataMsg>)) {
                        v3 = new System.Collections.Generic.List<global::SyleDor.ItemDataMsg>();
                    }
                    
                    
                    // Remembers the current field number, so the do/while below keeps reading only
                    // while consecutive headers carry this same number.
                    int num = reader_.FieldNumber;
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. ReadItemDataMsg's own header loop then stops at the element's
                        // end. EndSubItem restores the outer limit.
                        ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // Passes null, so each element is built as a new object rather than merged
                        // into an existing one.
                        global::SyleDor.ItemDataMsg item_ = ReadItemDataMsg(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader_);
                        v3.Add(item_);
                    } while(reader_.TryReadFieldHeader(num));
                    continue;
                }
                
                case 4:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SweepStageResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v4 = default(int);
                    v4 = reader_.ReadInt32();
                    (object_).m_Exp = v4;
                    continue;
                }
                
                case 5:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SweepStageResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v5 = default(int);
                    v5 = reader_.ReadInt32();
                    (object_).m_Gold = v5;
                    continue;
                }
                
                case 6:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SweepStageResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    int v6 = default(int);
                    v6 = reader_.ReadInt32();
                    (object_).m_SweepItemCost = v6;
                    continue;
                }
                
                default:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SweepStageResult();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    reader_.AppendExtensionData(object_);
                    continue;
                }
            } // switch.
        }
        
        if((object_) == null) {
            object_ = new global::SyleDor.Msg_LC_SweepStageResult();
            global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
        }

        return object_;
    }

    /// <summary>
    /// Writes a bag sync containing a single repeated field numbered 3, with no fields 1 or 2. This
    /// number must match the case in _InitSyncBag.
    /// </summary>
    private static void _WriteSyncBag(global::SyleDor.Msg_LC_SyncBag object_, global::ProtoBuf.ProtoWriter writer_)
    {
        if(object_.GetType() != typeof(global::SyleDor.Msg_LC_SyncBag)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncBag), object_.GetType());
        }

        // A null or empty m_BagItems yields a message with no known fields; only kept extension
        // data, if any, is written.
        global::SyleDor.Msg_LC_SyncBag Msg_LC_SyncBag_ = object_;System.Collections.Generic.List<global::SyleDor.ItemDataMsg> repeated_ = (Msg_LC_SyncBag_).m_BagItems;if(repeated_ != null) {
                    System.Collections.Generic.List<global::SyleDor.ItemDataMsg>.Enumerator en_ = repeated_.GetEnumerator();
                    while(en_.MoveNext()) {
                        global::SyleDor.ItemDataMsg nested_ = en_.Current;
                    // Each bag item is its own length-delimited field-3 entry; its header byte is
                    // (3 << 3) | 2 = 0x1A.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(nested_, writer_);
                    WriteItemDataMsg(nested_, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_, writer_);
                    } // while.
                }
                        
            
        // Unknown fields captured when this bag message was read are written back after the items.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((Msg_LC_SyncBag_), writer_);
    }

    /// <summary>
    /// Reads a bag sync; only field 3 is recognised, so fields 1 and 2 would be treated as unknown
    /// extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncBag _InitSyncBag(global::SyleDor.Msg_LC_SyncBag object_, global::ProtoBuf.ProtoReader reader_)
    {
        int fieldNumber;
        while((fieldNumber = reader_.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber) {
                case 3:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncBag();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // Uses the member list, or a new list when it is null, to collect the decoded
                    // items.
                    System.Collections.Generic.List<global::SyleDor.ItemDataMsg> v1 = (object_).m_BagItems;
                    if(v1 == default(System.Collections.Generic.List<global::SyleDor.ItemDataMsg>)) {
                        v1 = new System.Collections.Generic.List<global::SyleDor.ItemDataMsg>();
                    }
                    
                    
                    // Groups adjacent field-3 entries into one pass of the do/while loop below.
                    int num = reader_.FieldNumber;
                    do {
                        // Bounds the reader to one item's length prefix for the nested
                        // ReadItemDataMsg call; EndSubItem then returns to the outer message.
                        ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        global::SyleDor.ItemDataMsg item_ = ReadItemDataMsg(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader_);
                        v1.Add(item_);
                    } while(reader_.TryReadFieldHeader(num));
                    // Returns to the outer loop, which reads whatever header TryReadFieldHeader
                    // declined.
                    continue;
                }
                
                default:
                {
                    // Any field other than 3 still creates and registers the object, because an
                    // unknown field can arrive first.
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncBag();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    reader_.AppendExtensionData(object_);
                    continue;
                }
            } // switch.
        }
        
        // Returns an empty, registered instance when the stream had no fields at all.
        if((object_) == null) {
            object_ = new global::SyleDor.Msg_LC_SyncBag();
            global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
        }

        return object_;
    }

    /// <summary>
    /// Writes promotion purchase counts as two repeated BuyedItemMsg fields. m_TotalBuyedItems goes
    /// to field 1 and m_DailyBuyedItems to field 2. Both lists share an element type, so only the
    /// field number tells a reader which list an entry belongs to.
    /// </summary>
    private static void _WriteSyncBuyedPromotionItemCount(global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount object_, global::ProtoBuf.ProtoWriter writer_)
    {
        if(object_.GetType() != typeof(global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount), object_.GetType());
        }

        // A null total list is skipped without affecting the daily list written after it.
        global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount Msg_LC_SyncBuyedPromotionItemCount_ = object_;System.Collections.Generic.List<global::SyleDor.BuyedItemMsg> repeated_ = (Msg_LC_SyncBuyedPromotionItemCount_).m_TotalBuyedItems;if(repeated_ != null) {
                    System.Collections.Generic.List<global::SyleDor.BuyedItemMsg>.Enumerator en_ = repeated_.GetEnumerator();
                    while(en_.MoveNext()) {
                        global::SyleDor.BuyedItemMsg nested_ = en_.Current;
                    // Header byte (1 << 3) | 2 = 0x0A marks each total-list entry as
                    // length-delimited.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(nested_, writer_);
                    WriteBuyedItemMsg(nested_, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_, writer_);
                    } // while.
                }
                        // The daily list uses field 2; swapping these numbers here without doing
                        // the same in _InitSyncBuyedPromotionItemCount would put entries into the
                        // other list on read.
                        System.Collections.Generic.List<global::SyleDor.BuyedItemMsg> repeated_0 = (Msg_LC_SyncBuyedPromotionItemCount_).m_DailyBuyedItems;if(repeated_0 != null) {
                    System.Collections.Generic.List<global::SyleDor.BuyedItemMsg>.Enumerator en_0 = repeated_0.GetEnumerator();
                    while(en_0.MoveNext()) {
                        global::SyleDor.BuyedItemMsg nested_0 = en_0.Current;
                    // Header byte (2 << 3) | 2 = 0x12 for each daily entry.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoWriter.StartSubItem(nested_0, writer_);
                    WriteBuyedItemMsg(nested_0, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_0, writer_);
                    } // while.
                }
                        
            
        // Any unknown fields kept from a read follow both lists.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((Msg_LC_SyncBuyedPromotionItemCount_), writer_);
    }

    /// <summary>
    /// Reads the two purchase lists back; case 1 collects total entries and case 2 daily entries,
    /// each with its own loop variables.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount _InitSyncBuyedPromotionItemCount(global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount object_, global::ProtoBuf.ProtoReader reader_)
    {
        int fieldNumber;
        while((fieldNumber = reader_.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber) {
                case 1:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // Uses the member list, or a fresh list if it is null, to collect the entries
                    // decoded for field 1.
                    System.Collections.Generic.List<global::SyleDor.BuyedItemMsg> v1 = (object_).m_TotalBuyedItems;
                    if(v1 == default(System.Collections.Generic.List<global::SyleDor.BuyedItemMsg>)) {
                        v1 = new System.Collections.Generic.List<global::SyleDor.BuyedItemMsg>();
                    }
                    
                    
                    // Consecutive field-1 headers are consumed together by the do/while loop.
                    int num = reader_.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // Each entry is read as a new BuyedItemMsg within the length limit set by
                        // StartSubItem.
                        global::SyleDor.BuyedItemMsg item_ = ReadBuyedItemMsg(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader_);
                        v1.Add(item_);
                    } while(reader_.TryReadFieldHeader(num));
                    continue;
                }
                
                case 2:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // Uses the member list, or a fresh list if it is null, to collect the entries
                    // decoded for field 2.
                    System.Collections.Generic.List<global::SyleDor.BuyedItemMsg> v2 = (object_).m_DailyBuyedItems;
                    if(v2 == default(System.Collections.Generic.List<global::SyleDor.BuyedItemMsg>)) {
                        v2 = new System.Collections.Generic.List<global::SyleDor.BuyedItemMsg>();
                    }
                    
                    
                    // The separate suffix-0 variables keep this loop independent of case 1's
                    // locals within the same switch.
                    int num_0 = reader_.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        global::SyleDor.BuyedItemMsg item_0 = ReadBuyedItemMsg(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_0, reader_);
                        v2.Add(item_0);
                    } while(reader_.TryReadFieldHeader(num_0));
                    continue;
                }
                
                default:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // Unread field numbers are stored as raw extension data on the object.
                    reader_.AppendExtensionData(object_);
                    continue;
                }
            } // switch.
        }
        
        // An empty stream still yields a registered instance.
        if((object_) == null) {
            object_ = new global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount();
            global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
        }

        return object_;
    }

    /// <summary>
    /// Writes combat data as six repeated fields in order: legacies (1), skills (2), XSouls (3),
    /// equipment (4), partners (5) and fashions (6). Fields 1 to 5 are nested messages, each
    /// written through its own helper. Field 6 holds plain int32 values.
    /// </summary>
    private static void _WriteSyncCombatData(global::SyleDor.Msg_LC_SyncCombatData object_, global::ProtoBuf.ProtoWriter writer_)
    {
        if(object_.GetType() != typeof(global::SyleDor.Msg_LC_SyncCombatData)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncCombatData), object_.GetType());
        }

        // Each list is checked for null on its own, so any subset of the six fields may be missing
        // from the output.
        global::SyleDor.Msg_LC_SyncCombatData Msg_LC_SyncCombatData_ = object_;System.Collections.Generic.List<global::SyleDor.LegacyDataMsg> repeated_ = (Msg_LC_SyncCombatData_).m_Legacys;if(repeated_ != null) {
                    System.Collections.Generic.List<global::SyleDor.LegacyDataMsg>.Enumerator en_ = repeated_.GetEnumerator();
                    while(en_.MoveNext()) {
                        global::SyleDor.LegacyDataMsg nested_ = en_.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(nested_, writer_);
                    // The nested helper writes the element's fields inside the length-prefixed
                    // region opened just above.
                    SerializeLegacyDataMsg(nested_, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_, writer_);
                    } // while.
                }
                        System.Collections.Generic.List<global::SyleDor.SkillDataInfo> repeated_0 = (Msg_LC_SyncCombatData_).m_Skills;if(repeated_0 != null) {
                    System.Collections.Generic.List<global::SyleDor.SkillDataInfo>.Enumerator en_0 = repeated_0.GetEnumerator();
                    while(en_0.MoveNext()) {
                        global::SyleDor.SkillDataInfo nested_0 = en_0.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoWriter.StartSubItem(nested_0, writer_);
                    // Skill entries are written with SkillDataInfoSerialize23Method, while
                    // _InitSyncCombatData reads them with Merge23Method. Any change to field 2's
                    // element layout has to keep these two helpers in step.
                    SkillDataInfoSerialize23Method(nested_0, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_0, writer_);
                    } // while.
                }
                        System.Collections.Generic.List<global::SyleDor.XSoulDataMsg> repeated_1 = (Msg_LC_SyncCombatData_).m_XSouls;if(repeated_1 != null) {
                    System.Collections.Generic.List<global::SyleDor.XSoulDataMsg>.Enumerator en_1 = repeated_1.GetEnumerator();
                    while(en_1.MoveNext()) {
                        global::SyleDor.XSoulDataMsg nested_1 = en_1.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(nested_1, writer_);
                    // XSoul entries are written by SerializeLengthPrefixedXSoulDataMsg. The length
                    // prefix itself already comes from the surrounding StartSubItem/EndSubItem
                    // pair.
                    SerializeLengthPrefixedXSoulDataMsg(nested_1, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer_);
                    } // while.
                }
                        System.Collections.Generic.List<global::SyleDor.ItemDataMsg> repeated_2 = (Msg_LC_SyncCombatData_).m_Equipments;if(repeated_2 != null) {
                    System.Collections.Generic.List<global::SyleDor.ItemDataMsg>.Enumerator en_2 = repeated_2.GetEnumerator();
                    while(en_2.MoveNext()) {
                        global::SyleDor.ItemDataMsg nested_2 = en_2.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(nested_2, writer_);
                    WriteItemDataMsg(nested_2, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_2, writer_);
                    } // while.
                }
                        System.Collections.Generic.List<global::SyleDor.SelectedPartnerDataMsg> repeated_3 = (Msg_LC_SyncCombatData_).m_PartnerDatas;if(repeated_3 != null) {
                    System.Collections.Generic.List<global::SyleDor.SelectedPartnerDataMsg>.Enumerator en_3 = repeated_3.GetEnumerator();
                    while(en_3.MoveNext()) {
                        global::SyleDor.SelectedPartnerDataMsg nested_3 = en_3.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoWriter.StartSubItem(nested_3, writer_);
                    // Partner entries are written with SelectedPartnerDataMsgSerialize18Method,
                    // and the reader uses Merge18Method for field 5.
                    SelectedPartnerDataMsgSerialize18Method(nested_3, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_3, writer_);
                    } // while.
                }
                        // Fashion values are written unpacked: one header and one varint per
                        // value. Values [5, 7] become 0x30 0x05 0x30 0x07.
                        System.Collections.Generic.List<global::System.Int32> repeated_4 = (Msg_LC_SyncCombatData_).m_Fashions;if(repeated_4 != null) {
                    System.Collections.Generic.List<global::System.Int32>.Enumerator en_4 = repeated_4.GetEnumerator();
                    while(en_4.MoveNext()) {
                        global::System.Int32 nested_4 = en_4.Current;
                    // Header byte (6 << 3) | 0 = 0x30; a negative value would take ten bytes after
                    // it.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer_);
                    global::ProtoBuf.ProtoWriter.WriteInt32((nested_4), writer_);
                    } // while.
                }
                        
            
        // Extension data from a previous read goes after all six lists.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((Msg_LC_SyncCombatData_), writer_);
    }

    /// <summary>
    /// Reads combat data back. Fields 1 to 5 are read element by element with nested readers. Field
    /// 6 accepts both unpacked and packed int32 encodings.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncCombatData _InitSyncCombatData(global::SyleDor.Msg_LC_SyncCombatData object_, global::ProtoBuf.ProtoReader reader_)
    {
        int fieldNumber;
        while((fieldNumber = reader_.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber) {
                case 1:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncCombatData();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    System.Collections.Generic.List<global::SyleDor.LegacyDataMsg> v1 = (object_).m_Legacys;
                    if(v1 == default(System.Collections.Generic.List<global::SyleDor.LegacyDataMsg>)) {
                        v1 = new System.Collections.Generic.List<global::SyleDor.LegacyDataMsg>();
                    }
                    
                    
                    int num = reader_.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // Legacy entries are decoded by DeserializeLegacyDataMsg with null, giving
                        // one new object per element.
                        global::SyleDor.LegacyDataMsg item_ = DeserializeLegacyDataMsg(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader_);
                        v1.Add(item_);
                    } while(reader_.TryReadFieldHeader(num));
                    continue;
                }
                
                case 2:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncCombatData();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    System.Collections.Generic.List<global::SyleDor.SkillDataInfo> v2 = (object_).m_Skills;
                    if(v2 == default(System.Collections.Generic.List<global::SyleDor.SkillDataInfo>)) {
                        v2 = new System.Collections.Generic.List<global::SyleDor.SkillDataInfo>();
                    }
                    
                    
                    int num_0 = reader_.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // Skill entries are decoded by Merge23Method, the reading side paired with
                        // the writer's field-2 helper.
                        global::SyleDor.SkillDataInfo item_0 = Merge23Method(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_0, reader_);
                        v2.Add(item_0);
                    } while(reader_.TryReadFieldHeader(num_0));
                    continue;
                }
                
                case 3:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncCombatData();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    System.Collections.Generic.List<global::SyleDor.XSoulDataMsg> v3 = (object_).m_XSouls;
                    if(v3 == default(System.Collections.Generic.List<global::SyleDor.XSoulDataMsg>)) {
                        v3 = new System.Collections.Generic.List<global::SyleDor.XSoulDataMsg>();
                    }
                    
                    
                    int num_1 = reader_.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // XSoul entries are decoded within the bounds StartSubItem set from the
                        // length prefix.
                        global::SyleDor.XSoulDataMsg item_1 = DeserializeLengthPrefixedXSoulDataMsg(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_1, reader_);
                        v3.Add(item_1);
                    } while(reader_.TryReadFieldHeader(num_1));
                    continue;
                }
                
                case 4:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncCombatData();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    System.Collections.Generic.List<global::SyleDor.ItemDataMsg> v4 = (object_).m_Equipments;
                    if(v4 == default(System.Collections.Generic.List<global::SyleDor.ItemDataMsg>)) {
                        v4 = new System.Collections.Generic.List<global::SyleDor.ItemDataMsg>();
                    }
                    
                    
                    int num_2 = reader_.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_2 = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // Equipment entries use the same ReadItemDataMsg helper as the bag and
                        // sweep readers.
                        global::SyleDor.ItemDataMsg item_2 = ReadItemDataMsg(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_2, reader_);
                        v4.Add(item_2);
                    } while(reader_.TryReadFieldHeader(num_2));
                    continue;
                }
                
                case 5:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncCombatData();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    System.Collections.Generic.List<global::SyleDor.SelectedPartnerDataMsg> v5 = (object_).m_PartnerDatas;
                    if(v5 == default(System.Collections.Generic.List<global::SyleDor.SelectedPartnerDataMsg>)) {
                        v5 = new System.Collections.Generic.List<global::SyleDor.SelectedPartnerDataMsg>();
                    }
                    
                    
                    int num_3 = reader_.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_3 = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // Partner entries for field 5 are decoded by Merge18Method.
                        global::SyleDor.SelectedPartnerDataMsg item_3 = Merge18Method(null, reader_);
                        ProtoBuf.ProtoReader.EndSubItem(token_3, reader_);
                        v5.Add(item_3);
                    } while(reader_.TryReadFieldHeader(num_3));
                    continue;
                }
                
                case 6:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncCombatData();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // Uses the member list, or a fresh one if it is null, to gather the decoded
                    // fashion values.
                    System.Collections.Generic.List<global::System.Int32> v6 = (object_).m_Fashions;
                    if(v6 == default(System.Collections.Generic.List<global::System.Int32>)) {
                        v6 = new System.Collections.Generic.List<global::System.Int32>();
                    }
                    
                    
                    // A non-String wire type means unpacked values, one varint per header, as this
                    // class's own writer produces. A String wire type means a packed block. For
                    // example, 0x32 0x02 0x05 0x07 carries 5 and 7 under one header.
                    if(reader_.WireType != ProtoBuf.WireType.String) {
                        int num_4 = reader_.FieldNumber;
                        do {
                            // Reads one varint per field-6 header and continues while the next
                            // header is again field 6.
                            v6.Add(reader_.ReadInt32());
                        } while(reader_.TryReadFieldHeader(num_4));
                    }
                    else {
                        // For a packed block, StartSubItem reads its byte length and bounds the
                        // reads below to it.
                        global::ProtoBuf.SubItemToken token_4 = global::ProtoBuf.ProtoReader.StartSubItem(reader_);
                        // HasSubValue returns true while bytes remain in the packed block, so a
                        // zero-length block adds no values.
                        while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader_)) {
                            v6.Add(reader_.ReadInt32());
                        } // while.
                        // Closes the packed block and restores the outer message's limit before
                        // the next header is read.
                        global::ProtoBuf.ProtoReader.EndSubItem(token_4, reader_);
                    }
                    continue;
                }
                
                default:
                {
                    if((object_) == null) {
                        object_ = new global::SyleDor.Msg_LC_SyncCombatData();
                        global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
                    }

                    // Unknown field numbers are kept as extension data rather than skipped.
                    reader_.AppendExtensionData(object_);
                    continue;
                }
            } // switch.
        }
        
        // With no fields present, an empty registered instance is returned.
        if((object_) == null) {
            object_ = new global::SyleDor.Msg_LC_SyncCombatData();
            global::ProtoBuf.ProtoReader.NoteObject(object_, reader_);
        }

        return object_;
    }

    /// <summary>
    /// Writes the corps battle sync. The scalar fields 1 to 9 and the 64-bit field 13 are always
    /// written, even when zero or false. Three repeated message fields, 10 to 12, come between
    /// them. Field 14, a string, is written only when non-null.
    /// </summary>
    private static void _WriteSyncCorpsBattleInfo(global::SyleDor.Msg_LC_SyncCorpsBattleInfo object_, global::ProtoBuf.ProtoWriter writer_)
    {
        if(object_.GetType() != typeof(global::SyleDor.Msg_LC_SyncCorpsBattleInfo)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncCorpsBattleInfo), object_.GetType());
        }

        global::SyleDor.Msg_LC_SyncCorpsBattleInfo Msg_LC_SyncCorpsBattleInfo_ = object_;global::System.Int32 v1 = default(global::System.Int32);
        // BattleState goes out unconditionally as field 1, header 0x08.
        v1 = (Msg_LC_SyncCorpsBattleInfo_).BattleState;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v1, writer_);
        global::System.Int32 v2 = default(global::System.Int32);
        v2 = (Msg_LC_SyncCorpsBattleInfo_).UserState;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v2, writer_);
        global::System.Boolean v3 = default(global::System.Boolean);
        v3 = (Msg_LC_SyncCorpsBattleInfo_).IsSignedUp;
        // The bool is written as a one-byte varint under header 0x18: true is 0x01 and false is
        // 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteBoolean(v3, writer_);
        global::System.Single v4 = default(global::System.Single);
        v4 = (Msg_LC_SyncCorpsBattleInfo_).HpPercent;
        // HpPercent uses the Fixed32 wire type: header (4 << 3) | 5 = 0x25 followed by exactly
        // four bytes of the IEEE single value, whatever the number.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer_);
        global::ProtoBuf.ProtoWriter.WriteSingle(v4, writer_);
        global::System.Int32 v5 = default(global::System.Int32);
        v5 = (Msg_LC_SyncCorpsBattleInfo_).Life;
        // Life through BlackTotalLife (fields 5 to 9) are all int32 varints and all written even
        // when zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v5, writer_);
        global::System.Int32 v6 = default(global::System.Int32);
        v6 = (Msg_LC_SyncCorpsBattleInfo_).Camp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v6, writer_);
        global::System.Int32 v7 = default(global::System.Int32);
        v7 = (Msg_LC_SyncCorpsBattleInfo_).BattleResult;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v7, writer_);
        global::System.Int32 v8 = default(global::System.Int32);
        v8 = (Msg_LC_SyncCorpsBattleInfo_).WhiteTotalLife;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v8, writer_);
        global::System.Int32 v9 = default(global::System.Int32);
        v9 = (Msg_LC_SyncCorpsBattleInfo_).BlackTotalLife;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt32(v9, writer_);
        // FightInfo entries are field 10, header (10 << 3) | 2 = 0x52. Each is written by
        // WriteCorpsFightInfo inside its own length-prefixed block. A null list writes none.
        System.Collections.Generic.List<global::SyleDor.Msg_CorpsFightInfo> repeated_ = (Msg_LC_SyncCorpsBattleInfo_).FightInfo;if(repeated_ != null) {
                    System.Collections.Generic.List<global::SyleDor.Msg_CorpsFightInfo>.Enumerator en_ = repeated_.GetEnumerator();
                    while(en_.MoveNext()) {
                        global::SyleDor.Msg_CorpsFightInfo nested_ = en_.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(nested_, writer_);
                    WriteCorpsFightInfo(nested_, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_, writer_);
                    } // while.
                }
                        // WhiteKillInfo (field 11) and BlackKillInfo (field 12) share the
                        // Msg_CorpsKillInfo type and WriteCorpsKillInfo. Only the field number
                        // separates the two sides on the wire.
                        System.Collections.Generic.List<global::SyleDor.Msg_CorpsKillInfo> repeated_0 = (Msg_LC_SyncCorpsBattleInfo_).WhiteKillInfo;if(repeated_0 != null) {
                    System.Collections.Generic.List<global::SyleDor.Msg_CorpsKillInfo>.Enumerator en_0 = repeated_0.GetEnumerator();
                    while(en_0.MoveNext()) {
                        global::SyleDor.Msg_CorpsKillInfo nested_0 = en_0.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoWriter.StartSubItem(nested_0, writer_);
                    WriteCorpsKillInfo(nested_0, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_0, writer_);
                    } // while.
                }
                        System.Collections.Generic.List<global::SyleDor.Msg_CorpsKillInfo> repeated_1 = (Msg_LC_SyncCorpsBattleInfo_).BlackKillInfo;if(repeated_1 != null) {
                    System.Collections.Generic.List<global::SyleDor.Msg_CorpsKillInfo>.Enumerator en_1 = repeated_1.GetEnumerator();
                    while(en_1.MoveNext()) {
                        global::SyleDor.Msg_CorpsKillInfo nested_1 = en_1.Current;
                    // Header (12 << 3) | 2 = 0x62 for each black-side kill entry.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer_);
                    ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(nested_1, writer_);
                    WriteCorpsKillInfo(nested_1, writer_);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer_);
                    } // while.
                }
                
        global::System.Int64 v10 = default(global::System.Int64);
        v10 = (Msg_LC_SyncCorpsBattleInfo_).WaitMatchTime;
        // WaitMatchTime is written as a 64-bit varint under header 0x68; a value of 300 takes two
        // bytes, 0xAC 0x02.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer_);
        global::ProtoBuf.ProtoWriter.WriteInt64(v10, writer_);
        global::System.String v11 = (Msg_LC_SyncCorpsBattleInfo_).NowTime;
        // A null NowTime writes nothing for field 14. Any non-null string is written under header
        // (14 << 3) | 2 = 0x72, followed by its UTF-8 length and bytes.
        if(v11 != default(global::System.String)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer_);
            global::ProtoBuf.ProtoWriter.WriteString(v11, writer_);
        } // if.
                
            
        // Unknown fields kept from an earlier read are appended after field 14.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((Msg_LC_SyncCorpsBattleInfo_), writer_);
    }
}
