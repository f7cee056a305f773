/*
 * Carries three ints, an item id, a count and a result, as protobuf-net fields 1 to 3. Each is a
 * varint that is left off the wire when it is 0. Unknown fields are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncLootAward")]
  public partial class Msg_LC_SyncLootAward : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncLootAward() {}

    private int _ItemId = default(int);
    /// <summary>
    /// Because zero is omitted, a reader cannot tell an explicit 0 from an absent field. The same
    /// holds for ItemNum and Result. For example, id 7 with count 0 writes only tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private int _ItemNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemNum
    {
      get { return _ItemNum; }
      set { _ItemNum = value; }
    }
    private int _Result = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
