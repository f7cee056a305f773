/*
 * Converts a set of SyleDor network messages to and from the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader, as one part of a partial TypeModel class.
 * Each Write method first checks the object's exact runtime type. It then writes each field under
 * a fixed field number and wire type and finally appends any stored extension data. Each Read
 * method loops over field headers until the reader returns 0, creates its target object lazily on
 * the first field, and routes unknown field numbers into extension data. Nested values (EventArg
 * lists and a Position) are framed with StartSubItem and EndSubItem so the inner reader or writer
 * only sees its own bytes. The field numbers a writer emits must match the cases of its reader, or
 * the values end up as extension data instead of in the fields.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using SyleDor;
    public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
    {

        /// <summary>
        /// Merges wire data into obj when the caller passes one, or builds a new Msg_RC_Revive when
        /// obj is null. Fields 1 role_id, 3 hero_id and 4 camp_id are int32 varints, 2
        /// is_player_self is a varint bool, 5 position is a length-delimited sub-item, and 6
        /// face_direction is a 32-bit float. If a field number appears more than once, each later
        /// occurrence overwrites the value, so the last one wins.
        /// </summary>
        private static global::SyleDor.Msg_RC_Revive ReadMsg_RC_Revive(SyleDor.Msg_RC_Revive obj, ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is
            // the only way this loop ends. A caller reading a nested Msg_RC_Revive must therefore
            // bound the reader with StartSubItem first.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // intValue is shared by the three int32 cases only to hold the decoded number
                // before it is stored.
                int intValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // The object is created only when a field actually arrives. NoteObject
                            // registers the new instance with the reader before any value is
                            // stored into it, and the same three-step pattern repeats in every
                            // case.
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.role_id = intValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            bool isPlayerSelf = reader.ReadBoolean();
                            obj.is_player_self = isPlayerSelf;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.hero_id = intValue;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.camp_id = intValue;
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // The position already on obj is handed to Merge10Method together with
                            // the reader. StartSubItem limits the reader to the length-prefixed
                            // bytes of field 5, and EndSubItem must follow before the outer loop
                            // reads its next header.
                            SyleDor.Position existing = obj.position;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            SyleDor.Position position = Merge10Method(existing, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // A null result from Merge10Method leaves obj.position as it was
                            // instead of clearing it.
                            if (position != null)
                            {
                                obj.position = position;
                            }
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            float faceDirection = reader.ReadSingle();
                            obj.face_direction = faceDirection;
                            continue;
                        }
                    // Field numbers with no case are not dropped. AppendExtensionData stores the
                    // raw field on obj, which is why obj must exist first. A writer that calls
                    // ProtoWriter.AppendExtensionData on the same object can emit it again.
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            // A message with no fields at all, such as a zero-length sub-item, still returns a
            // non-null instance with default values.
            if (obj == null)
            {
                SyleDor.Msg_RC_Revive created = new SyleDor.Msg_RC_Revive();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes role_id, wait_time and left_revive_times as int32 varints under fields 1, 2 and
        /// 3, with no default-value skipping. A zero wait_time is still sent, as header byte 16
        /// followed by value byte 0.
        /// </summary>
        private static void WriteMsg_RC_ReviveWait(SyleDor.Msg_RC_ReviveWait obj, ProtoWriter writer)
        {
            // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype
            // throw before anything is written, because this writer knows only the base type's
            // three fields.
            if (obj.GetType() != typeof(SyleDor.Msg_RC_ReviveWait))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_ReviveWait), obj.GetType());
            }

            int roleId = obj.role_id;
            // The header is (field << 3) | wire type. For field 1 with Variant (0) that is 8, so
            // role_id 5 becomes the bytes 8, 5. A negative int32 is sign-extended and takes ten
            // varint bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(roleId, writer);
            int waitTime = obj.wait_time;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(waitTime, writer);
            int leftReviveTimes = obj.left_revive_times;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(leftReviveTimes, writer);
            // Extension data is appended after the known fields, so round-tripped unknown fields
            // follow fields 1 to 3 on the wire.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirrors WriteMsg_RC_ReviveWait: fields 1, 2 and 3 map back to role_id, wait_time and
        /// left_revive_times. Anything else becomes extension data, and an empty input yields a
        /// fresh default instance.
        /// </summary>
        private static global::SyleDor.Msg_RC_ReviveWait ReadMsg_RC_ReviveWait(SyleDor.Msg_RC_ReviveWait obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int intValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_ReviveWait created = new SyleDor.Msg_RC_ReviveWait();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.role_id = intValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_ReviveWait created = new SyleDor.Msg_RC_ReviveWait();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.wait_time = intValue;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_ReviveWait created = new SyleDor.Msg_RC_ReviveWait();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.left_revive_times = intValue;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_ReviveWait created = new SyleDor.Msg_RC_ReviveWait();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null)
            {
                SyleDor.Msg_RC_ReviveWait created = new SyleDor.Msg_RC_ReviveWait();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes is_with_tag as field 1 every time, so false goes out as 0. name (field 2) and msg
        /// (field 3) are written only when non-null, which means an empty string is still sent with
        /// length 0. Each element of args is written as its own field-4 length-delimited record.
        /// </summary>
        private static void WriteMsg_RC_SendGfxMessage(SyleDor.Msg_RC_SendGfxMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SyleDor.Msg_RC_SendGfxMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_SendGfxMessage), obj.GetType());
            }

            bool isWithTag = obj.is_with_tag;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isWithTag, writer);
            string name = obj.name;
            if (name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            string msg = obj.msg;
            if (msg != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(msg, writer);
            }
            // A null list and an empty list both produce no field-4 records, so a reader cannot
            // tell them apart.
            System.Collections.Generic.List<SyleDor.Msg_RC_SendGfxMessage.EventArg> args = obj.args;
            if (args != null)
            {
                foreach (SyleDor.Msg_RC_SendGfxMessage.EventArg arg in args)
                {
                    // WireType.String is the length-delimited wire type, used here for a nested
                    // message rather than text.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    // StartSubItem opens a length-prefixed frame for this element, and EndSubItem
                    // closes it with the token it returned. The nested writer's output must sit
                    // between the two calls.
                    SubItemToken token = ProtoWriter.StartSubItem(arg, writer);
                    WriteMsg_RC_SendGfxMessage_EventArg(arg, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads fields 1 to 4 in the same numbering WriteMsg_RC_SendGfxMessage uses. Field 4
        /// entries are read as a run of EventArg sub-items, and unknown fields are kept as
        /// extension data on the object.
        /// </summary>
        private static global::SyleDor.Msg_RC_SendGfxMessage ReadMsg_RC_SendGfxMessage(SyleDor.Msg_RC_SendGfxMessage obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // boolValue only carries the decoded is_with_tag value from ReadBoolean to the
                // field.
                bool boolValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage created = new SyleDor.Msg_RC_SendGfxMessage();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            boolValue = reader.ReadBoolean();
                            obj.is_with_tag = boolValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage created = new SyleDor.Msg_RC_SendGfxMessage();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // Only a non-null string from the reader replaces obj.name, so a null
                            // result keeps the existing value.
                            string name = reader.ReadString();
                            if (name != null)
                            {
                                obj.name = name;
                            }

                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage created = new SyleDor.Msg_RC_SendGfxMessage();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            string msg = reader.ReadString();
                            if (msg != null)
                            {
                                obj.msg = msg;
                            }

                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage created = new SyleDor.Msg_RC_SendGfxMessage();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // args starts as the object's existing list, or as a new empty list
                            // when that is null.
                            System.Collections.Generic.List<SyleDor.Msg_RC_SendGfxMessage.EventArg> args = obj.args;
                            if (args == null)
                            {
                                args = new System.Collections.Generic.List<SyleDor.Msg_RC_SendGfxMessage.EventArg>();
                            }

                            // The current field number is remembered so that TryReadFieldHeader
                            // consumes the next header only when it is field 4 again. Three
                            // back-to-back field-4 records run the do-while three times. Any other
                            // field ends the loop and is handled by the outer while.
                            int listField = reader.FieldNumber;
                            do
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Passing null makes each element a fresh EventArg, so consecutive
                                // records are never merged into one another.
                                SyleDor.Msg_RC_SendGfxMessage.EventArg item = ReadMsg_RC_SendGfxMessage_EventArg(null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                // Items are added in wire order, so the element order matches the
                                // order the writer emitted them.
                                args.Add(item);
                            }
                            while (reader.TryReadFieldHeader(listField));
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage created = new SyleDor.Msg_RC_SendGfxMessage();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null)
            {
                SyleDor.Msg_RC_SendGfxMessage created = new SyleDor.Msg_RC_SendGfxMessage();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes val_type as field 1 every time, and str_val as field 2 only when non-null. The
        /// output goes inside the length-prefixed frame opened by WriteMsg_RC_SendGfxMessage, so
        /// the fields carry no outer header of their own.
        /// </summary>
        private static void WriteMsg_RC_SendGfxMessage_EventArg(SyleDor.Msg_RC_SendGfxMessage.EventArg obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SyleDor.Msg_RC_SendGfxMessage.EventArg))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_SendGfxMessage.EventArg), obj.GetType());
            }

            int valType = obj.val_type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(valType, writer);
            string strVal = obj.str_val;
            if (strVal != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(strVal, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads one EventArg from inside a sub-item frame. The loop stops at the frame's end when
        /// ReadFieldHeader returns 0. Field 1 is val_type, field 2 is str_val, and anything else is
        /// stored as extension data.
        /// </summary>
        private static global::SyleDor.Msg_RC_SendGfxMessage.EventArg ReadMsg_RC_SendGfxMessage_EventArg(SyleDor.Msg_RC_SendGfxMessage.EventArg obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int intValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage.EventArg created = new SyleDor.Msg_RC_SendGfxMessage.EventArg();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.val_type = intValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage.EventArg created = new SyleDor.Msg_RC_SendGfxMessage.EventArg();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // A null string from the reader leaves str_val unchanged.
                            string strVal = reader.ReadString();
                            if (strVal != null)
                            {
                                obj.str_val = strVal;
                            }

                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessage.EventArg created = new SyleDor.Msg_RC_SendGfxMessage.EventArg();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null)
            {
                SyleDor.Msg_RC_SendGfxMessage.EventArg created = new SyleDor.Msg_RC_SendGfxMessage.EventArg();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes obj_id as field 1, msg as field 2 only when non-null, and each args element as a
        /// field-3 sub-item. This numbering differs from Msg_RC_SendGfxMessage, which puts msg at 3
        /// and args at 4. The two messages are therefore not wire-compatible, even though their
        /// EventArg types use the same layout.
        /// </summary>
        private static void WriteMsg_RC_SendGfxMessageById(SyleDor.Msg_RC_SendGfxMessageById obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SyleDor.Msg_RC_SendGfxMessageById))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_SendGfxMessageById), obj.GetType());
            }

            int objId = obj.obj_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(objId, writer);
            string msg = obj.msg;
            if (msg != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(msg, writer);
            }
            System.Collections.Generic.List<SyleDor.Msg_RC_SendGfxMessageById.EventArg> args = obj.args;
            if (args != null)
            {
                foreach (SyleDor.Msg_RC_SendGfxMessageById.EventArg arg in args)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(arg, writer);
                    WriteMsg_RC_SendGfxMessageById_EventArg(arg, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirrors WriteMsg_RC_SendGfxMessageById: field 1 obj_id, field 2 msg, and field 3 a run
        /// of EventArg sub-items. Other fields become extension data.
        /// </summary>
        private static global::SyleDor.Msg_RC_SendGfxMessageById ReadMsg_RC_SendGfxMessageById(SyleDor.Msg_RC_SendGfxMessageById obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int intValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessageById created = new SyleDor.Msg_RC_SendGfxMessageById();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.obj_id = intValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessageById created = new SyleDor.Msg_RC_SendGfxMessageById();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            string msg = reader.ReadString();
                            if (msg != null)
                            {
                                obj.msg = msg;
                            }

                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessageById created = new SyleDor.Msg_RC_SendGfxMessageById();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            System.Collections.Generic.List<SyleDor.Msg_RC_SendGfxMessageById.EventArg> args = obj.args;
                            if (args == null)
                            {
                                args = new System.Collections.Generic.List<SyleDor.Msg_RC_SendGfxMessageById.EventArg>();
                            }

                            // intValue is reused here to hold the list's field number (3) for
                            // TryReadFieldHeader, not a message value.
                            intValue = reader.FieldNumber;
                            do
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Each element is read into a new EventArg because null is passed
                                // as the target.
                                SyleDor.Msg_RC_SendGfxMessageById.EventArg item = ReadMsg_RC_SendGfxMessageById_EventArg(null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                args.Add(item);
                            }
                            while (reader.TryReadFieldHeader(intValue));
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessageById created = new SyleDor.Msg_RC_SendGfxMessageById();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null)
            {
                SyleDor.Msg_RC_SendGfxMessageById created = new SyleDor.Msg_RC_SendGfxMessageById();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Same layout as the SendGfxMessage EventArg writer: val_type as varint field 1, and
        /// str_val as field 2 only when non-null, followed by extension data.
        /// </summary>
        private static void WriteMsg_RC_SendGfxMessageById_EventArg(SyleDor.Msg_RC_SendGfxMessageById.EventArg obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SyleDor.Msg_RC_SendGfxMessageById.EventArg))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_SendGfxMessageById.EventArg), obj.GetType());
            }

            int valType = obj.val_type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(valType, writer);
            string strVal = obj.str_val;
            if (strVal != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(strVal, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads one SendGfxMessageById EventArg from its sub-item frame, mapping field 1 to
        /// val_type and field 2 to str_val. Other fields become extension data.
        /// </summary>
        private static global::SyleDor.Msg_RC_SendGfxMessageById.EventArg ReadMsg_RC_SendGfxMessageById_EventArg(SyleDor.Msg_RC_SendGfxMessageById.EventArg obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int intValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessageById.EventArg created = new SyleDor.Msg_RC_SendGfxMessageById.EventArg();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.val_type = intValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessageById.EventArg created = new SyleDor.Msg_RC_SendGfxMessageById.EventArg();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            string strVal = reader.ReadString();
                            if (strVal != null)
                            {
                                obj.str_val = strVal;
                            }

                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SendGfxMessageById.EventArg created = new SyleDor.Msg_RC_SendGfxMessageById.EventArg();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null)
            {
                SyleDor.Msg_RC_SendGfxMessageById.EventArg created = new SyleDor.Msg_RC_SendGfxMessageById.EventArg();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes two sets of rim settings. The colors (fields 1 and 4) are uint32 varints, and the
        /// powers and cut values (fields 2, 3, 5 and 6) are Fixed32 floats. All six fields are
        /// written even when zero.
        /// </summary>
        private static void WriteMsg_RC_SetBlockedShader(SyleDor.Msg_RC_SetBlockedShader obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SyleDor.Msg_RC_SetBlockedShader))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_SetBlockedShader), obj.GetType());
            }

            // As a varint, a color of 0 takes one byte, while 4294967295 takes five, so the color
            // size on the wire depends on its value.
            uint rimColor1 = obj.rim_color_1;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(rimColor1, writer);
            float rimPower1 = obj.rim_power_1;
            // Fixed32 always takes four bytes after the header. For field 2 the header is (2 << 3)
            // | 5 = 21.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(rimPower1, writer);
            float rimCutValue1 = obj.rim_cutvalue_1;
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(rimCutValue1, writer);
            uint rimColor2 = obj.rim_color_2;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(rimColor2, writer);
            float rimPower2 = obj.rim_power_2;
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(rimPower2, writer);
            float rimCutValue2 = obj.rim_cutvalue_2;
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(rimCutValue2, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the six rim fields back by number. A Variant-encoded field 2 would not match the
        /// Fixed32 read, so the wire types here must stay in step with
        /// WriteMsg_RC_SetBlockedShader.
        /// </summary>
        private static global::SyleDor.Msg_RC_SetBlockedShader ReadMsg_RC_SetBlockedShader(SyleDor.Msg_RC_SetBlockedShader obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // colorValue is shared by the two uint color cases, fields 1 and 4.
                uint colorValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            colorValue = reader.ReadUInt32();
                            obj.rim_color_1 = colorValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            float rimPower1 = reader.ReadSingle();
                            obj.rim_power_1 = rimPower1;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            float rimCutValue1 = reader.ReadSingle();
                            obj.rim_cutvalue_1 = rimCutValue1;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            colorValue = reader.ReadUInt32();
                            obj.rim_color_2 = colorValue;
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            float rimPower2 = reader.ReadSingle();
                            obj.rim_power_2 = rimPower2;
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            float rimCutValue2 = reader.ReadSingle();
                            obj.rim_cutvalue_2 = rimCutValue2;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null)
            {
                SyleDor.Msg_RC_SetBlockedShader created = new SyleDor.Msg_RC_SetBlockedShader();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes CharacterId as an int32 varint in field 1 and Active as a varint bool (0 or 1) in
        /// field 2, both every time. Extension data follows.
        /// </summary>
        private static void WriteMsg_RC_SetCharacterActive(SyleDor.Msg_RC_SetCharacterActive obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SyleDor.Msg_RC_SetCharacterActive))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_SetCharacterActive), obj.GetType());
            }

            int characterId = obj.CharacterId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(characterId, writer);
            bool active = obj.Active;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(active, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads CharacterId from field 1 and Active from field 2. Other fields become extension
        /// data, and an empty input yields a default instance.
        /// </summary>
        private static global::SyleDor.Msg_RC_SetCharacterActive ReadMsg_RC_SetCharacterActive(SyleDor.Msg_RC_SetCharacterActive obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int intValue;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetCharacterActive created = new SyleDor.Msg_RC_SetCharacterActive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.CharacterId = intValue;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetCharacterActive created = new SyleDor.Msg_RC_SetCharacterActive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            bool active = reader.ReadBoolean();
                            obj.Active = active;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                SyleDor.Msg_RC_SetCharacterActive created = new SyleDor.Msg_RC_SetCharacterActive();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null)
            {
                SyleDor.Msg_RC_SetCharacterActive created = new SyleDor.Msg_RC_SetCharacterActive();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// The enum is mapped value by value rather than cast: SUCCESS becomes 0 and ERROR becomes
        /// 1. Any other value, such as one cast from the int 2, makes ThrowEnumException throw. By
        /// that point the field-1 header has already been written to the writer.
        /// </summary>
        private static void WriteMsg_RC_ShakeHands_Ret(SyleDor.Msg_RC_ShakeHands_Ret obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SyleDor.Msg_RC_ShakeHands_Ret))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_RC_ShakeHands_Ret), obj.GetType());
            }

            SyleDor.Msg_RC_ShakeHands_Ret.RetType authResult = obj.auth_result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (authResult)
            {
                case SyleDor.Msg_RC_ShakeHands_Ret.RetType.SUCCESS:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case SyleDor.Msg_RC_ShakeHands_Ret.RetType.ERROR:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, authResult);
                    break;
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the auth result from field 1 through an explicit 0/1 mapping. A single if replaces
        /// the switch because field 1 is the only known field.
        /// </summary>
        private static global::SyleDor.Msg_RC_ShakeHands_Ret ReadMsg_RC_ShakeHands_Ret(SyleDor.Msg_RC_ShakeHands_Ret obj, ProtoReader reader)
        {
            // authResult starts as the enum's zero value and is only assigned from wire data, so
            // it is set on obj only when field 1 is present.
            SyleDor.Msg_RC_ShakeHands_Ret.RetType authResult = default(SyleDor.Msg_RC_ShakeHands_Ret.RetType);
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (obj == null)
                    {
                        SyleDor.Msg_RC_ShakeHands_Ret created = new SyleDor.Msg_RC_ShakeHands_Ret();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int rawValue = reader.ReadInt32();
                    // Raw 0 maps to SUCCESS and raw 1 to ERROR. Any other number, for example 2,
                    // makes ThrowEnumException throw. The message then fails to read rather than
                    // storing an unmapped value.
                    switch (rawValue)
                    {
                        case 0:
                            authResult = SyleDor.Msg_RC_ShakeHands_Ret.RetType.SUCCESS;
                            break;
                        case 1:
                            authResult = SyleDor.Msg_RC_ShakeHands_Ret.RetType.ERROR;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(SyleDor.Msg_RC_ShakeHands_Ret.RetType), rawValue);
                            break;
                    }
                    obj.auth_result = authResult;
                    continue;
                }

                // Every field other than 1 falls through to here and is stored as extension data
                // on the object.
                if (obj == null)
                {
                    SyleDor.Msg_RC_ShakeHands_Ret created = new SyleDor.Msg_RC_ShakeHands_Ret();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }

            // An empty message still returns an instance, and its auth_result keeps whatever
            // default the type gives it.
            if (obj == null)
            {
                SyleDor.Msg_RC_ShakeHands_Ret created = new SyleDor.Msg_RC_ShakeHands_Ret();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            return obj;
        }

        /// <summary>
        /// Writes a bare RetType value as field 1 with the same SUCCESS 0 and ERROR 1 mapping as
        /// WriteMsg_RC_ShakeHands_Ret. There is no type check or extension data because the input
        /// is an enum value, not a message object. Unmapped values throw after the header is
        /// written.
        /// </summary>
        private static void WriteMsg_RC_ShakeHands_Ret_RetType(SyleDor.Msg_RC_ShakeHands_Ret.RetType value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case SyleDor.Msg_RC_ShakeHands_Ret.RetType.SUCCESS:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case SyleDor.Msg_RC_ShakeHands_Ret.RetType.ERROR:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
