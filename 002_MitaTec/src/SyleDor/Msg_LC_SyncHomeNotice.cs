/*
 * Carries one text field as a protobuf-net message. Unknown fields are kept in a lazily created
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncHomeNotice")]
  public partial class Msg_LC_SyncHomeNotice : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncHomeNotice() {}

    /// <summary>
    /// The text starts as an empty string rather than null. An empty string matches the declared
    /// default and is left off the wire, so it reads back as empty.
    /// </summary>
    private string _m_Content = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_Content
    {
      get { return _m_Content; }
      set { _m_Content = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
