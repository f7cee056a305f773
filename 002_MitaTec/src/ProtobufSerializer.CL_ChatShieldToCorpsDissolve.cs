/*
 * Converts a set of SyleDor message classes to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter, as static members of the partial ProtobufSerializer
 * type model. Each Write_ method rejects subclasses, emits the known fields in ascending
 * field-number order as a field header plus a varint or length-prefixed string, and then appends
 * any unknown fields the instance kept. Each Read_ method loops over field headers until the
 * reader reports none left and dispatches on the field number. It creates and registers the target
 * object lazily and routes unknown numbers into the instance's extension data. All state lives in
 * the reader, the writer and the message objects; the methods keep none.
 */
#pragma warning disable 1591, 0612, 3021

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills the passed instance, or a new one, from the current message. A non-null obj is merged
    /// into: fields absent from the stream keep their old values, and a repeated field 1
    /// overwrites, so the last one wins.
    /// </summary>
    private static SyleDor.Msg_CL_ChatDelShield Read_Msg_CL_ChatDelShield(SyleDor.Msg_CL_ChatDelShield obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_ChatDelShield(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_ChatDelShield(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          // Field 1 is a varint. For example, the bytes 08 96 01 give header 0x08, which is field
          // 1 with wire type 0, and the value 150.
          ulong targetGuid = reader.ReadUInt64();
          obj.m_TargetGuid = targetGuid;
          break;
        }
      }
      // An empty message never enters a case, so a default instance is made here; no Read_ method
      // returns null.
      if (obj == null) { obj = new SyleDor.Msg_CL_ChatDelShield(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Writes both lists unpacked, with one header per element rather than a single length-prefixed
    /// block.
    /// </summary>
    private static void Write_Msg_CL_CombinTalentCard(SyleDor.Msg_CL_CombinTalentCard obj, ProtoBuf.ProtoWriter writer) {
      // The writer only knows this exact type's fields, so a derived runtime type throws instead
      // of silently losing its extra data.
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CombinTalentCard)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CombinTalentCard), obj.GetType());
      System.Collections.Generic.List<ulong> partGuids = obj.m_PartGuid;
      // A null list and an empty list both write nothing, so a reader cannot tell them apart.
      if (partGuids != null)
      foreach (ulong item in partGuids) {
        ulong partGuid = item;
        // For m_PartGuid = {5, 7} this loop emits 08 05 08 07: the field-1 varint header before
        // each value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(partGuid, writer);
      }
      System.Collections.Generic.List<int> itemNums = obj.m_ItemNum;
      if (itemNums != null)
      foreach (int item in itemNums) {
        int itemNum = item;
        // A negative int is written as a sign-extended 64-bit varint. For example, -1 takes ten
        // bytes, FF FF FF FF FF FF FF FF FF 01, after the header byte 0x10.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemNum, writer);
      }
      // Any unknown fields kept from an earlier read are emitted after the known ones, so they
      // survive a read/write round trip.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Each repeated field accepts either encoding: separate tagged values, or one packed
    /// length-delimited block. This lets data from packed and unpacked writers both decode.
    /// </summary>
    private static SyleDor.Msg_CL_CombinTalentCard Read_Msg_CL_CombinTalentCard(SyleDor.Msg_CL_CombinTalentCard obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          // Values are appended to the list already held by obj, so merging into an existing
          // instance adds to its elements rather than replacing them.
          System.Collections.Generic.List<ulong> partGuids = obj.m_PartGuid;
          if (partGuids == null)
            partGuids = new System.Collections.Generic.List<ulong>();
          // Wire type String means length-delimited, which for a scalar list is the packed form;
          // any other wire type is one bare varint.
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber = reader.FieldNumber;
            // The header for the first value was already consumed by the outer loop.
            // TryReadFieldHeader consumes the next header only if it carries the same number, so a
            // run is read here in one go. For example, 08 05 08 07 10 03 yields 5 and 7 and stops
            // at 0x10, leaving field 2 for the outer switch.
            do partGuids.Add(reader.ReadUInt64()); while (reader.TryReadFieldHeader(fieldNumber));
          } else {
            // StartSubItem reads the length prefix and limits the reader to that many bytes, and
            // HasSubValue stays true while bytes remain. For example, 0A 02 05 07 means field 1,
            // length 2, values 5 and 7.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              partGuids.Add(reader.ReadUInt64());
            // EndSubItem must be paired with StartSubItem to restore the outer message's limit;
            // otherwise later fields would be read as if outside the message.
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          break;
        }
        case 2: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          System.Collections.Generic.List<int> itemNums = obj.m_ItemNum;
          if (itemNums == null)
            itemNums = new System.Collections.Generic.List<int>();
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber = reader.FieldNumber;
            // ReadInt32 folds the ten-byte sign-extended form back into an int, so a value like -1
            // written by the writer reads back as -1.
            do itemNums.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(fieldNumber));
          } else {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              itemNums.Add(reader.ReadInt32());
            // Closes the packed block for field 2, just as for field 1 above.
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Fields 1 and 2 are encoded exactly as in the request writer above. Field 3 is written every
    /// time, while field 4 is written only when nonzero.
    /// </summary>
    private static void Write_Msg_CL_CombinTalentCardResult(SyleDor.Msg_CL_CombinTalentCardResult obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CombinTalentCardResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CombinTalentCardResult), obj.GetType());
      System.Collections.Generic.List<ulong> partGuids = obj.m_PartGuid;
      if (partGuids != null)
      foreach (ulong item in partGuids) {
        ulong partGuid = item;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(partGuid, writer);
      }
      System.Collections.Generic.List<int> itemNums = obj.m_ItemNum;
      if (itemNums != null)
      foreach (int item in itemNums) {
        int itemNum = item;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemNum, writer);
      }
      // m_Result has no zero check, so even 0 is sent explicitly as 18 00.
      int result = obj.m_Result;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      int gainItemId = obj.m_gainItemId;
      // A zero gain item id is left off the wire. The reader then leaves the member untouched, and
      // it keeps whatever the instance already held.
      if (gainItemId != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(gainItemId, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// The list cases match the request reader. Scalar fields 3 and 4 overwrite on each occurrence,
    /// so if a field appears twice, the later value wins.
    /// </summary>
    private static SyleDor.Msg_CL_CombinTalentCardResult Read_Msg_CL_CombinTalentCardResult(SyleDor.Msg_CL_CombinTalentCardResult obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCardResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCardResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          System.Collections.Generic.List<ulong> partGuids = obj.m_PartGuid;
          if (partGuids == null)
            partGuids = new System.Collections.Generic.List<ulong>();
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber = reader.FieldNumber;
            do partGuids.Add(reader.ReadUInt64()); while (reader.TryReadFieldHeader(fieldNumber));
          } else {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              partGuids.Add(reader.ReadUInt64());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          break;
        }
        case 2: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCardResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          System.Collections.Generic.List<int> itemNums = obj.m_ItemNum;
          if (itemNums == null)
            itemNums = new System.Collections.Generic.List<int>();
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber = reader.FieldNumber;
            do itemNums.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(fieldNumber));
          } else {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              itemNums.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          break;
        }
        case 3: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCardResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          int result = reader.ReadInt32();
          obj.m_Result = result;
          break;
        }
        // Without field 4 in the stream, m_gainItemId is not assigned here at all.
        case 4: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCardResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          int gainItemId = reader.ReadInt32();
          obj.m_gainItemId = gainItemId;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CombinTalentCardResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// The single int field is always written, including 0, giving 08 00 for a zero part id.
    /// </summary>
    private static void Write_Msg_CL_CompoundEquip(SyleDor.Msg_CL_CompoundEquip obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CompoundEquip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CompoundEquip), obj.GetType());
      int partId = obj.m_PartId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(partId, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the one varint field. Any other field number is kept as extension data instead of
    /// raising an error.
    /// </summary>
    private static SyleDor.Msg_CL_CompoundEquip Read_Msg_CL_CompoundEquip(SyleDor.Msg_CL_CompoundEquip obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CompoundEquip(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CompoundEquip(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          int partId = reader.ReadInt32();
          obj.m_PartId = partId;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CompoundEquip(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Both ulong members are written unconditionally, first field 1 and then field 2. They are
    /// accessed through MagicFirst and MagicSecond rather than m_-prefixed members.
    /// </summary>
    private static void Write_Msg_CL_CompoundMagic(SyleDor.Msg_CL_CompoundMagic obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CompoundMagic)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CompoundMagic), obj.GetType());
      ulong magicFirst = obj.MagicFirst;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(magicFirst, writer);
      ulong magicSecond = obj.MagicSecond;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(magicSecond, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// The two cases are independent, so the fields may arrive in either order. A field that is
    /// missing keeps the instance's prior value.
    /// </summary>
    private static SyleDor.Msg_CL_CompoundMagic Read_Msg_CL_CompoundMagic(SyleDor.Msg_CL_CompoundMagic obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CompoundMagic(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CompoundMagic(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong magicFirst = reader.ReadUInt64();
          obj.MagicFirst = magicFirst;
          break;
        }
        case 2: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CompoundMagic(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong magicSecond = reader.ReadUInt64();
          obj.MagicSecond = magicSecond;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CompoundMagic(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Writes m_PartnerId as field 1, always present, using the same int varint encoding as the
    /// other int fields.
    /// </summary>
    private static void Write_Msg_CL_CompoundPartner(SyleDor.Msg_CL_CompoundPartner obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CompoundPartner)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CompoundPartner), obj.GetType());
      int partnerId = obj.m_PartnerId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(partnerId, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the writer: field 1 as an int varint, with unknown fields kept on the instance.
    /// </summary>
    private static SyleDor.Msg_CL_CompoundPartner Read_Msg_CL_CompoundPartner(SyleDor.Msg_CL_CompoundPartner obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CompoundPartner(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CompoundPartner(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          int partnerId = reader.ReadInt32();
          obj.m_PartnerId = partnerId;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CompoundPartner(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Writes the target guid as field 1 with no zero check, so a zero guid is still sent.
    /// </summary>
    private static void Write_Msg_CL_ConfirmFriend(SyleDor.Msg_CL_ConfirmFriend obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_ConfirmFriend)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_ConfirmFriend), obj.GetType());
      ulong targetGuid = obj.m_TargetGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(targetGuid, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as a varint ulong into m_TargetGuid; the header byte is 0x08.
    /// </summary>
    private static SyleDor.Msg_CL_ConfirmFriend Read_Msg_CL_ConfirmFriend(SyleDor.Msg_CL_ConfirmFriend obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_ConfirmFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_ConfirmFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong targetGuid = reader.ReadUInt64();
          obj.m_TargetGuid = targetGuid;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_ConfirmFriend(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Field 1 is always written. Field 2 is written only when the nick is non-null, so a null nick
    /// is simply absent.
    /// </summary>
    private static void Write_Msg_CL_ConfirmJoinGroup(SyleDor.Msg_CL_ConfirmJoinGroup obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_ConfirmJoinGroup)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_ConfirmJoinGroup), obj.GetType());
      ulong inviteeGuid = obj.m_InviteeGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(inviteeGuid, writer);
      string groupNick = obj.m_GroupNick;
      if (groupNick != null) {
        // Strings use the length-delimited wire type. For example, "ab" becomes 12 02 61 62, while
        // an empty but non-null string still goes out as 12 00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(groupNick, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges fields 1 and 2 into obj. The string case only assigns a non-null result, so a null
    /// read cannot clear an existing nick.
    /// </summary>
    private static SyleDor.Msg_CL_ConfirmJoinGroup Read_Msg_CL_ConfirmJoinGroup(SyleDor.Msg_CL_ConfirmJoinGroup obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_ConfirmJoinGroup(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_ConfirmJoinGroup(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong inviteeGuid = reader.ReadUInt64();
          obj.m_InviteeGuid = inviteeGuid;
          break;
        }
        case 2: {
          if (obj == null) { obj = new SyleDor.Msg_CL_ConfirmJoinGroup(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          string groupNick = reader.ReadString();
          // The member is assigned only when ReadString returns non-null; otherwise it keeps its
          // previous value.
          if (groupNick != null) obj.m_GroupNick = groupNick;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_ConfirmJoinGroup(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Writes the claimer guid as field 1 and the corps guid as field 2, both unconditionally.
    /// </summary>
    private static void Write_Msg_CL_CorpsAgreeClaimer(SyleDor.Msg_CL_CorpsAgreeClaimer obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CorpsAgreeClaimer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CorpsAgreeClaimer), obj.GetType());
      ulong claimerGuid = obj.m_ClaimerGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(claimerGuid, writer);
      ulong corpsGuid = obj.m_CorpsGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// The two guid fields are read independently; unknown numbers go to extension data.
    /// </summary>
    private static SyleDor.Msg_CL_CorpsAgreeClaimer Read_Msg_CL_CorpsAgreeClaimer(SyleDor.Msg_CL_CorpsAgreeClaimer obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAgreeClaimer(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAgreeClaimer(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong claimerGuid = reader.ReadUInt64();
          obj.m_ClaimerGuid = claimerGuid;
          break;
        }
        case 2: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAgreeClaimer(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong corpsGuid = reader.ReadUInt64();
          obj.m_CorpsGuid = corpsGuid;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAgreeClaimer(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Writes three always-present fields in order: target guid (1), the int m_Title (2) and corps
    /// guid (3). A negative title takes the ten-byte varint form.
    /// </summary>
    private static void Write_Msg_CL_CorpsAppoint(SyleDor.Msg_CL_CorpsAppoint obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CorpsAppoint)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CorpsAppoint), obj.GetType());
      ulong targetGuid = obj.m_TargetGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(targetGuid, writer);
      int title = obj.m_Title;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(title, writer);
      ulong corpsGuid = obj.m_CorpsGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Each case overwrites its member, and fields missing from the stream leave obj's existing
    /// values as they are.
    /// </summary>
    private static SyleDor.Msg_CL_CorpsAppoint Read_Msg_CL_CorpsAppoint(SyleDor.Msg_CL_CorpsAppoint obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAppoint(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAppoint(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong targetGuid = reader.ReadUInt64();
          obj.m_TargetGuid = targetGuid;
          break;
        }
        case 2: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAppoint(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          int title = reader.ReadInt32();
          obj.m_Title = title;
          break;
        }
        case 3: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAppoint(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong corpsGuid = reader.ReadUInt64();
          obj.m_CorpsGuid = corpsGuid;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CorpsAppoint(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// The only field is the corps name string, written only when non-null. A null name produces a
    /// message body holding just any extension data.
    /// </summary>
    private static void Write_Msg_CL_CorpsCreate(SyleDor.Msg_CL_CorpsCreate obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CorpsCreate)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CorpsCreate), obj.GetType());
      string corpsName = obj.m_CorpsName;
      if (corpsName != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(corpsName, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as a UTF-8 length-prefixed string and assigns it only when the result is
    /// non-null.
    /// </summary>
    private static SyleDor.Msg_CL_CorpsCreate Read_Msg_CL_CorpsCreate(SyleDor.Msg_CL_CorpsCreate obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CorpsCreate(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CorpsCreate(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          string corpsName = reader.ReadString();
          if (corpsName != null) obj.m_CorpsName = corpsName;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CorpsCreate(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }

    /// <summary>
    /// Writes the corps guid as field 1 with no zero check.
    /// </summary>
    private static void Write_Msg_CL_CorpsDissolve(SyleDor.Msg_CL_CorpsDissolve obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof (SyleDor.Msg_CL_CorpsDissolve)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SyleDor.Msg_CL_CorpsDissolve), obj.GetType());
      ulong corpsGuid = obj.m_CorpsGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as a varint ulong into m_CorpsGuid; an empty message still returns a new
    /// default instance.
    /// </summary>
    private static SyleDor.Msg_CL_CorpsDissolve Read_Msg_CL_CorpsDissolve(SyleDor.Msg_CL_CorpsDissolve obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) { default: if (obj == null) { obj = new SyleDor.Msg_CL_CorpsDissolve(); ProtoBuf.ProtoReader.NoteObject(obj, reader); } reader.AppendExtensionData(obj); break;
        case 1: {
          if (obj == null) { obj = new SyleDor.Msg_CL_CorpsDissolve(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          ulong corpsGuid = reader.ReadUInt64();
          obj.m_CorpsGuid = corpsGuid;
          break;
        }
      }
      if (obj == null) { obj = new SyleDor.Msg_CL_CorpsDissolve(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
}
