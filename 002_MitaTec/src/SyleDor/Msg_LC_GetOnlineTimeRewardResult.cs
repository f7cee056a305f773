/*
 * Holds a result code, an online time and an index as three optional varint fields of a
 * protobuf-net contract. Each value is independent, and nothing in the class relates the index to
 * the time.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_GetOnlineTimeRewardResult")]
  public partial class Msg_LC_GetOnlineTimeRewardResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_GetOnlineTimeRewardResult() {}

    private int _m_ResultCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ResultCode
    {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }
    private int _m_OnlineTime = default(int);
    /// <summary>
    /// No unit is fixed here, so sender and receiver must agree on what m_OnlineTime counts. A
    /// value of 0 is omitted and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_OnlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_OnlineTime
    {
      get { return _m_OnlineTime; }
      set { _m_OnlineTime = value; }
    }
    private int _m_Index = default(int);
    /// <summary>
    /// Index 0 equals the DefaultValue and is not sent. The receiver reads it back as 0 either way,
    /// so 0 remains usable as an index.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
