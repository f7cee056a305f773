/*
 * Holds a result code and a vitality value as two optional varint fields of a protobuf-net
 * contract. Both default to 0 and are omitted at that value.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_LootCostVitality")]
  public partial class Msg_LC_LootCostVitality : global::ProtoBuf.IExtensible
  {
    public Msg_LC_LootCostVitality() {}

    private int _m_Result = default(int);
    /// <summary>
    /// A result of 0 is indistinguishable from an absent field. A message carrying only m_Result 0
    /// encodes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private int _m_Vitality = default(int);
    /// <summary>
    /// Vitality is an int with no bounds here. A negative value still serializes, as a ten-byte
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Vitality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Vitality
    {
      get { return _m_Vitality; }
      set { _m_Vitality = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
