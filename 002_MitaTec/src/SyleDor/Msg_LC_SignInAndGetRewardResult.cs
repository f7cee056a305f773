/*
 * Returns a result code and an optional reward id as a protobuf-net contract.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SignInAndGetRewardResult")]
  public class Msg_LC_SignInAndGetRewardResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SignInAndGetRewardResult() {}
    
    private int _m_ResultCode;
    /// <summary>
    /// Required, so the code is written even when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ResultCode
    {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }
    private int _m_RewardId = default(int);
    /// <summary>
    /// Optional with a declared default of 0. protobuf-net skips the field when its value is 0, and
    /// a reader that finds no tag 2 leaves it at 0, so an absent field and a zero look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_RewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_RewardId
    {
      get { return _m_RewardId; }
      set { _m_RewardId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
