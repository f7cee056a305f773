/*
 * Converts a group of message classes from the SyleDor namespace to and from the protocol buffer
 * wire format by hand, using protobuf-net's ProtoWriter and ProtoReader inside a custom TypeModel.
 * Each message has a Write method and a Read method. The Write method emits the message's fields
 * in ascending field-number order, then any extension data kept from an earlier read. The Read
 * method loops over incoming field headers and fills an instance field by field. Read methods take
 * an existing instance or null; with null they create one when the first field arrives and
 * register it with the reader, and they still return a fresh instance when the input holds no
 * fields. Field numbers with no case are kept as extension data, so a read followed by a write
 * carries them through.
 */
using System;
using ProtoBuf;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the ten fields of a goods entry, numbered 1 to 10. Every int field is written even
    /// when it is zero, so a reader always receives each one. Field 4 appears once per list
    /// element, and not at all when m_Price is null or empty. obj must not be null: obj.GetType()
    /// on a null reference throws NullReferenceException before anything is written.
    /// </summary>
    static void WriteGoodsItemInfo(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo obj, ProtoBuf.ProtoWriter writer)
    {
        // A subclass instance is rejected through ThrowUnexpectedSubtype rather than written as if
        // it were the base type, because the layout below covers only this class's own fields.
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo), obj.GetType());
        // Fields 1, 2 and 3 are written unconditionally, so a zero id, item id or day limit still
        // costs two bytes on the wire: the tag and a single 00 byte.
        int id = obj.m_Id;
        // Each header combines the field number and the wire type. For field 1 with Variant the
        // tag byte is (1 << 3) | 0 = 8, followed by the varint of id, so id = 300 goes out as 08
        // AC 02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int itemId = obj.m_ItemId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
        int dayLimit = obj.m_DayLimit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(dayLimit, writer);
        // A null list and an empty list both write nothing for field 4, so on the wire the two
        // cases look the same to a reader.
        if (obj.m_Price != null)
        {
            global::System.Collections.Generic.List<int> prices = obj.m_Price;
            foreach (int price in prices)
            {
                // Elements are written unpacked, each with its own header. m_Price = [10, 20]
                // produces tag 32, 10, tag 32, 20 (tag 32 is (4 << 3) | 0), and the list order is
                // kept on the wire.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(price, writer);
            }
        }
        // Field 5 is written after the list, so all of field 4's values sit between fields 3 and 5
        // in the output.
        int itemNum = obj.m_ItemNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemNum, writer);
        int currency = obj.m_Currency;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(currency, writer);
        int exchangeShopId = obj.m_ExchangeShopId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(exchangeShopId, writer);
        int canBuyLevel = obj.m_CanBuyLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(canBuyLevel, writer);
        int vipLimit = obj.m_VipLimit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(vipLimit, writer);
        int weight = obj.m_Weight;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(weight, writer);

        // Fields that an earlier read of this object had no case for are re-emitted after the
        // known ones, so they survive a read-then-write pass.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills obj from the reader, or builds a new instance when obj is null. Fields absent from the
    /// input keep whatever value obj already had, so passing an existing object merges the input
    /// into it. A field that repeats simply overwrites the earlier value.
    /// </summary>
    static SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo ReadGoodsItemInfo(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo obj, ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns the next field number, or 0 when the current message or sub-item
        // ends, which stops the loop. Protobuf never uses field number 0, so 0 can serve as the
        // end marker.
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    // Every case repeats this lazy-creation block, so the instance is created only
                    // once a field actually arrives, and no branch dereferences a null obj.
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        // NoteObject tells the reader about the new instance before any of its
                        // fields are set; every creation path in these readers does the same.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int id = reader.ReadInt32();
                    obj.m_Id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int itemId = reader.ReadInt32();
                    obj.m_ItemId = itemId;
                    break;
                case 3:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int dayLimit = reader.ReadInt32();
                    obj.m_DayLimit = dayLimit;
                    break;
                case 4:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The list is taken from m_Price. When that is null, a new empty list is used
                    // so the Add calls below have a target.
                    global::System.Collections.Generic.List<int> prices = obj.m_Price;
                    if (prices == null)
                        prices = new global::System.Collections.Generic.List<int>();
                    // Repeated ints may arrive in either of two encodings: unpacked, with one
                    // Variant field per value, or packed, as a single length-delimited
                    // (WireType.String) field holding all values back to back. Both are accepted,
                    // whichever form the writer uses.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // The field number is saved because TryReadFieldHeader below compares the
                        // next header against it.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // The do-while consumes the current value, then TryReadFieldHeader
                            // looks at the next header and takes it only if it has the same field
                            // number. For tags 32, 5, 32, 7, 40, 3, this loop adds 5 and 7 and
                            // leaves field 5 (tag 40) for the outer loop.
                            prices.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The returned token must be passed to EndSubItem, which closes the
                        // packed block and restores the outer limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain inside the packed block. For a
                        // block of length 3 holding 01 02 03, the loop adds 1, 2 and 3 and then
                        // stops.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            prices.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int itemNum = reader.ReadInt32();
                    obj.m_ItemNum = itemNum;
                    break;
                case 6:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int currency = reader.ReadInt32();
                    obj.m_Currency = currency;
                    break;
                case 7:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int exchangeShopId = reader.ReadInt32();
                    obj.m_ExchangeShopId = exchangeShopId;
                    break;
                case 8:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int canBuyLevel = reader.ReadInt32();
                    obj.m_CanBuyLevel = canBuyLevel;
                    break;
                case 9:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int vipLimit = reader.ReadInt32();
                    obj.m_VipLimit = vipLimit;
                    break;
                case 10:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int weight = reader.ReadInt32();
                    obj.m_Weight = weight;
                    break;

                // Field numbers without a case, including any above 10, are not dropped:
                // AppendExtensionData stores the raw field on obj, and WriteGoodsItemInfo emits it
                // again through its own AppendExtensionData call.
                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        // Reached when the input had no fields at all, such as a zero-length message. The caller
        // still gets a non-null, registered instance with its fields at their initial values.
        if (obj == null)
        {
            SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// Writes the two int fields of a buy record, id and then buy count, each as a Variant even
    /// when zero, followed by any retained extension data. It applies the same exact-type check and
    /// needs the same non-null obj as the other writers.
    /// </summary>
    static void WriteGooodsItemBuyData(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData), obj.GetType());
        int id = obj.m_Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int buyNum = obj.m_BuyNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(buyNum, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a buy record with the same loop as ReadGoodsItemInfo. Fields 1 and 2 set m_Id and
    /// m_BuyNum, anything else is kept as extension data, and an empty input yields a new instance.
    /// </summary>
    static SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData ReadGooodsItemBuyData(SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int id = reader.ReadInt32();
                    obj.m_Id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int buyNum = reader.ReadInt32();
                    obj.m_BuyNum = buyNum;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData created = new SyleDor.Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// Field 1, the result code, is always written, but fields 2 and 3 are skipped when they are
    /// zero. A message with m_RewardId = 0 and m_UsedLoginDrawLotteryCount = 0 is therefore just
    /// tag 8 followed by the result code.
    /// </summary>
    static void WriteGetLoginLotteryResult(SyleDor.Msg_LC_GetLoginLotteryResult obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GetLoginLotteryResult))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GetLoginLotteryResult), obj.GetType());
        int resultCode = obj.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
        int rewardId = obj.m_RewardId;
        // Omitting a zero here leans on the reader side: with no field 2,
        // ReadGetLoginLotteryResult never assigns m_RewardId. A fresh instance keeps whatever its
        // constructor gave it, and an existing object passed in keeps its previous value.
        if (rewardId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardId, writer);
        }
        // Field 3 follows the same rule: a used count of 0 is not sent, and a count of 4 is sent
        // as tag 24 followed by 04.
        int usedCount = obj.m_UsedLoginDrawLotteryCount;
        if (usedCount != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(usedCount, writer);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Accepts fields 1 to 3 in any order and any number of times. A repeated field overwrites the
    /// earlier value, so the last occurrence wins.
    /// </summary>
    static SyleDor.Msg_LC_GetLoginLotteryResult ReadGetLoginLotteryResult(SyleDor.Msg_LC_GetLoginLotteryResult obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetLoginLotteryResult created = new SyleDor.Msg_LC_GetLoginLotteryResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int resultCode = reader.ReadInt32();
                    obj.m_ResultCode = resultCode;
                    break;
                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetLoginLotteryResult created = new SyleDor.Msg_LC_GetLoginLotteryResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int rewardId = reader.ReadInt32();
                    obj.m_RewardId = rewardId;
                    break;
                case 3:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetLoginLotteryResult created = new SyleDor.Msg_LC_GetLoginLotteryResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int usedCount = reader.ReadInt32();
                    obj.m_UsedLoginDrawLotteryCount = usedCount;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetLoginLotteryResult created = new SyleDor.Msg_LC_GetLoginLotteryResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GetLoginLotteryResult created = new SyleDor.Msg_LC_GetLoginLotteryResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// This message has a single field, the result code, written as a Variant under field 1 even
    /// when it is zero.
    /// </summary>
    static void WriteGetMorrowRewardResult(SyleDor.Msg_LC_GetMorrowRewardResult obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GetMorrowRewardResult))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GetMorrowRewardResult), obj.GetType());
        int resultCode = obj.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 sets m_ResultCode, any other field is kept as extension data, and an empty input
    /// returns a fresh instance.
    /// </summary>
    static SyleDor.Msg_LC_GetMorrowRewardResult ReadGetMorrowRewardResult(SyleDor.Msg_LC_GetMorrowRewardResult obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetMorrowRewardResult created = new SyleDor.Msg_LC_GetMorrowRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int resultCode = reader.ReadInt32();
                    obj.m_ResultCode = resultCode;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetMorrowRewardResult created = new SyleDor.Msg_LC_GetMorrowRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GetMorrowRewardResult created = new SyleDor.Msg_LC_GetMorrowRewardResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// Writes result code, online time and index as fields 1, 2 and 3, each always present. For
    /// example, m_Index = 0 is still sent as tag 24 followed by 00.
    /// </summary>
    static void WriteGetOnlineTimeRewardResult(SyleDor.Msg_LC_GetOnlineTimeRewardResult obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GetOnlineTimeRewardResult))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GetOnlineTimeRewardResult), obj.GetType());
        int resultCode = obj.m_ResultCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(resultCode, writer);
        int onlineTime = obj.m_OnlineTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(onlineTime, writer);
        int index = obj.m_Index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(index, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields 1 to 3 may arrive in any order. Each assignment happens only when its own field is
    /// present, and unknown numbers go to extension data.
    /// </summary>
    static SyleDor.Msg_LC_GetOnlineTimeRewardResult ReadGetOnlineTimeRewardResult(SyleDor.Msg_LC_GetOnlineTimeRewardResult obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetOnlineTimeRewardResult created = new SyleDor.Msg_LC_GetOnlineTimeRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int resultCode = reader.ReadInt32();
                    obj.m_ResultCode = resultCode;
                    break;
                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetOnlineTimeRewardResult created = new SyleDor.Msg_LC_GetOnlineTimeRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int onlineTime = reader.ReadInt32();
                    obj.m_OnlineTime = onlineTime;
                    break;
                case 3:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetOnlineTimeRewardResult created = new SyleDor.Msg_LC_GetOnlineTimeRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int index = reader.ReadInt32();
                    obj.m_Index = index;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetOnlineTimeRewardResult created = new SyleDor.Msg_LC_GetOnlineTimeRewardResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GetOnlineTimeRewardResult created = new SyleDor.Msg_LC_GetOnlineTimeRewardResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// Writes one always-present Variant field, m_PartnerId under field number 1, then the retained
    /// extension data.
    /// </summary>
    static void WriteGetPartner(SyleDor.Msg_LC_GetPartner obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GetPartner))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GetPartner), obj.GetType());
        int partnerId = obj.m_PartnerId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(partnerId, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Has the same shape as the other single-field readers: field 1 sets m_PartnerId, and unknown
    /// numbers go to extension data.
    /// </summary>
    static SyleDor.Msg_LC_GetPartner ReadGetPartner(SyleDor.Msg_LC_GetPartner obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetPartner created = new SyleDor.Msg_LC_GetPartner();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int partnerId = reader.ReadInt32();
                    obj.m_PartnerId = partnerId;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GetPartner created = new SyleDor.Msg_LC_GetPartner();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GetPartner created = new SyleDor.Msg_LC_GetPartner();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// Writes m_Result as field 1 even when it is 0. This result is a plain int rather than
    /// GmResultEnum, so no value check happens, unlike the chat and general-operation writers.
    /// </summary>
    static void WriteGmAddExp(SyleDor.Msg_LC_GmAddExp obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GmAddExp))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GmAddExp), obj.GetType());
        int result = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 straight into m_Result. Any int the reader returns is accepted, with no
    /// mapping or range check.
    /// </summary>
    static SyleDor.Msg_LC_GmAddExp ReadGmAddExp(SyleDor.Msg_LC_GmAddExp obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GmAddExp created = new SyleDor.Msg_LC_GmAddExp();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int result = reader.ReadInt32();
                    obj.m_Result = result;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GmAddExp created = new SyleDor.Msg_LC_GmAddExp();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GmAddExp created = new SyleDor.Msg_LC_GmAddExp();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// The content string is the only field. It is sent as length-delimited field 1 (tag (1
    /// &lt;&lt; 3) | 2 = 10) and skipped entirely when m_Content is null.
    /// </summary>
    static void WriteGmCode(SyleDor.Msg_LC_GmCode obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GmCode))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GmCode), obj.GetType());
        string content = obj.m_Content;
        if (content != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(content, writer);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    static SyleDor.Msg_LC_GmCode ReadGmCode(SyleDor.Msg_LC_GmCode obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GmCode created = new SyleDor.Msg_LC_GmCode();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // m_Content is assigned only when ReadString returns a non-null value, so a
                    // read never overwrites it with null.
                    string content = reader.ReadString();
                    if (content != null)
                        obj.m_Content = content;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GmCode created = new SyleDor.Msg_LC_GmCode();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GmCode created = new SyleDor.Msg_LC_GmCode();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// Writes the GM result enum as field 1 and the nickname as field 2. The enum is mapped to
    /// explicit wire numbers through a switch instead of a cast, so the values on the wire are 1
    /// and 2 whatever numbers the enum members hold.
    /// </summary>
    static void WriteGmForbidChat(SyleDor.Msg_LC_GmForbidChat obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GmForbidChat))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GmForbidChat), obj.GetType());
        SyleDor.GmResultEnum result = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Success maps to 1 and Failed maps to 2; these are the only two values this switch
        // writes.
        switch (result)
        {
            case SyleDor.GmResultEnum.Success:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case SyleDor.GmResultEnum.Failed:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;

            // Any other enum value, such as one made by casting an arbitrary int to GmResultEnum,
            // goes to ThrowEnumException. The header for field 1 has already been written by then.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, result);
                break;
        }
        // The nickname is optional on the wire: when it is null, field 2 is omitted, and the
        // reader then leaves m_Nickname as it was.
        string nickname = obj.m_Nickname;
        if (nickname != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nickname, writer);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the result and the nickname. The wire number for the result is translated back through
    /// the same 1-and-2 mapping that WriteGmForbidChat uses.
    /// </summary>
    static SyleDor.Msg_LC_GmForbidChat ReadGmForbidChat(SyleDor.Msg_LC_GmForbidChat obj, ProtoBuf.ProtoReader reader)
    {
        // result is declared outside the loop and starts at the enum's default. Inside case 1 it
        // is assigned only by the two known wire values before being copied into m_Result.
        SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
        while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GmForbidChat created = new SyleDor.Msg_LC_GmForbidChat();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The raw value is read as an int first so it can be matched against the known
                    // mapping before it becomes an enum. For example, 2 becomes Failed, while 3
                    // goes to the default branch.
                    int resultValue = reader.ReadInt32();
                    switch (resultValue)
                    {
                        case 1:
                            result = SyleDor.GmResultEnum.Success; break;
                        case 2:
                            result = SyleDor.GmResultEnum.Failed; break;
                        default:
                        // Unknown wire values are passed to ThrowEnumException together with the
                        // GmResultEnum type and the received number.
                        reader.ThrowEnumException(typeof(SyleDor.GmResultEnum), resultValue);
                            break;
                    }
                    SyleDor.GmResultEnum readResult = result;
                    obj.m_Result = readResult;
                    break;
                case 2:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GmForbidChat created = new SyleDor.Msg_LC_GmForbidChat();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // As with the GM code content, a null from ReadString leaves m_Nickname
                    // unchanged.
                    string nickname = reader.ReadString();
                    if (nickname != null)
                        obj.m_Nickname = nickname;
                    break;

                default:
                    if (obj == null)
                    {
                        SyleDor.Msg_LC_GmForbidChat created = new SyleDor.Msg_LC_GmForbidChat();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null)
        {
            SyleDor.Msg_LC_GmForbidChat created = new SyleDor.Msg_LC_GmForbidChat();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }
    /// <summary>
    /// Writes the GM result (mapped to 1 or 2 as in WriteGmForbidChat), then the operation type as
    /// an always-present Variant, then the parameter list as repeated string field 3. This class
    /// has no read method here.
    /// </summary>
    static void WriteGmGeneralOperation(SyleDor.Msg_LC_GmGeneralOperation obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != typeof(SyleDor.Msg_LC_GmGeneralOperation))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GmGeneralOperation), obj.GetType());
        SyleDor.GmResultEnum result = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (result)
        {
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
        // m_OperationType is a plain int. It is written even when it is 0, and no range check
        // applies.
        int operationType = obj.m_OperationType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(operationType, writer);
        // A null m_Params writes no field 3. A list such as ["a", "b"] yields two separate field 3
        // entries in list order, each with its own tag 26 and length prefix.
        if (obj.m_Params != null)
        {
            global::System.Collections.Generic.List<string> parameters = obj.m_Params;
            foreach (string parameter in parameters)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(parameter, writer);
            }
        }

        // Extension data retained from an earlier read of this object is appended after field 3,
        // the last known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
