/*
 * Converts five server-to-client result messages to and from the protobuf wire format, with one
 * writer and one reader per message type. Each writer rejects subtypes, emits its scalar fields
 * and then its repeated fields in ascending field-number order, and finishes by re-emitting any
 * stored extension data. Nested messages are written inside paired StartSubItem/EndSubItem calls,
 * so each one gets its own length prefix. Each reader loops over field headers until the stream or
 * the enclosing sub-item ends, creating the message when the first field arrives. Field numbers
 * the reader does not recognise are stored as extension data rather than dropped.
 */
using System.Collections.Generic;
using SyleDor;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Writes a single varint field; with m_ResultCode 3 the output is the byte 8, which is the
    /// header (1 &lt;&lt; 3) | 0, followed by the byte 3, and then any extension data.
    /// </summary>
    private static void WriteGainFirstPayRewardResult(Msg_LC_GainFirstPayRewardResult message, ProtoWriter writer)
    {
        // The exact-type comparison refuses derived instances instead of writing them with only
        // the base fields listed here.
        if (message.GetType() != typeof(Msg_LC_GainFirstPayRewardResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_GainFirstPayRewardResult), message.GetType());
        }
        // Every value is preceded by its field header, which combines the field number with the
        // wire type the reader uses to decode the value that follows.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_ResultCode, writer);
        // Extension data is appended after the known fields, so unknown fields kept by the
        // matching reader are written back out instead of being lost on a round trip.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// If the caller passes an existing message, the fields read are merged into it; if it passes
    /// null, an instance is created only once a field is actually seen.
    /// </summary>
    private static Msg_LC_GainFirstPayRewardResult ReadGainFirstPayRewardResult(Msg_LC_GainFirstPayRewardResult message, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which is
        // the only way this loop ends.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The message is created when the first field arrives and is then registered with the
            // reader through NoteObject.
            if (message == null)
            {
                message = new Msg_LC_GainFirstPayRewardResult();
                ProtoReader.NoteObject(message, reader);
            }
            if (field == 1)
            {
                message.m_ResultCode = reader.ReadInt32();
            }
            else
            {
                // Any field number other than 1 is kept as extension data on the message.
                reader.AppendExtensionData(message);
            }
        }
        // Empty input still produces a new instance with default field values, so the method never
        // returns null.
        if (message == null)
        {
            message = new Msg_LC_GainFirstPayRewardResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes two varint fields, numbered 1 and 2, in that order.
    /// </summary>
    private static void WriteGainVipRewardResult(Msg_LC_GainVipRewardResult message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Msg_LC_GainVipRewardResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_GainVipRewardResult), message.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_ResultCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_VipLevel, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    private static Msg_LC_GainVipRewardResult ReadGainVipRewardResult(Msg_LC_GainVipRewardResult message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new Msg_LC_GainVipRewardResult();
                ProtoReader.NoteObject(message, reader);
            }
            // Fields may arrive in any order; if a scalar field appears twice, the later value
            // overwrites the earlier one.
            switch (field)
            {
                case 1:
                    message.m_ResultCode = reader.ReadInt32();
                    break;
                case 2:
                    message.m_VipLevel = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new Msg_LC_GainVipRewardResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes three int32 varint fields numbered 1 to 3, followed by extension data.
    /// </summary>
    private static void WriteGetAFKExpResult(Msg_LC_GetAFKExpResult message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Msg_LC_GetAFKExpResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_GetAFKExpResult), message.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_ResultCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_Exp, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_AFKExp, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Uses the same lazy-creation loop as the other readers, with a case for each of the three
    /// known fields.
    /// </summary>
    private static Msg_LC_GetAFKExpResult ReadGetAFKExpResult(Msg_LC_GetAFKExpResult message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new Msg_LC_GetAFKExpResult();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.m_ResultCode = reader.ReadInt32();
                    break;
                case 2:
                    message.m_Exp = reader.ReadInt32();
                    break;
                case 3:
                    message.m_AFKExp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new Msg_LC_GetAFKExpResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes five scalar fields and then two repeated nested-message fields, numbered 6 and 7.
    /// </summary>
    private static void WriteGetAFKMpveChestResult(Msg_LC_GetAFKMpveChestResult message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Msg_LC_GetAFKMpveChestResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_GetAFKMpveChestResult), message.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_ResultCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_Type, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_Money, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_Gold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_GoldCash, writer);

        // A null list writes nothing, and so does an empty list, so the encoded bytes are the same
        // in both cases.
        List<AwardItemInfo> items = message.m_Items;
        if (items != null)
        {
            foreach (AwardItemInfo item in items)
            {
                // Each element gets its own header with the length-delimited wire type; for field
                // 6 the header byte is (6 << 3) | 2 = 50.
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                // The token brackets the nested write so that the length prefix covers exactly the
                // bytes produced by WriteAwardItemInfo; every StartSubItem must be closed by its
                // own EndSubItem before the next header is written.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteAwardItemInfo(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        List<AFKMpveChest> chests = message.m_Chests;
        if (chests != null)
        {
            foreach (AFKMpveChest chest in chests)
            {
                // The chest elements use the same framing under field 7, whose header byte is (7
                // << 3) | 2 = 58.
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(chest, writer);
                WriteAFKMpveChest(chest, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the scalars directly and collects the two nested lists element by element; unknown
    /// fields go to extension data.
    /// </summary>
    private static Msg_LC_GetAFKMpveChestResult ReadGetAFKMpveChestResult(Msg_LC_GetAFKMpveChestResult message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new Msg_LC_GetAFKMpveChestResult();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.m_ResultCode = reader.ReadInt32();
                    break;
                case 2:
                    message.m_Type = reader.ReadInt32();
                    break;
                case 3:
                    message.m_Money = reader.ReadInt32();
                    break;
                case 4:
                    message.m_Gold = reader.ReadInt32();
                    break;
                case 5:
                    message.m_GoldCash = reader.ReadInt32();
                    break;
                case 6:
                    {
                        // Starts from the message's existing list if it has one, otherwise from a
                        // new list.
                        List<AwardItemInfo> items = message.m_Items;
                        if (items == null)
                        {
                            items = new List<AwardItemInfo>();
                        }
                        // The outer loop has already consumed the first element's header.
                        // TryReadFieldHeader then consumes only the following headers that carry
                        // the same field number, so a consecutive run is read in one pass. Repeats
                        // that appear later in the stream re-enter this case.
                        do
                        {
                            // StartSubItem reads the length prefix and limits the element reader
                            // to those bytes; EndSubItem checks that the limit was reached and
                            // restores the outer scope.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null means the element reader is not given an existing
                            // object to merge into.
                            AwardItemInfo item = ReadAwardItemInfo((global::SyleDor.AwardItemInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            items.Add(item);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                case 7:
                    {
                        List<AFKMpveChest> chests = message.m_Chests;
                        if (chests == null)
                        {
                            chests = new List<AFKMpveChest>();
                        }
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The chest elements follow the same sub-item framing as the award
                            // items above.
                            AFKMpveChest chest = ReadAFKMpveChest(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            chests.Add(chest);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            message = new Msg_LC_GetAFKMpveChestResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes a configuration id, five repeated int fields, one repeated string field, a count, and
    /// two repeated nested-message fields, numbered 1 to 10 in that order.
    /// </summary>
    private static void WriteGetAllExchangeGoodsResult(Msg_LC_GetAllExchangeGoodsResult message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(Msg_LC_GetAllExchangeGoodsResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_GetAllExchangeGoodsResult), message.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_ExchangeShopConfigId, writer);

        // Repeated ints are written unpacked, with a header before each value; for example, values
        // 5, 7 and 9 become the bytes 16, 5, 16, 7, 16, 9.
        List<int> currencies = message.m_Currencys;
        if (currencies != null)
        {
            foreach (int value in currencies)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }

        List<string> sprites = message.m_CurrencySprites;
        if (sprites != null)
        {
            foreach (string sprite in sprites)
            {
                // Each string is length-delimited under its own field-3 header, whose byte is (3
                // << 3) | 2 = 26.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(sprite, writer);
            }
        }

        List<int> refreshCost = message.m_RefreshCost;
        if (refreshCost != null)
        {
            foreach (int value in refreshCost)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }

        List<int> vipRefreshLimit = message.m_VipRefreshLimit;
        if (vipRefreshLimit != null)
        {
            foreach (int value in vipRefreshLimit)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }

        List<int> refreshHours = message.m_DynamicRefreshHour;
        if (refreshHours != null)
        {
            foreach (int value in refreshHours)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }

        List<int> refreshMinutes = message.m_DynamicRefreshMinute;
        if (refreshMinutes != null)
        {
            foreach (int value in refreshMinutes)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }

        // The count sits between the int lists and the nested lists because the writer keeps to
        // field-number order.
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_Num, writer);

        List<Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo> goodsItems = message.m_GoodsItems;
        if (goodsItems != null)
        {
            foreach (Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo goods in goodsItems)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                // Each goods entry is framed as a length-prefixed sub-item under field 9.
                SubItemToken token = ProtoWriter.StartSubItem(goods, writer);
                WriteGoodsItemInfo(goods, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        List<Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData> buyData = message.m_GoodsItemsBuyData;
        if (buyData != null)
        {
            foreach (Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData data in buyData)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(data, writer);
                // Buy data entries use field 10, whose header byte is (10 << 3) | 2 = 82.
                WriteGooodsItemBuyData(data, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads every field that the writer above emits and also accepts the packed encoding of the
    /// repeated int fields.
    /// </summary>
    private static Msg_LC_GetAllExchangeGoodsResult ReadGetAllExchangeGoodsResult(Msg_LC_GetAllExchangeGoodsResult message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                message = new Msg_LC_GetAllExchangeGoodsResult();
                ProtoReader.NoteObject(message, reader);
            }
            switch (field)
            {
                case 1:
                    message.m_ExchangeShopConfigId = reader.ReadInt32();
                    break;
                // The five repeated int fields share one branch because they decode identically;
                // the field number only selects which list receives the values.
                case 2:
                case 4:
                case 5:
                case 6:
                case 7:
                    {
                        List<int> values;
                        if (field == 2)
                        {
                            values = message.m_Currencys;
                        }
                        else if (field == 4)
                        {
                            values = message.m_RefreshCost;
                        }
                        else if (field == 5)
                        {
                            values = message.m_VipRefreshLimit;
                        }
                        else if (field == 6)
                        {
                            values = message.m_DynamicRefreshHour;
                        }
                        else
                        {
                            values = message.m_DynamicRefreshMinute;
                        }
                        if (values == null)
                        {
                            values = new List<int>();
                        }
                        // A length-delimited wire type on an int field means a packed run. For
                        // example, 5, 7 and 9 packed under field 2 arrive as 18, 3, 5, 7, 9, where
                        // 18 is (2 << 3) | 2 and 3 is the byte length of the run.
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while unread bytes remain inside the packed
                            // block, so every varint in the run is added in order.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                values.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // The unpacked form reads the value that belongs to the header already
                            // consumed, then keeps reading while the next header has the same
                            // field number.
                            do
                            {
                                values.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(field));
                        }
                        break;
                    }
                case 3:
                    {
                        List<string> sprites = message.m_CurrencySprites;
                        if (sprites == null)
                        {
                            sprites = new List<string>();
                        }
                        // Strings are read only in the unpacked form, with one length-delimited
                        // header per entry, because protobuf defines no packed encoding for
                        // strings.
                        do
                        {
                            sprites.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                case 8:
                    // The count is a single varint; if it appears more than once, the last value
                    // read is kept.
                    message.m_Num = reader.ReadInt32();
                    break;
                case 9:
                    {
                        List<Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo> goodsItems = message.m_GoodsItems;
                        if (goodsItems == null)
                        {
                            goodsItems = new List<Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo>();
                        }
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each goods entry is decoded inside its own sub-item bounds, with
                            // null passed so that no existing object is reused.
                            Msg_LC_GetAllExchangeGoodsResult.GoodsItemInfo goods = ReadGoodsItemInfo(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            goodsItems.Add(goods);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                case 10:
                    {
                        List<Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData> buyData = message.m_GoodsItemsBuyData;
                        if (buyData == null)
                        {
                            buyData = new List<Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData>();
                        }
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Buy data entries are decoded inside sub-item bounds in the same way
                            // as the goods entries.
                            Msg_LC_GetAllExchangeGoodsResult.GooodsItemBuyData data = ReadGooodsItemBuyData(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            buyData.Add(data);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    // Field numbers above 10, or any other number without a case, are kept as
                    // extension data.
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // When the input contains no fields, the method still returns a new instance with default
        // values.
        if (message == null)
        {
            message = new Msg_LC_GetAllExchangeGoodsResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
}
