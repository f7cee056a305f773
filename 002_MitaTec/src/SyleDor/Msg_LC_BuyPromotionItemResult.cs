/*
 * Defines a protobuf-net contract of six required 32-bit integers on tags 1 to 6 plus an
 * unknown-tag holder; because every tag is required, output from this class always holds all six
 * values, zeros included.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_BuyPromotionItemResult")]
  public partial class Msg_LC_BuyPromotionItemResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_BuyPromotionItemResult() {}

    private int _m_ResultCode;
    /// <summary>
    /// Each key byte is tag &lt;&lt; 3, here 0x08 through 0x30 for tags 1 to 6, so an all-zero
    /// instance encodes to twelve bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ResultCode
    {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }
    private int _m_TotalBuyedCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TotalBuyedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_TotalBuyedCount
    {
      get { return _m_TotalBuyedCount; }
      set { _m_TotalBuyedCount = value; }
    }
    private int _m_DailyBuyedCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_DailyBuyedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_DailyBuyedCount
    {
      get { return _m_DailyBuyedCount; }
      set { _m_DailyBuyedCount = value; }
    }
    private int _m_Diamonds;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Diamonds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Diamonds
    {
      get { return _m_Diamonds; }
      set { _m_Diamonds = value; }
    }
    private int _m_ItemId;
    /// <summary>
    /// Fields are matched on the wire by tag number, not by name, so renaming this property is
    /// harmless but changing 5 breaks the exchange with any peer still using 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ItemId
    {
      get { return _m_ItemId; }
      set { _m_ItemId = value; }
    }
    private int _m_GoldCash;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_GoldCash
    {
      get { return _m_GoldCash; }
      set { _m_GoldCash = value; }
    }
    /// <summary>
    /// Tags a peer sends beyond 1 to 6 are kept here instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
