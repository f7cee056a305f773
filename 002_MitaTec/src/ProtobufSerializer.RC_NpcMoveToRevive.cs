  public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a Msg_RC_NpcMove field by field in ascending field-number order. npc_id (field 1) is
    /// always written, while fields 2 to 6 are written only when non-zero, matching their
    /// IsRequired = false and DefaultValue(0) attributes on the class. A zero therefore costs no
    /// bytes. For example, npc_id 7 with every other field 0 and no extension data produces only
    /// the two bytes 0x08 0x07.
    /// </summary>
    private static void Msg_RC_NpcMoveSerializeWithCallbacks(SyleDor.Msg_RC_NpcMove instance, global::ProtoBuf.ProtoWriter dest) {
      // instance must not be null, because GetType would throw. Its runtime type must be exactly
      // Msg_RC_NpcMove: a derived type is rejected by ThrowUnexpectedSubtype instead of being
      // written as the base type.
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_NpcMove)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_NpcMove), instance.GetType());
      // num is reused as the scratch value for each int field in turn.
      int num = default (int);
      num = instance.npc_id;
      // Field 1 with wire type Variant gives the tag byte (1 << 3) | 0 = 0x08. WriteInt32 then
      // emits the value as a varint. A negative id such as -1 takes ten bytes, because it is
      // sign-extended to 64 bits before encoding.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      num = instance.move_mode;
      // The comparison against default(int) is what skips zero. Any non-zero value, negative ones
      // included, is written.
      if (num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      }
      num = instance.move_direction;
      if (num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      }
      num = instance.velocity;
      if (num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      }
      // cur_pos_x and cur_pos_z are plain ints on the wire, so any scaling of positions has to
      // happen outside this method.
      num = instance.cur_pos_x;
      if (num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      }
      num = instance.cur_pos_z;
      if (num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      }
      // Re-emits the unknown fields that an earlier read stored in the extension object. This lets
      // fields the class does not map survive a read-then-write round trip. Because it runs last,
      // those fields follow the known ones.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// enclosing sub-item. Field order on the wire does not matter. A scalar field that appears
    /// twice is overwritten, so the last occurrence wins. Presence of required fields is not
    /// checked: a payload without field 1 yields npc_id 0.
    /// </summary>
    private static SyleDor.Msg_RC_NpcMove Msg_RC_NpcMoveDeserializeWithCallbacks(SyleDor.Msg_RC_NpcMove instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          // Every case repeats this null check, so whichever field arrives first creates the
          // object. A caller that passes an existing instance has it filled in place.
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_NpcMove();
            // NoteObject registers the new object with the reader as soon as it exists, before any
            // of its fields are assigned.
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.npc_id = tmp2;
          break;
        }
        case 2: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_NpcMove();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          int tmp4 = default(int);
          tmp4 = source.ReadInt32();
          instance.move_mode = tmp4;
          break;
        }
        case 3: {
          if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_NpcMove();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
          int tmp6 = default(int);
          tmp6 = source.ReadInt32();
          instance.move_direction = tmp6;
          break;
        }
        case 4: {
          if (instance == null) {
            var tmp7 = new SyleDor.Msg_RC_NpcMove();
            global::ProtoBuf.ProtoReader.NoteObject(tmp7, source);
            instance = tmp7;
          }
          int tmp8 = default(int);
          tmp8 = source.ReadInt32();
          instance.velocity = tmp8;
          break;
        }
        case 5: {
          if (instance == null) {
            var tmp9 = new SyleDor.Msg_RC_NpcMove();
            global::ProtoBuf.ProtoReader.NoteObject(tmp9, source);
            instance = tmp9;
          }
          int tmp10 = default(int);
          tmp10 = source.ReadInt32();
          instance.cur_pos_x = tmp10;
          break;
        }
        case 6: {
          if (instance == null) {
            var tmp11 = new SyleDor.Msg_RC_NpcMove();
            global::ProtoBuf.ProtoReader.NoteObject(tmp11, source);
            instance = tmp11;
          }
          int tmp12 = default(int);
          tmp12 = source.ReadInt32();
          instance.cur_pos_z = tmp12;
          break;
        }
        // Field numbers outside 1 to 6 are not dropped. AppendExtensionData copies the raw field
        // into the instance's extension object, and the writer above sends it out again.
        default: {
          if (instance == null) {
            var tmp13 = new SyleDor.Msg_RC_NpcMove();
            global::ProtoBuf.ProtoReader.NoteObject(tmp13, source);
            instance = tmp13;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    // An empty payload never enters the loop body, so this branch still returns a fresh,
    // registered instance holding default values instead of null.
    if (instance == null) {
            var tmp15 = new SyleDor.Msg_RC_NpcMove();
            global::ProtoBuf.ProtoReader.NoteObject(tmp15, source);
            instance = tmp15;
          }
      // The result is always non-null: either the caller's instance or one created during or after
      // the loop.
      return instance;
    }
    
    /// <summary>
    /// All four NpcSkill fields are IsRequired = true, so none is skipped at zero. A zero npc_id
    /// still costs the two bytes 0x08 0x00.
    /// </summary>
    private static void Msg_RC_NpcSkillSerializeWithCallbacks(SyleDor.Msg_RC_NpcSkill instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_NpcSkill)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_NpcSkill), instance.GetType());
      int num = default (int);
      num = instance.npc_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      num = instance.skill_index_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      // stand_pos is an unsigned 64-bit value, so it needs its own ulong scratch variable and
      // WriteUInt64. As a varint it takes one byte per 7 bits: 300 becomes 0xAC 0x02, and
      // ulong.MaxValue takes ten bytes.
      ulong num2 = (ulong)0;
      num2 = instance.stand_pos;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt64(num2, dest);
      num = instance.face_direction;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors the NpcSkill writer and uses the same lazy creation and last-value-wins rules as the
    /// NpcMove reader.
    /// </summary>
    private static SyleDor.Msg_RC_NpcSkill Msg_RC_NpcSkillDeserializeWithCallbacks(SyleDor.Msg_RC_NpcSkill instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_NpcSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.npc_id = tmp2;
          break;
        }
        case 2: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_NpcSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          int tmp4 = default(int);
          tmp4 = source.ReadInt32();
          instance.skill_index_id = tmp4;
          break;
        }
        case 3: {
          if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_NpcSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
          // ReadUInt64 returns the full unsigned range, so values above long.MaxValue written by
          // WriteUInt64 come back unchanged.
          ulong tmp6 = default(ulong);
          tmp6 = source.ReadUInt64();
          instance.stand_pos = tmp6;
          break;
        }
        case 4: {
          if (instance == null) {
            var tmp7 = new SyleDor.Msg_RC_NpcSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp7, source);
            instance = tmp7;
          }
          int tmp8 = default(int);
          tmp8 = source.ReadInt32();
          instance.face_direction = tmp8;
          break;
        }
        default: {
          if (instance == null) {
            var tmp9 = new SyleDor.Msg_RC_NpcSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp9, source);
            instance = tmp9;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp11 = new SyleDor.Msg_RC_NpcSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp11, source);
            instance = tmp11;
          }
      return instance;
    }
    
    /// <summary>
    /// Writes four required fields, three ints and a bool, in field order. Zero and false are
    /// written rather than skipped.
    /// </summary>
    private static void Msg_RC_PlayAnimationSerializeWithCallbacks(SyleDor.Msg_RC_PlayAnimation instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_PlayAnimation)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_PlayAnimation), instance.GetType());
      int num = default (int);
      num = instance.obj_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      num = instance.anim_type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      num = instance.anim_time;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      bool flag1 = (bool)false;
      flag1 = instance.is_queued;
      // A bool also uses the Variant wire type. After the tag (4 << 3) | 0 = 0x20, WriteBoolean
      // writes a single byte: 1 for true, 0 for false.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(flag1, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reader for the animation message. Case 4 turns the varint back into a bool with ReadBoolean;
    /// the other cases follow the NpcMove reader's pattern.
    /// </summary>
    private static SyleDor.Msg_RC_PlayAnimation Msg_RC_PlayAnimationDeserializeWithCallbacks(SyleDor.Msg_RC_PlayAnimation instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_PlayAnimation();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.obj_id = tmp2;
          break;
        }
        case 2: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_PlayAnimation();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          int tmp4 = default(int);
          tmp4 = source.ReadInt32();
          instance.anim_type = tmp4;
          break;
        }
        case 3: {
          if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_PlayAnimation();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
          int tmp6 = default(int);
          tmp6 = source.ReadInt32();
          instance.anim_time = tmp6;
          break;
        }
        case 4: {
          if (instance == null) {
            var tmp7 = new SyleDor.Msg_RC_PlayAnimation();
            global::ProtoBuf.ProtoReader.NoteObject(tmp7, source);
            instance = tmp7;
          }
          bool tmp8 = (bool)false;
          // Any field-4 value read back overwrites is_queued, so the last occurrence decides the
          // result.
          tmp8 = source.ReadBoolean();
          instance.is_queued = tmp8;
          break;
        }
        default: {
          if (instance == null) {
            var tmp9 = new SyleDor.Msg_RC_PlayAnimation();
            global::ProtoBuf.ProtoReader.NoteObject(tmp9, source);
            instance = tmp9;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp11 = new SyleDor.Msg_RC_PlayAnimation();
            global::ProtoBuf.ProtoReader.NoteObject(tmp11, source);
            instance = tmp11;
          }
      return instance;
    }
    
    /// <summary>
    /// Writes the bool, then the two strings, then each element of args as its own field-4 entry,
    /// and finally the extension data. Each element is a separate length-delimited sub-message.
    /// </summary>
    private static void Msg_RC_PublishEventSerializeWithCallbacks(SyleDor.Msg_RC_PublishEvent instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_PublishEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_PublishEvent), instance.GetType());
      bool flag1 = (bool)false;
      flag1 = instance.is_logic_event;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(flag1, dest);
      string str = default (string);
      str = instance.ev_name;
      // ev_name and group are marked required on the class, yet a null string is left out here.
      // Only a non-null value gets the tag and length prefix.
      if (str != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      str = instance.group;
      if (str != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg> list = default (global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg>);
      list = instance.args;
      // A null args list writes nothing. An empty list also writes nothing, because the loop body
      // never runs.
      if (list != null)
      {
        global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg>.Enumerator enumerator3 = list.GetEnumerator();
        try {
          while (enumerator3.MoveNext()) {
            SyleDor.Msg_RC_PublishEvent.EventArg item = enumerator3.Current;
            // Each element repeats the tag (4 << 3) | 2 = 0x22. Three args therefore give three
            // separate field-4 entries rather than one packed block.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-prefixed frame for the nested EventArg, and EndSubItem
            // must receive this same token to close it. The pair has to stay balanced around the
            // nested write.
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Msg_RC_PublishEvent_EventArgSerializeWithCallbacks(item, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
          }
        } finally {
          ((global::System.IDisposable)(object)enumerator3).Dispose();
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the event message. Fields 2 and 3 keep their previous value when ReadString returns
    /// null. Field 4 adds EventArg objects to the instance's args list.
    /// </summary>
    private static SyleDor.Msg_RC_PublishEvent Msg_RC_PublishEventDeserializeWithCallbacks(SyleDor.Msg_RC_PublishEvent instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_PublishEvent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          bool tmp2 = (bool)false;
          tmp2 = source.ReadBoolean();
          instance.is_logic_event = tmp2;
          break;
        }
        case 2: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_PublishEvent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          string tmp4 = default(string);
          tmp4 = source.ReadString();
          // The null guard means a null from ReadString never overwrites an ev_name that is
          // already set.
          if (tmp4 != null) instance.ev_name = tmp4;
          break;
        }
        case 3: {
          if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_PublishEvent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
          string tmp6 = default(string);
          tmp6 = source.ReadString();
          if (tmp6 != null) instance.group = tmp6;
          break;
        }
        case 4: {
          if (instance == null) {
            var tmp7 = new SyleDor.Msg_RC_PublishEvent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp7, source);
            instance = tmp7;
          }
          global::ProtoBuf.SubItemToken token1 = default(global::ProtoBuf.SubItemToken);
          global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg> tmp8 = default(global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg>);
          // args has no setter, and its backing list is created together with the object. The list
          // fetched here is therefore the one the instance owns, and the Add calls below fill it
          // in place.
          tmp8 = instance.args;
          if (tmp8 == null) tmp8 = new global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg>();
          int num2 = default(int);
          // Remembers the current field number (4), so the do-while below can keep consuming
          // consecutive field-4 headers.
          num2 = source.FieldNumber;
          // The outer loop has already read the first header, so a do-while reads one element
          // before looking for the next. Each element is its own sub-item, bounded by StartSubItem
          // and EndSubItem.
          do {
            global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg> list1 = tmp8;
            token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            SyleDor.Msg_RC_PublishEvent.EventArg tmp9 = default(SyleDor.Msg_RC_PublishEvent.EventArg);
            // Passing null makes the nested reader create a fresh EventArg for every element
            // instead of reusing one object.
            tmp9 = Msg_RC_PublishEvent_EventArgDeserializeWithCallbacks((SyleDor.Msg_RC_PublishEvent.EventArg)null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
            list1.Add(tmp9);
          } while (source.TryReadFieldHeader(num2));
          break;
        }
        default: {
          if (instance == null) {
            var tmp10 = new SyleDor.Msg_RC_PublishEvent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp10, source);
            instance = tmp10;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp12 = new SyleDor.Msg_RC_PublishEvent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp12, source);
            instance = tmp12;
          }
      return instance;
    }
    
    /// <summary>
    /// Writes one EventArg: val_type always, str_val only when non-null. It runs between the
    /// StartSubItem and EndSubItem calls of the PublishEvent writer, so it writes only the inner
    /// fields and no length of its own.
    /// </summary>
    private static void Msg_RC_PublishEvent_EventArgSerializeWithCallbacks(SyleDor.Msg_RC_PublishEvent.EventArg instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_PublishEvent.EventArg)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_PublishEvent.EventArg), instance.GetType());
      int num = default (int);
      num = instance.val_type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      string str = default (string);
      str = instance.str_val;
      if (str != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Called with a null instance from the PublishEvent reader while a sub-item is open. In that
    /// state ReadFieldHeader returns 0 at the end of this element, not at the end of the whole
    /// message.
    /// </summary>
    private static SyleDor.Msg_RC_PublishEvent.EventArg Msg_RC_PublishEvent_EventArgDeserializeWithCallbacks(SyleDor.Msg_RC_PublishEvent.EventArg instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_PublishEvent.EventArg();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.val_type = tmp2;
          break;
        }
        case 2: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_PublishEvent.EventArg();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          string tmp4 = default(string);
          tmp4 = source.ReadString();
          // str_val is optional, so an element without field 2 keeps str_val null.
          if (tmp4 != null) instance.str_val = tmp4;
          break;
        }
        default: {
          if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_PublishEvent.EventArg();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp7 = new SyleDor.Msg_RC_PublishEvent.EventArg();
            global::ProtoBuf.ProtoReader.NoteObject(tmp7, source);
            instance = tmp7;
          }
      return instance;
    }
    
    /// <summary>
    /// A single required int field. Zero is still written, as 0x08 0x00.
    /// </summary>
    private static void Msg_RC_PvpIsAllReadySerializeWithCallbacks(SyleDor.Msg_RC_PvpIsAllReady instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_PvpIsAllReady)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_PvpIsAllReady), instance.GetType());
      int num = default (int);
      num = instance.BetterUser;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Same single-field reader shape as the others. An empty payload yields BetterUser 0.
    /// </summary>
    private static SyleDor.Msg_RC_PvpIsAllReady Msg_RC_PvpIsAllReadyDeserializeWithCallbacks(SyleDor.Msg_RC_PvpIsAllReady instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_PvpIsAllReady();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.BetterUser = tmp2;
          break;
        }
        default: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_PvpIsAllReady();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_PvpIsAllReady();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
      return instance;
    }
    
    /// <summary>
    /// Same single-field shape as the PvpIsAllReady pair, with role_id as field 1.
    /// </summary>
    private static void Msg_RC_RefreshItemSkillsSerializeWithCallbacks(SyleDor.Msg_RC_RefreshItemSkills instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_RefreshItemSkills)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_RefreshItemSkills), instance.GetType());
      int num = default (int);
      num = instance.role_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    private static SyleDor.Msg_RC_RefreshItemSkills Msg_RC_RefreshItemSkillsDeserializeWithCallbacks(SyleDor.Msg_RC_RefreshItemSkills instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_RefreshItemSkills();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.role_id = tmp2;
          break;
        }
        default: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_RefreshItemSkills();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_RefreshItemSkills();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
      return instance;
    }
    
    /// <summary>
    /// Same single-field shape, with skillid as field 1.
    /// </summary>
    private static void Msg_RC_RefreshSkillSerializeWithCallbacks(SyleDor.Msg_RC_RefreshSkill instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_RefreshSkill)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_RefreshSkill), instance.GetType());
      int num = default (int);
      num = instance.skillid;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    private static SyleDor.Msg_RC_RefreshSkill Msg_RC_RefreshSkillDeserializeWithCallbacks(SyleDor.Msg_RC_RefreshSkill instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_RefreshSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.skillid = tmp2;
          break;
        }
        default: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_RefreshSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_RefreshSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
      return instance;
    }
    
    /// <summary>
    /// Two required int fields, written as field 1 then field 2.
    /// </summary>
    private static void Msg_RC_RemoveSkillSerializeWithCallbacks(SyleDor.Msg_RC_RemoveSkill instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_RemoveSkill)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_RemoveSkill), instance.GetType());
      int num = default (int);
      num = instance.obj_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      num = instance.skill_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads both ints in any order. Unknown fields go to the extension object as in the other
    /// readers.
    /// </summary>
    private static SyleDor.Msg_RC_RemoveSkill Msg_RC_RemoveSkillDeserializeWithCallbacks(SyleDor.Msg_RC_RemoveSkill instance, global::ProtoBuf.ProtoReader source) {
      for (int num; (num = source.ReadFieldHeader()) > 0; ) {
        switch (num) {
        case 1: {
          if (instance == null) {
            var tmp = new SyleDor.Msg_RC_RemoveSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
          }
          int tmp2 = default(int);
          tmp2 = source.ReadInt32();
          instance.obj_id = tmp2;
          break;
        }
        case 2: {
          if (instance == null) {
            var tmp3 = new SyleDor.Msg_RC_RemoveSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            instance = tmp3;
          }
          int tmp4 = default(int);
          tmp4 = source.ReadInt32();
          instance.skill_id = tmp4;
          break;
        }
        default: {
          if (instance == null) {
            var tmp5 = new SyleDor.Msg_RC_RemoveSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, source);
            instance = tmp5;
          }
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if (instance == null) {
            var tmp7 = new SyleDor.Msg_RC_RemoveSkill();
            global::ProtoBuf.ProtoReader.NoteObject(tmp7, source);
            instance = tmp7;
          }
      return instance;
    }
    
    /// <summary>
    /// Writes the revive message: four required scalars, an optional nested position, and a float.
    /// </summary>
    private static void Msg_RC_ReviveSerializeWithCallbacks(SyleDor.Msg_RC_Revive instance, global::ProtoBuf.ProtoWriter dest) {
      if ((object)instance.GetType() != (object)typeof(global::SyleDor.Msg_RC_Revive)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_RC_Revive), instance.GetType());
      int num = default (int);
      num = instance.role_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      bool flag1 = (bool)false;
      flag1 = instance.is_player_self;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(flag1, dest);
      num = instance.hero_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      num = instance.camp_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      // position is the only field here that may be left out. When it is null, nothing at all is
      // written for field 5.
      SyleDor.Position pos = default (SyleDor.Position);
      pos = instance.position;
      // When present, position is written as a length-delimited sub-message with tag (5 << 3) | 2
      // = 0x2A. WritePosition fills in its fields between the StartSubItem and EndSubItem calls.
      if (pos != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(pos, dest);
        WritePosition(pos, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
      }
      float num2 = (float)0;
      num2 = instance.face_direction;
      // Fixed32 stores the float as exactly four bytes after the tag (6 << 3) | 5 = 0x35, whatever
      // its value. This matches the FixedSize format on the property, and 0.0f is written too.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  }
