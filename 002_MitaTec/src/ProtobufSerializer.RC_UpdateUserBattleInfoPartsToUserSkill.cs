/*
 * Reads and writes protobuf messages with protobuf-net for several nested records of
 * Msg_RC_UpdateUserBattleInfo, and for Msg_RC_UserFace, Msg_RC_UserMove and Msg_RC_UserSkill. Each
 * writer first rejects any runtime subtype, then emits its fields in field-number order as a
 * header followed by a value, and finally re-emits any unknown fields kept on the object. Each
 * reader takes an existing instance to merge into, or null. It loops over field headers until the
 * reader reports the end of the message, creates the object on the first field it meets,
 * dispatches on the field number, and keeps unrecognised fields as extension data. A reader
 * returns a new empty object even when the input holds no fields, so callers never get null back.
 * Repeated scalar fields are read in both packed and unpacked form, while the writers shown here
 * emit them unpacked.
 */
using System;




public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Merges a GemInfo from the reader into the given instance, or into a new one when the caller
    /// passes null. Field 1 is a repeated int. Its values are added to a list that starts as the
    /// instance's current GemId or as a new list, so reading into an instance that already has
    /// GemId appends to it rather than replacing it. Every other field number goes to extension
    /// data.
    /// </summary>
    private static global::SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo Read_Msg_RC_UpdateUserBattleInfo_GemInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num1;
        // ReadFieldHeader returns the next field number, or zero at the end of the message or
        // sub-item, which ends the loop. Each pass must fully consume that field's value before
        // the next header can be read.
        while((num1 = source.ReadFieldHeader()) > 0)
        {
            switch(num1)
            {
                // Field numbers this method does not know are kept raw on the IExtensible
                // instance. The matching writer's AppendExtensionData can then send them back out,
                // so a read-then-write round trip does not drop them.
                default:
                {
                    // The object is created lazily inside every branch because any field,
                    // including an unknown one, may be the first on the wire.
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo();
                        // NoteObject registers the new object with the reader before any of its
                        // fields are filled, so the reader's object tracking sees it as the
                        // current object.
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The list is taken before the wire type is checked so that both the
                        // packed and the unpacked branch add to the same list.
                        var toDcRepList = instance.GemId ?? new System.Collections.Generic.List<int>();
                        // A repeated varint field that arrives with wire type String is packed:
                        // one header, a length, then the varints back to back. For example, header
                        // 0x0A, length 2, bytes 03 05 adds 3 and then 5.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // block. The returned token must be handed to EndSubItem, or later
                            // fields of this message would be read against the wrong limit.
                            var lim = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block.
                            // An empty block, with length 0, adds nothing.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) 
                                toDcRepList.Add(source.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(lim, source);
                        }
                        else
                        {
                            // In the unpacked form each element carries its own header. The
                            // current header has already been read by the outer loop, so the loop
                            // reads the value first.
                            var field = source.FieldNumber;
                            // TryReadFieldHeader consumes the next header only when it carries the
                            // same field number. Otherwise it leaves the header for the outer
                            // loop. For example, the fields 1, 1, 7 add two ints here, then field
                            // 7 goes to the default branch.
                            do {toDcRepList.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(field));
                        }
                        break; 
                    }
            }
        }
        // A message with no fields, such as a zero-length sub-item, never enters the switch. This
        // creates the empty object so that the caller still gets a non-null result.
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.GemInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a LegacyInfo as four fields, always in the order 1 to 4. Each field is written even
    /// when it is zero or false, so the message is never empty. The exact-type check throws for
    /// subclasses, because only this exact layout is known.
    /// </summary>
    private static void Write_Msg_RC_UpdateUserBattleInfo_LegacyInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo), instance.GetType());
        // Each int field is written as a varint header plus value. Under the protobuf encoding, a
        // negative int32 takes ten bytes, while small non-negative values take one.
        int num = (int)instance.legacy_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = (int)instance.legacy_level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = (int)instance.legacy_random_property;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        // A bool goes on the wire as a varint, 1 for true and 0 for false, matching ReadBoolean in
        // the reader below.
        bool num4 = (bool)instance.legacy_IsUnlock;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(num4, dest);
        // Unknown fields that were captured when the object was read go out last, after the known
        // fields 1 to 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges a LegacyInfo. Fields 1 to 3 are ints and field 4 is a bool. If a field number shows
    /// up twice, the later value overwrites the earlier one. Fields that are absent keep whatever
    /// the passed-in instance already held.
    /// </summary>
    private static global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo Read_Msg_RC_UpdateUserBattleInfo_LegacyInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num2;
        while((num2 = source.ReadFieldHeader()) > 0)
        {
            switch(num2)
            {
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The value is read with the varint wire type implied by the writer. The
                        // cast does not change it, since ReadInt32 already returns an int.
                        instance.legacy_id = (int)source.ReadInt32();
                        break;
                    }
                case 2:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.legacy_level = (int)source.ReadInt32();
                        break;
                    }
                case 3:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.legacy_random_property = (int)source.ReadInt32();
                        break;
                    }
                case 4:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 4 fills legacy_IsUnlock. A varint of 0 gives false and 1 gives
                        // true.
                        instance.legacy_IsUnlock = (bool)source.ReadBoolean();
                        break;
                    }
            }
        }
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.LegacyInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a PartnerDataInfo. Fields 1 to 3 are always written as ints. Field 4 is a list of
    /// bools written unpacked, one header per element, in list order. A null list and an empty list
    /// both write nothing for field 4.
    /// </summary>
    private static void Write_Msg_RC_UpdateUserBattleInfo_PartnerDataInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo), instance.GetType());
        int num = (int)instance.PartnerId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = (int)instance.PartnerLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = (int)instance.PartnerStage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        {
            var PartnerEquipStatelocal = instance.PartnerEquipState;
            // The null check makes a missing list equal to an empty one on the wire. On reading,
            // either case leaves no field 4 at all.
            if(PartnerEquipStatelocal != null)
            {
                // The list's struct enumerator is used directly. Changing PartnerEquipState while
                // this loop runs makes MoveNext throw, as List<T> enumerators do.
                global::System.Collections.Generic.List<bool>.Enumerator enumerator0 = PartnerEquipStatelocal.GetEnumerator();
                while(enumerator0.MoveNext())
                {
                    {
                        bool val = (bool)enumerator0.Current;
                        {
                            // Each element gets its own field-4 header. For example, [true, false]
                            // becomes header 4 with value 1, then header 4 with value 0, which the
                            // reader's unpacked branch reads back as two entries.
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
                        }
                    }
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges a PartnerDataInfo. Fields 1 to 3 are ints that overwrite on repeat. Field 4 is a
    /// repeated bool that is accepted both packed and unpacked, like GemId above.
    /// </summary>
    private static global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo Read_Msg_RC_UpdateUserBattleInfo_PartnerDataInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num2;
        while((num2 = source.ReadFieldHeader()) > 0)
        {
            switch(num2)
            {
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.PartnerId = (int)source.ReadInt32();
                        break;
                    }
                case 2:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.PartnerLevel = (int)source.ReadInt32();
                        break;
                    }
                case 3:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.PartnerStage = (int)source.ReadInt32();
                        break;
                    }
                case 4:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Bools are added to a list that starts as the current PartnerEquipState
                        // or as a new list. Values already in the instance stay in front of the
                        // new ones.
                        var toDcRepList1 = instance.PartnerEquipState ?? new System.Collections.Generic.List<bool>();
                        // The packed form holds one varint per bool. For example, length 3 with
                        // bytes 01 00 01 yields true, false, true.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            var lim1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) 
                                toDcRepList1.Add(source.ReadBoolean());
                            global::ProtoBuf.ProtoReader.EndSubItem(lim1, source);
                        }
                        else
                        {
                            // The field number is saved so that TryReadFieldHeader only keeps
                            // reading while the following headers are also field 4.
                            var field1 = source.FieldNumber;
                            do {toDcRepList1.Add(source.ReadBoolean()); } while (source.TryReadFieldHeader(field1));
                        }
                        break; 
                    }
            }
        }
        // Guarantees a non-null result for an empty message, as in the other readers.
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PartnerDataInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a PresetInfo as two always-present int fields: skill_id under 1 and skill_level under
    /// 2, followed by any extension data.
    /// </summary>
    private static void Write_Msg_RC_UpdateUserBattleInfo_PresetInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo), instance.GetType());
        int num = (int)instance.skill_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = (int)instance.skill_level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges a PresetInfo. Fields 1 and 2 are ints. Any other number is kept as extension data, so
    /// fields added later by the sender survive a round trip.
    /// </summary>
    private static global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo Read_Msg_RC_UpdateUserBattleInfo_PresetInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.skill_id = (int)source.ReadInt32();
                        break;
                    }
                case 2:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.skill_level = (int)source.ReadInt32();
                        break;
                    }
            }
        }
        // With no fields on the wire, both ints keep the values set by the new object.
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.PresetInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a TalentDataMsg as four always-present int fields in the order Slot, ItemId, Level,
    /// Experience, numbered 1 to 4.
    /// </summary>
    private static void Write_Msg_RC_UpdateUserBattleInfo_TalentDataMsg(global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg), instance.GetType());
        int num = (int)instance.Slot;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = (int)instance.ItemId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = (int)instance.Level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        int num4 = (int)instance.Experience;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges a TalentDataMsg. Each of the fields 1 to 4 is one int, and the last occurrence wins.
    /// The field numbers match the writer above one for one.
    /// </summary>
    private static global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg Read_Msg_RC_UpdateUserBattleInfo_TalentDataMsg(global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg instance, global::ProtoBuf.ProtoReader source)
    {
        int num2;
        while((num2 = source.ReadFieldHeader()) > 0)
        {
            switch(num2)
            {
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Slot = (int)source.ReadInt32();
                        break;
                    }
                case 2:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.ItemId = (int)source.ReadInt32();
                        break;
                    }
                case 3:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Level = (int)source.ReadInt32();
                        break;
                    }
                case 4:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Experience = (int)source.ReadInt32();
                        break;
                    }
            }
        }
        // Creates the empty object when the input has no fields at all.
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.TalentDataMsg();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes an XSoulDataInfo as four always-present int fields: ItemId, Level, ModelLevel and
    /// Experience, numbered 1 to 4.
    /// </summary>
    private static void Write_Msg_RC_UpdateUserBattleInfo_XSoulDataInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo), instance.GetType());
        int num = (int)instance.ItemId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = (int)instance.Level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = (int)instance.ModelLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        int num4 = (int)instance.Experience;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges an XSoulDataInfo. Fields 1 to 4 map to the same four ints the writer emits. Absent
    /// fields keep the values already in the instance.
    /// </summary>
    private static global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo Read_Msg_RC_UpdateUserBattleInfo_XSoulDataInfo(global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num2;
        while((num2 = source.ReadFieldHeader()) > 0)
        {
            switch(num2)
            {
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.ItemId = (int)source.ReadInt32();
                        break;
                    }
                case 2:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Level = (int)source.ReadInt32();
                        break;
                    }
                case 3:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.ModelLevel = (int)source.ReadInt32();
                        break;
                    }
                case 4:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Experience = (int)source.ReadInt32();
                        break;
                    }
            }
        }
        // Gives back a new empty object when no header was read.
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UpdateUserBattleInfo.XSoulDataInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Msg_RC_UserFace: role_id as a varint under field 1, and face_direction as a 32-bit
    /// float under field 2. Both are always written.
    /// </summary>
    private static void Write_Msg_RC_UserFace(global::SyleDor.Msg_RC_UserFace instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UserFace)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UserFace), instance.GetType());
        int num = (int)instance.role_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        float num2 = (float)instance.face_direction;
        // The float uses the Fixed32 wire type, so it always takes four bytes after the header.
        // The reader's ReadSingle expects exactly this encoding.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges a Msg_RC_UserFace. Field 1 is a varint int, and field 2 is the fixed 32-bit float
    /// that the writer above emits.
    /// </summary>
    private static global::SyleDor.Msg_RC_UserFace Read_Msg_RC_UserFace(global::SyleDor.Msg_RC_UserFace instance, global::ProtoBuf.ProtoReader source)
    {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
        {
            switch(num1)
            {
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UserFace();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UserFace();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.role_id = (int)source.ReadInt32();
                        break;
                    }
                case 2:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UserFace();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // ReadSingle decodes the four-byte value into face_direction.
                        instance.face_direction = (float)source.ReadSingle();
                        break;
                    }
            }
        }
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UserFace();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Msg_RC_UserMove. role_id is always written. is_moving, move_direction, cur_pos_x
    /// and cur_pos_z are written only when they differ from false or 0. For example, role 7, not
    /// moving, direction 0, position (12, 0) writes only field 1 with 7 and field 4 with 12.
    /// </summary>
    private static void Write_Msg_RC_UserMove(global::SyleDor.Msg_RC_UserMove instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UserMove)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UserMove), instance.GetType());
        int num = (int)instance.role_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        {
            bool num2 = (bool)instance.is_moving;
            // Skipping the default value means a reader that merges into an existing object keeps
            // its old value for that field, since nothing on the wire resets it to false or 0.
            if(num2 != default(bool))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(num2, dest);
            }
        }
        {
            int num3 = (int)instance.move_direction;
            if(num3 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            }
        }
        {
            // The position is sent as two whole ints, x under field 4 and z under field 5, and
            // each is dropped when it is 0.
            int num4 = (int)instance.cur_pos_x;
            if(num4 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            }
        }
        {
            int num5 = (int)instance.cur_pos_z;
            if(num5 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges a Msg_RC_UserMove. Fields 1 to 5 map to role_id, is_moving, move_direction, cur_pos_x
    /// and cur_pos_z. Because the writer leaves out zero and false values, any field that is
    /// missing here keeps the value the instance already had.
    /// </summary>
    private static global::SyleDor.Msg_RC_UserMove Read_Msg_RC_UserMove(global::SyleDor.Msg_RC_UserMove instance, global::ProtoBuf.ProtoReader source)
    {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
        {
            switch(num1)
            {
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::SyleDor.Msg_RC_UserMove();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
                case 1:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UserMove();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.role_id = (int)source.ReadInt32();
                        break;
                    }
                case 2:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UserMove();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 2 arrives only when the sender's is_moving was true. A fresh
                        // object otherwise keeps its initial value.
                        instance.is_moving = (bool)source.ReadBoolean();
                        break;
                    }
                case 3:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UserMove();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.move_direction = (int)source.ReadInt32();
                        break;
                    }
                case 4:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UserMove();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.cur_pos_x = (int)source.ReadInt32();
                        break;
                    }
                case 5:
                {
                        if(instance == null)
                        {
                            instance = new global::SyleDor.Msg_RC_UserMove();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 5 fills cur_pos_z. A z of 0 is never sent by the writer above, so
                        // it only comes from the object's own value.
                        instance.cur_pos_z = (int)source.ReadInt32();
                        break;
                    }
            }
        }
        // An empty message, which the writer produces when every optional field is default and
        // role_id is absent, still yields a new object.
        if(instance == null)
        {
            instance = new global::SyleDor.Msg_RC_UserMove();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Msg_RC_UserSkill as four always-present fields: user_id, skill_index_id, stand_pos
    /// and face_direction, followed by any extension data.
    /// </summary>
    private static void Write_Msg_RC_UserSkill(global::SyleDor.Msg_RC_UserSkill instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::SyleDor.Msg_RC_UserSkill)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_UserSkill), instance.GetType());
        int num = (int)instance.user_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = (int)instance.skill_index_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        // stand_pos is written as an unsigned 64-bit varint, which takes from one to ten bytes
        // depending on its size.
        ulong num3 = (ulong)instance.stand_pos;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(num3, dest);
        // Here face_direction is an int sent as a varint, unlike the Fixed32 float of the same
        // name in Msg_RC_UserFace.
        int num4 = (int)instance.face_direction;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }
}
