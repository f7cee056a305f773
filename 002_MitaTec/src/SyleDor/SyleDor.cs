/*
 * Declares nine protobuf-net message classes, plus EventArg nested in Msg_RC_PublishEvent, with
 * each property tied to a wire field number and format by its ProtoMember attribute. The
 * ProtobufSerializer methods in this document read and write these same field numbers and types,
 * so changing a number, type or DataFormat here must be matched there. Only the NpcMove int
 * properties marked IsRequired = false with DefaultValue(0) are skipped at zero by that writer.
 * Every class implements IExtensible and keeps an extensionObject that holds unknown fields read
 * from the wire until they are written back.
 */
namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_NpcMove")]
  public partial class Msg_RC_NpcMove : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required field 1. The writer always emits it; a reader that never sees it leaves the field
    /// at 0.
    /// </summary>
    private int _npc_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }
    

    /// <summary>
    /// Optional, with default 0. The DefaultValue attribute and the writer's non-zero check mean a
    /// stationary 0 is never sent, and a reader that gets no field 2 keeps this 0.
    /// </summary>
    private int _move_mode = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"move_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int move_mode
    {
      get { return _move_mode; }
      set { _move_mode = value; }
    }

    private int _move_direction = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"move_direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int move_direction
    {
      get { return _move_direction; }
      set { _move_direction = value; }
    }

    private int _velocity = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int velocity
    {
      get { return _velocity; }
      set { _velocity = value; }
    }

    private int _cur_pos_x = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cur_pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_pos_x
    {
      get { return _cur_pos_x; }
      set { _cur_pos_x = value; }
    }

    private int _cur_pos_z = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cur_pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_pos_z
    {
      get { return _cur_pos_z; }
      set { _cur_pos_z = value; }
    }

    /// <summary>
    /// Starts null. It is filled only through GetExtensionObject, when a reader stores an
    /// unrecognised field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Forwards to Extensible.GetExtensionObject with a ref to the field. With createIfMissing
    /// false it can return null; with true it creates and stores a new extension object in
    /// extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_NpcSkill")]
  public partial class Msg_RC_NpcSkill : global::ProtoBuf.IExtensible
  {
    private int _npc_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }
    private int _skill_index_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_index_id
    {
      get { return _skill_index_id; }
      set { _skill_index_id = value; }
    }
    /// <summary>
    /// An unsigned 64-bit value that the serializer writes with WriteUInt64 as a varint. Large
    /// values such as ulong.MaxValue take ten bytes.
    /// </summary>
    private ulong _stand_pos;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stand_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong stand_pos
    {
      get { return _stand_pos; }
      set { _stand_pos = value; }
    }
    private int _face_direction;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"face_direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int face_direction
    {
      get { return _face_direction; }
      set { _face_direction = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_PlayAnimation")]
  public partial class Msg_RC_PlayAnimation : global::ProtoBuf.IExtensible
  {
    private int _obj_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id
    {
      get { return _obj_id; }
      set { _obj_id = value; }
    }
    private int _anim_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"anim_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int anim_type
    {
      get { return _anim_type; }
      set { _anim_type = value; }
    }
    private int _anim_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"anim_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int anim_time
    {
      get { return _anim_time; }
      set { _anim_time = value; }
    }
    /// <summary>
    /// A required bool that the serializer always writes as one varint byte, 0 or 1.
    /// </summary>
    private bool _is_queued;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"is_queued", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_queued
    {
      get { return _is_queued; }
      set { _is_queued = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_PublishEvent")]
  public partial class Msg_RC_PublishEvent : global::ProtoBuf.IExtensible
  {
    private bool _is_logic_event;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"is_logic_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_logic_event
    {
      get { return _is_logic_event; }
      set { _is_logic_event = value; }
    }
    /// <summary>
    /// Marked required, yet the serializer omits it while it is null. It is sent only once a
    /// non-null string is assigned.
    /// </summary>
    private string _ev_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ev_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ev_name
    {
      get { return _ev_name; }
      set { _ev_name = value; }
    }
    private string _group;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string group
    {
      get { return _group; }
      set { _group = value; }
    }
    /// <summary>
    /// readonly and created with the object, so args is never null and has no setter. Readers add
    /// elements to this one list instead of replacing it, and callers fill it with Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg> _args = new global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SyleDor.Msg_RC_PublishEvent.EventArg> args
    {
      get { return _args; }
    }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_PublishEvent_EventArg")]
  public partial class EventArg : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required field 1 of each element, always written inside the element's length-delimited
    /// frame.
    /// </summary>
    private int _val_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"val_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int val_type
    {
      get { return _val_type; }
      set { _val_type = value; }
    }
    /// <summary>
    /// Optional string field 2. When it is null, the element carries only val_type.
    /// </summary>
    private string _str_val;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string str_val
    {
      get { return _str_val; }
      set { _str_val = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

    /// <summary>
    /// Extension storage for the outer message only. Each EventArg keeps its own extensionObject
    /// for its unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_PvpIsAllReady")]
  public partial class Msg_RC_PvpIsAllReady : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only field of this message. It is required and always written, even when 0.
    /// </summary>
    private int _BetterUser;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BetterUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BetterUser
    {
      get { return _BetterUser; }
      set { _BetterUser = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_RefreshItemSkills")]
  public partial class Msg_RC_RefreshItemSkills : global::ProtoBuf.IExtensible
  {
    private int _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_RefreshSkill")]
  public partial class Msg_RC_RefreshSkill : global::ProtoBuf.IExtensible
  {
    private int _skillid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillid
    {
      get { return _skillid; }
      set { _skillid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_RemoveSkill")]
  public partial class Msg_RC_RemoveSkill : global::ProtoBuf.IExtensible
  {
    private int _obj_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id
    {
      get { return _obj_id; }
      set { _obj_id = value; }
    }
    private int _skill_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace SyleDor
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_RC_Revive")]
  public partial class Msg_RC_Revive : global::ProtoBuf.IExtensible
  {
    private int _role_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private bool _is_player_self;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_player_self", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_player_self
    {
      get { return _is_player_self; }
      set { _is_player_self = value; }
    }
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _camp_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }
    /// <summary>
    /// The only optional reference field in the revive message. When it is null the serializer
    /// writes no field 5; otherwise it nests the Position as a sub-message.
    /// </summary>
    private SyleDor.Position _position;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SyleDor.Position position
    {
      get { return _position; }
      set { _position = value; }
    }
    /// <summary>
    /// A single-precision float sent with DataFormat.FixedSize, so it always takes four bytes on
    /// the wire, unlike the varint ints above.
    /// </summary>
    private float _face_direction;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"face_direction", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float face_direction
    {
      get { return _face_direction; }
      set { _face_direction = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
