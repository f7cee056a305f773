/*
 * Carries five fields as one protobuf-net message: a medal id, a hint flag and three ints named
 * Diamond, GoldCash and Result, under tags 1 to 5. Every field declares its zero value as its
 * default. As a result, only non-zero ints reach the wire, and IsShowHint is written only when it
 * is true. Unknown fields are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncVipMedal")]
  public partial class Msg_LC_SyncVipMedal : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncVipMedal() {}

    private int _VipMedalId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int VipMedalId
    {
      get { return _VipMedalId; }
      set { _VipMedalId = value; }
    }
    private bool _IsShowHint = false;
    /// <summary>
    /// With the default format, a bool encodes as a varint of 0 or 1. False matches the declared
    /// default and is omitted, so an absent tag 2 reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsShowHint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool IsShowHint
    {
      get { return _IsShowHint; }
      set { _IsShowHint = value; }
    }
    private int _Diamond = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Diamond
    {
      get { return _Diamond; }
      set { _Diamond = value; }
    }
    private int _GoldCash = default(int);
    /// <summary>
    /// Diamond and GoldCash are signed ints. A negative amount, such as -1, encodes as ten varint
    /// bytes, while 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GoldCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GoldCash
    {
      get { return _GoldCash; }
      set { _GoldCash = value; }
    }
    private int _Result = default(int);
    /// <summary>
    /// Result sits under tag 5 and follows the same zero-omitted rule, so a reader cannot tell a
    /// sent 0 from a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
