/*
 * Declares message contracts for protobuf-net: each class is a plain data carrier whose properties
 * are mapped to numbered wire fields. No class has logic beyond storage, and no state is shared
 * between them. The three argument-carrying messages hold an ordered list of nested EventArg
 * records, each an int type code paired with a string value. Every class and nested class
 * implements IExtensible, so fields a reader does not declare are kept instead of dropped.
 * Constructors set up lists and optional-field defaults before deserialization, so decoded objects
 * never expose a null list or a null optional string.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace SyleDor {
#region Messages
  /// <summary>
  /// Event publication record: a boolean flag, an event name, a group and an ordered argument list,
  /// all copied verbatim with no validation here.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_PublishEvent")]
  public class Msg_RC_PublishEvent : global::ProtoBuf.IExtensible {
    private bool _is_logic_event;
    private string _ev_name;
    private string _group;
    /// <summary>
    /// Readonly and created once in the constructor, so protobuf-net appends decoded items to this
    /// same instance; callers add to it rather than assign a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Msg_RC_PublishEvent.EventArg> _args;
    /// <summary>
    /// Starts null and is created lazily through GetExtensionObject; it holds any fields on the
    /// wire whose numbers this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_PublishEvent() {
      // Creating the list here guarantees args is never null, even for a message that arrived with
      // no arguments.
      _args = new global::System.Collections.Generic.List<Msg_RC_PublishEvent.EventArg>();
    }

    /// <summary>
    /// IsRequired = true makes the serializer write this field even when false; the tag byte is (1
    /// &lt;&lt; 3) | 0 = 8, followed by one varint byte of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "is_logic_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_logic_event {
      get { return _is_logic_event; }
      set { _is_logic_event = value; }
    }

    /// <summary>
    /// Default format for a string is length-prefixed UTF-8 under tag (2 &lt;&lt; 3) | 2 = 18; for
    /// example "ab" encodes as 18, 2, 'a', 'b', four bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "ev_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ev_name {
      get { return _ev_name; }
      set { _ev_name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string group {
      get { return _group; }
      set { _group = value; }
    }

    /// <summary>
    /// Repeated sub-message field with no setter: each element is written as its own entry under
    /// tag (4 &lt;&lt; 3) | 2 = 34 with its own length prefix, in list order. An empty list writes
    /// nothing, and reading such a message leaves args empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = "args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Msg_RC_PublishEvent.EventArg> args {
      get { return _args; }
    }

    /// <summary>
    /// Explicit interface implementation, so it is hidden from normal callers; passing the field by
    /// ref lets the library helper create and store the extension object when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Shares the contract name "EventArg" with the nested types of the two gfx messages, but it is
    /// a distinct C# type, so values must be copied field by field to move between them.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "EventArg")]
    public class EventArg : global::ProtoBuf.IExtensible {
      private int _val_type;
      private string _str_val;
      private global::ProtoBuf.IExtension extensionObject;

      public EventArg() {
      }

      /// <summary>
      /// TwosComplement writes the int as a plain varint: 3 takes one byte, while -1 is
      /// sign-extended to 64 bits and takes ten. Changing this to ZigZag alters the bytes and
      /// breaks any peer decoding the old way.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "val_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int val_type {
        get { return _val_type; }
        set { _val_type = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string str_val {
        get { return _str_val; }
        set { _str_val = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  }

  /// <summary>
  /// Pairs a camera name with an enable flag; both members are required, so both are always
  /// written.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_CameraEnable")]
  public class Msg_RC_CameraEnable : global::ProtoBuf.IExtensible {
    private string _camera_name;
    private bool _is_enable;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_CameraEnable() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "camera_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string camera_name {
      get { return _camera_name; }
      set { _camera_name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "is_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_enable {
      get { return _is_enable; }
      set { _is_enable = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Two required counts; nothing in this class ties hit_count to max_multi_hit_count, and both are
  /// sent exactly as assigned.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_CR_HitCountChanged")]
  public class Msg_CR_HitCountChanged : global::ProtoBuf.IExtensible {
    private int _max_multi_hit_count;
    private int _hit_count;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_CR_HitCountChanged() {
    }

    /// <summary>
    /// Negative values here cost ten bytes on the wire under TwosComplement, as with every int in
    /// this document.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "max_multi_hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_multi_hit_count {
      get { return _max_multi_hit_count; }
      set { _max_multi_hit_count = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hit_count {
      get { return _hit_count; }
      set { _hit_count = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Name-addressed counterpart of the id-addressed gfx message below, carrying a tag flag, a
  /// target name, a message string and an ordered argument list.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_SendGfxMessage")]
  public class Msg_RC_SendGfxMessage : global::ProtoBuf.IExtensible {
    private bool _is_with_tag;
    private string _name;
    private string _msg;
    /// <summary>
    /// Same list rule as in the event message: created once, never replaced, filled by the
    /// deserializer in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Msg_RC_SendGfxMessage.EventArg> _args;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_SendGfxMessage() {
      _args = new global::System.Collections.Generic.List<Msg_RC_SendGfxMessage.EventArg>();
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "is_with_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_with_tag {
      get { return _is_with_tag; }
      set { _is_with_tag = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg {
      get { return _msg; }
      set { _msg = value; }
    }

    /// <summary>
    /// Repeated field 4 with per-element tag 34; the argument order on the wire is the list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = "args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Msg_RC_SendGfxMessage.EventArg> args {
      get { return _args; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Its own EventArg type with the same two fields as the other nested EventArg types; the wire
    /// bytes for equal values are identical across all three.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "EventArg")]
    public class EventArg : global::ProtoBuf.IExtensible {
      private int _val_type;
      private string _str_val;
      private global::ProtoBuf.IExtension extensionObject;

      public EventArg() {
      }

      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "val_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int val_type {
        get { return _val_type; }
        set { _val_type = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string str_val {
        get { return _str_val; }
        set { _str_val = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  }

  /// <summary>
  /// Targets an object by numeric id instead of a name, and carries no tag flag.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_SendGfxMessageById")]
  public class Msg_RC_SendGfxMessageById : global::ProtoBuf.IExtensible {
    private int _obj_id;
    private string _msg;
    private readonly global::System.Collections.Generic.List<Msg_RC_SendGfxMessageById.EventArg> _args;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_SendGfxMessageById() {
      // Constructor-created list, so args is empty rather than null when no arguments arrive.
      _args = new global::System.Collections.Generic.List<Msg_RC_SendGfxMessageById.EventArg>();
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg {
      get { return _msg; }
      set { _msg = value; }
    }

    /// <summary>
    /// Arguments sit at field 3 here, not 4 as in the name-addressed message, so the tag byte per
    /// element is (3 &lt;&lt; 3) | 2 = 26; the numbering is not shared between the two classes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = "args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Msg_RC_SendGfxMessageById.EventArg> args {
      get { return _args; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "EventArg")]
    public class EventArg : global::ProtoBuf.IExtensible {
      private int _val_type;
      private string _str_val;
      private global::ProtoBuf.IExtension extensionObject;

      public EventArg() {
      }

      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "val_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int val_type {
        get { return _val_type; }
        set { _val_type = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string str_val {
        get { return _str_val; }
        set { _str_val = value; }
      }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  }

  /// <summary>
  /// Object id plus skill id; the field layout is identical to the remove message below, so the
  /// bytes alone do not tell the two apart and the receiver must know the message type from outside
  /// them.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_AddSkill")]
  public class Msg_RC_AddSkill : global::ProtoBuf.IExtensible {
    private int _obj_id;
    private int _skill_id;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_AddSkill() {
    }

    /// <summary>
    /// Tag byte (1 &lt;&lt; 3) | 0 = 8; an id of 5 encodes as 8, 5, two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same two fields and numbers as the add message; only the C# type chosen when deserializing
  /// decides which one the bytes become.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_RemoveSkill")]
  public class Msg_RC_RemoveSkill : global::ProtoBuf.IExtensible {
    private int _obj_id;
    private int _skill_id;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_RemoveSkill() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Identifies an object and one of its impact entries by index id; both ints are required.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_StopImpact")]
  public class Msg_RC_StopImpact : global::ProtoBuf.IExtensible {
    private int _obj_id;
    private int _impact_index_id;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_StopImpact() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "impact_index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int impact_index_id {
      get { return _impact_index_id; }
      set { _impact_index_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Object id with an int state code; the code is carried as an opaque int and not checked against
  /// any set of values here.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_CR_SyncCharacterGfxState")]
  public class Msg_CR_SyncCharacterGfxState : global::ProtoBuf.IExtensible {
    private int _obj_id;
    private int _gfx_state;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_CR_SyncCharacterGfxState() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "gfx_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gfx_state {
      get { return _gfx_state; }
      set { _gfx_state = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Single required int, so a serialized instance is at least two bytes: tag 8 and the varint
  /// value.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_CR_SummonPartner")]
  public class Msg_CR_SummonPartner : global::ProtoBuf.IExtensible {
    private int _obj_id;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_CR_SummonPartner() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Thirteen required members, all written on every send; with field numbers at most 15, every tag
  /// fits in one byte.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_CRC_SummonNpc")]
  public class Msg_CRC_SummonNpc : global::ProtoBuf.IExtensible {
    private int _npc_id;
    private int _owner_id;
    private int _summon_owner_id;
    private int _owner_skillid;
    private int _link_id;
    private string _model_prefab;
    private int _skill_id;
    private int _ai_id;
    private bool _follow_dead;
    /// <summary>
    /// Position is kept as three separate float fields rather than a nested message, unlike the
    /// drop message below.
    /// </summary>
    private float _pos_x;
    private float _pos_y;
    private float _pos_z;
    private string _ai_params;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_CRC_SummonNpc() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int owner_id {
      get { return _owner_id; }
      set { _owner_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "summon_owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int summon_owner_id {
      get { return _summon_owner_id; }
      set { _summon_owner_id = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "owner_skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int owner_skillid {
      get { return _owner_skillid; }
      set { _owner_skillid = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "link_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int link_id {
      get { return _link_id; }
      set { _link_id = value; }
    }

    /// <summary>
    /// Length-prefixed string under tag (6 &lt;&lt; 3) | 2 = 50; the constructor leaves it null, so
    /// it must be assigned before sending.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "model_prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string model_prefab {
      get { return _model_prefab; }
      set { _model_prefab = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "ai_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ai_id {
      get { return _ai_id; }
      set { _ai_id = value; }
    }

    /// <summary>
    /// Varint 0 or 1 under tag (9 &lt;&lt; 3) | 0 = 72.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = "follow_dead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool follow_dead {
      get { return _follow_dead; }
      set { _follow_dead = value; }
    }

    /// <summary>
    /// FixedSize encodes the float as four little-endian bytes under tag (10 &lt;&lt; 3) | 5 = 85,
    /// so the three coordinates always take 3 × 5 = 15 bytes whatever their values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float pos_x {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = "pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float pos_y {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = "pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float pos_z {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    /// <summary>
    /// Opaque parameter string passed through unchanged; this class does not parse it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = "ai_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ai_params {
      get { return _ai_params; }
      set { _ai_params = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Pairs an npc id with an owner id; both required and written even when zero.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_SyncNpcOwnerId")]
  public class Msg_RC_SyncNpcOwnerId : global::ProtoBuf.IExtensible {
    private int _npc_id;
    private int _owner_id;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_SyncNpcOwnerId() {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int owner_id {
      get { return _owner_id; }
      set { _owner_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Command message with an int type and an optional text body.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_CR_GmCommand")]
  public class Msg_CR_GmCommand : global::ProtoBuf.IExtensible {
    private int _type;
    private string _content;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_CR_GmCommand() {
      // Matches the DefaultValue("") below, so an object built here and one decoded from a message
      // without field 2 both report content as "" rather than null.
      _content = "";
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Optional with default "": the serializer skips the field when content equals "", and on read
    /// an absent field leaves the constructor value in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content {
      get { return _content; }
      set { _content = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Drop record with six required ints, three optional members and a required nested position.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Msg_RC_DropNpc")]
  public class Msg_RC_DropNpc : global::ProtoBuf.IExtensible {
    private int _npc_id;
    private int _link_id;
    private int _owner_id;
    private int _from_obj_id;
    private int _drop_type;
    private int _drop_num;
    private int _camp_id;
    private string _model;
    private string _effect;
    private Position _cur_pos;
    private global::ProtoBuf.IExtension extensionObject;

    public Msg_RC_DropNpc() {
      // model and effect start as "" to agree with their DefaultValue attributes; if the two ever
      // differ, an unset value would be written or read inconsistently.
      _model = "";
      _effect = "";
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "link_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int link_id {
      get { return _link_id; }
      set { _link_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int owner_id {
      get { return _owner_id; }
      set { _owner_id = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "from_obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int from_obj_id {
      get { return _from_obj_id; }
      set { _from_obj_id = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "drop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drop_type {
      get { return _drop_type; }
      set { _drop_type = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "drop_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drop_num {
      get { return _drop_num; }
      set { _drop_num = value; }
    }

    /// <summary>
    /// Optional with default 0: a camp_id of 0 is not written at all, and a reader that finds field
    /// 7 absent gets 0 from the field's initial value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int camp_id {
      get { return _camp_id; }
      set { _camp_id = value; }
    }

    /// <summary>
    /// Omitted from the wire when "", so an empty model and a missing model decode the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "model", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string model {
      get { return _model; }
      set { _model = value; }
    }

    /// <summary>
    /// Same rule as model: "" is never written and absence decodes to "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string effect {
      get { return _effect; }
      set { _effect = value; }
    }

    /// <summary>
    /// Nested message written under tag (10 &lt;&lt; 3) | 2 = 82 with its own length prefix; the
    /// constructor does not create it, so it stays null until assigned or read from the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "cur_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Position cur_pos {
      get { return _cur_pos; }
      set { _cur_pos = value; }
    }

    /// <summary>
    /// Keeps unknown fields from the wire, so a drop message read and sent on again still carries
    /// fields this contract does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
#endregion
}
#endregion Designer generated code
