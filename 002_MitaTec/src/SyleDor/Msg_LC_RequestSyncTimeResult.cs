/*
 * Defines a protobuf-net contract whose only member is a required string on tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestSyncTimeResult")]
  public partial class Msg_LC_RequestSyncTimeResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_RequestSyncTimeResult() {}

    private string _m_DateTime;
    /// <summary>
    /// The value is kept as text with no parsing or validation; on the wire it is key 0x0A, a
    /// varint byte length, then the UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_DateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_DateTime
    {
      get { return _m_DateTime; }
      set { _m_DateTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
