/*
 * Defines a protobuf-net contract of five required fields on tags 1 to 5, a bool, three 32-bit
 * integers and an unsigned 64-bit integer, all written on every serialization whatever their
 * values.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_LackOfSpace")]
  public partial class Msg_LC_LackOfSpace : global::ProtoBuf.IExtensible
  {
    public Msg_LC_LackOfSpace() {}

    private bool _m_Succeed;
    /// <summary>
    /// Written as varint 1 or 0 under key 0x08; false is not skipped, because the member is
    /// required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Succeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Succeed
    {
      get { return _m_Succeed; }
      set { _m_Succeed = value; }
    }
    private int _m_Type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Type
    {
      get { return _m_Type; }
      set { _m_Type = value; }
    }
    private int _m_ReceiveNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ReceiveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ReceiveNum
    {
      get { return _m_ReceiveNum; }
      set { _m_ReceiveNum = value; }
    }
    private int _m_FreeNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_FreeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_FreeNum
    {
      get { return _m_FreeNum; }
      set { _m_FreeNum = value; }
    }
    private ulong _m_MailGuid;
    /// <summary>
    /// For a ulong, TwosComplement is a plain varint covering the full unsigned range; values at or
    /// above 2^63, such as ulong.MaxValue, need ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_MailGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_MailGuid
    {
      get { return _m_MailGuid; }
      set { _m_MailGuid = value; }
    }
    /// <summary>
    /// Receives tags other than 1 to 5 during a read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
