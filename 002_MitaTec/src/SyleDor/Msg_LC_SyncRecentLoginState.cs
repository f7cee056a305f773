/*
 * Carries an unsigned state value and an int day count as protobuf-net varint fields 1 and 2. Each
 * field is dropped from the wire when it is 0. Unknown fields go to the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncRecentLoginState")]
  public partial class Msg_LC_SyncRecentLoginState : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncRecentLoginState() {}

    /// <summary>
    /// This field is unsigned, so it cannot be negative and encodes as a plain varint. For example,
    /// 5 takes one byte and 300 takes two.
    /// </summary>
    private uint _m_RecentLoginState = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_RecentLoginState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint m_RecentLoginState
    {
      get { return _m_RecentLoginState; }
      set { _m_RecentLoginState = value; }
    }
    /// <summary>
    /// This is a signed int, unlike the state field. A negative day count would still round-trip
    /// but would take ten bytes on the wire.
    /// </summary>
    private int _m_SumLoginDayCount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_SumLoginDayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_SumLoginDayCount
    {
      get { return _m_SumLoginDayCount; }
      set { _m_SumLoginDayCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
