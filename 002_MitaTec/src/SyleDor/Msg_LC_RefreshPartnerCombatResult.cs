/*
 * Holds a result code, a list of int partner ids, and gold, diamond and gold-cash amounts as a
 * protobuf-net contract. The partner list is created in the constructor and filled through its
 * getter. The scalar amounts are independent optional varints.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RefreshPartnerCombatResult")]
  public partial class Msg_LC_RefreshPartnerCombatResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_RefreshPartnerCombatResult() {
      // The list must exist before reading, because the serializer can only add to a getter-only
      // list.
      _m_Partners = new global::System.Collections.Generic.List<int>();
    }

    private int _m_ResultCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ResultCode
    {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _m_Partners;
    /// <summary>
    /// Each partner id is written under field 2 with its own tag, in list order. An empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_Partners", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_Partners
    {
      get { return _m_Partners; }
    }
    private int _m_Gold = default(int);
    /// <summary>
    /// Gold, diamond and gold cash are plain ints, and each is omitted when 0. A negative amount
    /// would encode as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Gold
    {
      get { return _m_Gold; }
      set { _m_Gold = value; }
    }
    private int _m_Diamond = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Diamond
    {
      get { return _m_Diamond; }
      set { _m_Diamond = value; }
    }
    private int _m_GoldCash = default(int);
    /// <summary>
    /// Field 5 is separate from gold in field 3. Both travel in the same message with no link
    /// checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_GoldCash
    {
      get { return _m_GoldCash; }
      set { _m_GoldCash = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
