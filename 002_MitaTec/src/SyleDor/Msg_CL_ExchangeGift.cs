/*
 * Carries a single string code as field 1 of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_ExchangeGift")]
  public partial class Msg_CL_ExchangeGift : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ExchangeGift() {}

    /// <summary>
    /// The code is written as length-prefixed UTF-8; an empty code is omitted and decodes as an
    /// empty string, not null.
    /// </summary>
    private string _m_GiftCode = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_GiftCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_GiftCode
    {
      get { return _m_GiftCode; }
      set { _m_GiftCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
