/*
 * Converts a set of game messages to and from the protobuf wire format, using static routines in a
 * TypeModel subclass. Each Write method checks the exact runtime type and writes fields in
 * ascending tag order. It skips null lists, and some optional scalars when they hold their
 * defaults, then re-appends any unknown fields kept from earlier reads. Each Read method loops
 * over field headers until the reader returns zero and dispatches on the tag number. It creates
 * the message lazily and registers it with NoteObject, and stores unrecognised tags as extension
 * data. A Write method and its Read counterpart must use the same tag numbers and wire types, so a
 * change to one needs the same change in the other.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel {
    /// <summary>
    /// Writes the body of a Msg_LC_LackOfSpace as five fields with tags 1 to 5, all varint-encoded.
    /// None of them is guarded by a default check, so false and zero values still take space on the
    /// wire. A decoder that reads only some of these tags still gets the rest preserved as
    /// extension data.
    /// </summary>
    private static void WriteLackOfSpace(SyleDor.Msg_LC_LackOfSpace message, ProtoWriter writer) {
        // Compares the Type objects by reference, so any subclass instance is rejected before
        // anything is written. This routine knows only the fields of the exact type and would
        // otherwise drop a subclass's extra members without notice.
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_LackOfSpace)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_LackOfSpace), message.GetType());
        }
        bool succeed = message.m_Succeed;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // A bool goes on the wire as a one-byte varint, 0 or 1. With tag 1 this field takes two
        // bytes in all: header 0x08 followed by the value.
        ProtoWriter.WriteBoolean(succeed, writer);
        int type = message.m_Type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // WriteInt32 uses plain varint encoding, not zigzag. A value of 5 takes one byte, but a
        // negative value such as -1 is sign-extended and takes ten bytes.
        ProtoWriter.WriteInt32(type, writer);
        int receiveNum = message.m_ReceiveNum;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(receiveNum, writer);
        int freeNum = message.m_FreeNum;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(freeNum, writer);
        ulong mailGuid = message.m_MailGuid;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        // An unsigned 64-bit value is written as a varint of one to ten bytes. Small ids stay
        // short, and values at or above 2^63 need the full ten bytes.
        ProtoWriter.WriteUInt64(mailGuid, writer);
        // Re-emits any unknown fields that an earlier read stored on this instance. A message that
        // passes through code knowing fewer tags therefore keeps those fields, as long as this
        // call stays after the known fields.
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Accepts either null, in which case a new instance is created, or an existing instance to
    /// merge into. Fields missing from the stream keep their current values on an existing
    /// instance, or their defaults on a new one.
    /// </summary>
    private static SyleDor.Msg_LC_LackOfSpace ReadLackOfSpace(SyleDor.Msg_LC_LackOfSpace message, ProtoReader reader) {
        int num;
        // ReadFieldHeader returns the next tag number, or 0 at the end of the current message or
        // sub-item, which ends the loop. Fields may arrive in any order and may repeat. Each
        // scalar branch simply overwrites its field, so the last occurrence wins.
        while (((num = reader.ReadFieldHeader()) > 0)) {
            bool succeed;
            if ((num == 1)) {
                // The instance is created only when the first field arrives, and NoteObject
                // registers it with the reader for its reference tracking. Every branch repeats
                // this guard because the first field seen can carry any tag.
                if ((message == null)) {
                    SyleDor.Msg_LC_LackOfSpace created = new SyleDor.Msg_LC_LackOfSpace();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                succeed = reader.ReadBoolean();
                message.m_Succeed = succeed;
                continue;
            }
            if ((num == 2)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LackOfSpace created = new SyleDor.Msg_LC_LackOfSpace();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int type = reader.ReadInt32();
                message.m_Type = type;
                continue;
            }
            if ((num == 3)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LackOfSpace created = new SyleDor.Msg_LC_LackOfSpace();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int receiveNum = reader.ReadInt32();
                message.m_ReceiveNum = receiveNum;
                continue;
            }
            if ((num == 4)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LackOfSpace created = new SyleDor.Msg_LC_LackOfSpace();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int freeNum = reader.ReadInt32();
                message.m_FreeNum = freeNum;
                continue;
            }
            if ((num == 5)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LackOfSpace created = new SyleDor.Msg_LC_LackOfSpace();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ulong mailGuid = reader.ReadUInt64();
                message.m_MailGuid = mailGuid;
                continue;
            }
            // An unknown tag still needs an instance, because its raw bytes are attached to the
            // message itself.
            if ((message == null)) {
                SyleDor.Msg_LC_LackOfSpace created = new SyleDor.Msg_LC_LackOfSpace();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Keeps the unrecognised field so that ProtoWriter.AppendExtensionData in
            // WriteLackOfSpace can write it out again later.
            reader.AppendExtensionData(message);
        }
        // If the stream contained no fields at all, a default instance is created here. This means
        // the method never returns null.
        if ((message == null)) {
            SyleDor.Msg_LC_LackOfSpace created = new SyleDor.Msg_LC_LackOfSpace();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Writes the two int fields unconditionally as varints: tag 1 holds the skill id and tag 2
    /// holds the result code.
    /// </summary>
    private static void WriteLiftSkillResult(SyleDor.Msg_LC_LiftSkillResult message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_LiftSkillResult)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_LiftSkillResult), message.GetType());
        }
        int skillId = message.m_SkillID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skillId, writer);
        int result = message.m_Result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Both tags decode to int, so one local, value, serves both branches. Repeated tags overwrite
    /// earlier values, and any other tag goes to extension data.
    /// </summary>
    private static SyleDor.Msg_LC_LiftSkillResult ReadLiftSkillResult(SyleDor.Msg_LC_LiftSkillResult message, ProtoReader reader) {
        int num;
        while (((num = reader.ReadFieldHeader()) > 0)) {
            int value;
            if ((num == 1)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LiftSkillResult created = new SyleDor.Msg_LC_LiftSkillResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_SkillID = value;
                continue;
            }
            if ((num == 2)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LiftSkillResult created = new SyleDor.Msg_LC_LiftSkillResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_Result = value;
                continue;
            }
            if ((message == null)) {
                SyleDor.Msg_LC_LiftSkillResult created = new SyleDor.Msg_LC_LiftSkillResult();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            SyleDor.Msg_LC_LiftSkillResult created = new SyleDor.Msg_LC_LiftSkillResult();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Writes the ulong key as tag 1, then one tag-2 varint for each element of Order, followed by
    /// preserved extension data.
    /// </summary>
    private static void WriteLootChangeDefenseOrder(SyleDor.Msg_LC_LootChangeDefenseOrder message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_LootChangeDefenseOrder)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_LootChangeDefenseOrder), message.GetType());
        }
        ulong key = message.Key;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(key, writer);
        // A null list writes nothing for tag 2, exactly as an empty list does. A reader therefore
        // cannot tell the two cases apart.
        System.Collections.Generic.List<int> order = message.Order;
        if ((order == null)) {
        }
        else {
            // The struct enumerator, with Dispose in a finally block, behaves like foreach. If
            // Order is modified during the write, MoveNext throws InvalidOperationException.
            System.Collections.Generic.List<int>.Enumerator enumerator = order.GetEnumerator();
            try {
                for (
                ; enumerator.MoveNext(); 
                ) {
                    int item = enumerator.Current;
                    // Elements are written unpacked, each with its own header. For example, Order
                    // = [3, 7] produces the bytes 10 03 10 07, where 0x10 is tag 2 with wire type
                    // varint.
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads the tag-1 key and the repeated tag-2 integers. Unknown tags go to extension data, and
    /// an input with no fields yields a default instance.
    /// </summary>
    private static SyleDor.Msg_LC_LootChangeDefenseOrder ReadLootChangeDefenseOrder(SyleDor.Msg_LC_LootChangeDefenseOrder message, ProtoReader reader) {
        int num;
        while (((num = reader.ReadFieldHeader()) > 0)) {
            if ((num == 1)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootChangeDefenseOrder created = new SyleDor.Msg_LC_LootChangeDefenseOrder();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ulong key = reader.ReadUInt64();
                message.Key = key;
                continue;
            }
            if ((num == 2)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootChangeDefenseOrder created = new SyleDor.Msg_LC_LootChangeDefenseOrder();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Elements are added to the list the message already holds. Merging into an
                // existing instance therefore extends Order rather than replacing it.
                System.Collections.Generic.List<int> order = message.Order;
                if ((order == null)) {
                    order = new System.Collections.Generic.List<int>();
                }
                // Both encodings of a repeated scalar are accepted. A non-String wire type means
                // unpacked elements, each with its own header. WireType.String means a packed,
                // length-delimited block of varints, which other protobuf writers may produce even
                // though WriteLootChangeDefenseOrder does not.
                if ((reader.WireType != WireType.String)) {
                    // The tag is kept so that TryReadFieldHeader consumes the next header only if
                    // it repeats this tag. For example, 10 03 10 07 08 adds 3 and 7 and then
                    // leaves the tag-1 header for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        order.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // StartSubItem reads the length prefix and limits the reader to that block,
                    // and HasSubValue stays true while bytes remain. For example, 12 02 03 07 (tag
                    // 2, length 2) adds 3 and then 7.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        order.Add(reader.ReadInt32());
                    }
                    // Must pair with the StartSubItem above. It checks that the reader stopped
                    // exactly at the end of the block and restores the outer limit.
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if ((message == null)) {
                SyleDor.Msg_LC_LootChangeDefenseOrder created = new SyleDor.Msg_LC_LootChangeDefenseOrder();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            SyleDor.Msg_LC_LootChangeDefenseOrder created = new SyleDor.Msg_LC_LootChangeDefenseOrder();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Uses the same wire layout as WriteLootChangeDefenseOrder: a ulong key at tag 1, then Order
    /// as unpacked tag-2 varints. Both message types therefore encode identical content to
    /// identical bytes.
    /// </summary>
    private static void WriteLootChangeLootOrder(SyleDor.Msg_LC_LootChangeLootOrder message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_LootChangeLootOrder)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_LootChangeLootOrder), message.GetType());
        }
        ulong key = message.Key;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(key, writer);
        // A null Order writes no tag-2 fields, the same result as an empty list.
        System.Collections.Generic.List<int> order = message.Order;
        if ((order == null)) {
        }
        else {
            System.Collections.Generic.List<int>.Enumerator enumerator = order.GetEnumerator();
            try {
                for (
                ; enumerator.MoveNext(); 
                ) {
                    int item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads tag 1 into Key and accepts tag 2 either unpacked or packed, with the same rules as
    /// ReadLootChangeDefenseOrder.
    /// </summary>
    private static SyleDor.Msg_LC_LootChangeLootOrder ReadLootChangeLootOrder(SyleDor.Msg_LC_LootChangeLootOrder message, ProtoReader reader) {
        int num;
        while (((num = reader.ReadFieldHeader()) > 0)) {
            if ((num == 1)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootChangeLootOrder created = new SyleDor.Msg_LC_LootChangeLootOrder();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                ulong key = reader.ReadUInt64();
                message.Key = key;
                continue;
            }
            if ((num == 2)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootChangeLootOrder created = new SyleDor.Msg_LC_LootChangeLootOrder();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // New elements are added after any elements already present on a merged instance.
                System.Collections.Generic.List<int> order = message.Order;
                if ((order == null)) {
                    order = new System.Collections.Generic.List<int>();
                }
                // A non-String wire type means one header per element, and consecutive same-tag
                // headers are consumed here. A String wire type means a packed block, read until
                // the sub-item is exhausted.
                if ((reader.WireType != WireType.String)) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        order.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // The length prefix bounds this loop. EndSubItem must follow it so that the
                    // outer reader resumes right after the block.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        order.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if ((message == null)) {
                SyleDor.Msg_LC_LootChangeLootOrder created = new SyleDor.Msg_LC_LootChangeLootOrder();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            SyleDor.Msg_LC_LootChangeLootOrder created = new SyleDor.Msg_LC_LootChangeLootOrder();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Writes two varint int fields unconditionally: the result at tag 1 and the vitality at tag 2.
    /// Then it writes preserved extension data.
    /// </summary>
    private static void WriteLootCostVitality(SyleDor.Msg_LC_LootCostVitality message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_LootCostVitality)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_LootCostVitality), message.GetType());
        }
        int result = message.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        int vitality = message.m_Vitality;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(vitality, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Both tags decode into the shared int local. A repeated tag overwrites the earlier value, and
    /// a stream with no fields returns a default instance.
    /// </summary>
    private static SyleDor.Msg_LC_LootCostVitality ReadLootCostVitality(SyleDor.Msg_LC_LootCostVitality message, ProtoReader reader) {
        int num;
        while (((num = reader.ReadFieldHeader()) > 0)) {
            int value;
            if ((num == 1)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootCostVitality created = new SyleDor.Msg_LC_LootCostVitality();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_Result = value;
                continue;
            }
            if ((num == 2)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootCostVitality created = new SyleDor.Msg_LC_LootCostVitality();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_Vitality = value;
                continue;
            }
            if ((message == null)) {
                SyleDor.Msg_LC_LootCostVitality created = new SyleDor.Msg_LC_LootCostVitality();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            SyleDor.Msg_LC_LootCostVitality created = new SyleDor.Msg_LC_LootCostVitality();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Tags 1 and 2 are always written. Tags 3, 4 and 5 are written only when they differ from 0 or
    /// false, and tag 6 only when Target is not null.
    /// </summary>
    private static void WriteLootMatchResult(SyleDor.Msg_LC_LootMatchResult message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_LootMatchResult)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_LootMatchResult), message.GetType());
        }
        int result = message.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        int money = message.Money;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(money, writer);
        int income = message.Income;
        // Skipping zero saves the bytes, but ReadLootMatchResult then sees no field at all. When
        // it merges into an instance whose Income is, say, 50, an Income of 0 sent from here
        // leaves the 50 in place. The same holds for LootType and IsShow.
        if ((income != 0)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(income, writer);
        }
        int lootType = message.LootType;
        if ((lootType != 0)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lootType, writer);
        }
        bool isShow = message.IsShow;
        if ((isShow != false)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isShow, writer);
        }
        // A null Target omits tag 6 entirely, so the reader keeps whatever Target it already had.
        SyleDor.LootInfoMsg target = message.Target;
        if ((target == null)) {
        }
        else {
            // The nested message is length-delimited. StartSubItem opens the length-prefixed block
            // for Target, SerializeLootInfoMsg writes its body, and EndSubItem finalises the
            // length. These three calls must stay in this order and stay paired.
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(target, writer);
            SerializeLootInfoMsg(target, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads up to six known tags. Tags 1 to 5 overwrite scalar properties, and tag 6 merges a
    /// nested LootInfoMsg into Target.
    /// </summary>
    private static SyleDor.Msg_LC_LootMatchResult ReadLootMatchResult(SyleDor.Msg_LC_LootMatchResult message, ProtoReader reader) {
        int num;
        while (((num = reader.ReadFieldHeader()) > 0)) {
            int value;
            if ((num == 1)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.Result = value;
                continue;
            }
            if ((num == 2)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.Money = value;
                continue;
            }
            if ((num == 3)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.Income = value;
                continue;
            }
            if ((num == 4)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.LootType = value;
                continue;
            }
            if ((num == 5)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                bool isShow = reader.ReadBoolean();
                message.IsShow = isShow;
                continue;
            }
            if ((num == 6)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The current Target is passed in so that ReadLootInfoMsg can merge into it. If
                // tag 6 appears twice, the second block updates the object built from the first.
                SyleDor.LootInfoMsg existingTarget = message.Target;
                // Limits the reader to the nested block. This keeps ReadLootInfoMsg's own field
                // loop from running into the outer message's fields.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                SyleDor.LootInfoMsg readTarget = ReadLootInfoMsg(existingTarget, reader);
                ProtoReader.EndSubItem(token, reader);
                SyleDor.LootInfoMsg target = readTarget;
                // The guard keeps the existing Target whenever the nested read returns null, so
                // that case cannot clear it.
                if ((target != null)) {
                    message.Target = target;
                }
                continue;
            }
            if ((message == null)) {
                SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            SyleDor.Msg_LC_LootMatchResult created = new SyleDor.Msg_LC_LootMatchResult();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Writes a single varint field, the result at tag 1, unconditionally, followed by extension
    /// data.
    /// </summary>
    private static void WriteLootOpResult(SyleDor.Msg_LC_LootOpResult message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_LootOpResult)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_LootOpResult), message.GetType());
        }
        int result = message.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Tag 1 sets Result, and any other tag is kept as extension data. An empty stream yields a new
    /// instance whose Result has its default value.
    /// </summary>
    private static SyleDor.Msg_LC_LootOpResult ReadLootOpResult(SyleDor.Msg_LC_LootOpResult message, ProtoReader reader) {
        int num;
        while (((num = reader.ReadFieldHeader()) > 0)) {
            if ((num == 1)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_LootOpResult created = new SyleDor.Msg_LC_LootOpResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int result = reader.ReadInt32();
                message.Result = result;
                continue;
            }
            if ((message == null)) {
                SyleDor.Msg_LC_LootOpResult created = new SyleDor.Msg_LC_LootOpResult();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            SyleDor.Msg_LC_LootOpResult created = new SyleDor.Msg_LC_LootOpResult();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Writes the result at tag 1, then four repeated fields in list order: levels at tag 2, names
    /// at tag 3, hero ids at tag 4 and server ids at tag 5. All of them are unpacked, and null
    /// lists are skipped.
    /// </summary>
    private static void WriteMatchResult(SyleDor.Msg_LC_MatchResult message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_MatchResult)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_MatchResult), message.GetType());
        }
        int result = message.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        // Each list gets its own enumerator and its own null check, so one null list does not stop
        // the others from being written.
        System.Collections.Generic.List<int> userLevel = message.m_UserLevel;
        if ((userLevel == null)) {
        }
        else {
            System.Collections.Generic.List<int>.Enumerator enumerator = userLevel.GetEnumerator();
            try {
                for (
                ; enumerator.MoveNext(); 
                ) {
                    int level = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(level, writer);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        System.Collections.Generic.List<string> userName = message.m_UserName;
        if ((userName == null)) {
        }
        else {
            System.Collections.Generic.List<string>.Enumerator enumerator = userName.GetEnumerator();
            try {
                for (
                ; enumerator.MoveNext(); 
                ) {
                    string name = enumerator.Current;
                    // Strings are length-delimited, one header per element. For example, "ab"
                    // produces 1A 02 61 62, where 0x1A is tag 3 with wire type String. An empty
                    // string still writes its header followed by length 0.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(name, writer);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        System.Collections.Generic.List<int> userHeroId = message.m_UserHeroId;
        if ((userHeroId == null)) {
        }
        else {
            System.Collections.Generic.List<int>.Enumerator enumerator = userHeroId.GetEnumerator();
            try {
                for (
                ; enumerator.MoveNext(); 
                ) {
                    int heroId = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(heroId, writer);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        // The last list goes out as unpacked tag-5 varints, after which preserved unknown fields
        // are appended.
        System.Collections.Generic.List<int> logicServerId = message.m_LogicServerId;
        if ((logicServerId == null)) {
        }
        else {
            System.Collections.Generic.List<int>.Enumerator enumerator = logicServerId.GetEnumerator();
            try {
                for (
                ; enumerator.MoveNext(); 
                ) {
                    int serverId = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(serverId, writer);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Reads the tag-1 result and four repeated fields into lists. The three integer lists accept
    /// packed or unpacked input, and the string list accepts one element per header.
    /// </summary>
    private static SyleDor.Msg_LC_MatchResult ReadMatchResult(SyleDor.Msg_LC_MatchResult message, ProtoReader reader) {
        int num;
        while (((num = reader.ReadFieldHeader()) > 0)) {
            int value;
            if ((num == 1)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_MatchResult created = new SyleDor.Msg_LC_MatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_Result = value;
                continue;
            }
            if ((num == 2)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_MatchResult created = new SyleDor.Msg_LC_MatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Values are added to any levels already present, so merging into an instance
                // concatenates the lists.
                System.Collections.Generic.List<int> userLevel = message.m_UserLevel;
                if ((userLevel == null)) {
                    userLevel = new System.Collections.Generic.List<int>();
                }
                if ((reader.WireType != WireType.String)) {
                    // The shared int local now holds the current tag number, so that
                    // TryReadFieldHeader consumes only headers that repeat tag 2.
                    value = reader.FieldNumber;
                    do {
                        userLevel.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(value));
                }
                else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        userLevel.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if ((num == 3)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_MatchResult created = new SyleDor.Msg_LC_MatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<string> userName = message.m_UserName;
                if ((userName == null)) {
                    userName = new System.Collections.Generic.List<string>();
                }
                // Strings are always length-delimited and protobuf has no packed form for them, so
                // there is no String-wire-type branch here. Consecutive tag-3 headers are consumed
                // in this inner loop, one string each.
                value = reader.FieldNumber;
                do {
                    userName.Add(reader.ReadString());
                }
                while (reader.TryReadFieldHeader(value));
                continue;
            }
            if ((num == 4)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_MatchResult created = new SyleDor.Msg_LC_MatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<int> userHeroId = message.m_UserHeroId;
                if ((userHeroId == null)) {
                    userHeroId = new System.Collections.Generic.List<int>();
                }
                // Handles hero ids the same way as levels: one header per value when unpacked, or
                // one length-delimited block of varints when packed.
                if ((reader.WireType != WireType.String)) {
                    value = reader.FieldNumber;
                    do {
                        userHeroId.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(value));
                }
                else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        userHeroId.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if ((num == 5)) {
                if ((message == null)) {
                    SyleDor.Msg_LC_MatchResult created = new SyleDor.Msg_LC_MatchResult();
                    ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<int> logicServerId = message.m_LogicServerId;
                if ((logicServerId == null)) {
                    logicServerId = new System.Collections.Generic.List<int>();
                }
                // Handles server ids the same way: a non-String wire type loops over repeated
                // tag-5 headers, and String reads a packed block bounded by its length prefix.
                if ((reader.WireType != WireType.String)) {
                    value = reader.FieldNumber;
                    do {
                        logicServerId.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(value));
                }
                else {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        logicServerId.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if ((message == null)) {
                SyleDor.Msg_LC_MatchResult created = new SyleDor.Msg_LC_MatchResult();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Any tag outside 1 to 5 is kept so that WriteMatchResult can emit it again after the
            // known fields.
            reader.AppendExtensionData(message);
        }
        if ((message == null)) {
            SyleDor.Msg_LC_MatchResult created = new SyleDor.Msg_LC_MatchResult();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Writes five int fields as unconditional varints with tags 1 to 5: count, money, gold, gold
    /// cash and result, in that order. Zero values are still written, and preserved extension data
    /// follows.
    /// </summary>
    private static void WriteMidasTouchResult(SyleDor.Msg_LC_MidasTouchResult message, ProtoWriter writer) {
        if ((object.ReferenceEquals(message.GetType(), typeof(SyleDor.Msg_LC_MidasTouchResult)) == false)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_MidasTouchResult), message.GetType());
        }
        // Negative values here take ten bytes each on the wire, because WriteInt32 sign-extends
        // them rather than applying zigzag encoding.
        int count = message.m_Count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        int money = message.m_Money;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(money, writer);
        int gold = message.m_Gold;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(gold, writer);
        int goldCash = message.m_GoldCash;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goldCash, writer);
        int result = message.m_Result;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
