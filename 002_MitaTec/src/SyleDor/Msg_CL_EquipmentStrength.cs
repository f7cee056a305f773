/*
 * Carries an int item id and a protection flag as fields 1 and 2 of a protobuf-net message. Each
 * is omitted when it holds its default, zero or false.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_EquipmentStrength")]
  public partial class Msg_CL_EquipmentStrength : global::ProtoBuf.IExtensible
  {
    public Msg_CL_EquipmentStrength() {}

    private int _m_ItemID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ItemID
    {
      get { return _m_ItemID; }
      set { _m_ItemID = value; }
    }
    /// <summary>
    /// The flag is a varint 0 or 1 on the wire; false is never written, so a receiver sees an
    /// unprotected request and one lacking the field the same way.
    /// </summary>
    private bool _m_IsProtected = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_IsProtected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool m_IsProtected
    {
      get { return _m_IsProtected; }
      set { _m_IsProtected = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
