/*
 * Defines a protobuf-net contract holding one required string on tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_PromotionShopChanged")]
  public partial class Msg_LC_PromotionShopChanged : global::ProtoBuf.IExtensible
  {
    public Msg_LC_PromotionShopChanged() {}

    private string _m_DateTime;
    /// <summary>
    /// Strings go out length-prefixed as UTF-8: a five-character ASCII value encodes as 0x0A 0x05
    /// then its five bytes. The text is carried as given; nothing in this class parses it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_DateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_DateTime
    {
      get { return _m_DateTime; }
      set { _m_DateTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
