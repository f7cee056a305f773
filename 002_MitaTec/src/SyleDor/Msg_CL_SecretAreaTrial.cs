/*
 * Pairs one required difficulty int with two required flags in a protobuf-net contract tagged 1 to
 * 3. All three are always written, so false and zero arrive as explicit values.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_SecretAreaTrial")]
  public class Msg_CL_SecretAreaTrial : global::ProtoBuf.IExtensible
  {
    public Msg_CL_SecretAreaTrial() {}
    
    private int _m_Difficulty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Difficulty
    {
      get { return _m_Difficulty; }
      set { _m_Difficulty = value; }
    }
    private bool _m_Sweept;
    /// <summary>
    /// The Name string matters only for schema output. Binary encoding identifies this field solely
    /// by tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Sweept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Sweept
    {
      get { return _m_Sweept; }
      set { _m_Sweept = value; }
    }
    private bool _m_Refresh;
    /// <summary>
    /// Tag 3 follows the flag above. Both bools encode as a single varint byte each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Refresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_Refresh
    {
      get { return _m_Refresh; }
      set { _m_Refresh = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
