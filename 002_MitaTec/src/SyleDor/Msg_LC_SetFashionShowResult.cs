/*
 * Holds a result code, a fashion part type and a hide flag as a protobuf-net contract. Each field
 * is omitted from the wire when it equals its default of 0 or false.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SetFashionShowResult")]
  public partial class Msg_LC_SetFashionShowResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SetFashionShowResult() {}

    private int _m_Result = default(int);
    /// <summary>
    /// A result of 0 equals the DefaultValue and is not sent. The receiver reads it back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private int _m_FashionPartType = default(int);
    /// <summary>
    /// The part type is a plain int with no range check. Any value, including a negative one,
    /// passes through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_FashionPartType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_FashionPartType
    {
      get { return _m_FashionPartType; }
      set { _m_FashionPartType = value; }
    }
    private bool _m_IsHide = false;
    /// <summary>
    /// Only true is written, as tag 18 followed by 01. An absent flag reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_IsHide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool m_IsHide
    {
      get { return _m_IsHide; }
      set { _m_IsHide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
