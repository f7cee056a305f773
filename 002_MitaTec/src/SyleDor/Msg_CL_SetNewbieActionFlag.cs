/*
 * Carries two signed integers, m_Bit and m_Num, as protobuf-net fields 1 and 2, each skipped on
 * write while 0, with undeclared fields kept in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_SetNewbieActionFlag")]
  public partial class Msg_CL_SetNewbieActionFlag : global::ProtoBuf.IExtensible
  {
    public Msg_CL_SetNewbieActionFlag() {}

    private int _m_Bit = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Bit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Bit
    {
      get { return _m_Bit; }
      set { _m_Bit = value; }
    }
    private int _m_Num = default(int);
    /// <summary>
    /// Field 2 uses tag byte 0x10, so m_Bit 3 with m_Num 2 encodes as 08 03 10 02. An m_Num of 0
    /// shrinks that to 08 03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Num
    {
      get { return _m_Num; }
      set { _m_Num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
