/*
 * Carries two ints, m_Id and m_CurFreeCount, as protobuf-net varint fields 1 and 2. Unknown fields
 * are kept in a lazily created extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncLotteryInfo")]
  public partial class Msg_LC_SyncLotteryInfo : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncLotteryInfo() {}

    private int _m_Id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Id
    {
      get { return _m_Id; }
      set { _m_Id = value; }
    }
    private int _m_CurFreeCount = default(int);
    /// <summary>
    /// A count of 0 equals the declared default and is not written. A message that sets only m_Id
    /// therefore reads back with m_CurFreeCount at 0, the same as when the count really is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_CurFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_CurFreeCount
    {
      get { return _m_CurFreeCount; }
      set { _m_CurFreeCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
