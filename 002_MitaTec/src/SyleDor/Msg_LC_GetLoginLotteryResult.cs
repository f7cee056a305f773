/*
 * Holds a result code, a reward id and a used-draw count as three optional varint fields of a
 * protobuf-net contract. Any field left at 0 is omitted from the wire and reads back as 0.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_GetLoginLotteryResult")]
  public partial class Msg_LC_GetLoginLotteryResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_GetLoginLotteryResult() {}

    private int _m_ResultCode = default(int);
    /// <summary>
    /// Because 0 is the DefaultValue, a receiver cannot tell a result code of 0 from one that was
    /// never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ResultCode
    {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }
    private int _m_RewardId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_RewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_RewardId
    {
      get { return _m_RewardId; }
      set { _m_RewardId = value; }
    }
    private int _m_UsedLoginDrawLotteryCount = default(int);
    /// <summary>
    /// The count is an ordinary int with no range check here. A negative value would still
    /// serialize, taking ten bytes as a TwosComplement varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_UsedLoginDrawLotteryCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_UsedLoginDrawLotteryCount
    {
      get { return _m_UsedLoginDrawLotteryCount; }
      set { _m_UsedLoginDrawLotteryCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields from a peer are held here and re-emitted on write. The holder is created
    /// lazily when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
