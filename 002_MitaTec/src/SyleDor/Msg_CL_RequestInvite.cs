/*
 * Holds one string, m_InviteCode, as protobuf-net field 1, and keeps undeclared fields in the
 * extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_RequestInvite")]
  public partial class Msg_CL_RequestInvite : global::ProtoBuf.IExtensible
  {
    public Msg_CL_RequestInvite() {}

    private string _m_InviteCode = "";
    /// <summary>
    /// Written as length-prefixed UTF-8 under tag byte 0x0A. An empty code matches the DefaultValue
    /// and is not written, so it reads back as the initializer's "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_InviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_InviteCode
    {
      get { return _m_InviteCode; }
      set { _m_InviteCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
