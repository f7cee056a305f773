/*
 * Defines a protobuf-net contract carrying one required 32-bit integer on tag 1, written as a
 * varint on every serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_BuyPromotionItem")]
  public partial class Msg_CL_BuyPromotionItem : global::ProtoBuf.IExtensible
  {
    public Msg_CL_BuyPromotionItem() {}

    private int _m_ItemId;
    /// <summary>
    /// TwosComplement means a plain varint: 42 costs one byte after the 0x08 key, while -1
    /// sign-extends to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ItemId
    {
      get { return _m_ItemId; }
      set { _m_ItemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
