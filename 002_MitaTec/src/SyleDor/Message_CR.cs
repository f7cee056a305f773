#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pro = ProtoBuf;
#region Messages
namespace SyleDor
{
    [pro::ProtoContract(Name=@"Msg_CR_GfxControlMoveStart")]
    public partial class Msg_CR_GfxControlMoveStart : pro::IExtensible
  {
    /// <summary>
    /// IsRequired = true treats the member as always present, which agrees with
    /// Write_Msg_CR_GfxControlMoveStart writing field 1 even when it is 0.
    /// </summary>
    private int _skill_or_impact_index_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_or_impact_index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_or_impact_index_id
    {
      get { return _skill_or_impact_index_id; }
      set { _skill_or_impact_index_id = value; }
    }
    private bool _is_skill = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public bool is_skill
    {
      get { return _is_skill; }
      set { _is_skill = value; }
    }
    private int _obj_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id
    {
      get { return _obj_id; }
      set { _obj_id = value; }
    }
    /// <summary>
    /// cur_pos is one 64-bit value. With TwosComplement it travels as a plain unsigned varint, not
    /// ZigZag, matching WriteUInt64 in the serializer.
    /// </summary>
    private ulong _cur_pos = default(ulong);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cur_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong cur_pos
    {
      get { return _cur_pos; }
      set { _cur_pos = value; }
    }

    /// <summary>
    /// extensionObject starts null. Extensible.GetExtensionObject creates it on demand when
    /// createIfMissing is true, giving unknown fields found by the Read methods a place to be kept
    /// until the next write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is callable only through an IExtensible reference, not on the
    /// class type directly.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_GfxControlMoveStop")]
    public partial class Msg_CR_GfxControlMoveStop : pro::IExtensible
  {
    private int _skill_or_impact_index_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_or_impact_index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_or_impact_index_id
    {
      get { return _skill_or_impact_index_id; }
      set { _skill_or_impact_index_id = value; }
    }
    private bool _is_skill = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public bool is_skill
    {
      get { return _is_skill; }
      set { _is_skill = value; }
    }
    private int _obj_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id
    {
      get { return _obj_id; }
      set { _obj_id = value; }
    }
    /// <summary>
    /// face_dir occupies field 4 here, where GfxControlMoveStart has cur_pos; field numbers are
    /// scoped per class, so the same number can mean different members in the two types.
    /// </summary>
    private int _face_dir = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"face_dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int face_dir
    {
      get { return _face_dir; }
      set { _face_dir = value; }
    }
    /// <summary>
    /// target_pos is field 5 and, like cur_pos, an unsigned 64-bit varint.
    /// </summary>
    private ulong _target_pos = default(ulong);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong target_pos
    {
      get { return _target_pos; }
      set { _target_pos = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_SummonPartner")]
    public partial class Msg_CR_SummonPartner : pro::IExtensible
  {
    /// <summary>
    /// The only declared member. A sender using a different field number for it would see the value
    /// land in extension data instead.
    /// </summary>
    private int _obj_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id
    {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_UserMoveToAttack")]
    public partial class Msg_CR_UserMoveToAttack : pro::IExtensible
  {
    /// <summary>
    /// Four required int32 members, fields 1 to 4, in the same order the serializer writes them.
    /// </summary>
    private int _target_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
    private int _attack_range = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attack_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attack_range
    {
      get { return _attack_range; }
      set { _attack_range = value; }
    }
    private int _cur_pos_x = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cur_pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cur_pos_x
    {
      get { return _cur_pos_x; }
      set { _cur_pos_x = value; }
    }
    private int _cur_pos_z = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cur_pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cur_pos_z
    {
      get { return _cur_pos_z; }
      set { _cur_pos_z = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_GmCommand")]
    public partial class Msg_CR_GmCommand : pro::IExtensible
  {
    /// <summary>
    /// _type has no initializer, unlike the other backing fields, but it still starts at 0 as every
    /// int field does.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// content starts as "", and DefaultValue("") marks that as its default. Together with
    /// IsRequired = false, an empty string counts as absent, which matches the serializer skipping
    /// field 2 for null or empty content.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_TimeCounter")]
    public partial class Msg_CR_TimeCounter : pro::IExtensible
  {

    /// <summary>
    /// With no data members, the extension object is the only state, so any field received for this
    /// type is kept there.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_SwitchDebug")]
    public partial class Msg_CR_SwitchDebug : pro::IExtensible
  {
    /// <summary>
    /// Required bool, field 1, encoded as a 0 or 1 varint.
    /// </summary>
    private bool _is_debug = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"is_debug", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public bool is_debug
    {
      get { return _is_debug; }
      set { _is_debug = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_Observer")]
    public partial class Msg_CR_Observer : pro::IExtensible
  {

    /// <summary>
    /// Like TimeCounter, every field on the wire for Observer ends up in the extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_HitCountChanged")]
    public partial class Msg_CR_HitCountChanged : pro::IExtensible
  {
    /// <summary>
    /// Field 1; paired with hit_count as field 2, and both are written even when 0.
    /// </summary>
    private int _max_multi_hit_count = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"max_multi_hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_multi_hit_count
    {
      get { return _max_multi_hit_count; }
      set { _max_multi_hit_count = value; }
    }
    private int _hit_count = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hit_count
    {
      get { return _hit_count; }
      set { _hit_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_DlgClosed")]
    public partial class Msg_CR_DlgClosed : pro::IExtensible
  {
    /// <summary>
    /// dialog_id is the only declared member, field 1, an int32 varint.
    /// </summary>
    private int _dialog_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dialog_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dialog_id
    {
      get { return _dialog_id; }
      set { _dialog_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_GiveUpBattle")]
    public partial class Msg_CR_GiveUpBattle : pro::IExtensible
  {

    /// <summary>
    /// No declared members; the extension object holds everything received for this type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_PickUpNpc")]
    public partial class Msg_CR_PickUpNpc : pro::IExtensible
  {
    /// <summary>
    /// Required int32 on field 1; a new instance holds 0 until a read sets it.
    /// </summary>
    private int _npc_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_SyncCharacterGfxState")]
    public partial class Msg_CR_SyncCharacterGfxState : pro::IExtensible
  {
    /// <summary>
    /// obj_id is field 1 here, as in SummonPartner, while the GfxControl messages carry obj_id as
    /// field 3.
    /// </summary>
    private int _obj_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int obj_id
    {
      get { return _obj_id; }
      set { _obj_id = value; }
    }
    /// <summary>
    /// gfx_state is field 2, written by the serializer as an int32 varint.
    /// </summary>
    private int _gfx_state = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gfx_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gfx_state
    {
      get { return _gfx_state; }
      set { _gfx_state = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_ShakeHands")]
    public partial class Msg_CR_ShakeHands : pro::IExtensible
  {
    /// <summary>
    /// auth_key is a uint, matching the serializer's WriteUInt32 and ReadUInt32 for field 1.
    /// </summary>
    private uint _auth_key = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"auth_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint auth_key
    {
      get { return _auth_key; }
      set { _auth_key = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [pro::ProtoContract(Name=@"Msg_CR_Quit")]
    public partial class Msg_CR_Quit : pro::IExtensible
  {
    /// <summary>
    /// Required bool on field 1; false is sent explicitly rather than omitted.
    /// </summary>
    private bool _is_force = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"is_force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public bool is_force
    {
      get { return _is_force; }
      set { _is_force = value; }
    }

    /// <summary>
    /// As in every class here, unknown fields for Quit are stored through this object so a later
    /// write can replay them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

#endregion
#endregion
