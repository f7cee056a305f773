/*
 * Carries a single 64-bit key as field 1 of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_CostVitality")]
  public partial class Msg_CL_CostVitality : global::ProtoBuf.IExtensible
  {
    public Msg_CL_CostVitality() {}

    /// <summary>
    /// Written as an unsigned varint; a zero key is omitted and decodes as zero, so zero cannot
    /// mean anything distinct from unset.
    /// </summary>
    private ulong _m_Key = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong m_Key
    {
      get { return _m_Key; }
      set { _m_Key = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
