/*
 * Carries a signed integer OperateResult as field 1 and a list of ItemDataMsg entries, m_BagItems,
 * as repeated field 2 of a protobuf-net message. Unknown fields go to the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_CompoundGem")]
  public partial class Msg_LC_CompoundGem : global::ProtoBuf.IExtensible
  {
    public Msg_LC_CompoundGem() {
      // Created here since m_BagItems has no setter, so it is never null and deserialization
      // appends to it.
      _m_BagItems = new global::System.Collections.Generic.List<ItemDataMsg>();
    }

    private int _OperateResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OperateResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OperateResult
    {
      get { return _OperateResult; }
      set { _OperateResult = value; }
    }
    private readonly global::System.Collections.Generic.List<ItemDataMsg> _m_BagItems;
    /// <summary>
    /// Each entry is written as a separate length-delimited record under tag byte 0x12, in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_BagItems")]
    public global::System.Collections.Generic.List<ItemDataMsg> m_BagItems
    {
      get { return _m_BagItems; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
