/*
 * Holds a ulong key and an ordered list of ints as a protobuf-net contract. The list is created in
 * the constructor and filled through its getter during reading.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_LootChangeLootOrder")]
  public partial class Msg_LC_LootChangeLootOrder : global::ProtoBuf.IExtensible
  {
    public Msg_LC_LootChangeLootOrder() {
      _Order = new global::System.Collections.Generic.List<int>();
    }

    private ulong _Key = default(ulong);
    /// <summary>
    /// A key of 0 is omitted from the wire, so an absent key and a zero key read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _Order;
    /// <summary>
    /// Elements keep their list order on the wire, each with its own field-2 tag, so the receiver
    /// sees them in the order they were added.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Order
    {
      get { return _Order; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
