/*
 * Returns a delete-type code alongside a mail identifier as a protobuf-net contract whose two
 * required fields use tags 1 and 2.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_DeleteMailResult")]
  public class Msg_LC_DeleteMailResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_DeleteMailResult() {}
    
    private int _m_DeleteType;
    /// <summary>
    /// The int code is sent as is. This type gives its values no meaning, so both ends must agree
    /// on them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_DeleteType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_DeleteType
    {
      get { return _m_DeleteType; }
      set { _m_DeleteType = value; }
    }
    private ulong _m_MailGuid;
    /// <summary>
    /// Uses the same ulong type and TwosComplement format as the mail field in Msg_CL_DeleteMail,
    /// so an id passes between the two unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_MailGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
