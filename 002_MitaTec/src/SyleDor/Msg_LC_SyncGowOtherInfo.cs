/*
 * Defines a protobuf-net contract of two required 32-bit integers on tags 1 and 2, both written on
 * every serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncGowOtherInfo")]
  public partial class Msg_LC_SyncGowOtherInfo : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncGowOtherInfo() {}

    private int _m_WinNum;
    /// <summary>
    /// Zero values are still sent: {m_WinNum = 0, m_LoseNum = 4} encodes as 0x08 0x00 0x10 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_WinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_WinNum
    {
      get { return _m_WinNum; }
      set { _m_WinNum = value; }
    }
    private int _m_LoseNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LoseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LoseNum
    {
      get { return _m_LoseNum; }
      set { _m_LoseNum = value; }
    }
    /// <summary>
    /// Collects tags other than 1 and 2 so that re-serializing passes them on unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
