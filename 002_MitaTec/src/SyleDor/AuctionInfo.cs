/*
 * Holds one auction listing as a protobuf-net message: the listing's and the user's 64-bit ids,
 * the user's nickname, an item status with its remaining time, item type and count, an optional
 * nested item record and a price. Each property is backed by a private field and tagged with a
 * field number from 1 to 9. Those numbers, not the property names, identify values on the wire, so
 * renumbering breaks every peer that decodes this contract. A field equal to its declared default
 * is left out of the encoding, and fields a reader does not know are kept through IExtensible.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AuctionInfo")]
  public partial class AuctionInfo : global::ProtoBuf.IExtensible
  {
    public AuctionInfo() {}

    /// <summary>
    /// Field 1 is an unsigned varint: a zero id is not written, and the largest values take ten
    /// bytes.
    /// </summary>
    private ulong _auctionGuid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"auctionGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong auctionGuid
    {
      get { return _auctionGuid; }
      set { _auctionGuid = value; }
    }
    private ulong _userGuid = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong userGuid
    {
      get { return _userGuid; }
      set { _userGuid = value; }
    }
    private string _userNickname = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userNickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userNickname
    {
      get { return _userNickname; }
      set { _userNickname = value; }
    }
    /// <summary>
    /// itemStatus is a plain int on the wire with no enum tied to it here, so any value round-trips
    /// unchecked.
    /// </summary>
    private int _itemStatus = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemStatus
    {
      get { return _itemStatus; }
      set { _itemStatus = value; }
    }
    /// <summary>
    /// A TwosComplement long is a plain varint, not zigzag: a negative time such as -1 costs ten
    /// bytes, while zero is omitted.
    /// </summary>
    private long _statusLeftTime = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"statusLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long statusLeftTime
    {
      get { return _statusLeftTime; }
      set { _statusLeftTime = value; }
    }
    private int _itemType = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemType
    {
      get { return _itemType; }
      set { _itemType = value; }
    }
    private int _itemNum = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemNum
    {
      get { return _itemNum; }
      set { _itemNum = value; }
    }
    /// <summary>
    /// The nested record is null by default and is not written while null, so a listing decoded
    /// without field 8 keeps itemInfo null and readers must check it.
    /// </summary>
    private ItemDataMsg _itemInfo = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemDataMsg itemInfo
    {
      get { return _itemInfo; }
      set { _itemInfo = value; }
    }
    private int _price = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// Stores fields this contract does not declare so they are written back unchanged;
    /// GetExtensionObject allocates the store only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
