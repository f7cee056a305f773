/*
 * Carries two required counters as a protobuf-net contract at tags 1 and 2, and both are written
 * even when zero.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncSignInCount")]
  public class Msg_LC_SyncSignInCount : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncSignInCount() {}
    
    private int _m_SignInCountCurMonth;
    /// <summary>
    /// A signed int in TwosComplement format, so a negative count would be encoded as a ten-byte
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SignInCountCurMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_SignInCountCurMonth
    {
      get { return _m_SignInCountCurMonth; }
      set { _m_SignInCountCurMonth = value; }
    }
    private int _m_RestSignInCountCurDay;
    /// <summary>
    /// Independent of the monthly count. The type enforces no relation between the two, such as one
    /// bounding the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RestSignInCountCurDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RestSignInCountCurDay
    {
      get { return _m_RestSignInCountCurDay; }
      set { _m_RestSignInCountCurDay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
