/*
 * Reads and writes protocol buffer wire data for several SyleDor message types through
 * protobuf-net's ProtoReader and ProtoWriter, as part of a TypeModel subclass. Each write method
 * first rejects any runtime subtype, then emits fields in ascending field-number order, skipping
 * null strings and null lists, and finally re-emits any unknown fields kept on the object. Each
 * read method loops over field headers until the reader reports none and dispatches on the field
 * number. It creates the target object on the first field, registers it with NoteObject, and
 * routes unrecognised numbers into the object's extension data. The promotion shop writer and
 * reader call the promotion item pair for nested items, wrapping each in a length-delimited
 * sub-item, so both sides must agree on field numbers. Read methods never return null, because an
 * empty message still yields a new object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable 1591, 0612, 3021
public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Decodes a Position by merging wire fields into instance: field 1 sets x and field 2 sets z,
    /// each read with ReadSingle, and any other number is kept as extension data instead of being
    /// set on a member. A caller can pass an existing Position to overlay values, and a repeated
    /// field overwrites the earlier value. For example, a stream holding field 2 = 1.5 and then
    /// field 1 = -3 yields x = -3 and z = 1.5, whatever order the fields arrive in.
    /// </summary>
    private static SyleDor.Position Merge10Method(SyleDor.Position instance, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Positive values are field numbers in the order they appear on the wire, which need
        // not be ascending.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The nested if/else chain works like a switch on the field number: the outer test
            // picks field 1, the next picks field 2, and the innermost else catches every other
            // number.
            if ((num != 1))
            {
                if ((num != 2))
                {
                    // The object is created only when the first field arrives, so a null instance
                    // passed in stays null until something is read. NoteObject registers the new
                    // object with the reader right after construction, before any of its fields
                    // are filled.
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.Position(), source);
                    }
                    // Unknown fields are copied into the object's extension storage so that
                    // AppendExtensionData in a writer can emit them again. The instance therefore
                    // has to exist before this call.
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.Position(), source);
                    }
                    Single value2 = source.ReadSingle();
                    instance.z = value2;
                }
            }
            else
            {
                if ((instance == null))
                {
                    ProtoReader.NoteObject(instance = new SyleDor.Position(), source);
                }
                // ReadSingle reads the wire value as a 32-bit float. x and z are not
                // range-checked, so a NaN or infinity from the stream is stored as it is.
                Single value = source.ReadSingle();
                instance.x = value;
            }
        }
        // Reached when the stream held no fields at all, for example a zero-length sub-item. A
        // default Position is still created and noted, so callers never receive null.
        if ((instance == null))
        {
            ProtoReader.NoteObject(instance = new SyleDor.Position(), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Writes a PromotionItemMsg as fields 1 to 13 in ascending order. Int32 fields are always
    /// written, even when zero, so a zero DayLimit still costs two bytes (a header byte and a zero
    /// byte). String fields are skipped when null. Merge12Method reads the same numbers, and
    /// PromotionShopMsgSerialize13Method calls this method inside a sub-item for each nested item.
    /// </summary>
    private static void PromotionItemMsgSerialize12Method(SyleDor.PromotionItemMsg instance, ProtoWriter dest)
    {
        // Compares the exact runtime type, so any derived class fails here before this method
        // writes a byte to dest.
        if (((Object)instance.GetType() != (Object)typeof(SyleDor.PromotionItemMsg)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.PromotionItemMsg), instance.GetType());
        }
        Int32 id = instance.Id;
        // Int32 values use plain varint encoding. Id 5 is written as header 0x08 followed by 0x05,
        // while any negative value is sign-extended to a ten-byte varint.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(id, dest);
        // Repeated values are written unpacked, with one header per element, so ItemIds [7, 9]
        // becomes header, 7, header, 9. A null list and an empty list both write nothing, so a
        // reader cannot tell them apart.
        List<Int32> itemIds = instance.ItemIds;
        if ((itemIds != null))
        {
            foreach (Int32 value in itemIds)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        // A null string is left out. An empty string is still written as a header plus a zero
        // length, so null and empty stay distinguishable on the wire.
        String itemName = instance.ItemName;
        if ((itemName != null))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(itemName, dest);
        }
        String icon = instance.Icon;
        if ((icon != null))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(icon, dest);
        }
        Int32 dayLimit = instance.DayLimit;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(dayLimit, dest);
        Int32 totalLimit = instance.TotalLimit;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(totalLimit, dest);
        Int32 price = instance.Price;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(price, dest);
        Int32 disCount = instance.DisCount;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(disCount, dest);
        // Field 9 uses the same unpacked, per-element layout as field 2. Each list is written from
        // its own contents, and nothing here keeps ItemIds and ItemsNum the same length.
        List<Int32> itemsNum = instance.ItemsNum;
        if ((itemsNum != null))
        {
            foreach (Int32 num2 in itemsNum)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }
        }
        Int32 levelLimit = instance.LevelLimit;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(levelLimit, dest);
        Int32 vipLimit = instance.VipLimit;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(vipLimit, dest);
        // OpenTime and CloseTime are written as raw strings with no format check, so whatever text
        // the object holds goes out unchanged.
        String openTime = instance.OpenTime;
        if ((openTime != null))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            ProtoWriter.WriteString(openTime, dest);
        }
        String closeTime = instance.CloseTime;
        if ((closeTime != null))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            ProtoWriter.WriteString(closeTime, dest);
        }
        // Re-emits fields this type does not map, which AppendExtensionData captured during a
        // read, after all known fields. A message that is read and written again keeps its unknown
        // fields, but they move to the end.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a PromotionItemMsg by sending each field number through a nested chain of
    /// comparisons: the outermost test handles 1, the deepest else handles 13, and anything beyond
    /// goes to extension data. Scalar fields overwrite on each occurrence, and string fields are
    /// assigned only when the value read is non-null. The repeated fields 2 and 9 accept both
    /// packed and unpacked encodings.
    /// </summary>
    private static SyleDor.PromotionItemMsg Merge12Method(SyleDor.PromotionItemMsg instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((num != 5))
                            {
                                if ((num != 6))
                                {
                                    if ((num != 7))
                                    {
                                        if ((num != 8))
                                        {
                                            if ((num != 9))
                                            {
                                                if ((num != 10))
                                                {
                                                    if ((num != 11))
                                                    {
                                                        if ((num != 12))
                                                        {
                                                            if ((num != 13))
                                                            {
                                                                // Any number outside 1 to 13 reaches this branch,
                                                                // for example a field 14 sent by a sender with a
                                                                // wider schema. It is kept for re-emission rather
                                                                // than dropped.
                                                                if ((instance == null))
                                                                {
                                                                    ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                                                }
                                                                source.AppendExtensionData(instance);
                                                            }
                                                            else
                                                            {
                                                                if ((instance == null))
                                                                {
                                                                    ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                                                }
                                                                // The null check guards the assignment, so CloseTime
                                                                // keeps its earlier value unless a string comes
                                                                // back.
                                                                String closeTime = source.ReadString();
                                                                if ((closeTime != null))
                                                                {
                                                                    instance.CloseTime = closeTime;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if ((instance == null))
                                                            {
                                                                ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                                            }
                                                            String openTime = source.ReadString();
                                                            if ((openTime != null))
                                                            {
                                                                instance.OpenTime = openTime;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((instance == null))
                                                        {
                                                            ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                                        }
                                                        // Each scalar assignment replaces the current value,
                                                        // so if field 11 appears twice the later VipLimit
                                                        // wins.
                                                        Int32 value = source.ReadInt32();
                                                        instance.VipLimit = value;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((instance == null))
                                                    {
                                                        ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                                    }
                                                    Int32 value2 = source.ReadInt32();
                                                    instance.LevelLimit = value2;
                                                }
                                            }
                                            else
                                            {
                                                if ((instance == null))
                                                {
                                                    ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                                }
                                                // Values are appended, not replaced, so when merging
                                                // into an object that already has ItemsNum entries,
                                                // the new ones follow the old. A fresh local list is
                                                // used when the property is null.
                                                List<Int32> itemsNum = instance.ItemsNum;
                                                if ((itemsNum == null))
                                                {
                                                    itemsNum = new List<Int32>();
                                                }
                                                // A length-delimited wire type means the sender
                                                // packed all the values into one block. Otherwise
                                                // each value arrived as its own Variant field.
                                                if ((source.WireType == WireType.String))
                                                {
                                                    // StartSubItem limits reading to the packed block's
                                                    // length, and HasSubValue returns false at the end
                                                    // of that block. EndSubItem must follow to restore
                                                    // the outer limit and to check that the block was
                                                    // read to its end.
                                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                                                    {
                                                        itemsNum.Add(source.ReadInt32());
                                                    }
                                                    ProtoReader.EndSubItem(token, source);
                                                }
                                                else
                                                {
                                                    // In the unpacked case the current value is read
                                                    // first, and TryReadFieldHeader then consumes the
                                                    // next header only if it carries the same number.
                                                    // For wire fields 9, 9, 9, 10 the loop adds three
                                                    // values and stops, leaving field 10 for the outer
                                                    // loop.
                                                    int fieldNum = source.FieldNumber;
                                                    do
                                                    {
                                                        itemsNum.Add(source.ReadInt32());
                                                    }
                                                    while (source.TryReadFieldHeader(fieldNum));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if ((instance == null))
                                            {
                                                ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                            }
                                            Int32 value3 = source.ReadInt32();
                                            instance.DisCount = value3;
                                        }
                                    }
                                    else
                                    {
                                        if ((instance == null))
                                        {
                                            ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                        }
                                        Int32 value4 = source.ReadInt32();
                                        instance.Price = value4;
                                    }
                                }
                                else
                                {
                                    if ((instance == null))
                                    {
                                        ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                    }
                                    Int32 value5 = source.ReadInt32();
                                    instance.TotalLimit = value5;
                                }
                            }
                            else
                            {
                                if ((instance == null))
                                {
                                    ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                                }
                                Int32 value6 = source.ReadInt32();
                                instance.DayLimit = value6;
                            }
                        }
                        else
                        {
                            if ((instance == null))
                            {
                                ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                            }
                            String icon = source.ReadString();
                            if ((icon != null))
                            {
                                instance.Icon = icon;
                            }
                        }
                    }
                    else
                    {
                        if ((instance == null))
                        {
                            ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                        }
                        String itemName = source.ReadString();
                        if ((itemName != null))
                        {
                            instance.ItemName = itemName;
                        }
                    }
                }
                else
                {
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                    }
                    List<Int32> itemIds = instance.ItemIds;
                    if ((itemIds == null))
                    {
                        itemIds = new List<Int32>();
                    }
                    // Field 2 is decoded the same way as field 9 above and accepts both packed and
                    // unpacked forms. Entries in either form append in wire order, so [1, 2]
                    // packed followed by a lone 3 yields 1, 2, 3 after any existing entries.
                    if ((source.WireType == WireType.String))
                    {
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            itemIds.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token2, source);
                    }
                    else
                    {
                        int fieldNum2 = source.FieldNumber;
                        do
                        {
                            itemIds.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNum2));
                    }
                }
            }
            else
            {
                if ((instance == null))
                {
                    ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
                }
                Int32 value7 = source.ReadInt32();
                instance.Id = value7;
            }
        }
        // A message with no fields yields a new PromotionItemMsg with constructor defaults rather
        // than null. This matters when Merge13Method adds the result to its list.
        if ((instance == null))
        {
            ProtoReader.NoteObject(instance = new SyleDor.PromotionItemMsg(), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Writes a PromotionShopMsg as three always-written Int32 fields, three optional strings and
    /// three repeated nested-message fields, followed by Ad and any extension data. Each nested
    /// element is framed as a field header with wire type String, followed by a length-prefixed
    /// body from that element's own writer.
    /// </summary>
    private static void PromotionShopMsgSerialize13Method(SyleDor.PromotionShopMsg instance, ProtoWriter dest)
    {
        if (((Object)instance.GetType() != (Object)typeof(SyleDor.PromotionShopMsg)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.PromotionShopMsg), instance.GetType());
        }
        // Id, ShopVersion and SelfShopVersion are written even when zero, so every encoded shop
        // carries all three.
        Int32 id = instance.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(id, dest);
        Int32 shopVersion = instance.ShopVersion;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(shopVersion, dest);
        Int32 selfShopVersion = instance.SelfShopVersion;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(selfShopVersion, dest);
        String shopName = instance.ShopName;
        if ((shopName != null))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(shopName, dest);
        }
        String openTime = instance.OpenTime;
        if ((openTime != null))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(openTime, dest);
        }
        String closeTime = instance.CloseTime;
        if ((closeTime != null))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(closeTime, dest);
        }
        // Each item gets its own header, so a list of three items produces three separate field-7
        // entries. Merge13Method gathers them back into one list in the same order.
        List<SyleDor.PromotionItemMsg> items = instance.Items;
        if ((items != null))
        {
            foreach (SyleDor.PromotionItemMsg value in items)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // once the body size is known. The two calls must pair around exactly one body
                // write, and the tokens nest like brackets.
                SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                PromotionItemMsgSerialize12Method(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // TotalBuyedItems and DailyBuyedItems share the same element type and the same writer,
        // WriteBuyedItemMsg. Only the field number, 8 or 9, tells a reader which list an entry
        // belongs to.
        List<SyleDor.BuyedItemMsg> totalBuyedItems = instance.TotalBuyedItems;
        if ((totalBuyedItems != null))
        {
            foreach (SyleDor.BuyedItemMsg value3 in totalBuyedItems)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                SubItemToken token2 = ProtoWriter.StartSubItem(value3, dest);
                WriteBuyedItemMsg(value3, dest);
                ProtoWriter.EndSubItem(token2, dest);
            }
        }
        List<SyleDor.BuyedItemMsg> dailyBuyedItems = instance.DailyBuyedItems;
        if ((dailyBuyedItems != null))
        {
            foreach (SyleDor.BuyedItemMsg value5 in dailyBuyedItems)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(value5, dest);
                WriteBuyedItemMsg(value5, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
        }
        // Ad is written after the nested lists because fields go out in ascending number order,
        // not grouped by kind.
        String ad = instance.Ad;
        if ((ad != null))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            ProtoWriter.WriteString(ad, dest);
        }
        // Unknown fields captured on an earlier read are appended last, after field 10.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a PromotionShopMsg from fields 1 to 10. The repeated message fields 7, 8 and 9 read
    /// each element as its own sub-item and decode it from scratch by passing null to the element
    /// reader. Unlike the Int32 lists in Merge12Method there is no packed branch here, because
    /// protocol buffers never pack message fields.
    /// </summary>
    private static SyleDor.PromotionShopMsg Merge13Method(SyleDor.PromotionShopMsg instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((num != 4))
                        {
                            if ((num != 5))
                            {
                                if ((num != 6))
                                {
                                    if ((num != 7))
                                    {
                                        if ((num != 8))
                                        {
                                            if ((num != 9))
                                            {
                                                if ((num != 10))
                                                {
                                                    if ((instance == null))
                                                    {
                                                        ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                                                    }
                                                    source.AppendExtensionData(instance);
                                                }
                                                else
                                                {
                                                    if ((instance == null))
                                                    {
                                                        ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                                                    }
                                                    String ad = source.ReadString();
                                                    if ((ad != null))
                                                    {
                                                        instance.Ad = ad;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if ((instance == null))
                                                {
                                                    ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                                                }
                                                List<SyleDor.BuyedItemMsg> dailyBuyedItems = instance.DailyBuyedItems;
                                                if ((dailyBuyedItems == null))
                                                {
                                                    dailyBuyedItems = new List<SyleDor.BuyedItemMsg>();
                                                }
                                                // The outer loop has already read this field's
                                                // header. The do-while decodes one element per pass
                                                // and continues only while the next header is field
                                                // 9 again, so consecutive daily entries are read in
                                                // one run.
                                                int fieldNum = source.FieldNumber;
                                                do
                                                {
                                                    // Each element body is length-delimited.
                                                    // StartSubItem confines ReadBuyedItemMsg to that
                                                    // length, so the inner reader stops at the element's
                                                    // end instead of running into the next shop field.
                                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                                    SyleDor.BuyedItemMsg dailyItem = ReadBuyedItemMsg(null, source);
                                                    ProtoReader.EndSubItem(token, source);
                                                    dailyBuyedItems.Add(dailyItem);
                                                }
                                                while (source.TryReadFieldHeader(fieldNum));
                                            }
                                        }
                                        else
                                        {
                                            if ((instance == null))
                                            {
                                                ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                                            }
                                            // Total and daily lists decode the same way, and only
                                            // the field number routes an entry to one list or the
                                            // other.
                                            List<SyleDor.BuyedItemMsg> totalBuyedItems = instance.TotalBuyedItems;
                                            if ((totalBuyedItems == null))
                                            {
                                                totalBuyedItems = new List<SyleDor.BuyedItemMsg>();
                                            }
                                            int fieldNum2 = source.FieldNumber;
                                            do
                                            {
                                                SubItemToken token2 = ProtoReader.StartSubItem(source);
                                                SyleDor.BuyedItemMsg totalItem = ReadBuyedItemMsg(null, source);
                                                ProtoReader.EndSubItem(token2, source);
                                                totalBuyedItems.Add(totalItem);
                                            }
                                            while (source.TryReadFieldHeader(fieldNum2));
                                        }
                                    }
                                    else
                                    {
                                        if ((instance == null))
                                        {
                                            ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                                        }
                                        List<SyleDor.PromotionItemMsg> items = instance.Items;
                                        if ((items == null))
                                        {
                                            items = new List<SyleDor.PromotionItemMsg>();
                                        }
                                        // The do-while first reads the element whose header the
                                        // outer loop consumed, then keeps going while the next
                                        // header is also field 7.
                                        int fieldNum3 = source.FieldNumber;
                                        do
                                        {
                                            SubItemToken token3 = ProtoReader.StartSubItem(source);
                                            // Passing null makes Merge12Method create and note a
                                            // fresh item for each element, so nested items never
                                            // merge into one another or into items already in the
                                            // list.
                                            SyleDor.PromotionItemMsg item = Merge12Method(null, source);
                                            ProtoReader.EndSubItem(token3, source);
                                            // Merge12Method never returns null, so an empty item
                                            // body still adds a default PromotionItemMsg. Three
                                            // field-7 entries, one of them zero-length, give three
                                            // list entries.
                                            items.Add(item);
                                        }
                                        while (source.TryReadFieldHeader(fieldNum3));
                                    }
                                }
                                else
                                {
                                    if ((instance == null))
                                    {
                                        ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                                    }
                                    String closeTime = source.ReadString();
                                    if ((closeTime != null))
                                    {
                                        instance.CloseTime = closeTime;
                                    }
                                }
                            }
                            else
                            {
                                if ((instance == null))
                                {
                                    ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                                }
                                String openTime = source.ReadString();
                                if ((openTime != null))
                                {
                                    instance.OpenTime = openTime;
                                }
                            }
                        }
                        else
                        {
                            if ((instance == null))
                            {
                                ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                            }
                            String shopName = source.ReadString();
                            if ((shopName != null))
                            {
                                instance.ShopName = shopName;
                            }
                        }
                    }
                    else
                    {
                        if ((instance == null))
                        {
                            ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                        }
                        // ShopVersion and SelfShopVersion are plain Int32 reads, and nothing here
                        // compares or validates them.
                        Int32 value = source.ReadInt32();
                        instance.SelfShopVersion = value;
                    }
                }
                else
                {
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                    }
                    Int32 value2 = source.ReadInt32();
                    instance.ShopVersion = value2;
                }
            }
            else
            {
                if ((instance == null))
                {
                    ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
                }
                Int32 value3 = source.ReadInt32();
                instance.Id = value3;
            }
        }
        // A shop sent with no fields still comes back as a new object, never null.
        if ((instance == null))
        {
            ProtoReader.NoteObject(instance = new SyleDor.PromotionShopMsg(), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Writes Level as field 1 and Exp as field 2, both unconditionally, followed by extension
    /// data, and Merge17Method is its reader. A RefineDataMsg with Level 3 and Exp 0 still produces
    /// the four bytes 08 03 10 00, plus any extension data.
    /// </summary>
    private static void RefineDataMsgSerialize17Method(SyleDor.RefineDataMsg instance, ProtoWriter dest)
    {
        if (((Object)instance.GetType() != (Object)typeof(SyleDor.RefineDataMsg)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.RefineDataMsg), instance.GetType());
        }
        Int32 level = instance.Level;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(level, dest);
        Int32 exp = instance.Exp;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(exp, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads Level from field 1 and Exp from field 2 into a new or given RefineDataMsg. Other
    /// fields become extension data, and an empty stream still returns a new object.
    /// </summary>
    private static SyleDor.RefineDataMsg Merge17Method(SyleDor.RefineDataMsg instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.RefineDataMsg(), source);
                    }
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.RefineDataMsg(), source);
                    }
                    Int32 value = source.ReadInt32();
                    instance.Exp = value;
                }
            }
            else
            {
                if ((instance == null))
                {
                    ProtoReader.NoteObject(instance = new SyleDor.RefineDataMsg(), source);
                }
                Int32 value2 = source.ReadInt32();
                instance.Level = value2;
            }
        }
        if ((instance == null))
        {
            ProtoReader.NoteObject(instance = new SyleDor.RefineDataMsg(), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Writes m_Id, m_AdditionLevel and m_SkillStage as fields 1, 2 and 3, always and even when
    /// zero. Decoding therefore sets all three members on the object it fills.
    /// </summary>
    private static void SelectedPartnerDataMsgSerialize18Method(SyleDor.SelectedPartnerDataMsg instance, ProtoWriter dest)
    {
        if (((Object)instance.GetType() != (Object)typeof(SyleDor.SelectedPartnerDataMsg)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.SelectedPartnerDataMsg), instance.GetType());
        }
        Int32 m_Id = instance.m_Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_Id, dest);
        Int32 m_AdditionLevel = instance.m_AdditionLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_AdditionLevel, dest);
        Int32 m_SkillStage = instance.m_SkillStage;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_SkillStage, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Maps fields 1, 2 and 3 back to m_Id, m_AdditionLevel and m_SkillStage. A missing field
    /// leaves its member at the value the object already had, which for a newly created object is
    /// whatever its constructor sets.
    /// </summary>
    private static SyleDor.SelectedPartnerDataMsg Merge18Method(SyleDor.SelectedPartnerDataMsg instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((instance == null))
                        {
                            ProtoReader.NoteObject(instance = new SyleDor.SelectedPartnerDataMsg(), source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    else
                    {
                        if ((instance == null))
                        {
                            ProtoReader.NoteObject(instance = new SyleDor.SelectedPartnerDataMsg(), source);
                        }
                        Int32 value = source.ReadInt32();
                        instance.m_SkillStage = value;
                    }
                }
                else
                {
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.SelectedPartnerDataMsg(), source);
                    }
                    Int32 value2 = source.ReadInt32();
                    instance.m_AdditionLevel = value2;
                }
            }
            else
            {
                if ((instance == null))
                {
                    ProtoReader.NoteObject(instance = new SyleDor.SelectedPartnerDataMsg(), source);
                }
                Int32 value3 = source.ReadInt32();
                instance.m_Id = value3;
            }
        }
        if ((instance == null))
        {
            ProtoReader.NoteObject(instance = new SyleDor.SelectedPartnerDataMsg(), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Unlike the other writers in this file, each Int32 here is written only when non-zero, so an
    /// all-zero SkillDataInfo produces no known fields at all. For example, ID 12, Level 0 and
    /// Postions 4 writes only fields 1 and 3. A zero therefore survives the round trip only if the
    /// reader's newly constructed object already holds zero for that member.
    /// </summary>
    private static void SkillDataInfoSerialize23Method(SyleDor.SkillDataInfo instance, ProtoWriter dest)
    {
        if (((Object)instance.GetType() != (Object)typeof(SyleDor.SkillDataInfo)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.SkillDataInfo), instance.GetType());
        }
        Int32 id = instance.ID;
        if ((id != 0))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
        }
        Int32 level = instance.Level;
        if ((level != 0))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(level, dest);
        }
        Int32 postions = instance.Postions;
        if ((postions != 0))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(postions, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads fields 1 to 3 into ID, Level and Postions. Because the matching writer omits zeros, an
    /// absent field usually means zero was sent, and the member is simply left as constructed.
    /// </summary>
    private static SyleDor.SkillDataInfo Merge23Method(SyleDor.SkillDataInfo instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((num != 3))
                    {
                        if ((instance == null))
                        {
                            ProtoReader.NoteObject(instance = new SyleDor.SkillDataInfo(), source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    else
                    {
                        if ((instance == null))
                        {
                            ProtoReader.NoteObject(instance = new SyleDor.SkillDataInfo(), source);
                        }
                        Int32 value = source.ReadInt32();
                        instance.Postions = value;
                    }
                }
                else
                {
                    if ((instance == null))
                    {
                        ProtoReader.NoteObject(instance = new SyleDor.SkillDataInfo(), source);
                    }
                    Int32 value2 = source.ReadInt32();
                    instance.Level = value2;
                }
            }
            else
            {
                if ((instance == null))
                {
                    ProtoReader.NoteObject(instance = new SyleDor.SkillDataInfo(), source);
                }
                Int32 value3 = source.ReadInt32();
                instance.ID = value3;
            }
        }
        // An object whose fields were all zero arrives as an empty body and ends up here.
        if ((instance == null))
        {
            ProtoReader.NoteObject(instance = new SyleDor.SkillDataInfo(), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Writes Slot, ItemGuid, ItemId, Level and Experience as fields 1 to 5, all unconditionally,
    /// followed by extension data. A zero Slot or Level is therefore still present on the wire.
    /// </summary>
    private static void TalentDataMsgSerialize24Method(SyleDor.TalentDataMsg instance, ProtoWriter dest)
    {
        if (((Object)instance.GetType() != (Object)typeof(SyleDor.TalentDataMsg)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.TalentDataMsg), instance.GetType());
        }
        Int32 slot = instance.Slot;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(slot, dest);
        // ItemGuid is an unsigned 64-bit value written as a plain varint. It takes one byte for
        // values below 128 and up to ten bytes for values of 2^63 and above.
        UInt64 itemGuid = instance.ItemGuid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(itemGuid, dest);
        Int32 itemId = instance.ItemId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(itemId, dest);
        Int32 level = instance.Level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(level, dest);
        Int32 experience = instance.Experience;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(experience, dest);
        // Unknown fields captured on an earlier read go out after field 5.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
#pragma warning restore 1591, 0612, 3021
