/*
 * Defines a protobuf-net contract carrying a single required 64-bit integer on tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_PushDelayData")]
  public partial class Msg_CL_PushDelayData : global::ProtoBuf.IExtensible
  {
    public Msg_CL_PushDelayData() {}

    private long _m_RoundtripTime;
    /// <summary>
    /// TwosComplement on a long is a plain varint: small positive values take one or two bytes, any
    /// negative value takes ten, and the full long range round-trips.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoundtripTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_RoundtripTime
    {
      get { return _m_RoundtripTime; }
      set { _m_RoundtripTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
