/*
 * Carries a repeated list of 64-bit signed values as a protobuf-net message. The list is created
 * up front, so it is never null.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncNewbieActionFlag")]
  public partial class Msg_LC_SyncNewbieActionFlag : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncNewbieActionFlag() {
      _m_NewbieActionFlag = new global::System.Collections.Generic.List<long>();
    }

    /// <summary>
    /// Each element is written as a varint. Because the field is readonly, callers edit the list in
    /// place, and deserializing adds to whatever the list already holds. A negative value takes ten
    /// bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _m_NewbieActionFlag;
    [global::ProtoBuf.ProtoMember(1, Name=@"m_NewbieActionFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> m_NewbieActionFlag
    {
      get { return _m_NewbieActionFlag; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
