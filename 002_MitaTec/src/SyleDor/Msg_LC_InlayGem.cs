/*
 * Holds an item GUID, an equipment position, a slot position and an operation result as a
 * protobuf-net contract. The same position and slot fields appear in the erase message but under
 * different field numbers, because the GUID takes field 1 here.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_InlayGem")]
  public partial class Msg_LC_InlayGem : global::ProtoBuf.IExtensible
  {
    public Msg_LC_InlayGem() {}

    private ulong _ItemGuid = default(ulong);
    /// <summary>
    /// The ulong is written as an unsigned varint, so 300 encodes as 08 AC 02 and the largest
    /// values need ten bytes. A GUID of 0 equals the DefaultValue and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong ItemGuid
    {
      get { return _ItemGuid; }
      set { _ItemGuid = value; }
    }
    private int _EquipPos = default(int);
    /// <summary>
    /// Field numbers are per message. EquipPos is field 2 here but field 1 in Msg_LC_EraseGem, so
    /// code that writes raw bytes for both must not share a layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"EquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int EquipPos
    {
      get { return _EquipPos; }
      set { _EquipPos = value; }
    }
    private int _SlotPos = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SlotPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int SlotPos
    {
      get { return _SlotPos; }
      set { _SlotPos = value; }
    }
    private int _OperateResult = default(int);
    /// <summary>
    /// As in the other messages, an OperateResult of 0 is not sent and a missing field reads back
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"OperateResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OperateResult
    {
      get { return _OperateResult; }
      set { _OperateResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
