/*
 * Reports the outcome of an exchange as a protobuf-net contract of eight required members at tags
 * 1 to 8: seven ints and one bool. Every member is always written, so a receiver gets explicit
 * zeros rather than missing fields. The request contract carries only an exchange id, and this
 * reply repeats it at tag 1 alongside the result, npc, count and currency fields.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ExchangeGoodsResult")]
  public class Msg_LC_ExchangeGoodsResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ExchangeGoodsResult() {}
    
    private int _m_ExchangeId;
    /// <summary>
    /// Has the same type and format as the exchange id in Msg_CL_ExchangeGoods, so a reply can be
    /// matched to its request by value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ExchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ExchangeId
    {
      get { return _m_ExchangeId; }
      set { _m_ExchangeId = value; }
    }
    private int _m_NpcId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_NpcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_NpcId
    {
      get { return _m_NpcId; }
      set { _m_NpcId = value; }
    }
    private int _m_ExchangeNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ExchangeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ExchangeNum
    {
      get { return _m_ExchangeNum; }
      set { _m_ExchangeNum = value; }
    }

    private int _m_Result;
    /// <summary>
    /// The result code is an opaque int here. Nothing in this type maps it to success or failure.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private bool _m_Refresh;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Refresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Refresh
    {
      get { return _m_Refresh; }
      set { _m_Refresh = value; }
    }
    private int _m_Money;
    /// <summary>
    /// Money, gold and gold cash are separate signed 32-bit fields, so no amount above int.MaxValue
    /// can be carried in any of them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Money
    {
      get { return _m_Money; }
      set { _m_Money = value; }
    }
    private int _m_Gold;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Gold
    {
      get { return _m_Gold; }
      set { _m_Gold = value; }
    }
    private int _m_GoldCash;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_GoldCash
    {
      get { return _m_GoldCash; }
      set { _m_GoldCash = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
