/*
 * Carries one 64-bit guid as a protobuf-net contract with one required field at tag 1.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_SignInAndGetReward")]
  public class Msg_CL_SignInAndGetReward : global::ProtoBuf.IExtensible
  {
    public Msg_CL_SignInAndGetReward() {}
    
    private ulong _m_Guid;
    /// <summary>
    /// A ulong in plain varint form needs up to ten bytes. Because the member is required, a zero
    /// guid is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_Guid
    {
      get { return _m_Guid; }
      set { _m_Guid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
