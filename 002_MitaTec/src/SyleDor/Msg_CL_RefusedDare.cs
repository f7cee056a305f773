/*
 * Holds one string, m_ChallengerNickname, as protobuf-net field 1, with undeclared fields kept in
 * the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_RefusedDare")]
  public partial class Msg_CL_RefusedDare : global::ProtoBuf.IExtensible
  {
    public Msg_CL_RefusedDare() {}

    /// <summary>
    /// The "" initializer means a newly built message, or one read without field 1, yields an empty
    /// string rather than null unless a caller assigns null.
    /// </summary>
    private string _m_ChallengerNickname = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ChallengerNickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_ChallengerNickname
    {
      get { return _m_ChallengerNickname; }
      set { _m_ChallengerNickname = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
