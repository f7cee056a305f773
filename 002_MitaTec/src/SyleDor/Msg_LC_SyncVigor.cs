/*
 * Carries one vigor value as a protobuf-net contract with a single required int at tag 1.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncVigor")]
  public class Msg_LC_SyncVigor : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncVigor() {}
    
    private int _m_Vigor;
    /// <summary>
    /// Always written, so a receiver sees an explicit 0 rather than a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Vigor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Vigor
    {
      get { return _m_Vigor; }
      set { _m_Vigor = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
