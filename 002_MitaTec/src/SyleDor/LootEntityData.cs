/*
 * Holds one entity's record as a protobuf-net message: two 64-bit ids, a hero id, level, fight
 * score, nickname, a damage figure and two ordered int lists. LootHistoryData embeds it as its
 * Looter. Scalars follow the usual rule that a value equal to its default is not written, so zero
 * and absent read back the same. The lists are created once and exposed without setters, so both
 * serialization and callers work on the same two instances.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LootEntityData")]
  public partial class LootEntityData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both lists must exist before decoding because their properties have no setter; protobuf-net
    /// appends decoded elements to the list it gets from the getter, so a fresh instance starts
    /// each list empty.
    /// </summary>
    public LootEntityData() {
      _DefenseOrder = new global::System.Collections.Generic.List<int>();
      _LootOrder = new global::System.Collections.Generic.List<int>();
    }

    /// <summary>
    /// Key and Guid are independent fields 1 and 2; a zero in either is not written and decodes as
    /// zero, so zero cannot be told apart from unset.
    /// </summary>
    private ulong _Key = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private ulong _Guid = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong Guid
    {
      get { return _Guid; }
      set { _Guid = value; }
    }
    private int _HeroId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int HeroId
    {
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    private int _Level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _FightScore = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FightScore
    {
      get { return _FightScore; }
      set { _FightScore = value; }
    }
    private string _NickName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    private int _UserDamage = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"UserDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int UserDamage
    {
      get { return _UserDamage; }
      set { _UserDamage = value; }
    }
    /// <summary>
    /// Repeated field 8 without packing: each element gets its own tag and varint, so [3, 1, 2]
    /// writes three tag-value pairs and decodes in that order. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _DefenseOrder;
    [global::ProtoBuf.ProtoMember(8, Name=@"DefenseOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> DefenseOrder
    {
      get { return _DefenseOrder; }
    }
    /// <summary>
    /// Field 9 works like DefenseOrder; the two lists are separate, and nothing here requires them
    /// to have the same length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _LootOrder;
    [global::ProtoBuf.ProtoMember(9, Name=@"LootOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> LootOrder
    {
      get { return _LootOrder; }
    }
    /// <summary>
    /// Keeps undeclared fields for round-tripping; allocated lazily when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
