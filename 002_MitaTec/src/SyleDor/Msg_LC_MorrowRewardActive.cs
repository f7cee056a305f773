/*
 * Holds an active index and a remaining time as two optional varint fields of a protobuf-net
 * contract. No unit or range is fixed in the class.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_MorrowRewardActive")]
  public partial class Msg_LC_MorrowRewardActive : global::ProtoBuf.IExtensible
  {
    public Msg_LC_MorrowRewardActive() {}

    private int _m_ActiveIndex = default(int);
    /// <summary>
    /// Index 0 equals the DefaultValue, so it is not written, but it reads back as 0 all the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ActiveIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ActiveIndex
    {
      get { return _m_ActiveIndex; }
      set { _m_ActiveIndex = value; }
    }
    private int _m_RemainTime = default(int);
    /// <summary>
    /// A remaining time of 0 is dropped on the wire. A negative value, if one is sent, is encoded
    /// in ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_RemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_RemainTime
    {
      get { return _m_RemainTime; }
      set { _m_RemainTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
