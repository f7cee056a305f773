/*
 * Holds a gift id, a result code, a name, a description and a list of GiftItemInfo entries, each
 * of which pairs an item id with a count. protobuf-net calls the constructor before reading, so
 * the list starts empty and incoming entries are appended to it. The nested GiftItemInfo is a
 * separate contract that is written as a length-delimited submessage under field 5.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ExchangeGiftResult")]
  public partial class Msg_LC_ExchangeGiftResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ExchangeGiftResult() {
      // Creating the list here means a message with no field 5 reads back as an empty list rather
      // than null, so handlers can add to it without a null check.
      _m_GiftItems = new global::System.Collections.Generic.List<GiftItemInfo>();
    }

    private int _m_GiftId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_GiftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_GiftId
    {
      get { return _m_GiftId; }
      set { _m_GiftId = value; }
    }
    private int _m_Result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private string _m_GiftName = "";
    /// <summary>
    /// The empty string is both the initial value and the DefaultValue. An unset name is therefore
    /// left off the wire and reads back as "" rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_GiftName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_GiftName
    {
      get { return _m_GiftName; }
      set { _m_GiftName = value; }
    }
    private string _m_GiftDesc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_GiftDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_GiftDesc
    {
      get { return _m_GiftDesc; }
      set { _m_GiftDesc = value; }
    }
    private global::System.Collections.Generic.List<GiftItemInfo> _m_GiftItems;
    /// <summary>
    /// There is no DefaultValue here, because an empty list simply writes nothing. Each
    /// GiftItemInfo is written as its own field-5 entry in list order. Unlike the read-only lists
    /// in sibling messages, the setter allows the whole list to be replaced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"m_GiftItems")]
    public global::System.Collections.Generic.List<GiftItemInfo> m_GiftItems
    {
      get { return _m_GiftItems; }
      set { _m_GiftItems = value; }
    }
    /// <summary>
    /// Fields that this contract does not know are kept in the extension object when reading and
    /// are written back out. A message that is read and then re-sent therefore keeps them. The
    /// object is only created when createIfMissing asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GiftItemInfo")]
    public partial class GiftItemInfo : global::ProtoBuf.IExtensible
    {
      public GiftItemInfo() {}

      private int _m_ItemId = default(int);
      /// <summary>
      /// Item id and number are independent varints. A GiftItemInfo with both at 0 is written as an
      /// empty submessage, which still reads back as one list entry.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int m_ItemId
      {
        get { return _m_ItemId; }
        set { _m_ItemId = value; }
      }
      private int _m_ItemNumber = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_ItemNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int m_ItemNumber
      {
        get { return _m_ItemNumber; }
        set { _m_ItemNumber = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

#pragma warning restore CS1591, CS0612, CS3021
