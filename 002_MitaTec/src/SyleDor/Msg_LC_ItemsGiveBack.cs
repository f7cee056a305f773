/*
 * Holds a list of ItemInfo entries, each an id with a number, as a protobuf-net contract. The list
 * is created in the constructor and exposed without a setter, so the serializer adds each incoming
 * entry to it.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ItemsGiveBack")]
  public partial class Msg_LC_ItemsGiveBack : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ItemsGiveBack() {
      // Without this assignment the getter-only list would be null, and the serializer would have
      // no list to add decoded entries to.
      _m_Items = new global::System.Collections.Generic.List<ItemInfo>();
    }

    private readonly global::System.Collections.Generic.List<ItemInfo> _m_Items;
    /// <summary>
    /// Each ItemInfo is written as a separate length-delimited submessage under field 1. An empty
    /// list produces an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"m_Items")]
    public global::System.Collections.Generic.List<ItemInfo> m_Items
    {
      get { return _m_Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemInfo")]
    public partial class ItemInfo : global::ProtoBuf.IExtensible
    {
      public ItemInfo() {}

      private int _m_Id = default(int);
      /// <summary>
      /// m_Id and m_Num are written as plain varints and omitted when 0. An entry with id 5 and
      /// number 2 therefore encodes inside its submessage as 08 05 10 02.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int m_Id
      {
        get { return _m_Id; }
        set { _m_Id = value; }
      }
      private int _m_Num = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int m_Num
      {
        get { return _m_Num; }
        set { _m_Num = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

#pragma warning restore CS1591, CS0612, CS3021
