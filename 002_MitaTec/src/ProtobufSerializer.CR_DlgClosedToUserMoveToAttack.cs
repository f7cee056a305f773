/*
 * Converts the CR message classes to and from the protobuf wire format. It has a Write method and
 * a Read method for most of these types. Each Write method first rejects any subclass of its exact
 * message type. It then emits each declared field as a header followed by its value, in ascending
 * field-number order, and finally replays any stored unknown fields. Each Read method loops over
 * field headers until the reader reports none left, assigns known field numbers to properties and
 * hands every other number to the message's extension storage, so a read-then-write round trip
 * keeps fields the type does not declare. A Read creates its message only when needed and
 * registers it with the reader through NoteObject; if no instance was passed and the input holds
 * no fields, it returns a fresh default instance, so the shown Read methods never return null.
 */
using System;
using SyleDor;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a DlgClosed message, filling the instance the caller passes in or a new one if that is
    /// null. ReadFieldHeader yields the next field number and 0 at the end of the message, which
    /// ends the loop. Field 1 is read as an Int32 into dialog_id; if field 1 appears twice, the
    /// second read overwrites the first, so the last value wins.
    /// </summary>
    private static global::SyleDor.Msg_CR_DlgClosed Read_Msg_CR_DlgClosed(global::SyleDor.Msg_CR_DlgClosed message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                // The instance is created only when the first field arrives, so a caller-supplied
                // message is filled in place. It keeps its existing values for any field absent
                // from the input.
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_DlgClosed();
                    // NoteObject registers the new instance with the reader immediately after
                    // construction, before any value is assigned to it; every creation site in
                    // this file keeps that order.
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                int num0 = reader.ReadInt32();
                message.dialog_id = num0;
                continue;
            }
            // Any field number other than 1 ends up here. Instead of being skipped, the raw field
            // is stored in the message's extension object, and the matching Write method re-emits
            // it through AppendExtensionData.
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_DlgClosed();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        // Reached only when the input had no fields and the caller passed null; creating an
        // instance here keeps the result non-null, with dialog_id at 0.
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_DlgClosed();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// Writes all four fields unconditionally, so 0 and false are still sent. Each header packs the
    /// field number and wire type as (number &lt;&lt; 3) | 0 for Variant: field 1 gives the byte
    /// 0x08 and field 4 gives 0x20. With skill_or_impact_index_id = 5, the output starts 0x08 0x05.
    /// </summary>
    private static void Write_Msg_CR_GfxControlMoveStart(global::SyleDor.Msg_CR_GfxControlMoveStart message, global::ProtoBuf.ProtoWriter writer)
    {
        // Comparing the exact Type objects rejects derived classes, because this method knows only
        // the base members. A subclass instance goes to ThrowUnexpectedSubtype instead of being
        // written without its extra members.
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_GfxControlMoveStart))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_GfxControlMoveStart),message.GetType());
        }
        int num0 = message.skill_or_impact_index_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // As a standard protobuf int32 varint, values 0 to 127 take one byte, while a negative
        // value such as -1 is sign-extended and takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteInt32(num0,writer);
        bool flag0 = message.is_skill;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // A bool goes out as a Variant of 0 or 1, so is_skill always costs two bytes including its
        // header.
        global::ProtoBuf.ProtoWriter.WriteBoolean(flag0,writer);
        int num1 = message.obj_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num1,writer);
        ulong num2 = message.cur_pos;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        // cur_pos is an unsigned 64-bit varint: 300 becomes the two bytes 0xAC 0x02, and any value
        // of 2^63 or more takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteUInt64(num2,writer);
        // Extension data is appended after the declared fields, so unknown fields captured on read
        // are re-emitted after fields 1 to 4, whatever their original position.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Accepts fields in any order, because each known number has its own branch that reads with
    /// the matching type and then continues the loop. The local num2 is shared by the Int32 fields
    /// 1 and 3, while field 2 reads into a bool and field 4 into a ulong.
    /// </summary>
    private static global::SyleDor.Msg_CR_GfxControlMoveStart Read_Msg_CR_GfxControlMoveStart(global::SyleDor.Msg_CR_GfxControlMoveStart message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStart();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.skill_or_impact_index_id = num2;
                continue;
            }
            if(num == 2)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStart();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                bool flag;
                flag = reader.ReadBoolean();
                message.is_skill = flag;
                continue;
            }
            if(num == 3)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStart();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.obj_id = num2;
                continue;
            }
            // Field 4 is read with ReadUInt64 to mirror WriteUInt64 on the write side; changing
            // the type on only one side alters how the same varint bytes are interpreted.
            if(num == 4)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStart();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                ulong num3 = reader.ReadUInt64();
                message.cur_pos = num3;
                continue;
            }
            // Any number outside 1 to 4 is kept as extension data rather than dropped.
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_GfxControlMoveStart();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_GfxControlMoveStart();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// Uses the same fields 1 to 3 as the start message, then face_dir as field 4 and target_pos as
    /// field 5. The two types are not interchangeable on the wire, because field 4 is an int32 here
    /// but a uint64 in the start message.
    /// </summary>
    private static void Write_Msg_CR_GfxControlMoveStop(global::SyleDor.Msg_CR_GfxControlMoveStop message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_GfxControlMoveStop))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_GfxControlMoveStop),message.GetType());
        }
        int num0 = message.skill_or_impact_index_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num0,writer);
        bool flag0 = message.is_skill;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(flag0,writer);
        int num1 = message.obj_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num1,writer);
        int num2 = message.face_dir;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2,writer);
        ulong num3 = message.target_pos;
        // The header byte for field 5 is (5 << 3) | 0 = 0x28.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(num3,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors Write_Msg_CR_GfxControlMoveStop field by field; the Int32 fields 1, 3 and 4 all
    /// reuse num2, and only field 5 needs a ulong.
    /// </summary>
    private static global::SyleDor.Msg_CR_GfxControlMoveStop Read_Msg_CR_GfxControlMoveStop(global::SyleDor.Msg_CR_GfxControlMoveStop message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStop();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.skill_or_impact_index_id = num2;
                continue;
            }
            if(num == 2)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStop();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                bool flag;
                flag = reader.ReadBoolean();
                message.is_skill = flag;
                continue;
            }
            if(num == 3)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStop();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.obj_id = num2;
                continue;
            }
            if(num == 4)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStop();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.face_dir = num2;
                continue;
            }
            if(num == 5)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GfxControlMoveStop();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                ulong num3 = reader.ReadUInt64();
                message.target_pos = num3;
                continue;
            }
            // Unknown numbers, including 6 and above, are stored as extension data so a later
            // write can reproduce them.
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_GfxControlMoveStop();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_GfxControlMoveStop();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// GiveUpBattle declares no fields, so after the subtype check only stored extension data is
    /// written; an instance without extensions produces zero bytes.
    /// </summary>
    private static void Write_Msg_CR_GiveUpBattle(global::SyleDor.Msg_CR_GiveUpBattle message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_GiveUpBattle))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_GiveUpBattle),message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Every header is unknown for this type, so each field in the input goes to extension data,
    /// and an input with no fields yields a new, empty instance.
    /// </summary>
    private static global::SyleDor.Msg_CR_GiveUpBattle Read_Msg_CR_GiveUpBattle(global::SyleDor.Msg_CR_GiveUpBattle message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_GiveUpBattle();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_GiveUpBattle();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// type is always written as field 1, even when it is 0; content is the only optional field in
    /// this group of messages.
    /// </summary>
    private static void Write_Msg_CR_GmCommand(global::SyleDor.Msg_CR_GmCommand message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_GmCommand))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_GmCommand),message.GetType());
        }
        int num = message.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num,writer);
        string str = message.content;
        // Null and "" both skip field 2, so a reader cannot tell them apart and leaves content at
        // whatever the target instance holds. For a new instance, that is its initial value "". A
        // non-empty string uses wire type String, with header (2 << 3) | 2 = 0x12, followed by a
        // length prefix and the UTF-8 bytes.
        if(str != null && str != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str,writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 fills type and field 2 fills content; unknown fields go to extension data as in the
    /// other Read methods.
    /// </summary>
    private static global::SyleDor.Msg_CR_GmCommand Read_Msg_CR_GmCommand(global::SyleDor.Msg_CR_GmCommand message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GmCommand();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                int num0 = reader.ReadInt32();
                message.type = num0;
                continue;
            }
            if(num == 2)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_GmCommand();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                string str = reader.ReadString();
                // The null check means content is never overwritten with null by this method; it
                // keeps its previous value instead.
                if(str != null)
                {
                    message.content = str;
                }
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_GmCommand();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_GmCommand();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// Writes max_multi_hit_count as field 1 and hit_count as field 2, both as int32 varints. No
    /// relation between the two is checked, so a hit_count above max_multi_hit_count is written
    /// unchanged.
    /// </summary>
    private static void Write_Msg_CR_HitCountChanged(global::SyleDor.Msg_CR_HitCountChanged message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_HitCountChanged))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_HitCountChanged),message.GetType());
        }
        int num0 = message.max_multi_hit_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num0,writer);
        int num1 = message.hit_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num1,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Both fields are Int32 and share num2; if a field number repeats, the later value replaces
    /// the earlier one.
    /// </summary>
    private static global::SyleDor.Msg_CR_HitCountChanged Read_Msg_CR_HitCountChanged(global::SyleDor.Msg_CR_HitCountChanged message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_HitCountChanged();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.max_multi_hit_count = num2;
                continue;
            }
            if(num == 2)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_HitCountChanged();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.hit_count = num2;
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_HitCountChanged();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_HitCountChanged();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// Observer has no declared fields, so only the subtype check and the extension replay run.
    /// </summary>
    private static void Write_Msg_CR_Observer(global::SyleDor.Msg_CR_Observer message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_Observer))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_Observer),message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Every header is routed to extension data; with no fields present, the result is a fresh
    /// default Observer.
    /// </summary>
    private static global::SyleDor.Msg_CR_Observer Read_Msg_CR_Observer(global::SyleDor.Msg_CR_Observer message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_Observer();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_Observer();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// npc_id goes out as field 1 with header byte 0x08; an npc_id of 0 is still written, as the
    /// two bytes 0x08 0x00.
    /// </summary>
    private static void Write_Msg_CR_PickUpNpc(global::SyleDor.Msg_CR_PickUpNpc message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_PickUpNpc))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_PickUpNpc),message.GetType());
        }
        int num = message.npc_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Only field number 1 maps to npc_id. A value sent under any other number is stored as
    /// extension data, and npc_id keeps its prior value, which is 0 for a new instance.
    /// </summary>
    private static global::SyleDor.Msg_CR_PickUpNpc Read_Msg_CR_PickUpNpc(global::SyleDor.Msg_CR_PickUpNpc message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_PickUpNpc();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                int num5 = reader.ReadInt32();
                message.npc_id = num5;
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_PickUpNpc();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_PickUpNpc();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// is_force = true encodes as 0x08 0x01 and false as 0x08 0x00; false is written rather than
    /// omitted.
    /// </summary>
    private static void Write_Msg_CR_Quit(global::SyleDor.Msg_CR_Quit message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_Quit))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_Quit),message.GetType());
        }
        bool flag = message.is_force;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(flag,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 sets is_force; when the input has no field 1, a new instance reports false.
    /// </summary>
    private static global::SyleDor.Msg_CR_Quit Read_Msg_CR_Quit(global::SyleDor.Msg_CR_Quit message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_Quit();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                bool flag = reader.ReadBoolean();
                message.is_force = flag;
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_Quit();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_Quit();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// auth_key is an unsigned 32-bit varint, so any value takes at most five bytes, compared with
    /// the ten bytes a negative int32 would need.
    /// </summary>
    private static void Write_Msg_CR_ShakeHands(global::SyleDor.Msg_CR_ShakeHands message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_ShakeHands))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_ShakeHands),message.GetType());
        }
        uint num = message.auth_key;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// ReadUInt32 mirrors WriteUInt32 for field 1; both sides must agree on the unsigned type for
    /// values of 2^31 and above to round-trip unchanged.
    /// </summary>
    private static global::SyleDor.Msg_CR_ShakeHands Read_Msg_CR_ShakeHands(global::SyleDor.Msg_CR_ShakeHands message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_ShakeHands();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                uint num5 = reader.ReadUInt32();
                message.auth_key = num5;
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_ShakeHands();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_ShakeHands();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// Writes obj_id as field 1 with no range check, so zero and negative ids are sent as they are.
    /// </summary>
    private static void Write_Msg_CR_SummonPartner(global::SyleDor.Msg_CR_SummonPartner message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_SummonPartner))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_SummonPartner),message.GetType());
        }
        int num = message.obj_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// A single known field; any other header is preserved as extension data.
    /// </summary>
    private static global::SyleDor.Msg_CR_SummonPartner Read_Msg_CR_SummonPartner(global::SyleDor.Msg_CR_SummonPartner message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_SummonPartner();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                int num5 = reader.ReadInt32();
                message.obj_id = num5;
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_SummonPartner();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_SummonPartner();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// is_debug follows the same encoding as is_force: header 0x08, then 0 or 1.
    /// </summary>
    private static void Write_Msg_CR_SwitchDebug(global::SyleDor.Msg_CR_SwitchDebug message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_SwitchDebug))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_SwitchDebug),message.GetType());
        }
        bool flag = message.is_debug;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(flag,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 sets is_debug; it remains false if no field 1 arrives on a new instance.
    /// </summary>
    private static global::SyleDor.Msg_CR_SwitchDebug Read_Msg_CR_SwitchDebug(global::SyleDor.Msg_CR_SwitchDebug message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_SwitchDebug();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                bool flag = reader.ReadBoolean();
                message.is_debug = flag;
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_SwitchDebug();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_SwitchDebug();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// obj_id and gfx_state are both int32 varints on fields 1 and 2, and both are always written.
    /// </summary>
    private static void Write_Msg_CR_SyncCharacterGfxState(global::SyleDor.Msg_CR_SyncCharacterGfxState message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_SyncCharacterGfxState))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_SyncCharacterGfxState),message.GetType());
        }
        int num0 = message.obj_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num0,writer);
        int num1 = message.gfx_state;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num1,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Both fields read through num2. Their order in the input does not matter, since each is
    /// dispatched by its number.
    /// </summary>
    private static global::SyleDor.Msg_CR_SyncCharacterGfxState Read_Msg_CR_SyncCharacterGfxState(global::SyleDor.Msg_CR_SyncCharacterGfxState message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            if(num == 1)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_SyncCharacterGfxState();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.obj_id = num2;
                continue;
            }
            if(num == 2)
            {
                if(message == null)
                {
                    message = new SyleDor.Msg_CR_SyncCharacterGfxState();
                    global::ProtoBuf.ProtoReader.NoteObject(message,reader);
                }
                num2 = reader.ReadInt32();
                message.gfx_state = num2;
                continue;
            }
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_SyncCharacterGfxState();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_SyncCharacterGfxState();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// TimeCounter carries no declared data, so its encoding consists only of whatever extension
    /// data it holds.
    /// </summary>
    private static void Write_Msg_CR_TimeCounter(global::SyleDor.Msg_CR_TimeCounter message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_TimeCounter))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_TimeCounter),message.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Each incoming field goes to extension data; a message with no fields returns a new
    /// TimeCounter.
    /// </summary>
    private static global::SyleDor.Msg_CR_TimeCounter Read_Msg_CR_TimeCounter(global::SyleDor.Msg_CR_TimeCounter message, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(null == (object) message)
            {
                message = new SyleDor.Msg_CR_TimeCounter();
                global::ProtoBuf.ProtoReader.NoteObject(message,reader);
            }
            reader.AppendExtensionData(message);
        }
        if(null == (object) message)
        {
            message = new SyleDor.Msg_CR_TimeCounter();
            global::ProtoBuf.ProtoReader.NoteObject(message,reader);
        }
        return message;
    }

    /// <summary>
    /// Writes target_id, attack_range, cur_pos_x and cur_pos_z as int32 fields 1 to 4. The position
    /// is sent as two separate coordinates, so a negative coordinate costs ten bytes as an int32
    /// varint.
    /// </summary>
    private static void Write_Msg_CR_UserMoveToAttack(global::SyleDor.Msg_CR_UserMoveToAttack message, global::ProtoBuf.ProtoWriter writer)
    {
        if((object)message.GetType() != (object)typeof(global::SyleDor.Msg_CR_UserMoveToAttack))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_CR_UserMoveToAttack),message.GetType());
        }
        int num0 = message.target_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num0,writer);
        int num1 = message.attack_range;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num1,writer);
        int num2 = message.cur_pos_x;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2,writer);
        int num3 = message.cur_pos_z;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3,writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

}
