/*
 * Wraps one exchange identifier as a protobuf-net contract whose only field travels under tag 1.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ExchangeGoods")]
  public class Msg_CL_ExchangeGoods : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ExchangeGoods() {}
    
    private int _m_ExchangeId;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative id takes ten bytes. Because the member
    /// is required, zero is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ExchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ExchangeId
    {
      get { return _m_ExchangeId; }
      set { _m_ExchangeId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
