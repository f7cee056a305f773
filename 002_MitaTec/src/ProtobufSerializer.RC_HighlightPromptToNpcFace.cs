/*
 * Converts a set of game messages to and from the protocol buffer wire format by hand, as static
 * members of a partial protobuf-net type model. Each Write method rejects subclasses, writes the
 * message's known fields in field-number order with their wire types, then writes any unknown
 * fields the message carries. Each Read method loops over field headers until none remain. If the
 * caller passed null, it creates the target instance on the first field. It assigns known fields
 * and hands unknown ones to the message's extension data. A writer and its reader must agree on
 * field numbers and wire types, since nothing else links them. Msg_RC_Enter delegates its nested
 * position to Merge10Method, bracketed by sub-item calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Deserializes a Msg_RC_Enter, merging into obj when it is non-null. Field numbers map as 1
    /// role_id, 2 hero_id, 3 camp_id, 4 position, 5 face_dir, 6 is_moving and 7 move_dir; any other
    /// number is kept as extension data. Each field simply overwrites its member, so a field
    /// repeated in the stream ends with its last value, and members missing from the stream keep
    /// whatever obj already held.
    /// </summary>
    private static SyleDor.Msg_RC_Enter ReadMsgRcEnter(SyleDor.Msg_RC_Enter obj, ProtoReader reader) {
        int num;
        // ReadFieldHeader yields the next field number, or zero at the end of the current message
        // or sub-item, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            // The nested ifs test field numbers 1 through 7, outermost first, so each known number
            // reaches exactly one else branch and every other number falls through to the
            // innermost extension-data branch. Example: a header with field 5 passes the tests for
            // 1 to 4, fails the test for 5, and reads face_dir as a float.
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (num != 4) {
                            if (num != 5) {
                                if (num != 6) {
                                    if (num != 7) {
                                        // The instance is created inside every branch rather than
                                        // once before the loop. An obj passed by the caller is
                                        // reused, and a new one is made only on the first field.
                                        // NoteObject registers the new instance with the reader
                                        // before any member is set.
                                        if (obj == null) {
                                            SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                                            ProtoReader.NoteObject(created, reader);
                                            obj = created;
                                        }
                                        // Unrecognised fields are stored on the message, so they
                                        // can be written back out through its extension data.
                                        reader.AppendExtensionData(obj);
                                    }
                                    else {
                                        if (obj == null) {
                                            SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                                            ProtoReader.NoteObject(created, reader);
                                            obj = created;
                                        }
                                        // Field 7 carries move_dir as a float, read by ReadSingle.
                                        float moveDir = reader.ReadSingle();
                                        obj.move_dir = moveDir;
                                    }
                                }
                                else {
                                    if (obj == null) {
                                        SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    // Field 6 is a boolean encoded as a varint; ReadBoolean turns
                                    // it into is_moving.
                                    bool isMoving = reader.ReadBoolean();
                                    obj.is_moving = isMoving;
                                }
                            }
                            else {
                                if (obj == null) {
                                    SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                // Field 5, face_dir, is a float like move_dir.
                                float faceDir = reader.ReadSingle();
                                obj.face_dir = faceDir;
                            }
                        }
                        else {
                            if (obj == null) {
                                SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // Field 4 is a length-delimited nested Position message. The existing
                            // obj.position is handed to Merge10Method together with the reader,
                            // and the Position it returns is the one kept.
                            SyleDor.Position position = obj.position;
                            // StartSubItem limits the reader to the nested message's length, so
                            // the inner read stops at its end. The token it returns must go to
                            // EndSubItem after the inner read, or the outer loop would be out of
                            // step with the stream.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            SyleDor.Position readPosition = Merge10Method(position, reader);
                            ProtoReader.EndSubItem(token, reader);
                            position = readPosition;
                            // A null result is ignored, so obj.position is only ever replaced by a
                            // non-null Position.
                            if (position != null) {
                                obj.position = position;
                            }
                        }
                    }
                    else {
                        if (obj == null) {
                            SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Fields 1 to 3 are plain 32-bit integers sharing the num2 local; each
                        // read overwrites only its own member.
                        num2 = reader.ReadInt32();
                        obj.camp_id = num2;
                    }
                }
                else {
                    if (obj == null) {
                        SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    num2 = reader.ReadInt32();
                    obj.hero_id = num2;
                }
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.role_id = num2;
            }
        }
        // A message with no fields at all still produces a fresh registered instance, so callers
        // that pass null never get null back.
        if (obj == null) {
            SyleDor.Msg_RC_Enter created = new SyleDor.Msg_RC_Enter();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_HighlightPrompt. Field 1 is dict_id and field 2 is the repeated argument
    /// list, both written as length-delimited strings, followed by any stored extension data.
    /// </summary>
    private static void WriteMsgRcHighlightPrompt(SyleDor.Msg_RC_HighlightPrompt obj, ProtoWriter writer) {
        // Only the exact type is accepted. An instance of a derived class goes to
        // ThrowUnexpectedSubtype, since this method writes only the fields of this exact type.
        if (obj.GetType() != typeof(SyleDor.Msg_RC_HighlightPrompt)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_HighlightPrompt), obj.GetType());
        }
        string dictId = obj.dict_id;
        // A null dict_id is left out entirely, so the reader keeps whatever value its target
        // instance already has for that member.
        if (dictId != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(dictId, writer);
        }
        List<string> arguments = obj.argument;
        if (arguments != null) {
            // Each element gets its own field-2 header, which is the unpacked repeated form. A
            // list of three strings becomes three header-and-string pairs, and an empty or null
            // list writes nothing.
            foreach (string argument in arguments) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(argument, writer);
            }
        }
        // Unknown fields captured when the message was read are written back after the known ones,
        // so a round trip through this model keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_HighlightPrompt, merging into obj if one is given. Field 1 sets
    /// dict_id, field 2 collects argument strings, and other fields go to extension data.
    /// </summary>
    private static SyleDor.Msg_RC_HighlightPrompt ReadMsgRcHighlightPrompt(SyleDor.Msg_RC_HighlightPrompt obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_HighlightPrompt created = new SyleDor.Msg_RC_HighlightPrompt();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string dictId = reader.ReadString();
                // Only a non-null string replaces dict_id.
                if (dictId != null) {
                    obj.dict_id = dictId;
                }
            }
            else if (num == 2) {
                if (obj == null) {
                    SyleDor.Msg_RC_HighlightPrompt created = new SyleDor.Msg_RC_HighlightPrompt();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Strings are added to the list taken from obj.argument, so arguments already on a
                // passed-in message stay in front of the newly read ones.
                List<string> arguments = obj.argument;
                if (arguments == null) {
                    arguments = new List<string>();
                }
                // The current field number is saved so the do-while can consume consecutive
                // field-2 entries in one pass. Example: headers 2, 2, 2 then 1 read three strings
                // here. TryReadFieldHeader then sees 1, leaves it unread, and the outer loop
                // handles it.
                int fieldNumber = reader.FieldNumber;
                do {
                    arguments.Add(reader.ReadString());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_HighlightPrompt created = new SyleDor.Msg_RC_HighlightPrompt();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Fields other than 1 and 2 are kept as extension data.
                reader.AppendExtensionData(obj);
            }
        }
        // Empty input still yields an instance rather than null.
        if (obj == null) {
            SyleDor.Msg_RC_HighlightPrompt created = new SyleDor.Msg_RC_HighlightPrompt();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_HpLossByTime as two varint fields, RoleId as 1 and Hp as 2. Both are
    /// written even when zero, so the reader always sees them. Example: RoleId 150 becomes header
    /// byte 0x08 followed by the varint bytes 0x96 0x01.
    /// </summary>
    private static void WriteMsgRcHpLossByTime(SyleDor.Msg_RC_HpLossByTime obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_HpLossByTime)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_HpLossByTime), obj.GetType());
        }
        int roleId = obj.RoleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        int hp = obj.Hp;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hp, writer);
        // Extension data comes last, after both known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_HpLossByTime. Field 1 sets RoleId and field 2 sets Hp, any other field
    /// is stored as extension data, and an empty message still returns a new instance.
    /// </summary>
    private static SyleDor.Msg_RC_HpLossByTime ReadMsgRcHpLossByTime(SyleDor.Msg_RC_HpLossByTime obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_HpLossByTime created = new SyleDor.Msg_RC_HpLossByTime();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // If field 1 appears more than once, each occurrence overwrites RoleId and the
                // last one wins.
                num2 = reader.ReadInt32();
                obj.RoleId = num2;
            }
            else if (num == 2) {
                if (obj == null) {
                    SyleDor.Msg_RC_HpLossByTime created = new SyleDor.Msg_RC_HpLossByTime();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.Hp = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_HpLossByTime created = new SyleDor.Msg_RC_HpLossByTime();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_HpLossByTime created = new SyleDor.Msg_RC_HpLossByTime();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_ImpactDamage with five varint fields. role_id, attacker_id,
    /// damage_status and hp are always written; energy is written only when non-zero.
    /// </summary>
    private static void WriteMsgRcImpactDamage(SyleDor.Msg_RC_ImpactDamage obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_ImpactDamage)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_ImpactDamage), obj.GetType());
        }
        int roleId = obj.role_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        int attackerId = obj.attacker_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(attackerId, writer);
        int damageStatus = obj.damage_status;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(damageStatus, writer);
        int hp = obj.hp;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hp, writer);
        int energy = obj.energy;
        // A zero energy is omitted. A reader of such a message leaves energy at whatever its
        // target instance holds, which for a freshly created target is the type's initial value.
        if (energy != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(energy, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_ImpactDamage, mapping fields 1 to 5 to role_id, attacker_id,
    /// damage_status, hp and energy. Fields may arrive in any order, and a repeated one keeps its
    /// last value.
    /// </summary>
    private static SyleDor.Msg_RC_ImpactDamage ReadMsgRcImpactDamage(SyleDor.Msg_RC_ImpactDamage obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactDamage created = new SyleDor.Msg_RC_ImpactDamage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.role_id = num2;
            }
            else if (num == 2) {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactDamage created = new SyleDor.Msg_RC_ImpactDamage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.attacker_id = num2;
            }
            else if (num == 3) {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactDamage created = new SyleDor.Msg_RC_ImpactDamage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.damage_status = num2;
            }
            else if (num == 4) {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactDamage created = new SyleDor.Msg_RC_ImpactDamage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.hp = num2;
            }
            else if (num == 5) {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactDamage created = new SyleDor.Msg_RC_ImpactDamage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Field 5 may be absent, since the writer skips a zero energy.
                num2 = reader.ReadInt32();
                obj.energy = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactDamage created = new SyleDor.Msg_RC_ImpactDamage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_ImpactDamage created = new SyleDor.Msg_RC_ImpactDamage();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_ImpactRage as role_id in field 1 and rage in field 2, both varints
    /// written unconditionally, then extension data.
    /// </summary>
    private static void WriteMsgRcImpactRage(SyleDor.Msg_RC_ImpactRage obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_ImpactRage)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_ImpactRage), obj.GetType());
        }
        int roleId = obj.role_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        int rage = obj.rage;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(rage, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_ImpactRage. Fields 1 and 2 set role_id and rage; other fields go to
    /// extension data.
    /// </summary>
    private static SyleDor.Msg_RC_ImpactRage ReadMsgRcImpactRage(SyleDor.Msg_RC_ImpactRage obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactRage created = new SyleDor.Msg_RC_ImpactRage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.role_id = num2;
            }
            else if (num == 2) {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactRage created = new SyleDor.Msg_RC_ImpactRage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.rage = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_ImpactRage created = new SyleDor.Msg_RC_ImpactRage();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_ImpactRage created = new SyleDor.Msg_RC_ImpactRage();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_LockFrame, whose only known field is scale.
    /// </summary>
    private static void WriteMsgRcLockFrame(SyleDor.Msg_RC_LockFrame obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_LockFrame)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_LockFrame), obj.GetType());
        }
        float scale = obj.scale;
        // Floats use the Fixed32 wire type, so scale always takes four bytes after the header byte
        // 0x0D. A scale of 1.0 or 0 is written in full rather than skipped.
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(scale, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_LockFrame. Field 1 is read as a float into scale, and every other
    /// field is kept as extension data.
    /// </summary>
    private static SyleDor.Msg_RC_LockFrame ReadMsgRcLockFrame(SyleDor.Msg_RC_LockFrame obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_LockFrame created = new SyleDor.Msg_RC_LockFrame();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float num2 = reader.ReadSingle();
                obj.scale = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_LockFrame created = new SyleDor.Msg_RC_LockFrame();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_LockFrame created = new SyleDor.Msg_RC_LockFrame();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_MissionCompleted with main_scene_id as the single varint field 1, always
    /// written.
    /// </summary>
    private static void WriteMsgRcMissionCompleted(SyleDor.Msg_RC_MissionCompleted obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_MissionCompleted)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_MissionCompleted), obj.GetType());
        }
        int mainSceneId = obj.main_scene_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mainSceneId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_MissionCompleted. Field 1 sets main_scene_id; other fields are stored
    /// as extension data.
    /// </summary>
    private static SyleDor.Msg_RC_MissionCompleted ReadMsgRcMissionCompleted(SyleDor.Msg_RC_MissionCompleted obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_MissionCompleted created = new SyleDor.Msg_RC_MissionCompleted();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int num2 = reader.ReadInt32();
                obj.main_scene_id = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_MissionCompleted created = new SyleDor.Msg_RC_MissionCompleted();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_MissionCompleted created = new SyleDor.Msg_RC_MissionCompleted();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_MpvpStartBattle with BattleLeftMs as field 1, IsNeedCountDown as field 2
    /// and CountDownLeftMs as field 3. All three are varints and all are written even when zero or
    /// false.
    /// </summary>
    private static void WriteMsgRcMpvpStartBattle(SyleDor.Msg_RC_MpvpStartBattle obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_MpvpStartBattle)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_MpvpStartBattle), obj.GetType());
        }
        int battleLeftMs = obj.BattleLeftMs;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(battleLeftMs, writer);
        bool isNeedCountDown = obj.IsNeedCountDown;
        // A boolean travels as a varint of 0 or 1 under the Variant wire type, so IsNeedCountDown
        // set to true becomes the bytes 0x10 0x01.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isNeedCountDown, writer);
        int countDownLeftMs = obj.CountDownLeftMs;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(countDownLeftMs, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_MpvpStartBattle. Fields 1 and 3 are integers, field 2 is read with
    /// ReadBoolean, and unknown fields become extension data.
    /// </summary>
    private static SyleDor.Msg_RC_MpvpStartBattle ReadMsgRcMpvpStartBattle(SyleDor.Msg_RC_MpvpStartBattle obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_MpvpStartBattle created = new SyleDor.Msg_RC_MpvpStartBattle();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.BattleLeftMs = num2;
            }
            else if (num == 2) {
                if (obj == null) {
                    SyleDor.Msg_RC_MpvpStartBattle created = new SyleDor.Msg_RC_MpvpStartBattle();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                bool num3 = reader.ReadBoolean();
                obj.IsNeedCountDown = num3;
            }
            else if (num == 3) {
                if (obj == null) {
                    SyleDor.Msg_RC_MpvpStartBattle created = new SyleDor.Msg_RC_MpvpStartBattle();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.CountDownLeftMs = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_MpvpStartBattle created = new SyleDor.Msg_RC_MpvpStartBattle();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_MpvpStartBattle created = new SyleDor.Msg_RC_MpvpStartBattle();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_NpcDead with npc_id as varint field 1, always written.
    /// </summary>
    private static void WriteMsgRcNpcDead(SyleDor.Msg_RC_NpcDead obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_NpcDead)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_NpcDead), obj.GetType());
        }
        int npcId = obj.npc_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(npcId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_NpcDead. Field 1 sets npc_id, and anything else is kept as extension
    /// data.
    /// </summary>
    private static SyleDor.Msg_RC_NpcDead ReadMsgRcNpcDead(SyleDor.Msg_RC_NpcDead obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcDead created = new SyleDor.Msg_RC_NpcDead();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int num2 = reader.ReadInt32();
                obj.npc_id = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcDead created = new SyleDor.Msg_RC_NpcDead();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_NpcDead created = new SyleDor.Msg_RC_NpcDead();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_NpcDisappear with the same layout as Msg_RC_NpcDead: npc_id alone in
    /// varint field 1.
    /// </summary>
    private static void WriteMsgRcNpcDisappear(SyleDor.Msg_RC_NpcDisappear obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_NpcDisappear)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_NpcDisappear), obj.GetType());
        }
        int npcId = obj.npc_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(npcId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_NpcDisappear. Field 1 sets npc_id; other fields go to extension data.
    /// </summary>
    private static SyleDor.Msg_RC_NpcDisappear ReadMsgRcNpcDisappear(SyleDor.Msg_RC_NpcDisappear obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcDisappear created = new SyleDor.Msg_RC_NpcDisappear();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int num2 = reader.ReadInt32();
                obj.npc_id = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcDisappear created = new SyleDor.Msg_RC_NpcDisappear();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_NpcDisappear created = new SyleDor.Msg_RC_NpcDisappear();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_NpcEnter. npc_id goes out as varint field 1, then cur_pos_x, cur_pos_z
    /// and face_direction as Fixed32 floats in fields 2 to 4, all written unconditionally.
    /// </summary>
    private static void WriteMsgRcNpcEnter(SyleDor.Msg_RC_NpcEnter obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_NpcEnter)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_NpcEnter), obj.GetType());
        }
        int npcId = obj.npc_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(npcId, writer);
        float curPosX = obj.cur_pos_x;
        // Each float field costs one header byte plus four data bytes, and field 2 with Fixed32
        // has the header 0x15. Without extension data, the whole message is 1 byte plus the varint
        // length of npc_id plus 15 bytes.
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(curPosX, writer);
        float curPosZ = obj.cur_pos_z;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(curPosZ, writer);
        float faceDirection = obj.face_direction;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(faceDirection, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_NpcEnter. Field 1 is the integer npc_id, and fields 2 to 4 are floats
    /// for cur_pos_x, cur_pos_z and face_direction.
    /// </summary>
    private static SyleDor.Msg_RC_NpcEnter ReadMsgRcNpcEnter(SyleDor.Msg_RC_NpcEnter obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            // num2 is a float here because three of the four known fields are floats; npc_id uses
            // its own int local.
            float num2;
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcEnter created = new SyleDor.Msg_RC_NpcEnter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int npcId = reader.ReadInt32();
                obj.npc_id = npcId;
            }
            else if (num == 2) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcEnter created = new SyleDor.Msg_RC_NpcEnter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadSingle();
                obj.cur_pos_x = num2;
            }
            else if (num == 3) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcEnter created = new SyleDor.Msg_RC_NpcEnter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadSingle();
                obj.cur_pos_z = num2;
            }
            else if (num == 4) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcEnter created = new SyleDor.Msg_RC_NpcEnter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadSingle();
                obj.face_direction = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcEnter created = new SyleDor.Msg_RC_NpcEnter();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            SyleDor.Msg_RC_NpcEnter created = new SyleDor.Msg_RC_NpcEnter();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Msg_RC_NpcFace. Unlike Msg_RC_NpcEnter, face_direction here is an integer and
    /// goes out as a varint.
    /// </summary>
    private static void WriteMsgRcNpcFace(SyleDor.Msg_RC_NpcFace obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(SyleDor.Msg_RC_NpcFace)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_NpcFace), obj.GetType());
        }
        int npcId = obj.npc_id;
        // A zero npc_id is skipped, so only face_direction always appears. A message with npc_id 0
        // and face_direction 90 is just the bytes 0x10 0x5A.
        if (npcId != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(npcId, writer);
        }
        int faceDirection = obj.face_direction;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(faceDirection, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a Msg_RC_NpcFace. Fields 1 and 2 set npc_id and face_direction as integers;
    /// when field 1 is absent, npc_id keeps the target's existing value.
    /// </summary>
    private static SyleDor.Msg_RC_NpcFace ReadMsgRcNpcFace(SyleDor.Msg_RC_NpcFace obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int num2;
            if (num == 1) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcFace created = new SyleDor.Msg_RC_NpcFace();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.npc_id = num2;
            }
            else if (num == 2) {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcFace created = new SyleDor.Msg_RC_NpcFace();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                num2 = reader.ReadInt32();
                obj.face_direction = num2;
            }
            else {
                if (obj == null) {
                    SyleDor.Msg_RC_NpcFace created = new SyleDor.Msg_RC_NpcFace();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        // As in the other readers, an empty stream still returns a new instance.
        if (obj == null) {
            SyleDor.Msg_RC_NpcFace created = new SyleDor.Msg_RC_NpcFace();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

}
