/*
 * Carries a list of AuctionInfo entries as repeated field 1, a bool IsLastPage as field 2 and a
 * signed integer PageNo as field 3 of a protobuf-net message. Unknown fields go to the extension
 * store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_AuctionAuction")]
  public partial class Msg_LC_AuctionAuction : global::ProtoBuf.IExtensible
  {
    public Msg_LC_AuctionAuction() {
      // The list is get-only and built here, so auctionInfo is never null and entries read from
      // input are appended to it.
      _auctionInfo = new global::System.Collections.Generic.List<AuctionInfo>();
    }

    private readonly global::System.Collections.Generic.List<AuctionInfo> _auctionInfo;
    [global::ProtoBuf.ProtoMember(1, Name=@"auctionInfo")]
    public global::System.Collections.Generic.List<AuctionInfo> auctionInfo
    {
      get { return _auctionInfo; }
    }
    private bool _IsLastPage = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsLastPage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool IsLastPage
    {
      get { return _IsLastPage; }
      set { _IsLastPage = value; }
    }
    private int _PageNo = default(int);
    /// <summary>
    /// PageNo 0 is omitted, so a reader gets 0 whether or not the sender set it. Page 2 with
    /// IsLastPage true adds 10 01 18 02 after the entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PageNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PageNo
    {
      get { return _PageNo; }
      set { _PageNo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
