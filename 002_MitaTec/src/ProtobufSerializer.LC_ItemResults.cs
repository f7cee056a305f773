/*
 * Reads and writes several server-to-client messages in the protobuf wire format, as one part of a
 * TypeModel subclass, with a static Write_/Read_ pair per message type and a reader for the
 * invite-info message. Each writer first rejects derived runtime types, then emits fields in
 * ascending field number and appends any stored extension data last. Each reader loops over field
 * headers until the reader reports zero and dispatches on the field number. It creates the target
 * object on the first field, or at the end if none came, and registers it with NoteObject. Nested
 * item lists go to the matching per-type reader or writer inside a StartSubItem/EndSubItem pair,
 * so each method expects the reader or writer to be positioned at the start of that message's
 * body.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges the fields of one invite-info message into obj, or into a new instance when obj is
    /// null, and returns the instance that received them; scalar fields overwrite what obj already
    /// held, field 6 reads a sequence of int32 values.
    /// </summary>
    private static global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter Read_Msg_LC_InviteInfoAfterRoleEnter(global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number, or zero once the message or the enclosing
        // sub-item is used up, which ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The instance is built only when a field actually arrives, so a caller
                        // passing an existing object gets that same object back with only the
                        // received fields changed.
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
                            // NoteObject registers the new instance with the reader right after
                            // construction, before any field value is read into it.
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Length-delimited string; the assignment is skipped when the reader
                        // yields null, leaving any earlier value in place.
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.m_InviteCode = value;
                        }
                    }

                    // continue skips the extension-data step after the switch; only unmatched
                    // field numbers fall through to it.
                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Booleans arrive as varints, and any nonzero varint reads as true.
                        bool value = reader.ReadBoolean();
                        obj.m_IsInvited = value;
                    }

                    continue;
                case 3:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadInt32 decodes a plain varint, not zigzag, so negative counts are
                        // accepted but occupy ten bytes on the wire.
                        int value = reader.ReadInt32();
                        obj.m_InviteeCount = value;
                    }

                    continue;
                case 4:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_OverLv30Count = value;
                    }

                    continue;
                case 5:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_OverLv50Count = value;
                    }

                    continue;
                case 6:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Field 6 is a repeated int32 that may arrive packed or unpacked; both
                        // forms are handled below.
                        var list = obj.m_RewardsHaveRecived;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<int>();
                        }
                        // Wire type String on a repeated scalar means packed encoding, a single
                        // length-prefixed block of varints. For example values 3 and 7 under field
                        // 6 arrive as tag 0x32, length 2, bytes 03 07, and the loop adds 3 then 7.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            // StartSubItem limits the reader to the block's length, so HasSubValue
                            // turns false exactly at the block's end.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            // EndSubItem with the same token restores the outer message's limit so
                            // the field loop continues after the block.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form: each value has its own header, tag 0x30 for field 6.
                            // That first header is already consumed, so the do-loop reads a value
                            // before TryReadFieldHeader checks whether the very next header is
                            // again this field; if it is not, that header stays for the outer
                            // loop.
                            var field = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                    }

                    continue;
            }

            // Unknown field numbers arrive here; the object is still created so the unread field
            // can be attached to it.
            if (obj == null)
            {
                var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // AppendExtensionData stores the current field's raw bytes on the object, and the
            // writers emit them again through ProtoWriter.AppendExtensionData.
            reader.AppendExtensionData(obj);
        }

        // An empty message, with no fields at all, still yields a new registered instance rather
        // than null.
        if (obj == null)
        {
            var created = new global::SyleDor.Msg_LC_InviteInfoAfterRoleEnter();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the item-combine message: each GUID of ItemGuidList as its own field-1 varint, then
    /// CombineTime as field 3, then extension data. obj must be non-null because GetType is called
    /// on it first.
    /// </summary>
    private static void Write_Msg_LC_ItemCombine(global::SyleDor.Msg_LC_ItemCombine obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact type check: a subclass could carry members this writer does not know, so it throws
        // instead of writing a partial message.
        if (obj.GetType() != typeof(global::SyleDor.Msg_LC_ItemCombine))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ItemCombine), obj.GetType());
        }
        {
            var list = obj.ItemGuidList;
            // A null list writes nothing, and an empty list writes nothing as well; the reader
            // sees no field 1 in either case.
            if (list != null)
            {
                var items = list;

                foreach (var item in items)
                {
                    // Elements are written unpacked with one header each; a GUID of 5 becomes tag
                    // byte 0x08 followed by 0x05.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt64(item, writer);
                }
            }
        }
        {
            var value = obj.CombineTime;
            // CombineTime has no default check and is written even when zero.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        // Extension data goes after the known fields, so fields kept from an earlier read are
        // re-emitted after field 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as GUIDs and field 3 as CombineTime; every other number, including 2, goes to
    /// extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_ItemCombine Read_Msg_LC_ItemCombine(global::SyleDor.Msg_LC_ItemCombine obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCombine();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.ItemGuidList;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<ulong>();
                        }
                        // Accepts packed GUIDs as well as the unpacked form the writer above
                        // emits.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                // ReadUInt64 takes up to ten varint bytes, so the full 64-bit GUID
                                // range reads back unchanged.
                                list.Add(reader.ReadUInt64());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // TryReadFieldHeader(field) consumes consecutive field-1 entries in
                            // one pass; a later, non-adjacent field-1 entry re-enters case 1.
                            var field = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadUInt64());
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                    }

                    continue;
                case 3:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCombine();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.CombineTime = value;
                    }

                    continue;
            }

            // Field numbers other than 1 and 3 land here.
            if (obj == null)
            {
                var created = new global::SyleDor.Msg_LC_ItemCombine();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            reader.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            var created = new global::SyleDor.Msg_LC_ItemCombine();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes ResultCode unconditionally, each ItemDataMsg in Items as a nested field 2 through
    /// WriteItemDataMsg, and ItemGuid, ItemNum and Money only when nonzero.
    /// </summary>
    private static void Write_Msg_LC_ItemCombineResult(global::SyleDor.Msg_LC_ItemCombineResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_LC_ItemCombineResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ItemCombineResult), obj.GetType());
        }
        {
            var value = obj.ResultCode;
            // ResultCode has no default check, so a zero result code is still sent as tag 0x08
            // plus byte 0x00.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var list = obj.Items;
            if (list != null)
            {
                var items = list;

                foreach (var item in items)
                {
                    // Each item is its own field-2 entry with wire type String; StartSubItem and
                    // EndSubItem bracket the nested body so it goes out with its length prefix.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    WriteItemDataMsg(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var value = obj.ItemGuid;
            // Zero is skipped: an ItemGuid of 0 produces no bytes, and the reader then leaves
            // ItemGuid as it was.
            if (value != default(ulong))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            var value = obj.ItemNum;
            // Same zero-skip rule for ItemNum and Money; ItemNum 3 writes tag 0x20 then 0x03,
            // while 0 writes nothing.
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            var value = obj.Money;
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data follows field 5.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the writer's five fields; an absent field 3, 4 or 5 leaves the property at whatever
    /// obj or the constructor gave it.
    /// </summary>
    private static global::SyleDor.Msg_LC_ItemCombineResult Read_Msg_LC_ItemCombineResult(global::SyleDor.Msg_LC_ItemCombineResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCombineResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.ResultCode = value;
                    }

                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCombineResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.Items;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg>();
                        }
                        // Message lists are never packed, so only the repeated-header form is
                        // read; each entry is one length-delimited ItemDataMsg.
                        var field = reader.FieldNumber;
                        do
                        {
                            // The token from StartSubItem bounds ReadItemDataMsg to this entry's
                            // bytes, and EndSubItem closes the entry and restores the outer limit
                            // before the item is added.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes ReadItemDataMsg build a fresh instance for every
                            // entry instead of merging into an earlier one.
                            var item = ReadItemDataMsg(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                    }

                    continue;
                case 3:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCombineResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Read as an unsigned 64-bit varint to match WriteUInt64 in the writer.
                        ulong value = reader.ReadUInt64();
                        obj.ItemGuid = value;
                    }

                    continue;
                case 4:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCombineResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.ItemNum = value;
                    }

                    continue;
                case 5:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCombineResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.Money = value;
                    }

                    continue;
            }

            if (obj == null)
            {
                var created = new global::SyleDor.Msg_LC_ItemCombineResult();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            reader.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            var created = new global::SyleDor.Msg_LC_ItemCombineResult();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes all seven compound-result fields in order 1 to 7 with no default checks, so every
    /// field appears on the wire even when zero or false.
    /// </summary>
    private static void Write_Msg_LC_ItemCompoundResult(global::SyleDor.Msg_LC_ItemCompoundResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_LC_ItemCompoundResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ItemCompoundResult), obj.GetType());
        }
        {
            var value = obj.m_ResultCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = obj.m_ItemID;
            // m_ItemID, m_validtime and the two source fields are plain int32 varints; a value of
            // 12 under field 2 becomes bytes 0x10 0x0C.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = obj.m_validtime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = obj.m_Source1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = obj.m_Source2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // m_IsForever goes out as a one-byte varint, 1 for true and 0 for false.
            var value = obj.m_IsForever;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            var value = obj.m_DiamondFashionCompoundCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        // Extension data follows field 7.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field here is a single scalar; if a field number repeats, each occurrence overwrites
    /// the last, so the final one wins.
    /// </summary>
    private static global::SyleDor.Msg_LC_ItemCompoundResult Read_Msg_LC_ItemCompoundResult(global::SyleDor.Msg_LC_ItemCompoundResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_ResultCode = value;
                    }

                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_ItemID = value;
                    }

                    continue;
                case 3:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_validtime = value;
                    }

                    continue;
                case 4:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_Source1 = value;
                    }

                    continue;
                case 5:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_Source2 = value;
                    }

                    continue;
                case 6:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadBoolean pairs with WriteBoolean in the writer above.
                        bool value = reader.ReadBoolean();
                        obj.m_IsForever = value;
                    }

                    continue;
                case 7:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_DiamondFashionCompoundCost = value;
                    }

                    continue;
            }

            if (obj == null)
            {
                var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Unknown field numbers, such as an 8, are kept as extension data on the result.
            reader.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            var created = new global::SyleDor.Msg_LC_ItemCompoundResult();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes only the m_Items list, each ItemInfo nested as a field-1 sub-message produced by
    /// Write_Msg_LC_ItemsGiveBack_ItemInfo.
    /// </summary>
    private static void Write_Msg_LC_ItemsGiveBack(global::SyleDor.Msg_LC_ItemsGiveBack obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_LC_ItemsGiveBack))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ItemsGiveBack), obj.GetType());
        }
        {
            var list = obj.m_Items;
            // A null or empty list writes no field 1, and the message body then holds only
            // extension data, if any.
            if (list != null)
            {
                var items = list;

                foreach (var item in items)
                {
                    // Field 1 is length-delimited because each element is a message; its tag byte
                    // is 0x0A.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write_Msg_LC_ItemsGiveBack_ItemInfo(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Extension data follows the item list.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static global::SyleDor.Msg_LC_ItemsGiveBack Read_Msg_LC_ItemsGiveBack(global::SyleDor.Msg_LC_ItemsGiveBack obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemsGiveBack();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.m_Items;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo>();
                        }
                        // The do-loop pulls adjacent field-1 entries, reading each into a new
                        // ItemInfo by passing null.
                        var field = reader.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = Read_Msg_LC_ItemsGiveBack_ItemInfo(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                    }

                    continue;
            }

            if (obj == null)
            {
                var created = new global::SyleDor.Msg_LC_ItemsGiveBack();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            reader.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            var created = new global::SyleDor.Msg_LC_ItemsGiveBack();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes m_Id as field 1 and m_Num as field 2, both always, then extension data;
    /// Write_Msg_LC_ItemsGiveBack calls it inside a sub-item it opened.
    /// </summary>
    private static void Write_Msg_LC_ItemsGiveBack_ItemInfo(global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo), obj.GetType());
        }
        {
            var value = obj.m_Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var value = obj.m_Num;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        // Extension data of the nested entry stays inside that entry's length-delimited block.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads one ItemInfo within the bounds set by the caller's StartSubItem, so its loop stops at
    /// the end of that entry rather than the end of the outer message; bytes 08 0A 10 02 yield m_Id
    /// 10 and m_Num 2.
    /// </summary>
    private static global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo Read_Msg_LC_ItemsGiveBack_ItemInfo(global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_Id = value;
                    }

                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_Num = value;
                    }

                    continue;
            }

            if (obj == null)
            {
                var created = new global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            reader.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            var created = new global::SyleDor.Msg_LC_ItemsGiveBack.ItemInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes m_ResultCode, each GUID of m_ItemGuids as an unpacked field-2 varint, each int of
    /// m_nums as unpacked field 3, each ItemInfo_UseItem of m_Items as a nested field 4 via
    /// WriteItemInfoUseItem, and m_arg as field 5.
    /// </summary>
    private static void Write_Msg_LC_ItemUseResult(global::SyleDor.Msg_LC_ItemUseResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SyleDor.Msg_LC_ItemUseResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ItemUseResult), obj.GetType());
        }
        {
            var value = obj.m_ResultCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            var list = obj.m_ItemGuids;
            if (list != null)
            {
                var items = list;

                foreach (var item in items)
                {
                    // m_ItemGuids and m_nums are written independently, so the receiver gets
                    // exactly as many entries as each list held, with nothing here pairing them.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt64(item, writer);
                }
            }
        }
        {
            var list = obj.m_nums;
            if (list != null)
            {
                var items = list;

                foreach (var item in items)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
        {
            var list = obj.m_Items;
            if (list != null)
            {
                var items = list;

                foreach (var item in items)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    WriteItemInfoUseItem(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var value = obj.m_arg;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        // Extension data follows field 5.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the item-use result, where fields 2 and 3 are repeated scalars, field 4 is a repeated
    /// nested message and fields 1 and 5 are single int32 values.
    /// </summary>
    private static global::SyleDor.Msg_LC_ItemUseResult Read_Msg_LC_ItemUseResult(global::SyleDor.Msg_LC_ItemUseResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemUseResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_ResultCode = value;
                    }

                    continue;
                case 2:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemUseResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.m_ItemGuids;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<ulong>();
                        }
                        // Packed and unpacked GUIDs are both accepted; a packed block under field
                        // 2 starts with tag 0x12, an unpacked entry with 0x10.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadUInt64());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            var field = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadUInt64());
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                    }

                    continue;
                case 3:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemUseResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.m_nums;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<int>();
                        }
                        // Same packed/unpacked handling for the int list in field 3, with packed
                        // tag 0x1A and unpacked tag 0x18.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            var field = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                    }

                    continue;
                case 4:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemUseResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var list = obj.m_Items;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SyleDor.ItemInfo_UseItem>();
                        }
                        // Nested ItemInfo_UseItem entries are read one sub-item per header, like
                        // the items of the give-back message.
                        var field = reader.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // ReadItemInfoUseItem receives null, so each entry becomes a new
                            // instance.
                            var item = ReadItemInfoUseItem(null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                    }

                    continue;
                case 5:
                    {
                        if (obj == null)
                        {
                            var created = new global::SyleDor.Msg_LC_ItemUseResult();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.m_arg = value;
                    }

                    continue;
            }

            if (obj == null)
            {
                var created = new global::SyleDor.Msg_LC_ItemUseResult();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // Unknown numbers, for example a field 6, are kept as extension data.
            reader.AppendExtensionData(obj);
        }

        if (obj == null)
        {
            var created = new global::SyleDor.Msg_LC_ItemUseResult();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
