/*
 * Converts a set of client message objects to and from the protobuf wire format, with one read
 * method and most types also having a write method. Each write method rejects subclasses, emits
 * the fields in ascending field-number order, and then appends any stored extension data. Each
 * read method loops over field headers until the reader reports none are left. It creates and
 * registers the message instance the first time it needs one, copies each known field onto it, and
 * keeps unknown fields as extension data. The methods share no state beyond the reader or writer
 * passed in, so each message is handled on its own.
 */
using System;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes fields 1 and 2 as 32-bit integers into an existing or new instance. When a non-null
    /// message is passed in, decoded fields overwrite its values and fields missing from the input
    /// keep their previous values, so the call merges rather than replaces.
    /// </summary>
    private static SyleDor.Msg_CL_EnterField ReadEnterField(SyleDor.Msg_CL_EnterField message, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the next field number and returns 0 at the end of the message,
        // which ends the loop. Fields may arrive in any order, and a repeated field number simply
        // overwrites the earlier value, so the last occurrence wins.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                // The instance is created lazily inside each branch, so an existing instance
                // passed in is reused and never replaced.
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EnterField();
                    // The new object is registered with the reader right after construction and
                    // before any field is assigned. This follows the same create-then-note order
                    // used by every other branch in this class.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                // ReadInt32 decodes according to the wire type in the header just read. For a
                // varint, bytes 0x08 0x2A in the stream become field 1 with value 42, so m_SceneId
                // becomes 42.
                value = reader.ReadInt32();
                message.m_SceneId = value;
                continue;
            }
            else if (field == 2)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EnterField();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_RoomId = value;
                continue;
            }

            // Any field number other than 1 or 2 lands here. It still needs an instance, because
            // its bytes are stored on the message rather than discarded.
            if (message == null)
            {
                var created = new SyleDor.Msg_CL_EnterField();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            // Copies the raw bytes of the unrecognised field into the message's extension storage.
            // This consumes the field so the loop can move to the next header, and it lets a
            // matching writer append them again on output.
            reader.AppendExtensionData(message);
        }

        // If the input holds no fields at all, the loop never runs. A null argument then still
        // yields a default instance, so callers never receive null.
        if (message == null)
        {
            var created = new SyleDor.Msg_CL_EnterField();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes m_ItemID as field 1 and m_IsProtected as field 2, both as varints. Both are written
    /// unconditionally, so even 0 and false appear on the wire.
    /// </summary>
    private static void WriteEquipmentStrength(SyleDor.Msg_CL_EquipmentStrength message, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived type would carry members this method does not
        // know about, so it is rejected with an exception instead of being silently truncated.
        if (message.GetType() != typeof(SyleDor.Msg_CL_EquipmentStrength))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_EquipmentStrength), message.GetType());
        }

        int itemId = message.m_ItemID;
        // The header byte is (field << 3) | wire type. For field 1 as a varint that is 0x08, so an
        // item id of 5 is written as 0x08 0x05.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
        bool isProtected = message.m_IsProtected;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // The boolean is written as a varint 0 or 1 after the header 0x10 (field 2, varint). A
        // true flag therefore costs two bytes: 0x10 0x01.
        ProtoBuf.ProtoWriter.WriteBoolean(isProtected, writer);
        // Appending the stored extension data last puts any unknown fields captured on read back
        // into the output. This lets a message round-trip without losing fields this code does not
        // understand.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors WriteEquipmentStrength, decoding field 1 as Int32 and field 2 as Boolean. It uses
    /// the same lazy creation, extension handling and empty-input rules as ReadEnterField.
    /// </summary>
    private static SyleDor.Msg_CL_EquipmentStrength ReadEquipmentStrength(SyleDor.Msg_CL_EquipmentStrength message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EquipmentStrength();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                int itemId = reader.ReadInt32();
                message.m_ItemID = itemId;
                continue;
            }

            if (field == 2)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EquipmentStrength();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                // A field absent from the input leaves m_IsProtected unchanged. On a freshly
                // created instance it keeps whatever value construction gave it.
                bool isProtected = reader.ReadBoolean();
                message.m_IsProtected = isProtected;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_EquipmentStrength();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_EquipmentStrength();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes a single unsigned 64-bit varint. For example, a guid of 300 becomes 0x08 0xAC 0x02:
    /// the low seven bits plus a continuation bit, then the remaining bits.
    /// </summary>
    private static void WriteEquipTalentCard(SyleDor.Msg_CL_EquipTalentCard message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_EquipTalentCard))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_EquipTalentCard), message.GetType());
        }

        ulong itemGuid = message.ItemGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(itemGuid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes field 1 as an unsigned 64-bit value. Every other field number goes to extension
    /// data.
    /// </summary>
    private static SyleDor.Msg_CL_EquipTalentCard ReadEquipTalentCard(SyleDor.Msg_CL_EquipTalentCard message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EquipTalentCard();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                // ReadUInt64 covers the full unsigned range, so guids above long.MaxValue survive
                // the round trip unchanged.
                ulong itemGuid = reader.ReadUInt64();
                message.ItemGuid = itemGuid;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_EquipTalentCard();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_EquipTalentCard();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes EquipPos and SlotPos as plain Int32 varints. A negative value is sign-extended to 64
    /// bits and therefore takes ten bytes on the wire, while small non-negative values take one.
    /// </summary>
    private static void WriteEraseGem(SyleDor.Msg_CL_EraseGem message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_EraseGem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_EraseGem), message.GetType());
        }

        int equipPos = message.EquipPos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipPos, writer);
        int slotPos = message.SlotPos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(slotPos, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1 and 2 into EquipPos and SlotPos. Both go through the shared local 'value',
    /// which only carries the number from the reader to the property within one iteration.
    /// </summary>
    private static SyleDor.Msg_CL_EraseGem ReadEraseGem(SyleDor.Msg_CL_EraseGem message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EraseGem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                // A value that does not fit in 32 bits cannot land in EquipPos silently truncated
                // by this code. Range handling is left to ReadInt32.
                value = reader.ReadInt32();
                message.EquipPos = value;
                continue;
            }

            if (field == 2)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EraseGem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.SlotPos = value;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_EraseGem();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_EraseGem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Emits m_TitleId as field 1, varint, with no default-value skipping. A title id of 0 is still
    /// written as 0x08 0x00.
    /// </summary>
    private static void WriteEraseTitleHint(SyleDor.Msg_CL_EraseTitleHint message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_EraseTitleHint))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_EraseTitleHint), message.GetType());
        }

        int titleId = message.m_TitleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(titleId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 into m_TitleId. Unknown fields are kept as extension data, and an empty input
    /// yields a default instance when none was supplied.
    /// </summary>
    private static SyleDor.Msg_CL_EraseTitleHint ReadEraseTitleHint(SyleDor.Msg_CL_EraseTitleHint message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_EraseTitleHint();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                int titleId = reader.ReadInt32();
                message.m_TitleId = titleId;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_EraseTitleHint();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_EraseTitleHint();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes the gift code as a length-delimited field 1, or omits the field entirely when the
    /// code is null.
    /// </summary>
    private static void WriteExchangeGift(SyleDor.Msg_CL_ExchangeGift message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_ExchangeGift))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ExchangeGift), message.GetType());
        }

        string giftCode = message.m_GiftCode;
        // A null string has no wire representation, so the field is skipped. The empty branch is
        // the null case, and a reader will then leave m_GiftCode as it was.
        if (giftCode == null)
        {
        }
        else
        {
            // Wire type String gives header 0x0A (field 1, length-delimited). It is followed by
            // the UTF-8 byte count as a varint and then the bytes, so a two-character ASCII code
            // becomes 0x0A 0x02 plus two bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(giftCode, writer);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 as a string into m_GiftCode. An empty string on the wire produces an empty
    /// string rather than null.
    /// </summary>
    private static SyleDor.Msg_CL_ExchangeGift ReadExchangeGift(SyleDor.Msg_CL_ExchangeGift message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExchangeGift();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                string giftCode = reader.ReadString();
                // The null guard means the decoded value is stored only when ReadString returned
                // an object. Otherwise the message keeps its earlier gift code.
                if (giftCode != null)
                {
                    message.m_GiftCode = giftCode;
                }

                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_ExchangeGift();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_ExchangeGift();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes m_ExchangeId as field 1 varint, always, followed by any extension data held on the
    /// message.
    /// </summary>
    private static void WriteExchangeGoods(SyleDor.Msg_CL_ExchangeGoods message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_ExchangeGoods))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ExchangeGoods), message.GetType());
        }

        int exchangeId = message.m_ExchangeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(exchangeId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes m_ExchangeId from field 1. It follows the same merge-into-existing-instance
    /// behaviour as the other read methods here.
    /// </summary>
    private static SyleDor.Msg_CL_ExchangeGoods ReadExchangeGoods(SyleDor.Msg_CL_ExchangeGoods message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExchangeGoods();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                int exchangeId = reader.ReadInt32();
                message.m_ExchangeId = exchangeId;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_ExchangeGoods();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_ExchangeGoods();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes four fields in order. ItemGuid and Slot are always written, while OldItemGuid and
    /// Result are written only when non-zero, so the output length varies with those two values.
    /// </summary>
    private static void WriteExchangeTalentCard(SyleDor.Msg_CL_ExchangeTalentCard message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_ExchangeTalentCard))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ExchangeTalentCard), message.GetType());
        }

        ulong itemGuid = message.ItemGuid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(itemGuid, writer);
        ulong oldItemGuid = message.OldItemGuid;
        // Zero is treated as "not set" and produces no bytes. A reader then leaves OldItemGuid
        // untouched, which on a fresh instance is its constructed value, so a zero only
        // round-trips if that value is zero too.
        if (oldItemGuid == 0UL)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64(oldItemGuid, writer);
        }

        // Slot is written even when 0, unlike its neighbours, so a reader always sees field 3 from
        // this writer.
        int slot = message.Slot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
        int result = message.Result;
        // Result follows the same rule as OldItemGuid. Field 4 appears only for a non-zero result,
        // so an output without field 4 means the result was 0.
        if (result == 0)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 4. Fields 2 and 4 may be missing when their values were zero on the
    /// writing side, and in that case the properties keep their prior values.
    /// </summary>
    private static SyleDor.Msg_CL_ExchangeTalentCard ReadExchangeTalentCard(SyleDor.Msg_CL_ExchangeTalentCard message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // 'guid' is shared by the field 1 and field 2 branches, and 'number' below is shared
            // by fields 3 and 4. Each branch assigns before use, so no value leaks between
            // iterations.
            ulong guid;
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExchangeTalentCard();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                guid = reader.ReadUInt64();
                message.ItemGuid = guid;
                continue;
            }

            if (field == 2)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExchangeTalentCard();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                // If field 2 appears more than once, only the last OldItemGuid is kept, because
                // every occurrence reassigns the property.
                guid = reader.ReadUInt64();
                message.OldItemGuid = guid;
                continue;
            }

            int number;
            if (field == 3)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExchangeTalentCard();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                number = reader.ReadInt32();
                message.Slot = number;
                continue;
            }

            // Field 4 is decoded as a plain Int32, matching WriteInt32 on the write side, so a
            // negative Result read from a ten-byte varint comes back as the same negative number.
            if (field == 4)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExchangeTalentCard();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                number = reader.ReadInt32();
                message.Result = number;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_ExchangeTalentCard();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_ExchangeTalentCard();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes m_TollgateNum as field 1 varint, unconditionally, then appends extension data.
    /// </summary>
    private static void WriteExpeditionAward(SyleDor.Msg_CL_ExpeditionAward message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_ExpeditionAward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ExpeditionAward), message.GetType());
        }

        int tollgateNum = message.m_TollgateNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tollgateNum, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes m_TollgateNum from field 1. Any other field is stored as extension data instead of
    /// causing an error.
    /// </summary>
    private static SyleDor.Msg_CL_ExpeditionAward ReadExpeditionAward(SyleDor.Msg_CL_ExpeditionAward message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionAward();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                int tollgateNum = reader.ReadInt32();
                message.m_TollgateNum = tollgateNum;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_ExpeditionAward();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_ExpeditionAward();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes seven fields with no default skipping: four Int32 values, two booleans and one Int64.
    /// Even an all-zero message produces seven two-byte pairs, fourteen bytes in total, before any
    /// extension data.
    /// </summary>
    private static void WriteExpeditionReset(SyleDor.Msg_CL_ExpeditionReset message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_ExpeditionReset))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ExpeditionReset), message.GetType());
        }

        int hp = message.m_Hp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(hp, writer);
        int mp = message.m_Mp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mp, writer);
        int rage = message.m_Rage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rage, writer);
        int requestNum = message.m_RequestNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(requestNum, writer);
        bool isReset = message.m_IsReset;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isReset, writer);
        bool allowCostGold = message.m_AllowCostGold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(allowCostGold, writer);
        // The timestamp is a signed 64-bit varint. Small positive values stay short, while
        // negative ones always take ten bytes.
        long timestamp = message.m_Timestamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(timestamp, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 7 into the matching members. Field 7 is read as Int64 so its full range
    /// is preserved, and the rest follow the shared loop rules.
    /// </summary>
    private static SyleDor.Msg_CL_ExpeditionReset ReadExpeditionReset(SyleDor.Msg_CL_ExpeditionReset message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionReset();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                number = reader.ReadInt32();
                message.m_Hp = number;
                continue;
            }

            if (field == 2)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionReset();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                number = reader.ReadInt32();
                message.m_Mp = number;
                continue;
            }
            else if (field == 3)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionReset();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                number = reader.ReadInt32();
                message.m_Rage = number;
                continue;
            }
            else if (field == 4)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionReset();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                number = reader.ReadInt32();
                message.m_RequestNum = number;
                continue;
            }

            // 'flag' is shared by the two boolean fields 5 and 6, just as 'number' serves fields 1
            // to 4.
            bool flag;
            if (field == 5)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionReset();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                flag = reader.ReadBoolean();
                message.m_IsReset = flag;
                continue;
            }

            if (field == 6)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionReset();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                flag = reader.ReadBoolean();
                message.m_AllowCostGold = flag;
                continue;
            }

            if (field == 7)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_ExpeditionReset();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                // ReadInt64 mirrors WriteInt64. A timestamp written as a 64-bit varint is restored
                // with its full width rather than being cut to 32 bits.
                long timestamp = reader.ReadInt64();
                message.m_Timestamp = timestamp;
                continue;
            }

            if (message == null)
            {
                var created = new SyleDor.Msg_CL_ExpeditionReset();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        if (message == null)
        {
            var created = new SyleDor.Msg_CL_ExpeditionReset();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes nine Int32 fields, numbered 1 to 9 in ascending order, all unconditionally. A zero is
    /// emitted as its header plus 0x00, so every field is present in the output.
    /// </summary>
    private static void WriteFinishExpedition(SyleDor.Msg_CL_FinishExpedition message, ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_FinishExpedition))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_FinishExpedition), message.GetType());
        }

        int sceneId = message.m_SceneId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(sceneId, writer);
        int tollgateNum = message.m_TollgateNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tollgateNum, writer);
        int hp = message.m_Hp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(hp, writer);
        int mp = message.m_Mp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mp, writer);
        int rage = message.m_Rage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rage, writer);
        int partnerId = message.m_PartnerId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(partnerId, writer);
        int partnerHpPer = message.m_PartnerHpPer;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(partnerHpPer, writer);
        int hpMax = message.m_HpMax;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(hpMax, writer);
        int mpMax = message.m_MpMax;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mpMax, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the nine Int32 fields written by WriteFinishExpedition. Because every field is
    /// written unconditionally there, a message from that writer sets all nine members even when
    /// they are zero.
    /// </summary>
    private static SyleDor.Msg_CL_FinishExpedition ReadFinishExpedition(SyleDor.Msg_CL_FinishExpedition message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_SceneId = value;
                continue;
            }
            else if (field == 2)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_TollgateNum = value;
                continue;
            }
            else if (field == 3)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_Hp = value;
                continue;
            }
            else if (field == 4)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_Mp = value;
                continue;
            }
            else if (field == 5)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_Rage = value;
                continue;
            }
            else if (field == 6)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_PartnerId = value;
                continue;
            }
            else if (field == 7)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The value is stored exactly as received. This method does no clamping or range
                // checking on m_PartnerHpPer or any other field.
                value = reader.ReadInt32();
                message.m_PartnerHpPer = value;
                continue;
            }
            else if (field == 8)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_HpMax = value;
                continue;
            }
            else if (field == 9)
            {
                if (message == null)
                {
                    var created = new SyleDor.Msg_CL_FinishExpedition();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }

                value = reader.ReadInt32();
                message.m_MpMax = value;
                continue;
            }

            // A field number above 9 or any other unknown number is kept as extension data.
            // WriteFinishExpedition will then emit it again after field 9.
            if (message == null)
            {
                var created = new SyleDor.Msg_CL_FinishExpedition();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }

            reader.AppendExtensionData(message);
        }

        // An empty message body produces a new instance with constructor defaults when no instance
        // was supplied. When one was supplied, it is returned unchanged.
        if (message == null)
        {
            var created = new SyleDor.Msg_CL_FinishExpedition();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }
}
