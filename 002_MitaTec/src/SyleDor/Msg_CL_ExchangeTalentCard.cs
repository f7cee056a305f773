/*
 * Carries two 64-bit item ids, a slot number and an int result as fields 1 to 4 of a protobuf-net
 * message. The same shape can carry both a request and its answer, since the Result field sits
 * beside the request fields. As in the other contracts, zero values are not written.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_ExchangeTalentCard")]
  public partial class Msg_CL_ExchangeTalentCard : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ExchangeTalentCard() {}

    /// <summary>
    /// ItemGuid and OldItemGuid are independent unsigned varints; a zero in either is omitted, so a
    /// zero OldItemGuid decodes exactly as if none had been sent.
    /// </summary>
    private ulong _ItemGuid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong ItemGuid
    {
      get { return _ItemGuid; }
      set { _ItemGuid = value; }
    }
    private ulong _OldItemGuid = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OldItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong OldItemGuid
    {
      get { return _OldItemGuid; }
      set { _OldItemGuid = value; }
    }
    /// <summary>
    /// Slot zero is not written and reads back as zero, so slot 0 cannot be told apart from an
    /// unset slot.
    /// </summary>
    private int _Slot = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Slot
    {
      get { return _Slot; }
      set { _Slot = value; }
    }
    /// <summary>
    /// Result is a bare int with no enum tied to it here, so any code round-trips; zero is omitted
    /// and decodes as zero.
    /// </summary>
    private int _Result = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
