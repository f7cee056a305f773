/*
 * Holds one mail identifier in a protobuf-net contract with a single required field, tagged 1.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_DeleteMail")]
  public class Msg_CL_DeleteMail : global::ProtoBuf.IExtensible
  {
    public Msg_CL_DeleteMail() {}
    
    private ulong _m_MailGuid;
    /// <summary>
    /// Tag 1 is the field's identity on the wire. Because the member is required, it is written
    /// even when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_MailGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_MailGuid
    {
      get { return _m_MailGuid; }
      set { _m_MailGuid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
