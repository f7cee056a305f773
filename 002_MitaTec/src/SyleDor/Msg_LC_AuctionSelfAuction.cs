/*
 * Carries a list of AuctionInfo entries as repeated field 1 and a bool IsAuctionOpen as field 2 of
 * a protobuf-net message, with unknown fields in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_AuctionSelfAuction")]
  public partial class Msg_LC_AuctionSelfAuction : global::ProtoBuf.IExtensible
  {
    public Msg_LC_AuctionSelfAuction() {
      // Built here because auctionInfo has no setter, and entries read from input are added to
      // this instance.
      _auctionInfo = new global::System.Collections.Generic.List<AuctionInfo>();
    }

    private readonly global::System.Collections.Generic.List<AuctionInfo> _auctionInfo;
    [global::ProtoBuf.ProtoMember(1, Name=@"auctionInfo")]
    public global::System.Collections.Generic.List<AuctionInfo> auctionInfo
    {
      get { return _auctionInfo; }
    }
    private bool _IsAuctionOpen = false;
    /// <summary>
    /// False equals the DefaultValue and is not sent, so only true appears on the wire, as 10 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsAuctionOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool IsAuctionOpen
    {
      get { return _IsAuctionOpen; }
      set { _IsAuctionOpen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
