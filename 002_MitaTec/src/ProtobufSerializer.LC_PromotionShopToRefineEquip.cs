/*
 * Writes and reads several SyleDor server-to-client message types in the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader, as part of the ProtobufSerializer type model.
 * Each Serialize overload rejects subclasses, writes its fields as header-plus-value pairs in
 * ascending field-number order, and ends by writing back any unknown fields kept from an earlier
 * read. Each TryDeserializeObject overload loops over field headers until the reader reports the
 * end of the message or sub-item. It creates the instance on the first field if none was passed,
 * and otherwise merges values into the one it was given. Nested messages are framed with
 * StartSubItem/EndSubItem token pairs and handed to per-type helpers such as WriteItemDataMsg and
 * ReadItemDataMsg.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

    public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes the seven refresh-exchange fields as varints under field numbers 1 to 7, and none
        /// is skipped when zero. An all-default message is therefore not empty on the wire: seven
        /// one-byte headers each followed by a one-byte zero, fourteen bytes before any extension
        /// data.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_RefreshExchangeResult instance, global::ProtoBuf.ProtoWriter dest)
        {
            // If the runtime type is a subclass, ThrowUnexpectedSubtype throws before anything
            // reaches dest, so no partial message is written for it.
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_RefreshExchangeResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RefreshExchangeResult), instance.GetType());
            {
                int num = instance.m_RequestRefreshResult;
                // Scalars go out as varints. A small non-negative value such as 5 takes one byte,
                // while a negative int such as -1 is sign-extended and takes ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                int num = instance.m_RefreshNum;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                int num = instance.m_ExchangeShopConfigId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                bool val = instance.m_IsInitiative;
                // The bool is written as varint 1 or 0, and like the ints around it, it is written
                // even when false.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            } {
                int num = instance.m_RefreshCost;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                int num = instance.m_Gold;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                int num = instance.m_GoldCash;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            // Unknown fields that AppendExtensionData captured during a read are written last.
            // Fields this code does not map therefore survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Writes the single GmResultEnum field through an explicit switch rather than casting the
        /// enum to int. The wire values stay fixed at 1 and 2 whatever the enum's underlying
        /// numbers are.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_PublishNotice instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_PublishNotice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_PublishNotice), instance.GetType());
            {
                global::SyleDor.GmResultEnum val = instance.m_Result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // Any value other than Success or Failed, for example one cast from an arbitrary
                // int, reaches the default branch. ThrowEnumException then throws after the field
                // header has already been written to dest.
                switch (val)
                {
                    case global::SyleDor.GmResultEnum.Success: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                    case global::SyleDor.GmResultEnum.Failed: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                    default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a PublishNotice, merging into instance when one is passed. The result is never
        /// null, because an instance is created on the first field seen or, for an empty message,
        /// after the loop.
        /// </summary>
        private static global::SyleDor.Msg_LC_PublishNotice TryDeserializeObject(global::SyleDor.Msg_LC_PublishNotice instance, global::ProtoBuf.ProtoReader source)
        {
            // Holds the decoded enum. It is copied to m_Result only when field 1 is present, so an
            // absent field leaves m_Result as it was.
            global::SyleDor.GmResultEnum tmp_m_Result = default(global::SyleDor.GmResultEnum);
            int num;
            // ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends
            // the loop. Fields may arrive in any order, and a repeated scalar field overwrites the
            // value read before it.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    // The object is built lazily and registered with the reader through NoteObject
                    // straight after construction, before any field is assigned to it.
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PublishNotice(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // num is reused: it held the field number and now holds the raw wire value.
                    // This is harmless because the loop condition reassigns it before the next
                    // switch.
                    num = source.ReadInt32();
                    // Wire value 1 maps to Success and 2 to Failed. A value such as 3 makes
                    // ThrowEnumException throw instead of storing an undefined enum value.
                    switch (num)
                    {
                        case 1: tmp_m_Result = global::SyleDor.GmResultEnum.Success; break;
                        case 2: tmp_m_Result = global::SyleDor.GmResultEnum.Failed; break;
                        default:
                        source.ThrowEnumException(typeof(global::SyleDor.GmResultEnum), num);
                        break;
                    }
                    instance.m_Result = tmp_m_Result;
                    break;
                    default:
                    // An unrecognized field number is not discarded: AppendExtensionData keeps its
                    // raw bytes on the instance, and the matching Serialize overload writes them
                    // back out.
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PublishNotice(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            // Reached with a null instance only when the stream held no fields at all. An empty
            // payload therefore still yields a fresh default object rather than null.
            if (instance == null) { instance = new global::SyleDor.Msg_LC_PublishNotice(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Writes m_DateTime as a length-delimited string under field 1. A null string writes
        /// nothing, while an empty string writes a header and a zero length.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_PromotionShopChanged instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_PromotionShopChanged)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_PromotionShopChanged), instance.GetType());
            {
                string val = instance.m_DateTime;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        private static global::SyleDor.Msg_LC_PromotionShopChanged TryDeserializeObject(global::SyleDor.Msg_LC_PromotionShopChanged instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PromotionShopChanged(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    string tmp_m_DateTime = source.ReadString();
                    // A null from ReadString leaves the existing m_DateTime untouched. Otherwise
                    // the last occurrence of field 1 in the stream wins.
                    if (tmp_m_DateTime != null) instance.m_DateTime = tmp_m_DateTime;
                    break;
                    default:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PromotionShopChanged(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null) { instance = new global::SyleDor.Msg_LC_PromotionShopChanged(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Writes the queue count as field 1. It is present even when zero, so a reader always
        /// receives an explicit value.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_QueueingCountResult instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_QueueingCountResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_QueueingCountResult), instance.GetType());
            {
                int num = instance.m_QueueingCount;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        private static global::SyleDor.Msg_LC_QueueingCountResult TryDeserializeObject(global::SyleDor.Msg_LC_QueueingCountResult instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueueingCountResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // ReadInt32 decodes the varint back to a signed 32-bit value, so a negative
                    // count written in its ten-byte form comes back as the same number.
                    num = source.ReadInt32();
                    instance.m_QueueingCount = num;
                    break;
                    default:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueueingCountResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null) { instance = new global::SyleDor.Msg_LC_QueueingCountResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Writes result code, partner id, item guid and the equip-state flags. The flags go out
        /// unpacked, with one header per element under field 4.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_PartnerEquipResult instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_PartnerEquipResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_PartnerEquipResult), instance.GetType());
            {
                int num = instance.m_ResultCode;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                int num = instance.m_PartnerId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                // The guid is a ulong written as an unsigned varint. Any value up to 2^64-1 fits
                // in at most ten bytes with no sign handling.
                ulong num = instance.m_ItemGuid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(num, dest);
            } {
                // A null list writes nothing, and an empty one writes nothing either, so on the
                // wire the two cases look the same.
                global::System.Collections.Generic.List<bool> list = instance.m_PartnerEquipState;
                if (list != null)
                {
                    global::System.Collections.Generic.List<bool> list1 = list;
                    // For flags true, false, true this loop emits three header-plus-value pairs,
                    // six bytes in all. A packed encoding would take five: one header, one length
                    // byte and three values.
                    foreach (bool item in list1)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteBoolean(item, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        private static global::SyleDor.Msg_LC_PartnerEquipResult TryDeserializeObject(global::SyleDor.Msg_LC_PartnerEquipResult instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PartnerEquipResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.m_ResultCode = num;
                    break;
                    case 2:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PartnerEquipResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.m_PartnerId = num;
                    break;
                    case 3:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PartnerEquipResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    ulong tmp_m_ItemGuid = source.ReadUInt64();
                    instance.m_ItemGuid = tmp_m_ItemGuid;
                    break;
                    case 4:
                    // Field 4 is accepted in both encodings. Packed flags from a sender are read
                    // as well as the unpacked form that Serialize writes.
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PartnerEquipResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    {
                        // When the instance already holds a list, new flags are appended to that
                        // list instead of replacing it, so merging keeps the earlier entries.
                        global::System.Collections.Generic.List<bool> list = instance.m_PartnerEquipState;
                        if (list == null) list = new global::System.Collections.Generic.List<bool>();
                        // Wire type String here means a packed block: one length prefix followed
                        // by back-to-back varints, read until HasSubValue reaches the block's end.
                        // EndSubItem must receive the token from StartSubItem to restore the outer
                        // read limit.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                list.Add(source.ReadBoolean());
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            // Unpacked form: the outer loop already consumed the first header, so
                            // the do-while reads a value before checking. The field number is kept
                            // so TryReadFieldHeader can take further field-4 headers in a row, and
                            // a header for another field ends the loop so the outer loop can
                            // handle it.
                            num = source.FieldNumber;
                            do
                                list.Add(source.ReadBoolean());
                            while (source.TryReadFieldHeader(num));
                        }
                    }
                    break;
                    default:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_PartnerEquipResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null) { instance = new global::SyleDor.Msg_LC_PartnerEquipResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Writes result code and equip position as varints, then two repeated nested-message
        /// fields: Refine under field 3 and Items under field 4.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_RefineEquip instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_RefineEquip)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RefineEquip), instance.GetType());
            {
                int num = instance.ResultCode;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                int num = instance.EquipPos;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                global::System.Collections.Generic.List<global::SyleDor.RefineDataMsg> list = instance.Refine;
                if (list != null)
                {
                    global::System.Collections.Generic.List<global::SyleDor.RefineDataMsg> list1 = list;
                    foreach (global::SyleDor.RefineDataMsg item in list1)
                    {
                        // Each refine entry gets its own header with wire type String.
                        // StartSubItem and EndSubItem frame the body written by
                        // RefineDataMsgSerialize17Method with its length, so the two calls must
                        // stay paired around it.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        RefineDataMsgSerialize17Method(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            } {
                global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg> list = instance.Items;
                if (list != null)
                {
                    global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg> list1 = list;
                    foreach (global::SyleDor.ItemDataMsg item in list1)
                    {
                        // Items entries are framed the same way, with WriteItemDataMsg writing
                        // each body between the paired sub-item calls.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteItemDataMsg(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a RefineEquip, merging into the given instance when there is one. Both repeated
        /// fields collect items through do-while loops keyed on their field number.
        /// </summary>
        private static global::SyleDor.Msg_LC_RefineEquip TryDeserializeObject(global::SyleDor.Msg_LC_RefineEquip instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RefineEquip(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.ResultCode = num;
                    break;
                    case 2:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RefineEquip(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.EquipPos = num;
                    break;
                    case 3:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RefineEquip(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    {
                        global::System.Collections.Generic.List<global::SyleDor.RefineDataMsg> list = instance.Refine;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SyleDor.RefineDataMsg>();
                        // The current field number is saved so the do-while can keep taking
                        // consecutive field-3 entries. If field-3 runs are split by other fields,
                        // for example 3, 4, 3, this case is entered once per run and each run
                        // appends.
                        num = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element starts from default(RefineDataMsg), so Merge17Method
                            // builds a new object inside the sub-item's limit rather than merging
                            // into an existing element. EndSubItem then restores the outer limit
                            // before the item is added.
                            global::SyleDor.RefineDataMsg item = Merge17Method(default(global::SyleDor.RefineDataMsg), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                    case 4:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RefineEquip(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    {
                        global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg> list = instance.Items;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg>();
                        num = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Item entries follow the same pattern, with ReadItemDataMsg building
                            // each element from its default inside the framed sub-item.
                            global::SyleDor.ItemDataMsg item = ReadItemDataMsg(default(global::SyleDor.ItemDataMsg), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                    default:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RefineEquip(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null) { instance = new global::SyleDor.Msg_LC_RefineEquip(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// m_Count and m_List are written independently, and nothing here keeps the count equal to
        /// the list length. A count of 5 with three entries is written and read back as exactly
        /// that.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_QueryCorpsByName instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_QueryCorpsByName)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_QueryCorpsByName), instance.GetType());
            {
                int num = instance.m_Count;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                global::System.Collections.Generic.List<global::SyleDor.Msg_LC_SyncCorpsInfo> list = instance.m_List;
                if (list != null)
                {
                    global::System.Collections.Generic.List<global::SyleDor.Msg_LC_SyncCorpsInfo> list1 = list;
                    foreach (global::SyleDor.Msg_LC_SyncCorpsInfo item in list1)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        // Each corps entry is written as its own length-delimited sub-message
                        // under field 2, with WriteSyncCorpsInfo producing the body between the
                        // paired calls.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteSyncCorpsInfo(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        private static global::SyleDor.Msg_LC_QueryCorpsByName TryDeserializeObject(global::SyleDor.Msg_LC_QueryCorpsByName instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryCorpsByName(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.m_Count = num;
                    break;
                    case 2:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryCorpsByName(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    {
                        global::System.Collections.Generic.List<global::SyleDor.Msg_LC_SyncCorpsInfo> list = instance.m_List;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SyleDor.Msg_LC_SyncCorpsInfo>();
                        // Consecutive field-2 headers are consumed by TryReadFieldHeader. Each
                        // entry is read from default by ReadSyncCorpsInfo within its sub-item
                        // before being appended.
                        num = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::SyleDor.Msg_LC_SyncCorpsInfo item = ReadSyncCorpsInfo(default(global::SyleDor.Msg_LC_SyncCorpsInfo), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                    default:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryCorpsByName(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryCorpsByName(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Result and IsFull are always written, but LeftFightCount, QueryCount and BuyFightCount
        /// are skipped when they are zero. MatchGroup entries follow as nested messages under field
        /// 6.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_QueryTDMatchGroupResult instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_QueryTDMatchGroupResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_QueryTDMatchGroupResult), instance.GetType());
            {
                int num = instance.Result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            } {
                bool val = instance.IsFull;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            } {
                int num = instance.LeftFightCount;
                // Skipping a zero saves two bytes per field. On reading, an absent field leaves
                // whatever the instance already holds, so merging into an object whose
                // LeftFightCount is 3 keeps 3 even though the sender had 0.
                if (num != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                }
            } {
                int num = instance.QueryCount;
                if (num != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                }
            } {
                int num = instance.BuyFightCount;
                if (num != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                }
            } {
                global::System.Collections.Generic.List<global::SyleDor.TDMatchInfoMsg> list = instance.MatchGroup;
                if (list != null)
                {
                    global::System.Collections.Generic.List<global::SyleDor.TDMatchInfoMsg> list1 = list;
                    foreach (global::SyleDor.TDMatchInfoMsg item in list1)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                        // Each match-group entry is framed as a length-delimited sub-message, with
                        // SerializeLengthPrefixedTDMatchInfoMsg writing its body between the
                        // paired calls.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        SerializeLengthPrefixedTDMatchInfoMsg(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the match-group result. Fields 3 to 5 are assigned only when present on the wire,
        /// which matches the zero-skipping in Serialize.
        /// </summary>
        private static global::SyleDor.Msg_LC_QueryTDMatchGroupResult TryDeserializeObject(global::SyleDor.Msg_LC_QueryTDMatchGroupResult instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.Result = num;
                    break;
                    case 2:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // ReadBoolean decodes the varint written for IsFull, and the value is stored
                    // whether it is true or false.
                    bool tmp_IsFull = source.ReadBoolean();
                    instance.IsFull = tmp_IsFull;
                    break;
                    case 3:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.LeftFightCount = num;
                    break;
                    case 4:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.QueryCount = num;
                    break;
                    case 5:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    num = source.ReadInt32();
                    instance.BuyFightCount = num;
                    break;
                    case 6:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    {
                        global::System.Collections.Generic.List<global::SyleDor.TDMatchInfoMsg> list = instance.MatchGroup;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SyleDor.TDMatchInfoMsg>();
                        // Field 6 entries are read one per sub-item until a header with another
                        // field number appears. Each entry is built from default by
                        // DeserializeLengthPrefixedTDMatchInfoMsg.
                        num = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::SyleDor.TDMatchInfoMsg item = DeserializeLengthPrefixedTDMatchInfoMsg(default(global::SyleDor.TDMatchInfoMsg), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                    default:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryTDMatchGroupResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// Only field 1 exists, and each friend entry goes out as its own length-delimited
        /// sub-message. A null or empty list yields a message holding nothing but any stored
        /// unknown fields.
        /// </summary>
        private static void Serialize(global::SyleDor.Msg_LC_QueryFriendInfoResult instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SyleDor.Msg_LC_QueryFriendInfoResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_QueryFriendInfoResult), instance.GetType());
            {
                global::System.Collections.Generic.List<global::SyleDor.FriendInfoForMsg> list = instance.m_Friends;
                if (list != null)
                {
                    global::System.Collections.Generic.List<global::SyleDor.FriendInfoForMsg> list1 = list;
                    foreach (global::SyleDor.FriendInfoForMsg item in list1)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteFriendInfoForMsg(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        private static global::SyleDor.Msg_LC_QueryFriendInfoResult TryDeserializeObject(global::SyleDor.Msg_LC_QueryFriendInfoResult instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryFriendInfoResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    {
                        global::System.Collections.Generic.List<global::SyleDor.FriendInfoForMsg> list = instance.m_Friends;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SyleDor.FriendInfoForMsg>();
                        // The field number is kept so consecutive friend entries are read in one
                        // pass. Each entry is built from default by ReadFriendInfoForMsg and
                        // closed with EndSubItem before it is appended.
                        num = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::SyleDor.FriendInfoForMsg item = ReadFriendInfoForMsg(default(global::SyleDor.FriendInfoForMsg), source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                    }
                    break;
                    default:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryFriendInfoResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            // A payload with no fields still produces a fresh instance, so callers receive an
            // object with no friend entries rather than null.
            if (instance == null) { instance = new global::SyleDor.Msg_LC_QueryFriendInfoResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }

    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
