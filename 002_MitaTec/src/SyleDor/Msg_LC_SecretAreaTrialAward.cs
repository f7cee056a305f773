/*
 * Holds an award id and a finish flag as a protobuf-net contract with two required fields, tags 1
 * and 2.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SecretAreaTrialAward")]
  public class Msg_LC_SecretAreaTrialAward : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SecretAreaTrialAward() {}
    
    private int _m_AwardId;
    /// <summary>
    /// Written as a plain varint even when zero, because the member is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_AwardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_AwardId
    {
      get { return _m_AwardId; }
      set { _m_AwardId = value; }
    }
    private bool _m_Finish;
    /// <summary>
    /// The bool is sent as a single varint byte. False is written explicitly rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Finish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Finish
    {
      get { return _m_Finish; }
      set { _m_Finish = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
