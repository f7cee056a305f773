/*
 * Converts a set of message classes to and from the protocol buffer wire format by hand, with one
 * static Serialize and one Deserialize overload per message type, chosen by the parameter type.
 * Each Serialize writes the fields in ascending field-number order, each with an explicit header,
 * and then appends any extension data the instance carries. Each Deserialize loops over field
 * headers until the reader reports the end. It creates the instance lazily on the first field,
 * records it with the reader, and falls back to a fresh instance if no field was seen. Result
 * enums travel as the integers 1 and 2, and both directions throw on any other value.
 */
#pragma warning disable 1591, 0612, 3021

using scg = global::System.Collections.Generic;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {

/// <summary>
/// Reads a fuzzy-nickname query result: field 1 is the result code, field 2 the nickname, and field
/// 3 repeated nested user entries. When instance is null, an object is created only once a field
/// arrives or the stream ends. A caller that passes an existing instance has the arriving fields
/// set on that same object rather than getting a new one.
/// </summary>
private static SyleDor.Msg_LC_GmQueryUserByFuzzyNickname Deserialize(ProtoBuf.ProtoReader source, SyleDor.Msg_LC_GmQueryUserByFuzzyNickname instance) {
{
        // ReadFieldHeader returns zero when the current message or sub-message has no more fields,
        // which ends the loop. Each case must consume exactly its field's payload so that the next
        // header lines up.
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber) {
          case 1: {
            // NoteObject registers the newly created object with the reader before any field is
            // set on it. The same guard appears in every case because the first field to arrive
            // may be any of them.
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmQueryUserByFuzzyNickname(), source);
            int raw = source.ReadInt32();
            SyleDor.GmResultEnum val = default(SyleDor.GmResultEnum);
            // Maps the wire integer to the enum explicitly instead of casting: 1 becomes Success
            // and 2 becomes Failed. Any other value, for example 0 or 3, throws through
            // ThrowEnumException rather than storing an undefined enum value.
            switch (raw) {
              case 1: val = SyleDor.GmResultEnum.Success; break;
              case 2: val = SyleDor.GmResultEnum.Failed; break;
              default: source.ThrowEnumException(typeof(SyleDor.GmResultEnum), raw); break;
            }
            instance.m_Result = val;
            break;
          }
          case 2: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmQueryUserByFuzzyNickname(), source);
            string val = source.ReadString();
            // A null read leaves the nickname the instance already held untouched.
            if (val != null) instance.m_QueryNickname = val;
            break;
          }
          case 3: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmQueryUserByFuzzyNickname(), source);
            scg::List<SyleDor.GmUserInfo> vals = instance.m_Infos;
            if (vals == null) {
              vals = new scg::List<SyleDor.GmUserInfo>();
            }
            // The field number is saved so the loop below keeps consuming consecutive field-3
            // entries in one pass. TryReadFieldHeader only advances when the next header has that
            // same number; otherwise the outer loop sees that header.
            int fieldNumber = source.FieldNumber;
            do {
              // Each user entry is length-delimited. StartSubItem limits the reader to that
              // entry's bytes, ReadGmUserInfo fills a new object from them, and EndSubItem returns
              // the reader to the enclosing message before the next entry is read.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              SyleDor.GmUserInfo val = ReadGmUserInfo(default(SyleDor.GmUserInfo), source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              vals.Add(val);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          }
          // Unknown field numbers are handed to AppendExtensionData on the instance instead of
          // being skipped, so a later Serialize of the same object can write them back out.
          default: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmQueryUserByFuzzyNickname(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      // An empty message still yields a non-null instance with default field values.
      if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmQueryUserByFuzzyNickname(), source);
      return instance;
}

/// <summary>
/// Writes a restore-payment result: field 1 is the result code, field 2 the user guid string and
/// field 3 the order id string.
/// </summary>
private static void Serialize(SyleDor.Msg_LC_GmRestorePayment instance, ProtoBuf.ProtoWriter dest) {
    // Only the exact type is accepted. An instance of a derived type throws here before anything
    // is written to dest.
    if (instance.GetType() != typeof(SyleDor.Msg_LC_GmRestorePayment)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GmRestorePayment), instance.GetType());
    }
    {
      SyleDor.GmResultEnum val = instance.m_Result;
      // The result is always written, even when it holds the enum's default value, because nothing
      // compares it against a default before the header.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // This is the inverse of the read mapping: Success goes out as 1 and Failed as 2, and any
      // other value throws.
      switch (val) {
        case SyleDor.GmResultEnum.Success: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
        case SyleDor.GmResultEnum.Failed: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    {
      string val = instance.m_UserGuid;
      // A null string writes neither header nor value, so a reader sees the field as absent and
      // keeps whatever the target instance already held.
      if (val != null)
        {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
    }
    {
      string val = instance.m_OrderId;
      if (val != null)
        {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
    }
    // Extension data captured during an earlier Deserialize goes after all known fields, so fields
    // this code does not model survive a read-then-write round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Reads the restore-payment message using the same field numbers and enum mapping that the
/// Serialize overload above writes.
/// </summary>
private static SyleDor.Msg_LC_GmRestorePayment Deserialize(ProtoBuf.ProtoReader source, SyleDor.Msg_LC_GmRestorePayment instance) {
{
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber) {
          case 1: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmRestorePayment(), source);
            int raw = source.ReadInt32();
            SyleDor.GmResultEnum val = default(SyleDor.GmResultEnum);
            switch (raw) {
              case 1: val = SyleDor.GmResultEnum.Success; break;
              case 2: val = SyleDor.GmResultEnum.Failed; break;
              default: source.ThrowEnumException(typeof(SyleDor.GmResultEnum), raw); break;
            }
            instance.m_Result = val;
            break;
          }
          case 2: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmRestorePayment(), source);
            string val = source.ReadString();
            if (val != null) instance.m_UserGuid = val;
            break;
          }
          case 3: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmRestorePayment(), source);
            // As with field 2, a null string leaves the order id unchanged.
            string val = source.ReadString();
            if (val != null) instance.m_OrderId = val;
            break;
          }
          default: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmRestorePayment(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmRestorePayment(), source);
      return instance;
}

/// <summary>
/// Writes an unlock-user result: the result code, then the logic server id as a plain varint, then
/// the account id string only when it is non-null.
/// </summary>
private static void Serialize(SyleDor.Msg_LC_GmUnlockUser instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(SyleDor.Msg_LC_GmUnlockUser)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_GmUnlockUser), instance.GetType());
    }
    {
      SyleDor.GmResultEnum val = instance.m_Result;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      switch (val) {
        case SyleDor.GmResultEnum.Success: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
        case SyleDor.GmResultEnum.Failed: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    {
      // The id is written even when zero. A negative id is encoded as a ten-byte varint, because
      // WriteInt32 with the Variant wire type sign-extends rather than zigzag-encoding.
      int val = instance.m_LogicServerId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      string val = instance.m_AccountId;
      if (val != null)
        {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Mirrors the unlock-user writer. Field 2 is assigned directly because an int has no null case to
/// skip.
/// </summary>
private static SyleDor.Msg_LC_GmUnlockUser Deserialize(ProtoBuf.ProtoReader source, SyleDor.Msg_LC_GmUnlockUser instance) {
{
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber) {
          case 1: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmUnlockUser(), source);
            int raw = source.ReadInt32();
            SyleDor.GmResultEnum val = default(SyleDor.GmResultEnum);
            switch (raw) {
              case 1: val = SyleDor.GmResultEnum.Success; break;
              case 2: val = SyleDor.GmResultEnum.Failed; break;
              default: source.ThrowEnumException(typeof(SyleDor.GmResultEnum), raw); break;
            }
            instance.m_Result = val;
            break;
          }
          case 2: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmUnlockUser(), source);
            int val = source.ReadInt32();
            instance.m_LogicServerId = val;
            break;
          }
          case 3: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmUnlockUser(), source);
            string val = source.ReadString();
            if (val != null) instance.m_AccountId = val;
            break;
          }
          default: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmUnlockUser(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_GmUnlockUser(), source);
      return instance;
}

/// <summary>
/// Writes a single boolean flag as field 1; false is still emitted, as a zero varint.
/// </summary>
private static void Serialize(SyleDor.Msg_LC_HasNewPpvpRecord instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(SyleDor.Msg_LC_HasNewPpvpRecord)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_HasNewPpvpRecord), instance.GetType());
    }
{
      bool val = instance.HasNewRecord;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Reads the flag back. A message without field 1 leaves HasNewRecord at whatever the passed
/// instance held, or at the default for a newly created object.
/// </summary>
private static SyleDor.Msg_LC_HasNewPpvpRecord Deserialize(ProtoBuf.ProtoReader source, SyleDor.Msg_LC_HasNewPpvpRecord instance) {
{
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber) {
          case 1: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_HasNewPpvpRecord(), source);
            bool val = source.ReadBoolean();
            instance.HasNewRecord = val;
            break;
          }
          default: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_HasNewPpvpRecord(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_HasNewPpvpRecord(), source);
      return instance;
}

/// <summary>
/// Writes the gem-inlay result: a 64-bit item guid, then equip position, slot position and operate
/// result as 32-bit varints, all written unconditionally.
/// </summary>
private static void Serialize(SyleDor.Msg_LC_InlayGem instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(SyleDor.Msg_LC_InlayGem)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_InlayGem), instance.GetType());
    }
{
      ulong val = instance.ItemGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // WriteUInt64 emits an unsigned varint, so a guid with the top bit set takes ten bytes but
      // keeps its full value.
      ProtoBuf.ProtoWriter.WriteUInt64(val, dest);
    }
    {
      int val = instance.EquipPos;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      int val = instance.SlotPos;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      int val = instance.OperateResult;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Reads the four inlay fields back, assigning each straight to the instance. Fields may arrive in
/// any order because dispatch is by field number, not position.
/// </summary>
private static SyleDor.Msg_LC_InlayGem Deserialize(ProtoBuf.ProtoReader source, SyleDor.Msg_LC_InlayGem instance) {
{
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber) {
          case 1: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayGem(), source);
            ulong val = source.ReadUInt64();
            instance.ItemGuid = val;
            break;
          }
          case 2: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayGem(), source);
            int val = source.ReadInt32();
            instance.EquipPos = val;
            break;
          }
          case 3: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayGem(), source);
            int val = source.ReadInt32();
            instance.SlotPos = val;
            break;
          }
          case 4: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayGem(), source);
            int val = source.ReadInt32();
            instance.OperateResult = val;
            break;
          }
          default: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayGem(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayGem(), source);
      return instance;
}

/// <summary>
/// Writes the magic-inlay result. The field order differs from the gem message: the result comes
/// first and the 64-bit guid last.
/// </summary>
private static void Serialize(SyleDor.Msg_LC_InlayMagic instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(SyleDor.Msg_LC_InlayMagic)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_InlayMagic), instance.GetType());
    }
{
      int val = instance.OperateResult;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      int val = instance.EquipPos;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      ulong val = instance.MagicGuid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt64(val, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// The field numbers here must stay in step with the writer above: 1 is the operate result, 2 the
/// equip position and 3 the magic guid.
/// </summary>
private static SyleDor.Msg_LC_InlayMagic Deserialize(ProtoBuf.ProtoReader source, SyleDor.Msg_LC_InlayMagic instance) {
{
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber) {
          case 1: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayMagic(), source);
            int val = source.ReadInt32();
            instance.OperateResult = val;
            break;
          }
          case 2: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayMagic(), source);
            int val = source.ReadInt32();
            instance.EquipPos = val;
            break;
          }
          case 3: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayMagic(), source);
            ulong val = source.ReadUInt64();
            instance.MagicGuid = val;
            break;
          }
          default: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayMagic(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InlayMagic(), source);
      return instance;
}

/// <summary>
/// Writes an interactive prize: three int ids, a validity flag, then two repeated int lists as
/// fields 5 and 6.
/// </summary>
private static void Serialize(SyleDor.Msg_LC_InteractivePrize instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(SyleDor.Msg_LC_InteractivePrize)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_InteractivePrize), instance.GetType());
    }
{
      int val = instance.m_ActorId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      int val = instance.m_LinkId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      int val = instance.m_StoryId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      bool val = instance.m_IsValid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
    }
    // Lists are written unpacked, one header per element, and a null list writes nothing. For
    // example, m_Ids holding 3 and 7 produces two field-5 entries: a header then varint 3, and a
    // header then varint 7.
    if (instance.m_Ids != null) {
      scg::List<int> vals = instance.m_Ids;
      foreach (var val in vals) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    if (instance.m_Nums != null) {
      scg::List<int> vals = instance.m_Nums;
      foreach (var val in vals) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Reads the prize message back. Repeated fields 5 and 6 accept both the unpacked form the writer
/// above produces and the packed form.
/// </summary>
private static SyleDor.Msg_LC_InteractivePrize Deserialize(ProtoBuf.ProtoReader source, SyleDor.Msg_LC_InteractivePrize instance) {
{
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber) {
          case 1: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
            int val = source.ReadInt32();
            instance.m_ActorId = val;
            break;
          }
          case 2: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
            int val = source.ReadInt32();
            instance.m_LinkId = val;
            break;
          }
          case 3: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
            int val = source.ReadInt32();
            instance.m_StoryId = val;
            break;
          }
          case 4: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
            bool val = source.ReadBoolean();
            instance.m_IsValid = val;
            break;
          }
          case 5: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
            scg::List<int> vals = instance.m_Ids;
            if (vals == null) {
              vals = new scg::List<int>();
            }
            // A length-delimited wire type means a packed block, and every varint inside it is
            // read until HasSubValue reports the block's end. Any other wire type is a single
            // unpacked element, and each such occurrence is handled by a separate pass through the
            // outer loop.
            if (source.WireType == ProtoBuf.WireType.String) {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                int val;
                  val = source.ReadInt32();
                vals.Add(val);
              }
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            else {
              int val;
                  val = source.ReadInt32();
              vals.Add(val);
            }
            break;
          }
          case 6: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
            scg::List<int> vals = instance.m_Nums;
            if (vals == null) {
              vals = new scg::List<int>();
            }
            if (source.WireType == ProtoBuf.WireType.String) {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                int val;
                  val = source.ReadInt32();
                vals.Add(val);
              }
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            else {
              int val;
                  val = source.ReadInt32();
              vals.Add(val);
            }
            break;
          }
          default: {
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new SyleDor.Msg_LC_InteractivePrize(), source);
      return instance;
}

/// <summary>
/// Writes the invite information for a role that has entered: the invite code string when non-null,
/// an invited flag, three counts and the list of received reward ids.
/// </summary>
private static void Serialize(SyleDor.Msg_LC_InviteInfoAfterRoleEnter instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(SyleDor.Msg_LC_InviteInfoAfterRoleEnter)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_InviteInfoAfterRoleEnter), instance.GetType());
    }
{
      string val = instance.m_InviteCode;
      if (val != null)
        {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
    }
    {
      bool val = instance.m_IsInvited;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
    }
    {
      // The three counts are written unconditionally as int32 varints, so zero counts still appear
      // on the wire.
      int val = instance.m_InviteeCount;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      int val = instance.m_OverLv30Count;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    {
      int val = instance.m_OverLv50Count;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    }
    // Reward ids use the same unpacked repeated layout as the prize lists, here under field 6,
    // with nothing written for a null list.
    if (instance.m_RewardsHaveRecived != null) {
      scg::List<int> vals = instance.m_RewardsHaveRecived;
      foreach (var val in vals) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}
}
