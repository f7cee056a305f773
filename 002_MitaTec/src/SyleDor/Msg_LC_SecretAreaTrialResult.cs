/*
 * Returns the state of a trial run as a protobuf-net contract with eleven required scalar fields
 * at tags 1 to 11 and one repeated list of ints at tag 12. Difficulty, the two flags, hp, mp and
 * partner hp share names and types with Msg_CL_SecretAreaTrial and Msg_CL_SecretAreaFightingInfo,
 * but most of their tag numbers differ here. Required scalars are always written, while the list
 * is written only for the elements it holds, so an empty list produces no bytes.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SecretAreaTrialResult")]
  public class Msg_LC_SecretAreaTrialResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SecretAreaTrialResult() {}
    
    private int _m_Difficulty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Difficulty
    {
      get { return _m_Difficulty; }
      set { _m_Difficulty = value; }
    }
    private int _m_Result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private int _m_AlreadyFightNum;
    /// <summary>
    /// m_AlreadyFightNum at tag 3 and m_AlreadyFought at tag 7 are separate ints. The contract
    /// keeps no relation between them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_AlreadyFightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_AlreadyFightNum
    {
      get { return _m_AlreadyFightNum; }
      set { _m_AlreadyFightNum = value; }
    }
    private int _m_Segments;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Segments", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Segments
    {
      get { return _m_Segments; }
      set { _m_Segments = value; }
    }
    private int _m_Hp;
    /// <summary>
    /// Hp and mp use tags 5 and 6 here but 3 and 4 in the fighting-info request, so copying between
    /// the two types must go by property, not by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Hp
    {
      get { return _m_Hp; }
      set { _m_Hp = value; }
    }
    private int _m_Mp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Mp
    {
      get { return _m_Mp; }
      set { _m_Mp = value; }
    }
    private int _m_AlreadyFought;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_AlreadyFought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_AlreadyFought
    {
      get { return _m_AlreadyFought; }
      set { _m_AlreadyFought = value; }
    }
    private bool _m_Sweept;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_Sweept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Sweept
    {
      get { return _m_Sweept; }
      set { _m_Sweept = value; }
    }
    private bool _m_Refresh;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_Refresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Refresh
    {
      get { return _m_Refresh; }
      set { _m_Refresh = value; }
    }
    private int _m_PartnerHp;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"m_PartnerHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_PartnerHp
    {
      get { return _m_PartnerHp; }
      set { _m_PartnerHp = value; }
    }
    private int _m_Prime;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"m_Prime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Prime
    {
      get { return _m_Prime; }
      set { _m_Prime = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter. protobuf-net fills this same instance
    /// when reading, and callers add to it rather than replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _m_CheckNumbers = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// The field is repeated and not packed, so each number is written with its own tag 12 and a
    /// decoder appends every occurrence in order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"m_CheckNumbers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_CheckNumbers
    {
      get { return _m_CheckNumbers; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
