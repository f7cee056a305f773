/*
 * Holds one signed integer, m_Bit, as protobuf-net field 1, plus an extension store for fields it
 * does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_RecordNewbieFlag")]
  public partial class Msg_CL_RecordNewbieFlag : global::ProtoBuf.IExtensible
  {
    public Msg_CL_RecordNewbieFlag() {}

    private int _m_Bit = default(int);
    /// <summary>
    /// Sent as a varint under tag 0x08, so m_Bit 5 is 08 05. A value of 0 is skipped, and a
    /// negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Bit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Bit
    {
      get { return _m_Bit; }
      set { _m_Bit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
