/*
 * Converts a set of message types to and from the protobuf wire format through pairs of static
 * Write and Read methods on a TypeModel subclass. Each writer rejects any subclass of its exact
 * type, writes fields in ascending field-number order, and then appends stored extension data.
 * Each reader loops over field headers until the current message ends, creates its target only
 * when needed, puts unknown fields into extension data, and never returns null. Award items travel
 * as length-prefixed sub-messages: the first-pay config writer and reader wrap the award-item
 * methods in StartSubItem and EndSubItem calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills obj, or a new instance when obj is null, from three varint fields: x is field 1, y is
    /// field 2 and z is field 3. If a field number repeats, the later value overwrites the earlier
    /// one, so the last occurrence on the wire wins.
    /// </summary>
    private static SyleDor.EncodePosition3D ReadEncodePosition3D(SyleDor.EncodePosition3D obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; any positive value is a field number to dispatch on.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (fieldNumber != 1) {
            } else {
                // The object is created and passed to NoteObject before any member is set, so the
                // reader tracks it from the start. Every branch repeats this because any field,
                // known or unknown, may be the first one seen.
                if (obj == null) {
                    SyleDor.EncodePosition3D created = new SyleDor.EncodePosition3D();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.x = intValue;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if (obj == null) {
                    SyleDor.EncodePosition3D created = new SyleDor.EncodePosition3D();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.y = intValue;
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if (obj == null) {
                    SyleDor.EncodePosition3D created = new SyleDor.EncodePosition3D();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.z = intValue;
                continue;
            }
            // Any field number other than 1 to 3, such as a field 4, is stored in obj's extension
            // data instead of being dropped. A writer that appends extension data can then emit it
            // again.
            if (obj == null) {
                SyleDor.EncodePosition3D created = new SyleDor.EncodePosition3D();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // When the message is empty, ReadFieldHeader returns 0 at once and the loop never runs. A
        // new, noted instance is still returned, so this method never hands back null.
        if (obj == null) {
            SyleDor.EncodePosition3D created = new SyleDor.EncodePosition3D();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the first-pay config record as fields 1 to 12. obj must not be null, because GetType
    /// is called on it before anything else.
    /// </summary>
    private static void WriteEveryDayFirstPayConfigDataMsg(SyleDor.EveryDayFirstPayConfigDataMsg obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. This method writes only the members declared on this
        // type, so a derived instance throws instead of being written partially.
        if (obj.GetType() != typeof(SyleDor.EveryDayFirstPayConfigDataMsg)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.EveryDayFirstPayConfigDataMsg), obj.GetType());
        }
        int id = obj.Id;
        // Integer fields are written every time, including when they are zero. The header for
        // field 1 with varint wire type is the single byte (1 << 3) | 0 = 8. Under the protobuf
        // standard, a negative Int32 takes a 10-byte varint.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int group = obj.Group;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(group, writer);
        string describe = obj.Describe;
        // A null string leaves the field out entirely. An empty string is still written as a
        // zero-length field, so the two cases differ on the wire only in whether the field
        // appears.
        if (describe == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(describe, writer);
        }
        string announceTime = obj.AnnounceTime;
        if (announceTime == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(announceTime, writer);
        }
        string startTime = obj.StartTime;
        if (startTime == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(startTime, writer);
        }
        string endTime = obj.EndTime;
        if (endTime == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(endTime, writer);
        }
        string scrollMessage = obj.ScrollMessage;
        if (scrollMessage == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(scrollMessage, writer);
        }
        // Fields 8 to 11 follow the string fields in number order. The matching reader dispatches
        // on field number and not on position, so values read correctly even if they arrive in
        // another order.
        int totalDiamond = obj.TotalDiamond;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(totalDiamond, writer);
        int diamond = obj.Diamond;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(diamond, writer);
        int gold = obj.Gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
        int exp = obj.Exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
        // Each award item becomes its own field-12 entry, not one combined block. Three items give
        // three headers, each the tag byte (12 << 3) | 2 = 98 followed by a length and the item's
        // bytes. A null list and an empty list both write nothing.
        System.Collections.Generic.List<SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo> awardItems = obj.AwardItems;
        if (awardItems == null) {
        } else {
            System.Collections.Generic.List<SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo> items = awardItems;
            foreach (SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo item in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed nested message for one item, and EndSubItem
                // closes it once WriteAwardItemInfo has written the item's fields. Each token goes
                // back to its own EndSubItem so the nesting stays balanced.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteAwardItemInfo(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data collected by an earlier read is written after all known fields, so
        // unknown fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Dispatches each header by number to one of fields 1 to 12. Scalar and string fields
    /// overwrite the member. Field 12 adds award items to a list.
    /// </summary>
    private static SyleDor.EveryDayFirstPayConfigDataMsg ReadEveryDayFirstPayConfigDataMsg(SyleDor.EveryDayFirstPayConfigDataMsg obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (fieldNumber != 1) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Id = intValue;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Group = intValue;
                continue;
            }
            string stringValue;
            if (fieldNumber != 3) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The member is assigned only when ReadString returns a non-null value; otherwise
                // Describe keeps whatever it held before.
                stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.Describe = stringValue;
                }
                continue;
            }
            if (fieldNumber != 4) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.AnnounceTime = stringValue;
                }
                continue;
            }
            if (fieldNumber != 5) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.StartTime = stringValue;
                }
                continue;
            }
            if (fieldNumber != 6) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.EndTime = stringValue;
                }
                continue;
            }
            if (fieldNumber != 7) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.ScrollMessage = stringValue;
                }
                continue;
            }
            if (fieldNumber != 8) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Fields 8 to 11 are read the same way as fields 1 and 2: each occurrence
                // overwrites its member, so a duplicate TotalDiamond takes the last value.
                intValue = reader.ReadInt32();
                obj.TotalDiamond = intValue;
                continue;
            }
            if (fieldNumber != 9) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Diamond = intValue;
                continue;
            }
            if (fieldNumber != 10) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Gold = intValue;
                continue;
            }
            if (fieldNumber != 11) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Exp = intValue;
                continue;
            }
            if (fieldNumber != 12) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // When AwardItems already holds a list, new items are added to it. Field-12
                // entries spread across the message therefore accumulate instead of replacing one
                // another.
                System.Collections.Generic.List<SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo> awardItems = obj.AwardItems;
                if (awardItems == null) {
                    awardItems = new System.Collections.Generic.List<SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo>();
                }
                // The current field number, 12 here, is saved so that TryReadFieldHeader can take
                // in further adjacent entries with the same number without going back through the
                // dispatch chain.
                intValue = reader.FieldNumber;
                // A do-while is used because ReadFieldHeader has already consumed the first item's
                // header, so the body must run at least once. With three adjacent field-12
                // entries, the body runs three times. The loop ends when the next header is a
                // different field or the message ends.
                do {
                    System.Collections.Generic.List<SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo> list = awardItems;
                    // StartSubItem reads the length prefix and limits the nested read to that many
                    // bytes, so ReadAwardItemInfo stops at the item boundary. EndSubItem then
                    // returns reading to the outer message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes ReadAwardItemInfo build a fresh item for each entry, so
                    // no two list entries share an instance.
                    SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo item = ReadAwardItemInfo((global::SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(intValue));
                continue;
            }
            // Field numbers outside 1 to 12 go to extension data, after the object has been
            // created if this is the first field seen.
            if (obj == null) {
                SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty message still yields a new, noted config object, with AwardItems exactly as the
        // new instance holds it.
        if (obj == null) {
            SyleDor.EveryDayFirstPayConfigDataMsg created = new SyleDor.EveryDayFirstPayConfigDataMsg();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the item's two members as varint fields 1 and 2, both every time. The config writer
    /// calls it between StartSubItem and EndSubItem, so these bytes form the body of one field-12
    /// entry. For m_Id 5 and m_Num 3 with no extension data, the body is 08 05 10 03: four bytes,
    /// with an outer length prefix of 4.
    /// </summary>
    private static void WriteAwardItemInfo(SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo), obj.GetType());
        }
        int id = obj.m_Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int num = obj.m_Num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads until the end of the sub-item set up by the caller's StartSubItem, so one item's
    /// fields never run into the next item.
    /// </summary>
    private static SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo ReadAwardItemInfo(SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (fieldNumber != 1) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo created = new SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                // A repeated field 1 within one item overwrites m_Id, so the last value wins.
                obj.m_Id = intValue;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if (obj == null) {
                    SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo created = new SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.m_Num = intValue;
                continue;
            }
            // Unknown fields inside an item are kept on that item's extension data, not on the
            // enclosing config object.
            if (obj == null) {
                SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo created = new SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // A zero-length item body still produces an item. The caller's list therefore gains one
        // entry for each field-12 occurrence.
        if (obj == null) {
            SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo created = new SyleDor.EveryDayFirstPayConfigDataMsg.AwardItemInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes all three hide flags every time, including false ones. Each flag takes two bytes: tag
    /// 08, 10 or 18 followed by 00 or 01. The body is six bytes plus any extension data.
    /// </summary>
    private static void WriteFashionHideMsg(SyleDor.FashionHideMsg obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.FashionHideMsg)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.FashionHideMsg), obj.GetType());
        }
        bool isWingHide = obj.m_IsWingHide;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isWingHide, writer);
        bool isWeaponHide = obj.m_IsWeaponHide;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isWeaponHide, writer);
        bool isClothHide = obj.m_IsClothHide;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isClothHide, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Sets the flags from fields 1 to 3. A flag absent from the wire keeps the value obj already
    /// had, or the initial value of the newly created instance.
    /// </summary>
    private static SyleDor.FashionHideMsg ReadFashionHideMsg(SyleDor.FashionHideMsg obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            bool boolValue;
            if (fieldNumber != 1) {
            } else {
                if (obj == null) {
                    SyleDor.FashionHideMsg created = new SyleDor.FashionHideMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                boolValue = reader.ReadBoolean();
                obj.m_IsWingHide = boolValue;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if (obj == null) {
                    SyleDor.FashionHideMsg created = new SyleDor.FashionHideMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                boolValue = reader.ReadBoolean();
                obj.m_IsWeaponHide = boolValue;
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if (obj == null) {
                    SyleDor.FashionHideMsg created = new SyleDor.FashionHideMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                boolValue = reader.ReadBoolean();
                obj.m_IsClothHide = boolValue;
                continue;
            }
            // Unknown field numbers are kept in extension data, the same way as in the other
            // readers.
            if (obj == null) {
                SyleDor.FashionHideMsg created = new SyleDor.FashionHideMsg();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            SyleDor.FashionHideMsg created = new SyleDor.FashionHideMsg();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Unlike the other writers shown, this one skips fields 2 to 4 when they hold false or zero;
    /// only field 1 is always written. An item with m_UseForever true, m_DeadlineSeconds 0 and
    /// m_DressOn true produces fields 1, 2 and 4 only.
    /// </summary>
    private static void WriteFashionMsg(SyleDor.FashionMsg obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.FashionMsg)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.FashionMsg), obj.GetType());
        }
        int fashionId = obj.m_FsnId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(fashionId, writer);
        bool useForever = obj.m_UseForever;
        if (useForever) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(useForever, writer);
        }
        int deadlineSeconds = obj.m_DeadlineSeconds;
        // A zero deadline is never sent. On the wire, zero and "not set" therefore look the same,
        // and the reader leaves m_DeadlineSeconds unchanged when field 3 is absent.
        if (deadlineSeconds != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(deadlineSeconds, writer);
        }
        bool dressOn = obj.m_DressOn;
        if (dressOn) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(dressOn, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields the writer left out for being false or zero never reach this loop, so those members
    /// keep whatever values the target already has. When a caller passes an existing obj, earlier
    /// true flags or deadlines survive a message that omits them.
    /// </summary>
    private static SyleDor.FashionMsg ReadFashionMsg(SyleDor.FashionMsg obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (fieldNumber != 1) {
            } else {
                if (obj == null) {
                    SyleDor.FashionMsg created = new SyleDor.FashionMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.m_FsnId = intValue;
                continue;
            }
            bool boolValue;
            if (fieldNumber != 2) {
            } else {
                if (obj == null) {
                    SyleDor.FashionMsg created = new SyleDor.FashionMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadBoolean reads the varint written by WriteBoolean, so field 2 here matches
                // the flag written only when true on the write side.
                boolValue = reader.ReadBoolean();
                obj.m_UseForever = boolValue;
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if (obj == null) {
                    SyleDor.FashionMsg created = new SyleDor.FashionMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.m_DeadlineSeconds = intValue;
                continue;
            }
            if (fieldNumber != 4) {
            } else {
                if (obj == null) {
                    SyleDor.FashionMsg created = new SyleDor.FashionMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                boolValue = reader.ReadBoolean();
                obj.m_DressOn = boolValue;
                continue;
            }
            if (obj == null) {
                SyleDor.FashionMsg created = new SyleDor.FashionMsg();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            SyleDor.FashionMsg created = new SyleDor.FashionMsg();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Both fields are always written, including when FashionId is 0 or IsHide is false, so the
    /// reader always sees both in a message from this writer.
    /// </summary>
    private static void WriteFashionSynMsg(SyleDor.FashionSynMsg obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.FashionSynMsg)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.FashionSynMsg), obj.GetType());
        }
        int fashionId = obj.FashionId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(fashionId, writer);
        bool isHide = obj.IsHide;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isHide, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// When obj is passed in, it is updated in place and returned. When obj is null, a new instance
    /// is built on the first field, or at the end if the message is empty.
    /// </summary>
    private static SyleDor.FashionSynMsg ReadFashionSynMsg(SyleDor.FashionSynMsg obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
            } else {
                if (obj == null) {
                    SyleDor.FashionSynMsg created = new SyleDor.FashionSynMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int intValue = reader.ReadInt32();
                obj.FashionId = intValue;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if (obj == null) {
                    SyleDor.FashionSynMsg created = new SyleDor.FashionSynMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                bool boolValue = reader.ReadBoolean();
                obj.IsHide = boolValue;
                continue;
            }
            if (obj == null) {
                SyleDor.FashionSynMsg created = new SyleDor.FashionSynMsg();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            SyleDor.FashionSynMsg created = new SyleDor.FashionSynMsg();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Guid goes out as an unsigned varint, which takes up to 10 bytes for values of 2^63 and
    /// above. NickName is the only field that can be left out, and only when it is null.
    /// </summary>
    private static void WriteFightingScoreEntityMsg(SyleDor.FightingScoreEntityMsg obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.FightingScoreEntityMsg)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.FightingScoreEntityMsg), obj.GetType());
        }
        ulong guid = obj.Guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(guid, writer);
        int heroId = obj.HeroId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        string nickName = obj.NickName;
        if (nickName == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nickName, writer);
        }
        int level = obj.Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int fightingScore = obj.FightingScore;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(fightingScore, writer);
        int rank = obj.Rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
        int vipMedalId = obj.VipMedalId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(vipMedalId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 is read with ReadUInt64, which matches the unsigned varint the writer uses for Guid.
    /// The other numeric fields are read as Int32 and overwrite their members.
    /// </summary>
    private static SyleDor.FightingScoreEntityMsg ReadFightingScoreEntityMsg(SyleDor.FightingScoreEntityMsg obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            ulong ulongValue;
            if (fieldNumber != 1) {
            } else {
                if (obj == null) {
                    SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ulongValue = reader.ReadUInt64();
                obj.Guid = ulongValue;
                continue;
            }
            int intValue;
            if (fieldNumber != 2) {
            } else {
                if (obj == null) {
                    SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.HeroId = intValue;
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if (obj == null) {
                    SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // A null result from ReadString leaves NickName unchanged; any non-null value,
                // including an empty string, replaces it.
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.NickName = stringValue;
                }
                continue;
            }
            if (fieldNumber != 4) {
            } else {
                if (obj == null) {
                    SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Level = intValue;
                continue;
            }
            if (fieldNumber != 5) {
            } else {
                if (obj == null) {
                    SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.FightingScore = intValue;
                continue;
            }
            if (fieldNumber != 6) {
            } else {
                if (obj == null) {
                    SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Rank = intValue;
                continue;
            }
            if (fieldNumber != 7) {
            } else {
                if (obj == null) {
                    SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.VipMedalId = intValue;
                continue;
            }
            // Unknown fields are kept in extension data so that a later write of this object can
            // emit them again.
            if (obj == null) {
                SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty message still returns a new, noted instance, so this method never returns null.
        if (obj == null) {
            SyleDor.FightingScoreEntityMsg created = new SyleDor.FightingScoreEntityMsg();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the friend record as fields 1 to 8 in ascending order. Only Nickname, field 2, can be
    /// left out, and only when it is null, in which case the stream goes straight from field 1 to
    /// field 3.
    /// </summary>
    private static void WriteFriendInfoForMsg(SyleDor.FriendInfoForMsg obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.FriendInfoForMsg)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.FriendInfoForMsg), obj.GetType());
        }
        ulong guid = obj.Guid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(guid, writer);
        string nickname = obj.Nickname;
        if (nickname == null) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nickname, writer);
        }
        int heroId = obj.HeroId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        int level = obj.Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int fightingScore = obj.FightingScore;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(fightingScore, writer);
        // Both flags are written every time, including false ones, at two bytes each. IsOnline
        // true becomes 30 01, because (6 << 3) | 0 = 48 = 0x30.
        bool isOnline = obj.IsOnline;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isOnline, writer);
        bool isBlack = obj.IsBlack;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isBlack, writer);
        int vipMedalId = obj.VipMedalId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(vipMedalId, writer);
        // Extension data is written last, after field 8, in the same way as every other writer
        // here.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
