/*
 * Carries a protobuf-net message with six scalar fields, a repeated list of nested DeleteItemInfo
 * records as field 7, and a signed integer m_StrengthFailCount as field 8. Scalars drop out of the
 * output while they hold 0 or false, so readers see those defaults for absent fields.
 * DeleteItemInfo is a separate contract with its own tag numbers starting at 1, embedded
 * length-delimited in each field 7 entry. The outer and nested types each keep undeclared fields
 * in their own extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_EquipmentStrengthResult")]
  public partial class Msg_LC_EquipmentStrengthResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_EquipmentStrengthResult() {
      // The list exists from construction because m_Items is get-only. Protobuf-net adds each
      // DeleteItemInfo it reads to this list, and an empty list writes no bytes.
      _m_Items = new global::System.Collections.Generic.List<DeleteItemInfo>();
    }

    private int _m_Result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private int _m_ItemID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ItemID
    {
      get { return _m_ItemID; }
      set { _m_ItemID = value; }
    }
    private int _m_NewStrengthLv = default(int);
    /// <summary>
    /// m_NewStrengthLv and m_OldStrengthLv are independent fields 3 and 4, and nothing in this type
    /// ties one value to the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_NewStrengthLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_NewStrengthLv
    {
      get { return _m_NewStrengthLv; }
      set { _m_NewStrengthLv = value; }
    }
    private int _m_OldStrengthLv = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_OldStrengthLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_OldStrengthLv
    {
      get { return _m_OldStrengthLv; }
      set { _m_OldStrengthLv = value; }
    }
    private bool _m_DeductItem = false;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_DeductItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool m_DeductItem
    {
      get { return _m_DeductItem; }
      set { _m_DeductItem = value; }
    }
    private bool _m_IsProtected = false;
    /// <summary>
    /// The two bools use tag bytes 0x28 and 0x30 and appear on the wire only when true, as 28 01 or
    /// 30 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_IsProtected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool m_IsProtected
    {
      get { return _m_IsProtected; }
      set { _m_IsProtected = value; }
    }
    private readonly global::System.Collections.Generic.List<DeleteItemInfo> _m_Items;
    /// <summary>
    /// Not packed, so each DeleteItemInfo becomes its own entry under tag byte 0x3A. For example,
    /// guid 5 with count 2 gives 3A 04 08 05 10 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"m_Items")]
    public global::System.Collections.Generic.List<DeleteItemInfo> m_Items
    {
      get { return _m_Items; }
    }
    private int _m_StrengthFailCount = default(int);
    /// <summary>
    /// Uses tag byte 0x40, so a count of 3 encodes as 40 03 and 0 is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_StrengthFailCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_StrengthFailCount
    {
      get { return _m_StrengthFailCount; }
      set { _m_StrengthFailCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteItemInfo")]
    public partial class DeleteItemInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A nested contract whose tags 1 and 2 are local to it, so they do not clash with the outer
      /// message's fields 1 and 2.
      /// </summary>
      public DeleteItemInfo() {}

      private ulong _m_ItemGuid = default(ulong);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong m_ItemGuid
      {
        get { return _m_ItemGuid; }
        set { _m_ItemGuid = value; }
      }
      private int _m_Num = default(int);
      /// <summary>
      /// Follows the same zero-skip rule, so an entry with count 0 carries only its guid.
      /// </summary>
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
