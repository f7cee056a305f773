/*
 * Writes and reads a set of request messages in the protobuf wire format for a protobuf-net
 * TypeModel, mostly as pairs of a writer and a reader method per message type. Every writer here
 * first rejects subclasses, then emits the known members in ascending field-number order, and
 * finally appends any unknown fields the message kept from an earlier read. Every reader loops
 * over field headers until the reader reports zero, creates the message lazily when it first needs
 * one, maps known field numbers to members, and stores every other field as extension data. A
 * writer and a reader stay compatible only while both use the same field number and wire type for
 * a member, so both sides must change together.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SyleDor;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Reads Msg_CL_UnmountFashion into message, or into a new instance when message is null, and
    /// returns that instance. A non-null argument is merged into, so members missing from the
    /// stream keep the values they already had.
    /// </summary>
    private static SyleDor.Msg_CL_UnmountFashion ReadMsgCLUnmountFashion(SyleDor.Msg_CL_UnmountFashion message, global::ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns the next field number, or zero once the message or group ends,
        // and that zero is what stops the loop.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is created only when the first field arrives, so a
                    // caller-supplied object is reused as is. NoteObject registers the new object
                    // with the reader before any field is stored in it.
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UnmountFashion instance = new SyleDor.Msg_CL_UnmountFashion();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    // Field 1 maps to m_FashionID. If the field appears twice, the loop overwrites
                    // the member and the last value wins.
                    int value = reader.ReadInt32();
                    message.m_FashionID = value;
                    break;
                // Any other field number is copied into the message's extension data rather than
                // dropped, which needs the type to support protobuf-net extensions. Writers append
                // such data again after their known fields.
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UnmountFashion instance = new SyleDor.Msg_CL_UnmountFashion();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty payload never enters the loop, so this fallback still returns a fresh default
        // instance instead of null.
        if (message == null)
        {
            SyleDor.Msg_CL_UnmountFashion instance = new SyleDor.Msg_CL_UnmountFashion();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes both Msg_CL_UnmountSkill members as varints even when they are zero, so a message
    /// with default values still produces bytes on the wire.
    /// </summary>
    private static void WriteMsgCLUnmountSkill(SyleDor.Msg_CL_UnmountSkill message, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass instance throws here before any byte is
        // written, because this method knows only the base type's members.
        if (message.GetType() != typeof(SyleDor.Msg_CL_UnmountSkill))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UnmountSkill), message.GetType());
        int presetIndex = message.m_PresetIndex;
        // Field 1 with wire type Variant gives the header byte (1 << 3) | 0 = 0x08. A value of 3
        // then follows as the single byte 0x03, while a negative int32 takes ten bytes as a
        // varint.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(presetIndex, writer);
        int slotPos = message.m_SlotPos;
        // Field 2 gives the header byte (2 << 3) | 0 = 0x10. PresetIndex 1 and SlotPos 4 therefore
        // encode as 08 01 10 04, which is four bytes before any extension data.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(slotPos, writer);
        // Unknown fields kept by an earlier read are written last, after the known ones, so a
        // message that is read and sent again keeps fields this code does not map.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors WriteMsgCLUnmountSkill: field 1 goes to m_PresetIndex and field 2 to m_SlotPos, in
    /// whatever order they arrive, and other numbers go to extension data.
    /// </summary>
    private static SyleDor.Msg_CL_UnmountSkill ReadMsgCLUnmountSkill(SyleDor.Msg_CL_UnmountSkill message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
                case 1:
                    // Each case repeats the lazy creation, because any field may be the first one
                    // in the stream.
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UnmountSkill instance = new SyleDor.Msg_CL_UnmountSkill();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_PresetIndex = value;
                    break;
                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UnmountSkill instance = new SyleDor.Msg_CL_UnmountSkill();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_SlotPos = value;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UnmountSkill instance = new SyleDor.Msg_CL_UnmountSkill();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a default instance for an empty payload, so callers never get null back.
        if (message == null)
        {
            SyleDor.Msg_CL_UnmountSkill instance = new SyleDor.Msg_CL_UnmountSkill();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes m_SceneId as field 1 with a varint, including when it is zero.
    /// </summary>
    private static void WriteMsgCLUpdateActivityUnlock(SyleDor.Msg_CL_UpdateActivityUnlock message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpdateActivityUnlock))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpdateActivityUnlock), message.GetType());
        int sceneId = message.m_SceneId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sceneId, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills m_SceneId. A non-null message is updated in place, and other field numbers are
    /// kept as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_UpdateActivityUnlock ReadMsgCLUpdateActivityUnlock(SyleDor.Msg_CL_UpdateActivityUnlock message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdateActivityUnlock instance = new SyleDor.Msg_CL_UpdateActivityUnlock();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    // ReadInt32 decodes the varint written by WriteInt32, so a negative scene id
                    // round-trips through the ten-byte form.
                    int value = reader.ReadInt32();
                    message.m_SceneId = value;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdateActivityUnlock instance = new SyleDor.Msg_CL_UpdateActivityUnlock();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_CL_UpdateActivityUnlock instance = new SyleDor.Msg_CL_UpdateActivityUnlock();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes the score member as field 1, so a score of 0 still costs two bytes on the wire (08
    /// 00).
    /// </summary>
    private static void WriteMsgCLUpdateFightingScore(SyleDor.Msg_CL_UpdateFightingScore message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpdateFightingScore))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpdateFightingScore), message.GetType());
        int score = message.score;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(score, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills score. If the field is repeated, the last value is kept, and unknown fields go
    /// to extension data.
    /// </summary>
    private static SyleDor.Msg_CL_UpdateFightingScore ReadMsgCLUpdateFightingScore(SyleDor.Msg_CL_UpdateFightingScore message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdateFightingScore instance = new SyleDor.Msg_CL_UpdateFightingScore();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    int value = reader.ReadInt32();
                    message.score = value;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdateFightingScore instance = new SyleDor.Msg_CL_UpdateFightingScore();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (message == null)
        {
            SyleDor.Msg_CL_UpdateFightingScore instance = new SyleDor.Msg_CL_UpdateFightingScore();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes three floats with wire type Fixed32. Each float takes four little-endian bytes
    /// whatever its value, so the known part is always 3 × (1 + 4) = 15 bytes.
    /// </summary>
    private static void WriteMsgCLUpdatePosition(SyleDor.Msg_CL_UpdatePosition message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpdatePosition))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpdatePosition), message.GetType());
        float x = message.m_X;
        // The Fixed32 header for field 1 is (1 << 3) | 5 = 0x0D. Field 2 gives 0x15 and field 3
        // gives 0x1D.
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(x, writer);
        float z = message.m_Z;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(z, writer);
        // m_FaceDir is written even when it is 0.0, and so are the other two coordinates.
        float faceDir = message.m_FaceDir;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(faceDir, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads m_X, m_Z and m_FaceDir from fields 1, 2 and 3 with ReadSingle, which matches the
    /// Fixed32 encoding of the writer.
    /// </summary>
    private static SyleDor.Msg_CL_UpdatePosition ReadMsgCLUpdatePosition(SyleDor.Msg_CL_UpdatePosition message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // value is shared by the three float cases, and each case assigns it just before use.
            float value;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdatePosition instance = new SyleDor.Msg_CL_UpdatePosition();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadSingle();
                    message.m_X = value;
                    break;
                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdatePosition instance = new SyleDor.Msg_CL_UpdatePosition();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadSingle();
                    message.m_Z = value;
                    break;
                case 3:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdatePosition instance = new SyleDor.Msg_CL_UpdatePosition();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadSingle();
                    message.m_FaceDir = value;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpdatePosition instance = new SyleDor.Msg_CL_UpdatePosition();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a default instance when no field header was read.
        if (message == null)
        {
            SyleDor.Msg_CL_UpdatePosition instance = new SyleDor.Msg_CL_UpdatePosition();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Msg_CL_UpgradeEquipBatch has no mapped members here, so only extension data is written. An
    /// instance without any writes zero bytes.
    /// </summary>
    private static void WriteMsgCLUpgradeEquipBatch(SyleDor.Msg_CL_UpgradeEquipBatch message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpgradeEquipBatch))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpgradeEquipBatch), message.GetType());
        // The subtype check above still runs first, even though nothing else is written besides
        // this data.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Has no switch: every field number goes into extension data, so the bytes survive unchanged
    /// for a later write.
    /// </summary>
    private static SyleDor.Msg_CL_UpgradeEquipBatch ReadMsgCLUpgradeEquipBatch(SyleDor.Msg_CL_UpgradeEquipBatch message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created before the first field is appended, because
            // AppendExtensionData needs a target object.
            if (message == null)
            {
                SyleDor.Msg_CL_UpgradeEquipBatch instance = new SyleDor.Msg_CL_UpgradeEquipBatch();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            reader.AppendExtensionData(message);
        }
        // An empty payload yields a new instance with no extension data.
        if (message == null)
        {
            SyleDor.Msg_CL_UpgradeEquipBatch instance = new SyleDor.Msg_CL_UpgradeEquipBatch();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes two int32 varints and a boolean, with all three written even at their default values.
    /// </summary>
    private static void WriteMsgCLUpgradeItem(SyleDor.Msg_CL_UpgradeItem message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpgradeItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpgradeItem), message.GetType());
        int position = message.m_Position;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(position, writer);
        int itemId = message.m_ItemId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(itemId, writer);
        // WriteBoolean emits the header 0x18 for field 3 and then 1 or 0. Position 2, ItemId 1001
        // and true encode as 08 02 10 E9 07 18 01, since 1001 is the varint pair E9 07.
        bool allowCostGold = message.m_AllowCostGold;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(allowCostGold, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills m_Position, field 2 fills m_ItemId and field 3 fills m_AllowCostGold. Other
    /// fields are kept as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_UpgradeItem ReadMsgCLUpgradeItem(SyleDor.Msg_CL_UpgradeItem message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // value serves both int cases. The bool case declares its own local instead.
            int value;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeItem instance = new SyleDor.Msg_CL_UpgradeItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_Position = value;
                    break;
                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeItem instance = new SyleDor.Msg_CL_UpgradeItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_ItemId = value;
                    break;
                case 3:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeItem instance = new SyleDor.Msg_CL_UpgradeItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    // ReadBoolean reads the varint written by WriteBoolean for field 3.
                    bool allowCostGold = reader.ReadBoolean();
                    message.m_AllowCostGold = allowCostGold;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeItem instance = new SyleDor.Msg_CL_UpgradeItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a default instance for an empty payload.
        if (message == null)
        {
            SyleDor.Msg_CL_UpgradeItem instance = new SyleDor.Msg_CL_UpgradeItem();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Uses the same layout as WriteMsgCLUpgradeItem, two int32 varints and a bool under fields 1
    /// to 3, but takes the values from m_Index and m_ItemID.
    /// </summary>
    private static void WriteMsgCLUpgradeLegacy(SyleDor.Msg_CL_UpgradeLegacy message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpgradeLegacy))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpgradeLegacy), message.GetType());
        int index = message.m_Index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(index, writer);
        int itemId = message.m_ItemID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(itemId, writer);
        bool allowCostGold = message.m_AllowCostGold;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(allowCostGold, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills m_Index, field 2 fills m_ItemID and field 3 fills m_AllowCostGold. The last
    /// value of a repeated field wins.
    /// </summary>
    private static SyleDor.Msg_CL_UpgradeLegacy ReadMsgCLUpgradeLegacy(SyleDor.Msg_CL_UpgradeLegacy message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeLegacy instance = new SyleDor.Msg_CL_UpgradeLegacy();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_Index = value;
                    break;
                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeLegacy instance = new SyleDor.Msg_CL_UpgradeLegacy();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_ItemID = value;
                    break;
                case 3:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeLegacy instance = new SyleDor.Msg_CL_UpgradeLegacy();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    // The bool case uses its own local, because value is typed int.
                    bool allowCostGold = reader.ReadBoolean();
                    message.m_AllowCostGold = allowCostGold;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeLegacy instance = new SyleDor.Msg_CL_UpgradeLegacy();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty payload still returns an instance, never null.
        if (message == null)
        {
            SyleDor.Msg_CL_UpgradeLegacy instance = new SyleDor.Msg_CL_UpgradeLegacy();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes m_PartnerId as field 1, even when it is zero.
    /// </summary>
    private static void WriteMsgCLUpgradePartnerLevel(SyleDor.Msg_CL_UpgradePartnerLevel message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpgradePartnerLevel))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpgradePartnerLevel), message.GetType());
        int partnerId = message.m_PartnerId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(partnerId, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills m_PartnerId. Because WriteMsgCLUpgradePartnerStage uses the same field number
    /// and wire type, bytes from either writer parse the same way here.
    /// </summary>
    private static SyleDor.Msg_CL_UpgradePartnerLevel ReadMsgCLUpgradePartnerLevel(SyleDor.Msg_CL_UpgradePartnerLevel message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradePartnerLevel instance = new SyleDor.Msg_CL_UpgradePartnerLevel();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    int value = reader.ReadInt32();
                    message.m_PartnerId = value;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradePartnerLevel instance = new SyleDor.Msg_CL_UpgradePartnerLevel();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a default instance for an empty payload.
        if (message == null)
        {
            SyleDor.Msg_CL_UpgradePartnerLevel instance = new SyleDor.Msg_CL_UpgradePartnerLevel();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes m_PartnerId as field 1 with a varint, exactly as WriteMsgCLUpgradePartnerLevel does.
    /// The bytes alone do not tell the two messages apart.
    /// </summary>
    private static void WriteMsgCLUpgradePartnerStage(SyleDor.Msg_CL_UpgradePartnerStage message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpgradePartnerStage))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpgradePartnerStage), message.GetType());
        int partnerId = message.m_PartnerId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(partnerId, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills m_PartnerId, and any other number goes to extension data.
    /// </summary>
    private static SyleDor.Msg_CL_UpgradePartnerStage ReadMsgCLUpgradePartnerStage(SyleDor.Msg_CL_UpgradePartnerStage message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradePartnerStage instance = new SyleDor.Msg_CL_UpgradePartnerStage();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    int value = reader.ReadInt32();
                    message.m_PartnerId = value;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradePartnerStage instance = new SyleDor.Msg_CL_UpgradePartnerStage();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a default instance when no header was read.
        if (message == null)
        {
            SyleDor.Msg_CL_UpgradePartnerStage instance = new SyleDor.Msg_CL_UpgradePartnerStage();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes m_PresetIndex, m_SkillID and m_AllowCostGold as fields 1, 2 and 3, each as a varint
    /// and each even at its default value.
    /// </summary>
    private static void WriteMsgCLUpgradeSkill(SyleDor.Msg_CL_UpgradeSkill message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UpgradeSkill))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UpgradeSkill), message.GetType());
        int presetIndex = message.m_PresetIndex;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(presetIndex, writer);
        int skillId = message.m_SkillID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skillId, writer);
        bool allowCostGold = message.m_AllowCostGold;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(allowCostGold, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors WriteMsgCLUpgradeSkill field by field. A non-null message is updated in place, so
    /// unsent members keep their previous values.
    /// </summary>
    private static SyleDor.Msg_CL_UpgradeSkill ReadMsgCLUpgradeSkill(SyleDor.Msg_CL_UpgradeSkill message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeSkill instance = new SyleDor.Msg_CL_UpgradeSkill();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_PresetIndex = value;
                    break;
                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeSkill instance = new SyleDor.Msg_CL_UpgradeSkill();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_SkillID = value;
                    break;
                case 3:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeSkill instance = new SyleDor.Msg_CL_UpgradeSkill();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    // Field 3 is read as a boolean into its own local.
                    bool allowCostGold = reader.ReadBoolean();
                    message.m_AllowCostGold = allowCostGold;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UpgradeSkill instance = new SyleDor.Msg_CL_UpgradeSkill();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a default instance for an empty payload.
        if (message == null)
        {
            SyleDor.Msg_CL_UpgradeSkill instance = new SyleDor.Msg_CL_UpgradeSkill();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes two length-delimited strings. Null members are skipped entirely, so a message with
    /// both strings null writes only its extension data.
    /// </summary>
    private static void WriteMsgCLUploadFPS(SyleDor.Msg_CL_UploadFPS message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_UploadFPS))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UploadFPS), message.GetType());
        string fps = message.m_Fps;
        // A null check stands in for a default-value check here. A non-null string of any length
        // is written with header 0x0A, a length byte and its UTF-8 bytes, for example "ab" as 0A
        // 02 61 62.
        if (fps != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(fps, writer);
        }
        string nickname = message.m_Nickname;
        if (nickname != null)
        {
            // Field 2 uses the header (2 << 3) | 2 = 0x12 and follows the same null rule as field
            // 1.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nickname, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills m_Fps and field 2 fills m_Nickname. A field the writer skipped for null is
    /// simply absent, so the member keeps whatever the instance already held.
    /// </summary>
    private static SyleDor.Msg_CL_UploadFPS ReadMsgCLUploadFPS(SyleDor.Msg_CL_UploadFPS message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UploadFPS instance = new SyleDor.Msg_CL_UploadFPS();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    text = reader.ReadString();
                    // Only a non-null result is stored, so the existing member value is never
                    // overwritten with null.
                    if (text != null)
                    {
                        message.m_Fps = text;
                    }
                    break;
                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UploadFPS instance = new SyleDor.Msg_CL_UploadFPS();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    text = reader.ReadString();
                    if (text != null)
                    {
                        message.m_Nickname = text;
                    }
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_UploadFPS instance = new SyleDor.Msg_CL_UploadFPS();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a default instance when no field arrived.
        if (message == null)
        {
            SyleDor.Msg_CL_UploadFPS instance = new SyleDor.Msg_CL_UploadFPS();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes m_XSoulPart and m_ModelLevel as varint fields 1 and 2, both written even when zero.
    /// </summary>
    private static void WriteMsgCLXSoulChangeShowModel(SyleDor.Msg_CL_XSoulChangeShowModel message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CL_XSoulChangeShowModel))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_XSoulChangeShowModel), message.GetType());
        int xSoulPart = message.m_XSoulPart;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(xSoulPart, writer);
        int modelLevel = message.m_ModelLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(modelLevel, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills m_XSoulPart and field 2 fills m_ModelLevel. Other numbers go to extension
    /// data.
    /// </summary>
    private static SyleDor.Msg_CL_XSoulChangeShowModel ReadMsgCLXSoulChangeShowModel(SyleDor.Msg_CL_XSoulChangeShowModel message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // value is shared by both int cases, and each case assigns it first.
            int value;
            switch (field)
            {
                case 1:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_XSoulChangeShowModel instance = new SyleDor.Msg_CL_XSoulChangeShowModel();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_XSoulPart = value;
                    break;
                case 2:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_XSoulChangeShowModel instance = new SyleDor.Msg_CL_XSoulChangeShowModel();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    value = reader.ReadInt32();
                    message.m_ModelLevel = value;
                    break;
                default:
                    if (message == null)
                    {
                        SyleDor.Msg_CL_XSoulChangeShowModel instance = new SyleDor.Msg_CL_XSoulChangeShowModel();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty payload returns a new default instance.
        if (message == null)
        {
            SyleDor.Msg_CL_XSoulChangeShowModel instance = new SyleDor.Msg_CL_XSoulChangeShowModel();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes Chapter and OrderId always, but AwardSign and Result only when they are non-zero. A
    /// zero in those two members therefore puts no bytes on the wire for them.
    /// </summary>
    private static void WriteMsgCLCCollectChapterAward(SyleDor.Msg_CLC_CollectChapterAward message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(SyleDor.Msg_CLC_CollectChapterAward))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CLC_CollectChapterAward), message.GetType());
        int chapter = message.Chapter;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(chapter, writer);
        int orderId = message.OrderId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(orderId, writer);
        int awardSign = message.AwardSign;
        // Skipping the zero saves the field. Chapter 2, OrderId 5, AwardSign 0 and Result 1 encode
        // as 08 02 10 05 20 01, where 0x20 is the header (4 << 3) | 0 for field 4 and field 3 is
        // absent.
        if (awardSign != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(awardSign, writer);
        }
        int result = message.Result;
        // Same rule as AwardSign: a negative Result is non-zero, so it is written, as a ten-byte
        // varint.
        if (result != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }
        // Extension data follows the four known fields, so unknown fields from an earlier read are
        // sent again after them.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
