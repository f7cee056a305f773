/*
 * Holds a single queueing count as a protobuf-net contract. A count of 0 is omitted, leaving an
 * empty message.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_QueueingCountResult")]
  public partial class Msg_LC_QueueingCountResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_QueueingCountResult() {}

    private int _m_QueueingCount = default(int);
    /// <summary>
    /// The count is written as a plain varint. A count of 130, for example, encodes as 08 82 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_QueueingCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_QueueingCount
    {
      get { return _m_QueueingCount; }
      set { _m_QueueingCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
