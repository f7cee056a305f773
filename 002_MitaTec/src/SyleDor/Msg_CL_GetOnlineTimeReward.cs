/*
 * Holds one signed 32-bit value, m_Index, as protobuf-net field 1, with undeclared fields kept in
 * the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_GetOnlineTimeReward")]
  public partial class Msg_CL_GetOnlineTimeReward : global::ProtoBuf.IExtensible
  {
    public Msg_CL_GetOnlineTimeReward() {}

    private int _m_Index = default(int);
    /// <summary>
    /// Encoded as a varint, so 300 becomes tag byte 0x08 then 0xAC 0x02. A negative index takes ten
    /// bytes, and 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Index
    {
      get { return _m_Index; }
      set { _m_Index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
