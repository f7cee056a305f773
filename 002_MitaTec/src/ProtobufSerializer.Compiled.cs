/*
 * Converts a set of game message classes to and from the protocol buffers wire format, using
 * static read and write routines on a protobuf-net TypeModel. Each writer checks that the object
 * is exactly its declared class. It then emits every modelled field as a field-number header
 * followed by a varint or length-prefixed value, and finally replays any unrecognised fields kept
 * on the object. Each reader loops over field headers until the reader reports none left. It
 * creates the target object when first needed, registers it with the reader, assigns the known
 * fields and stores the rest as extension data. A writer and its reader must agree on field
 * numbers and value types, because the readers choose a branch only by the field number.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

#pragma warning disable CS0612, CS1591

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills obj from the reader, or a new instance when obj is null, so passing an existing object
    /// merges the incoming fields into it. A field that appears twice keeps its last value, because
    /// each occurrence simply reassigns the member.
    /// </summary>
    static SyleDor.Msg_CL_InteractivePrize ReadMsg_CL_InteractivePrize(SyleDor.Msg_CL_InteractivePrize obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields the next field number and returns zero or less once the message
        // ends, which is the only way this loop stops.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                // The instance is created lazily on the first field that arrives, so a non-null
                // obj supplied by the caller is never replaced, only updated.
                if ((obj == null)) {
                    SyleDor.Msg_CL_InteractivePrize created = new SyleDor.Msg_CL_InteractivePrize();
                    // NoteObject hands the new instance to the reader as soon as it exists and
                    // before any member is assigned; every branch in these readers keeps that same
                    // order.
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // A varint of 7 on the wire sets m_ActorId to 7; a negative value arrives
                // sign-extended and reads back as the same negative int.
                value = reader.ReadInt32();
                obj.m_ActorId = value;
                continue;
            }
            if (field == 2)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_InteractivePrize created = new SyleDor.Msg_CL_InteractivePrize();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_LinkId = value;
                continue;
            }
            if (field == 3)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_InteractivePrize created = new SyleDor.Msg_CL_InteractivePrize();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_StoryId = value;
                continue;
            }
            {
                // Any field number other than 1, 2 or 3 lands here. AppendExtensionData keeps its
                // raw bytes on obj, so a writer calling ProtoWriter.AppendExtensionData can emit
                // them again instead of dropping them.
                if ((obj == null)) {
                    SyleDor.Msg_CL_InteractivePrize created = new SyleDor.Msg_CL_InteractivePrize();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        // An empty message, where the loop ends before any field is seen, still yields a fresh
        // default instance, so this method never returns null.
        if ((obj == null)) {
            SyleDor.Msg_CL_InteractivePrize created = new SyleDor.Msg_CL_InteractivePrize();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the two source values as fields 1 and 2. Both are written even when zero, unlike the
    /// optional fields in WriteMsg_CL_PinviteTeam. Example: m_Source1 = 5 and m_Source2 = 300
    /// produce 08 05 10 AC 02, where 300 splits into the varint bytes AC 02.
    /// </summary>
    static void WriteMsg_CL_ItemCompoundRequest(SyleDor.Msg_CL_ItemCompoundRequest obj, ProtoWriter writer)
    {
        // obj must be non-null, and its runtime type must be exactly this class. A derived
        // instance goes to ThrowUnexpectedSubtype, since only the base members listed below would
        // be written for it.
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_ItemCompoundRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ItemCompoundRequest), obj.GetType());
        {
            int value = obj.m_Source1;
            // The header packs the field number and wire type as (1 << 3) | 0 = 0x08. It must use
            // the same number that ReadMsg_CL_ItemCompoundRequest tests for, or the value ends up
            // in extension data on read.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.m_Source2;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        // Unknown fields captured by the matching reader are written after the known ones, so a
        // message that is read and then re-written keeps data this code does not model.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fields 1 and 2 set the two sources, every other number is kept as extension data, and an
    /// empty payload still returns a new instance.
    /// </summary>
    static SyleDor.Msg_CL_ItemCompoundRequest ReadMsg_CL_ItemCompoundRequest(SyleDor.Msg_CL_ItemCompoundRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_ItemCompoundRequest created = new SyleDor.Msg_CL_ItemCompoundRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadInt32 turns the varint back into an int. A negative source takes ten bytes
                // on the wire because the varint is sign-extended to 64 bits.
                value = reader.ReadInt32();
                obj.m_Source1 = value;
                continue;
            }
            if (field == 2)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_ItemCompoundRequest created = new SyleDor.Msg_CL_ItemCompoundRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_Source2 = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_ItemCompoundRequest created = new SyleDor.Msg_CL_ItemCompoundRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_ItemCompoundRequest created = new SyleDor.Msg_CL_ItemCompoundRequest();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the item guid as field 1, an unsigned varint of one to ten bytes depending on its
    /// size. A zero guid is still written, as the pair 08 00.
    /// </summary>
    static void WriteMsg_CL_ItemUseRequest(SyleDor.Msg_CL_ItemUseRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_ItemUseRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ItemUseRequest), obj.GetType());
        {
            ulong value = obj.m_ItemGuid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// ReadUInt64 keeps the full unsigned range, so guids above long.MaxValue come back unchanged.
    /// </summary>
    static SyleDor.Msg_CL_ItemUseRequest ReadMsg_CL_ItemUseRequest(SyleDor.Msg_CL_ItemUseRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_ItemUseRequest created = new SyleDor.Msg_CL_ItemUseRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ulong value = reader.ReadUInt64();
                obj.m_ItemGuid = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_ItemUseRequest created = new SyleDor.Msg_CL_ItemUseRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Fields other than 1 are retained rather than skipped, so the extension data
                // grows with each unknown field encountered in the payload.
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_ItemUseRequest created = new SyleDor.Msg_CL_ItemUseRequest();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes m_SkillId as field 1. For m_SkillId = 12 the body is 08 0C, followed by any stored
    /// extension bytes.
    /// </summary>
    static void WriteMsg_CL_LiftSkill(SyleDor.Msg_CL_LiftSkill obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_LiftSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_LiftSkill), obj.GetType());
        {
            int value = obj.m_SkillId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// If the payload repeats field 1, each occurrence overwrites m_SkillId, leaving the last one
    /// read.
    /// </summary>
    static SyleDor.Msg_CL_LiftSkill ReadMsg_CL_LiftSkill(SyleDor.Msg_CL_LiftSkill obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_LiftSkill created = new SyleDor.Msg_CL_LiftSkill();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.m_SkillId = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_LiftSkill created = new SyleDor.Msg_CL_LiftSkill();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_LiftSkill created = new SyleDor.Msg_CL_LiftSkill();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes m_Key as an unsigned varint in field 1. The matching reader restores it with
    /// ReadUInt64, so a 32-bit read on either side would fail for keys beyond the int range.
    /// </summary>
    static void WriteMsg_CL_LootMatchTarget(SyleDor.Msg_CL_LootMatchTarget obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_LootMatchTarget)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_LootMatchTarget), obj.GetType());
        {
            ulong value = obj.m_Key;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// When the caller passes an existing object, only m_Key and its extension data change; all
    /// other state on that instance is left as it was.
    /// </summary>
    static SyleDor.Msg_CL_LootMatchTarget ReadMsg_CL_LootMatchTarget(SyleDor.Msg_CL_LootMatchTarget obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_LootMatchTarget created = new SyleDor.Msg_CL_LootMatchTarget();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ulong value = reader.ReadUInt64();
                obj.m_Key = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_LootMatchTarget created = new SyleDor.Msg_CL_LootMatchTarget();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_LootMatchTarget created = new SyleDor.Msg_CL_LootMatchTarget();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a 64-bit guid at field 1 and a 32-bit position at field 2. The block order fixes the
    /// byte order of the output, but the reader does not rely on it because it branches per field
    /// number.
    /// </summary>
    static void WriteMsg_CL_MountEquipment(SyleDor.Msg_CL_MountEquipment obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_MountEquipment)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_MountEquipment), obj.GetType());
        {
            ulong value = obj.m_EquipGuid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(value, writer);
        }
        {
            int value = obj.m_EquipPos;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    static SyleDor.Msg_CL_MountEquipment ReadMsg_CL_MountEquipment(SyleDor.Msg_CL_MountEquipment obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // value serves only field 2 here. Field 1 reads into a separate ulong because a guid
            // does not fit in an int.
            int value;
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountEquipment created = new SyleDor.Msg_CL_MountEquipment();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ulong guid = reader.ReadUInt64();
                obj.m_EquipGuid = guid;
                continue;
            }
            if (field == 2)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountEquipment created = new SyleDor.Msg_CL_MountEquipment();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_EquipPos = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountEquipment created = new SyleDor.Msg_CL_MountEquipment();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_MountEquipment created = new SyleDor.Msg_CL_MountEquipment();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes m_FashionID as int32 field 1. A fashion id of 0 is still emitted as 08 00, so the
    /// reader always sees the field.
    /// </summary>
    static void WriteMsg_CL_MountFashion(SyleDor.Msg_CL_MountFashion obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_MountFashion)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_MountFashion), obj.GetType());
        {
            int value = obj.m_FashionID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Missing field 1 leaves m_FashionID at whatever the new or passed-in instance already held.
    /// </summary>
    static SyleDor.Msg_CL_MountFashion ReadMsg_CL_MountFashion(SyleDor.Msg_CL_MountFashion obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountFashion created = new SyleDor.Msg_CL_MountFashion();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.m_FashionID = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountFashion created = new SyleDor.Msg_CL_MountFashion();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_MountFashion created = new SyleDor.Msg_CL_MountFashion();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the preset index, skill id and slot position as fields 1, 2 and 3. With 0, 2001 and 4
    /// the bytes are 08 00 10 D1 0F 18 04, where 2001 splits into 0x51 with the continuation bit
    /// set, then 0x0F.
    /// </summary>
    static void WriteMsg_CL_MountSkill(SyleDor.Msg_CL_MountSkill obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_MountSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_MountSkill), obj.GetType());
        {
            int value = obj.m_PresetIndex;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.m_SkillID;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.m_SlotPos;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// All three int fields share one local. Each branch reads, assigns and continues before the
    /// next header, so no value carries over between iterations.
    /// </summary>
    static SyleDor.Msg_CL_MountSkill ReadMsg_CL_MountSkill(SyleDor.Msg_CL_MountSkill obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Declared outside the branches so fields 1, 2 and 3 can reuse it; it is always
            // assigned before it is read.
            int value;
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountSkill created = new SyleDor.Msg_CL_MountSkill();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_PresetIndex = value;
                continue;
            }
            if (field == 2)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountSkill created = new SyleDor.Msg_CL_MountSkill();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_SkillID = value;
                continue;
            }
            if (field == 3)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountSkill created = new SyleDor.Msg_CL_MountSkill();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_SlotPos = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_MountSkill created = new SyleDor.Msg_CL_MountSkill();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_MountSkill created = new SyleDor.Msg_CL_MountSkill();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes CharpterId as int32 field 1, with the same exact-type check and trailing extension
    /// data as the other writers.
    /// </summary>
    static void WriteMsg_CL_OpenCharpter(SyleDor.Msg_CL_OpenCharpter obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_OpenCharpter)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_OpenCharpter), obj.GetType());
        {
            int value = obj.CharpterId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// An empty payload yields a new instance whose CharpterId keeps the class default.
    /// </summary>
    static SyleDor.Msg_CL_OpenCharpter ReadMsg_CL_OpenCharpter(SyleDor.Msg_CL_OpenCharpter obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OpenCharpter created = new SyleDor.Msg_CL_OpenCharpter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.CharpterId = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OpenCharpter created = new SyleDor.Msg_CL_OpenCharpter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_OpenCharpter created = new SyleDor.Msg_CL_OpenCharpter();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// DomainType goes out as int32 field 1 and Key as uint64 field 2. For DomainType 3 and Key 1
    /// the bytes are 08 03 10 01.
    /// </summary>
    static void WriteMsg_CL_OpenDomain(SyleDor.Msg_CL_OpenDomain obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_OpenDomain)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_OpenDomain), obj.GetType());
        {
            int value = obj.DomainType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            ulong value = obj.Key;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 2 is read with ReadUInt64 into its own local to match the unsigned write, while field
    /// 1 uses ReadInt32.
    /// </summary>
    static SyleDor.Msg_CL_OpenDomain ReadMsg_CL_OpenDomain(SyleDor.Msg_CL_OpenDomain obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OpenDomain created = new SyleDor.Msg_CL_OpenDomain();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int value = reader.ReadInt32();
                obj.DomainType = value;
                continue;
            }
            if (field == 2)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OpenDomain created = new SyleDor.Msg_CL_OpenDomain();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ulong value = reader.ReadUInt64();
                obj.Key = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OpenDomain created = new SyleDor.Msg_CL_OpenDomain();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_OpenDomain created = new SyleDor.Msg_CL_OpenDomain();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the success flag, two damage values and Sign as fields 1, 2, 3 and 6. The bool
    /// travels as a varint of 0 or 1. Numbers 4 and 5 are not produced here, and the reader routes
    /// them to extension data.
    /// </summary>
    static void WriteMsg_CL_OverLoot(SyleDor.Msg_CL_OverLoot obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_OverLoot)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_OverLoot), obj.GetType());
        {
            bool value = obj.IsSuccess;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(value, writer);
        }
        {
            int value = obj.LooterDamage;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.DefenderDamage;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.Sign;
            // Field 6 with varint wire type gives the header byte 0x30, (6 << 3) | 0. The reader
            // below must test for 6 to pick this value up.
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    static SyleDor.Msg_CL_OverLoot ReadMsg_CL_OverLoot(SyleDor.Msg_CL_OverLoot obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // flag holds only field 1; the int local declared after this branch is shared by
            // fields 2, 3 and 6.
            bool flag;
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OverLoot created = new SyleDor.Msg_CL_OverLoot();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadBoolean maps the varint to true or false, so a payload flag of 1 sets
                // IsSuccess to true.
                flag = reader.ReadBoolean();
                obj.IsSuccess = flag;
                continue;
            }
            int value;
            if (field == 2)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OverLoot created = new SyleDor.Msg_CL_OverLoot();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.LooterDamage = value;
                continue;
            }
            if (field == 3)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OverLoot created = new SyleDor.Msg_CL_OverLoot();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.DefenderDamage = value;
                continue;
            }
            // A payload carrying field 4 or 5 passes over this test and reaches the extension
            // branch, where its bytes are kept rather than assigned.
            if (field == 6)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OverLoot created = new SyleDor.Msg_CL_OverLoot();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.Sign = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_OverLoot created = new SyleDor.Msg_CL_OverLoot();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_OverLoot created = new SyleDor.Msg_CL_OverLoot();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the partner id and equip index as int32 fields 1 and 3, around the ulong item guid at
    /// field 2. For ids 1, 1 and 2 the bytes are 08 01 10 01 18 02.
    /// </summary>
    static void WriteMsg_CL_PartnerEquip(SyleDor.Msg_CL_PartnerEquip obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_PartnerEquip)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_PartnerEquip), obj.GetType());
        {
            int value = obj.m_PartnerId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            ulong value = obj.m_ItemGuid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(value, writer);
        }
        {
            int value = obj.m_EquipIndex;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    static SyleDor.Msg_CL_PartnerEquip ReadMsg_CL_PartnerEquip(SyleDor.Msg_CL_PartnerEquip obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_PartnerEquip created = new SyleDor.Msg_CL_PartnerEquip();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_PartnerId = value;
                continue;
            }
            if (field == 2)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_PartnerEquip created = new SyleDor.Msg_CL_PartnerEquip();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The guid goes into its own ulong local because the shared int value cannot hold
                // a 64-bit guid.
                ulong guid = reader.ReadUInt64();
                obj.m_ItemGuid = guid;
                continue;
            }
            if (field == 3)
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_PartnerEquip created = new SyleDor.Msg_CL_PartnerEquip();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                value = reader.ReadInt32();
                obj.m_EquipIndex = value;
                continue;
            }
            {
                if ((obj == null)) {
                    SyleDor.Msg_CL_PartnerEquip created = new SyleDor.Msg_CL_PartnerEquip();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if ((obj == null)) {
            SyleDor.Msg_CL_PartnerEquip created = new SyleDor.Msg_CL_PartnerEquip();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Unlike the other writers, this one omits fields at their default. Null or empty nicknames
    /// and zero guids produce no bytes, so a reader sees them as absent and leaves its own defaults
    /// in place. With both nicks empty and both guids zero, the output is only the extension data.
    /// </summary>
    static void WriteMsg_CL_PinviteTeam(SyleDor.Msg_CL_PinviteTeam obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(SyleDor.Msg_CL_PinviteTeam)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_PinviteTeam), obj.GetType());
        {
            string value = obj.m_FirstNick;
            // Null and empty strings both skip the field, because the first two branches do
            // nothing; only a non-empty nick reaches the header below.
            if ((value == null))
            {
            }
            else if ((value == ""))
            {
            }
            else
            {
                // The string wire type gives header 0x0A for field 1, followed by a length prefix
                // and the UTF-8 bytes. A nick of "abc" becomes 0A 03 61 62 63.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.m_SecondNick;
            if ((value == null))
            {
            }
            else if ((value == ""))
            {
            }
            else
            {
                // The field 2 string header is 0x12, (2 << 3) | 2. An empty second nick is skipped
                // exactly like the first.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            ulong value = obj.m_FirstGuid;
            // A zero guid is skipped entirely, so a reader cannot tell a zero guid from one that
            // was never set.
            if ((value == 0)) {
            } else {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            ulong value = obj.m_SecondGuid;
            if ((value == 0)) {
            } else {
                // The field 4 varint header is 0x20, (4 << 3) | 0. Any non-zero guid follows it as
                // an unsigned varint.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(value, writer);
            }
        }
        // Extension data comes after the optional fields, so a message whose fields are all
        // defaults still carries any unknown fields held on obj.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}

#pragma warning restore CS0612, CS1591
