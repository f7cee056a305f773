/*
 * Carries a single int part id as field 1 of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_CompoundEquip")]
  public partial class Msg_CL_CompoundEquip : global::ProtoBuf.IExtensible
  {
    public Msg_CL_CompoundEquip() {}

    /// <summary>
    /// Zero is the default and is not written, so a zero part id and a missing one decode alike; a
    /// negative id costs ten bytes as a plain varint.
    /// </summary>
    private int _m_PartId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_PartId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_PartId
    {
      get { return _m_PartId; }
      set { _m_PartId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
