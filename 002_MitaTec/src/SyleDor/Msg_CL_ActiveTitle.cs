/*
 * Defines a protobuf-net contract whose single integer is on tag 1 and marked required, so it is
 * written even when 0, as 0x08 0x00.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_ActiveTitle")]
  public partial class Msg_CL_ActiveTitle : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ActiveTitle() {}

    private int _m_TitleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_TitleId
    {
      get { return _m_TitleId; }
      set { _m_TitleId = value; }
    }
    /// <summary>
    /// Keeps tags this contract does not declare, so they are written back out when the object is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
