/*
 * Pairs of protobuf-net write and read routines turn several expedition, mission and friend-status
 * messages to and from the protobuf wire format, plus a read-only routine for the tollgate entries
 * of an expedition reset result. Each writer first rejects any subclass of its exact message type,
 * then writes fields in ascending field-number order, and ends by replaying any unknown fields
 * kept from an earlier read. Each reader loops over field headers until the message or sub-item
 * ends, creating the target object only when it first needs it. Unknown field numbers go into the
 * object's extension data, so they survive a read-then-write round trip. Nested lists hand each
 * element to the matching sub-reader or sub-writer inside a length-delimited sub-item.
 */
#pragma warning disable 1591, 0612, 3021
public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Merges fields from the reader into the given tollgate entry, or into a new one when a is null,
  /// and returns that object. Scalar fields 1 and 2 overwrite the current value each time they
  /// appear, so for a duplicated field the last value on the wire wins. The three number lists
  /// accept both the unpacked form (one header per element) and the packed form (one
  /// length-delimited block), because protobuf senders may use either for repeated scalars. Field 6
  /// holds nested image messages, which are read through the image-data reader.
  /// </summary>
  private static SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg ReadTollgateDataForMsg(global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg a, global::ProtoBuf.ProtoReader b) {
    int num;
    // ReadFieldHeader returns 0 at the end of the message, or at the end of the current sub-item
    // when this is a nested read, which is what ends the loop.
    while ((num = b.ReadFieldHeader()) > 0) {
      int num2;
      global::System.Collections.Generic.List<global::System.Int32> list;
      switch (num) {
        case 1: {
          // The object is created only once a field arrives, so a caller that passes an existing
          // instance gets its values merged rather than replaced.
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg2 = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
            // NoteObject registers the new instance with the reader before any field is stored on
            // it, which protobuf-net uses for its object tracking.
            global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg2, b);
            a = tollgateDataForMsg2;
          }
          // Field 1 is a varint-encoded Int32; for example, the bytes 0x08 0x05 decode as field 1,
          // wire type 0, value 5, so Type becomes 5.
          int num3 = b.ReadInt32();
          a.Type = num3;
          break;
        }
        case 2: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg3 = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
            global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg3, b);
            a = tollgateDataForMsg3;
          }
          // Booleans travel as varints, 0 for false and anything else for true.
          bool isFinish = b.ReadBoolean();
          a.IsFinish = isFinish;
          break;
        }
        case 3: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg4 = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
            global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg4, b);
            a = tollgateDataForMsg4;
          }
          // Elements are added to whatever list the property currently holds, or to a fresh list
          // when it is null.
          global::System.Collections.Generic.List<global::System.Boolean> isAcceptedAward = a.IsAcceptedAward;
          if (isAcceptedAward == null) {
            isAcceptedAward = new global::System.Collections.Generic.List<global::System.Boolean>();
          }
          // Wire type String (length-delimited) signals the packed layout; any other wire type
          // means each element carries its own header.
          if (b.WireType != global::ProtoBuf.WireType.String) {
            num2 = b.FieldNumber;
            // In the unpacked form the current element is read first, then TryReadFieldHeader
            // consumes the next header only if it repeats the same field number. A run of
            // consecutive entries is therefore read in one pass, and any other header is left for
            // the outer loop.
            do {
              isAcceptedAward.Add(b.ReadBoolean());
            } while (b.TryReadFieldHeader(num2));
          } else {
            // StartSubItem reads the block length and limits the following reads to that block;
            // the returned token must go to EndSubItem so the reader can check the block was
            // consumed exactly.
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(b);
            // HasSubValue reports whether bytes remain in the packed block; each value is read as
            // a varint until the block is used up, so an empty block adds nothing.
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b)) {
              isAcceptedAward.Add(b.ReadBoolean());
            }
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
          }
          break;
        }
        case 4: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg5 = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
            global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg5, b);
            a = tollgateDataForMsg5;
          }
          list = a.EnemyArray;
          if (list == null) {
            list = new global::System.Collections.Generic.List<global::System.Int32>();
          }
          // Same dual handling as field 3, but for Int32 values. For example, the packed bytes
          // 0x22 0x03 0x01 0xAC 0x02 mean field 4, length 3, values 1 and 300, since 0xAC 0x02 is
          // the two-byte varint for 300.
          if (b.WireType != global::ProtoBuf.WireType.String) {
            num2 = b.FieldNumber;
            do {
              list.Add(b.ReadInt32());
            } while (b.TryReadFieldHeader(num2));
          } else {
            global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b)) {
              list.Add(b.ReadInt32());
            }
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, b);
          }
          break;
        }
        case 5: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg6 = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
            global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg6, b);
            a = tollgateDataForMsg6;
          }
          // Field 5 is decoded exactly like field 4, including both packed and unpacked forms.
          list = a.EnemyAttrArray;
          if (list == null) {
            list = new global::System.Collections.Generic.List<global::System.Int32>();
          }
          if (b.WireType != global::ProtoBuf.WireType.String) {
            num2 = b.FieldNumber;
            do {
              list.Add(b.ReadInt32());
            } while (b.TryReadFieldHeader(num2));
          } else {
            global::ProtoBuf.SubItemToken subItemToken3 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b)) {
              list.Add(b.ReadInt32());
            }
            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken3, b);
          }
          break;
        }
        case 6: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg7 = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
            global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg7, b);
            a = tollgateDataForMsg7;
          }
          // Elements are added to the current UserImageArray list, or to a fresh list when it is
          // null.
          global::System.Collections.Generic.List<global::SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg> userImageArray = a.UserImageArray;
          if (userImageArray == null) {
            userImageArray = new global::System.Collections.Generic.List<global::SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg>();
          }
          // Nested messages cannot be packed, so every element of field 6 has its own header and
          // length prefix, and only the repeated-header loop is needed here.
          num2 = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken imageToken = global::ProtoBuf.ProtoReader.StartSubItem(b);
            // Passing null makes the image reader build a fresh instance for every element, so
            // entries never share an object.
            global::SyleDor.Msg_LC_ExpeditionResetResult.ImageDataMsg imageData = ReadExpeditionResetResultImageDataMsg(null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(imageToken, b);
            userImageArray.Add(imageData);
          } while (b.TryReadFieldHeader(num2));
          break;
        }
        default: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
            global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg, b);
            a = tollgateDataForMsg;
          }
          // An unrecognised field number is copied raw into the object's extension data instead of
          // being dropped, so a later write can emit it again.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // A message with no fields at all still yields an object with default values, so the method
    // never returns null.
    if (a == null) {
      global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg tollgateDataForMsg8 = new global::SyleDor.Msg_LC_ExpeditionResetResult.TollgateDataForMsg();
      global::ProtoBuf.ProtoReader.NoteObject(tollgateDataForMsg8, b);
      a = tollgateDataForMsg8;
    }
    return a;
  }
  /// <summary>
  /// Writes all seven Int32 fields of a sweep result as varints, in field order 1 to 7, each time
  /// it is called, including zero values.
  /// </summary>
  private static void WriteExpeditionSweepResult(global::SyleDor.Msg_LC_ExpeditionSweepResult a, global::ProtoBuf.ProtoWriter b) {
    // Only the exact message type is accepted; a derived instance raises an error because this
    // writer knows nothing about the extra members a subclass could add.
    if (a.GetType() != typeof(global::SyleDor.Msg_LC_ExpeditionSweepResult)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ExpeditionSweepResult), a.GetType());
    }
    // Each field is a header followed by the value; for example, m_TollgateNum = 3 becomes the
    // bytes 0x08 0x03, where 0x08 is field 1 with wire type 0.
    int tollgateNum = a.m_TollgateNum;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(tollgateNum, b);
    int hp = a.m_Hp;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(hp, b);
    int mp = a.m_Mp;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(mp, b);
    int rage = a.m_Rage;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(rage, b);
    int diamond = a.m_Diamond;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(diamond, b);
    int result = a.m_Result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, b);
    int goldCash = a.m_GoldCash;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(goldCash, b);
    // Extension data saved by an earlier read is written after the known fields, which keeps
    // unknown fields from a newer sender through a round trip.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Reads the seven Int32 fields written by the sweep-result writer, field numbers 1 to 7, into a,
  /// creating it on first use. A field that appears twice keeps its last value, and absent fields
  /// keep whatever the object already held.
  /// </summary>
  private static SyleDor.Msg_LC_ExpeditionSweepResult ReadExpeditionSweepResult(global::SyleDor.Msg_LC_ExpeditionSweepResult a, global::ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult2 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult2, b);
            a = msg_LC_ExpeditionSweepResult2;
          }
          // ReadInt32 decodes a varint into a 32-bit value; field 1 fills m_TollgateNum, matching
          // the writer's field order.
          int num2 = b.ReadInt32();
          a.m_TollgateNum = num2;
          break;
        }
        case 2: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult3 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult3, b);
            a = msg_LC_ExpeditionSweepResult3;
          }
          int num2 = b.ReadInt32();
          a.m_Hp = num2;
          break;
        }
        case 3: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult4 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult4, b);
            a = msg_LC_ExpeditionSweepResult4;
          }
          int num2 = b.ReadInt32();
          a.m_Mp = num2;
          break;
        }
        case 4: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult5 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult5, b);
            a = msg_LC_ExpeditionSweepResult5;
          }
          int num2 = b.ReadInt32();
          a.m_Rage = num2;
          break;
        }
        case 5: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult6 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult6, b);
            a = msg_LC_ExpeditionSweepResult6;
          }
          int num2 = b.ReadInt32();
          a.m_Diamond = num2;
          break;
        }
        case 6: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult7 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult7, b);
            a = msg_LC_ExpeditionSweepResult7;
          }
          int num2 = b.ReadInt32();
          a.m_Result = num2;
          break;
        }
        case 7: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult8 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult8, b);
            a = msg_LC_ExpeditionSweepResult8;
          }
          int num2 = b.ReadInt32();
          a.m_GoldCash = num2;
          break;
        }
        default: {
          if (a == null) {
            global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult, b);
            a = msg_LC_ExpeditionSweepResult;
          }
          // Unknown fields are kept as extension data on the message so that a rewrite keeps them.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // An empty message still produces a default instance rather than null.
    if (a == null) {
      global::SyleDor.Msg_LC_ExpeditionSweepResult msg_LC_ExpeditionSweepResult9 = new global::SyleDor.Msg_LC_ExpeditionSweepResult();
      global::ProtoBuf.ProtoReader.NoteObject(msg_LC_ExpeditionSweepResult9, b);
      a = msg_LC_ExpeditionSweepResult9;
    }
    return a;
  }
  /// <summary>
  /// Writes the eight Int32 fields of a finished-expedition result, field numbers 1 to 8, as
  /// varints, each time it is called and including zeros; extension data follows last.
  /// </summary>
  private static void WriteFinishExpeditionResult(global::SyleDor.Msg_LC_FinishExpeditionResult a, global::ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::SyleDor.Msg_LC_FinishExpeditionResult)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_FinishExpeditionResult), a.GetType());
    }
    // Unlike the sweep result, field 1 here is the scene id and the tollgate number moves to field
    // 2, so the two messages' field numbers must not be mixed up.
    int sceneId = a.m_SceneId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(sceneId, b);
    int tollgateNum = a.m_TollgateNum;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(tollgateNum, b);
    int hp = a.m_Hp;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(hp, b);
    int mp = a.m_Mp;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(mp, b);
    int rage = a.m_Rage;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(rage, b);
    int result = a.m_Result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, b);
    // Field 7 carries the maximum hit points and field 8 the maximum mana; the reader maps the
    // same numbers back.
    int hpMax = a.m_HpMax;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(hpMax, b);
    int mpMax = a.m_MpMax;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(mpMax, b);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Reads the eight Int32 fields of a finished-expedition result into a, creating it on first use;
  /// numbering follows the writer exactly, from 1 for m_SceneId to 8 for m_MpMax.
  /// </summary>
  private static SyleDor.Msg_LC_FinishExpeditionResult ReadFinishExpeditionResult(global::SyleDor.Msg_LC_FinishExpeditionResult a, global::ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult2 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult2, b);
            a = msg_LC_FinishExpeditionResult2;
          }
          int num2 = b.ReadInt32();
          a.m_SceneId = num2;
          break;
        }
        case 2: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult3 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult3, b);
            a = msg_LC_FinishExpeditionResult3;
          }
          int num2 = b.ReadInt32();
          a.m_TollgateNum = num2;
          break;
        }
        case 3: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult4 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult4, b);
            a = msg_LC_FinishExpeditionResult4;
          }
          int num2 = b.ReadInt32();
          a.m_Hp = num2;
          break;
        }
        case 4: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult5 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult5, b);
            a = msg_LC_FinishExpeditionResult5;
          }
          int num2 = b.ReadInt32();
          a.m_Mp = num2;
          break;
        }
        case 5: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult6 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult6, b);
            a = msg_LC_FinishExpeditionResult6;
          }
          int num2 = b.ReadInt32();
          a.m_Rage = num2;
          break;
        }
        case 6: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult7 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult7, b);
            a = msg_LC_FinishExpeditionResult7;
          }
          int num2 = b.ReadInt32();
          a.m_Result = num2;
          break;
        }
        case 7: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult8 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult8, b);
            a = msg_LC_FinishExpeditionResult8;
          }
          int num2 = b.ReadInt32();
          a.m_HpMax = num2;
          break;
        }
        case 8: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult9 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult9, b);
            a = msg_LC_FinishExpeditionResult9;
          }
          int num2 = b.ReadInt32();
          a.m_MpMax = num2;
          break;
        }
        default: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult = new global::SyleDor.Msg_LC_FinishExpeditionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult, b);
            a = msg_LC_FinishExpeditionResult;
          }
          // Unrecognised fields are kept as extension data so that the writer can emit them again.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // Guarantees a non-null result even when the input held no fields.
    if (a == null) {
      global::SyleDor.Msg_LC_FinishExpeditionResult msg_LC_FinishExpeditionResult10 = new global::SyleDor.Msg_LC_FinishExpeditionResult();
      global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishExpeditionResult10, b);
      a = msg_LC_FinishExpeditionResult10;
    }
    return a;
  }
  /// <summary>
  /// Writes a finished-mission result: the result code every time, the four reward and id values
  /// only when non-zero, then each unlocked mission as a nested message, then extension data.
  /// </summary>
  private static void WriteFinishMissionResult(global::SyleDor.Msg_LC_FinishMissionResult a, global::ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::SyleDor.Msg_LC_FinishMissionResult)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_FinishMissionResult), a.GetType());
    }
    // Field 1 is written even when it is 0, so a reader always sees a result code from this
    // writer.
    int resultCode = a.m_ResultCode;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, b);
    int finishMissionId = a.m_FinishMissionId;
    // Fields 2 to 5 are skipped when zero to save space. For example, m_Gold = 0 writes nothing,
    // so the reader leaves m_Gold at whatever the new object already held.
    if (finishMissionId != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(finishMissionId, b);
    }
    int gold = a.m_Gold;
    if (gold != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(gold, b);
    }
    int exp = a.m_Exp;
    if (exp != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(exp, b);
    }
    int diamond = a.m_Diamond;
    if (diamond != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(diamond, b);
    }
    // A null list writes nothing, and so does an empty one, since the loop has no elements; the
    // reader cannot tell the two cases apart.
    global::System.Collections.Generic.List<global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync> unlockMissions = a.m_UnlockMissions;
    if (unlockMissions != null) {
      global::System.Collections.Generic.List<global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync> obj = unlockMissions;
      foreach (global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync item in obj) {
        // Each list element gets its own header: field 6 with wire type 2 encodes as the byte
        // 0x32.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
        // StartSubItem and EndSubItem surround the nested write so that the element's encoded
        // length is written as its prefix; the mission reader relies on that prefix to know where
        // each element ends.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, b);
        WriteMissionInfoForSync(item, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Reads a finished-mission result into a, creating it on first use. Fields 1 to 5 are Int32
  /// values that overwrite on repeat; field 6 is a repeated nested mission message.
  /// </summary>
  private static SyleDor.Msg_LC_FinishMissionResult ReadFinishMissionResult(global::SyleDor.Msg_LC_FinishMissionResult a, global::ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      int num2;
      switch (num) {
        case 1: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult2 = new global::SyleDor.Msg_LC_FinishMissionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult2, b);
            a = msg_LC_FinishMissionResult2;
          }
          // The shared num2 local holds each scalar value, and later the field number used by the
          // repeated-element loop.
          num2 = b.ReadInt32();
          a.m_ResultCode = num2;
          break;
        }
        case 2: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult3 = new global::SyleDor.Msg_LC_FinishMissionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult3, b);
            a = msg_LC_FinishMissionResult3;
          }
          num2 = b.ReadInt32();
          a.m_FinishMissionId = num2;
          break;
        }
        case 3: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult4 = new global::SyleDor.Msg_LC_FinishMissionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult4, b);
            a = msg_LC_FinishMissionResult4;
          }
          num2 = b.ReadInt32();
          a.m_Gold = num2;
          break;
        }
        case 4: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult5 = new global::SyleDor.Msg_LC_FinishMissionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult5, b);
            a = msg_LC_FinishMissionResult5;
          }
          num2 = b.ReadInt32();
          a.m_Exp = num2;
          break;
        }
        case 5: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult6 = new global::SyleDor.Msg_LC_FinishMissionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult6, b);
            a = msg_LC_FinishMissionResult6;
          }
          num2 = b.ReadInt32();
          a.m_Diamond = num2;
          break;
        }
        case 6: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult7 = new global::SyleDor.Msg_LC_FinishMissionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult7, b);
            a = msg_LC_FinishMissionResult7;
          }
          global::System.Collections.Generic.List<global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync> unlockMissions = a.m_UnlockMissions;
          if (unlockMissions == null) {
            unlockMissions = new global::System.Collections.Generic.List<global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync>();
          }
          // The field number is saved so that TryReadFieldHeader keeps looping only while the next
          // header is again field 6.
          num2 = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken missionToken = global::ProtoBuf.ProtoReader.StartSubItem(b);
            // Each nested mission is read with null, so every element gets a fresh instance,
            // bounded by its own length prefix through StartSubItem and EndSubItem.
            global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync missionInfo = ReadMissionInfoForSync(null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(missionToken, b);
            unlockMissions.Add(missionInfo);
          } while (b.TryReadFieldHeader(num2));
          break;
        }
        default: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult = new global::SyleDor.Msg_LC_FinishMissionResult();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult, b);
            a = msg_LC_FinishMissionResult;
          }
          // Unknown fields go to extension data so that a later write keeps them.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // An empty message still yields a default object rather than null.
    if (a == null) {
      global::SyleDor.Msg_LC_FinishMissionResult msg_LC_FinishMissionResult8 = new global::SyleDor.Msg_LC_FinishMissionResult();
      global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FinishMissionResult8, b);
      a = msg_LC_FinishMissionResult8;
    }
    return a;
  }
  /// <summary>
  /// Writes one mission entry as a nested message: the mission id and completed flag every time,
  /// and the progress string only when it is not null.
  /// </summary>
  private static void WriteMissionInfoForSync(global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync a, global::ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync), a.GetType());
    }
    int missionId = a.m_MissionId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(missionId, b);
    // A boolean is written as a varint, 1 for true and 0 for false; for example, true gives the
    // bytes 0x10 0x01 under field 2.
    bool isCompleted = a.m_IsCompleted;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteBoolean(isCompleted, b);
    // A null progress is left out entirely, so after a round trip the reader leaves m_Progress at
    // the new object's default.
    string progress = a.m_Progress;
    if (progress != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
      // The string goes out as UTF-8 after a length prefix under wire type 2, which matches the
      // ReadString call in the mission reader.
      global::ProtoBuf.ProtoWriter.WriteString(progress, b);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Reads one mission entry, usually called from inside a sub-item started by the finished-mission
  /// reader, so ReadFieldHeader returns 0 at the end of that element rather than at the end of the
  /// outer message.
  /// </summary>
  private static SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync ReadMissionInfoForSync(global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync a, global::ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync missionInfoForSync2 = new global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync();
            global::ProtoBuf.ProtoReader.NoteObject(missionInfoForSync2, b);
            a = missionInfoForSync2;
          }
          int num2 = b.ReadInt32();
          a.m_MissionId = num2;
          break;
        }
        case 2: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync missionInfoForSync3 = new global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync();
            global::ProtoBuf.ProtoReader.NoteObject(missionInfoForSync3, b);
            a = missionInfoForSync3;
          }
          bool isCompleted = b.ReadBoolean();
          a.m_IsCompleted = isCompleted;
          break;
        }
        case 3: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync missionInfoForSync4 = new global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync();
            global::ProtoBuf.ProtoReader.NoteObject(missionInfoForSync4, b);
            a = missionInfoForSync4;
          }
          string text = b.ReadString();
          // A null read result leaves the existing m_Progress untouched instead of overwriting it.
          if (text != null) {
            a.m_Progress = text;
          }
          break;
        }
        default: {
          if (a == null) {
            global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync missionInfoForSync = new global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync();
            global::ProtoBuf.ProtoReader.NoteObject(missionInfoForSync, b);
            a = missionInfoForSync;
          }
          // Fields this reader does not know are kept as extension data.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // An element with no fields still becomes a default instance, so the list in the outer message
    // never receives null.
    if (a == null) {
      global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync missionInfoForSync5 = new global::SyleDor.Msg_LC_FinishMissionResult.MissionInfoForSync();
      global::ProtoBuf.ProtoReader.NoteObject(missionInfoForSync5, b);
      a = missionInfoForSync5;
    }
    return a;
  }
  /// <summary>
  /// Writes the single 64-bit id as an unsigned varint under field 1, then extension data.
  /// </summary>
  private static void WriteFriendOffline(global::SyleDor.Msg_LC_FriendOffline a, global::ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::SyleDor.Msg_LC_FriendOffline)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_FriendOffline), a.GetType());
    }
    // Unsigned varints use 7 bits per byte; for example, an id of 300 becomes the bytes 0x08 0xAC
    // 0x02.
    ulong guid = a.m_Guid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteUInt64(guid, b);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Reads the single UInt64 field 1 into a, creating it on first use; a repeated field 1 keeps the
  /// last value.
  /// </summary>
  private static SyleDor.Msg_LC_FriendOffline ReadFriendOffline(global::SyleDor.Msg_LC_FriendOffline a, global::ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (a == null) {
            global::SyleDor.Msg_LC_FriendOffline msg_LC_FriendOffline2 = new global::SyleDor.Msg_LC_FriendOffline();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FriendOffline2, b);
            a = msg_LC_FriendOffline2;
          }
          ulong guid = b.ReadUInt64();
          a.m_Guid = guid;
          break;
        }
        default: {
          if (a == null) {
            global::SyleDor.Msg_LC_FriendOffline msg_LC_FriendOffline = new global::SyleDor.Msg_LC_FriendOffline();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FriendOffline, b);
            a = msg_LC_FriendOffline;
          }
          // Unknown fields are kept as extension data so that they survive a rewrite.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // An empty message yields a default instance, never null.
    if (a == null) {
      global::SyleDor.Msg_LC_FriendOffline msg_LC_FriendOffline3 = new global::SyleDor.Msg_LC_FriendOffline();
      global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FriendOffline3, b);
      a = msg_LC_FriendOffline3;
    }
    return a;
  }
  /// <summary>
  /// Uses the same wire layout as the offline message, one UInt64 under field 1, so only the
  /// message type told to the serializer separates online from offline.
  /// </summary>
  private static void WriteFriendOnline(global::SyleDor.Msg_LC_FriendOnline a, global::ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::SyleDor.Msg_LC_FriendOnline)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_FriendOnline), a.GetType());
    }
    ulong guid = a.m_Guid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteUInt64(guid, b);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Reads the single UInt64 field 1 into a, creating it on first use; the decoding is identical to
  /// the offline reader.
  /// </summary>
  private static SyleDor.Msg_LC_FriendOnline ReadFriendOnline(global::SyleDor.Msg_LC_FriendOnline a, global::ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (a == null) {
            global::SyleDor.Msg_LC_FriendOnline msg_LC_FriendOnline2 = new global::SyleDor.Msg_LC_FriendOnline();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FriendOnline2, b);
            a = msg_LC_FriendOnline2;
          }
          ulong guid = b.ReadUInt64();
          a.m_Guid = guid;
          break;
        }
        default: {
          if (a == null) {
            global::SyleDor.Msg_LC_FriendOnline msg_LC_FriendOnline = new global::SyleDor.Msg_LC_FriendOnline();
            global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FriendOnline, b);
            a = msg_LC_FriendOnline;
          }
          // Unrecognised fields are stored as extension data for later re-emission.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // A message with no fields still returns a default instance rather than null.
    if (a == null) {
      global::SyleDor.Msg_LC_FriendOnline msg_LC_FriendOnline3 = new global::SyleDor.Msg_LC_FriendOnline();
      global::ProtoBuf.ProtoReader.NoteObject(msg_LC_FriendOnline3, b);
      a = msg_LC_FriendOnline3;
    }
    return a;
  }
}
#pragma warning restore 1591, 0612, 3021
