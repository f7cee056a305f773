/*
 * Defines a protobuf-net contract with one always-written integer on tag 1 and three optional
 * integers on tags 2 to 4, plus a store for unknown tags so they survive a read-then-write round
 * trip.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CLC_CollectGrowthFund")]
  public partial class Msg_CLC_CollectGrowthFund : global::ProtoBuf.IExtensible
  {
    public Msg_CLC_CollectGrowthFund() {}

    private int _LevelIndex;
    /// <summary>
    /// Required, so LevelIndex = 0 is still sent, as the key byte 0x08 followed by 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LevelIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LevelIndex
    {
      get { return _LevelIndex; }
      set { _LevelIndex = value; }
    }
    private int _GrowthFundValue = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GrowthFundValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int GrowthFundValue
    {
      get { return _GrowthFundValue; }
      set { _GrowthFundValue = value; }
    }
    private int _Result = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _Diamond = default(int);
    /// <summary>
    /// Optional with a DefaultValue of 0: only non-zero values reach the wire, so a receiver sees 0
    /// both when Diamond was zero and when it was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int Diamond
    {
      get { return _Diamond; }
      set { _Diamond = value; }
    }
    /// <summary>
    /// Filled lazily by GetExtensionObject; it stays null until protobuf-net asks with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
