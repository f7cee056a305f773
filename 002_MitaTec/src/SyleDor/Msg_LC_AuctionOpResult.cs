/*
 * A protobuf-net message with signed integers result, ItemNum, ItemType, Price and Cost, an
 * unsigned 64-bit ItemGuid, and an embedded ItemDataMsg as field 6. Numeric fields drop out while
 * 0, a null itemInfo is not written, and undeclared fields go to the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_AuctionOpResult")]
  public partial class Msg_LC_AuctionOpResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_AuctionOpResult() {}

    private int _result = default(int);
    /// <summary>
    /// A result of 0 is never written, so on the reading side it cannot be told apart from an
    /// absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private ulong _ItemGuid = default(ulong);
    /// <summary>
    /// Sent as an unsigned varint under tag byte 0x10, so the largest guid takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong ItemGuid
    {
      get { return _ItemGuid; }
      set { _ItemGuid = value; }
    }
    private int _ItemNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemNum
    {
      get { return _ItemNum; }
      set { _ItemNum = value; }
    }
    private int _ItemType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemType
    {
      get { return _ItemType; }
      set { _ItemType = value; }
    }
    private int _Price = default(int);
    /// <summary>
    /// Price and Cost are separate fields, 5 and 7, and nothing in this type keeps them in step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Price
    {
      get { return _Price; }
      set { _Price = value; }
    }
    /// <summary>
    /// Starts null, and a null reference is not written. A reader receiving no field 6 leaves
    /// itemInfo null, so callers must check it.
    /// </summary>
    private ItemDataMsg _itemInfo = null;
    /// <summary>
    /// When set, the embedded message is written length-delimited under tag byte 0x32, and its
    /// length prefix counts only its own bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemDataMsg itemInfo
    {
      get { return _itemInfo; }
      set { _itemInfo = value; }
    }
    private int _Cost = default(int);
    /// <summary>
    /// Uses tag byte 0x38, so a Cost of 50 writes 38 32 and a Cost of 0 writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Cost
    {
      get { return _Cost; }
      set { _Cost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
