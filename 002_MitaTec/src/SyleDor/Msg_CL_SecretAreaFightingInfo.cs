/*
 * Groups six required ints and one required bool, tagged 1 through 7, into one protobuf-net
 * contract. Each int is sent as a plain varint and the bool as a single varint byte. Because every
 * member is required, all seven are written even at zero or false, so a reader never sees a field
 * missing. Unknown tags from a peer are kept in the extension slot.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_SecretAreaFightingInfo")]
  public class Msg_CL_SecretAreaFightingInfo : global::ProtoBuf.IExtensible
  {
    public Msg_CL_SecretAreaFightingInfo() {}
    
    private int _m_Difficulty;
    /// <summary>
    /// Tags 1 to 7 fix the wire layout. Reordering the properties is harmless, but renumbering them
    /// breaks peers built on the old numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Difficulty
    {
      get { return _m_Difficulty; }
      set { _m_Difficulty = value; }
    }
    private int _m_Segment;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Segment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Segment
    {
      get { return _m_Segment; }
      set { _m_Segment = value; }
    }
    private int _m_Hp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Hp
    {
      get { return _m_Hp; }
      set { _m_Hp = value; }
    }
    private int _m_Mp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Mp
    {
      get { return _m_Mp; }
      set { _m_Mp = value; }
    }
    private bool _m_Finish;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Finish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Finish
    {
      get { return _m_Finish; }
      set { _m_Finish = value; }
    }
    private int _m_PartnerHp;
    /// <summary>
    /// Under TwosComplement any negative value here costs ten bytes on the wire, the same as for
    /// every other int in this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_PartnerHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_PartnerHp
    {
      get { return _m_PartnerHp; }
      set { _m_PartnerHp = value; }
    }

    private int _m_CheckNumber;
    /// <summary>
    /// Sent as a plain int like the others. Nothing in this type computes or compares it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_CheckNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_CheckNumber
    {
      get { return _m_CheckNumber; }
      set { _m_CheckNumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
