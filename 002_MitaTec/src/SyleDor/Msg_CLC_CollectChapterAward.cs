/*
 * Defines a protobuf-net contract holding four 32-bit integers on tags 1 to 4; tags 1 and 2 are
 * written on every serialization, while tags 3 and 4 are dropped when zero.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CLC_CollectChapterAward")]
  public partial class Msg_CLC_CollectChapterAward : global::ProtoBuf.IExtensible
  {
    public Msg_CLC_CollectChapterAward() {}

    private int _Chapter;
    /// <summary>
    /// IsRequired forces this tag out even at 0; as a varint, Chapter = 3 encodes as the bytes 0x08
    /// 0x03, but any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Chapter
    {
      get { return _Chapter; }
      set { _Chapter = value; }
    }
    private int _OrderId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OrderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OrderId
    {
      get { return _OrderId; }
      set { _OrderId = value; }
    }
    private int _AwardSign = default(int);
    /// <summary>
    /// A zero here is skipped on write, and a reader that finds no tag 3 leaves the initializer's
    /// 0, so absent and zero cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AwardSign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int AwardSign
    {
      get { return _AwardSign; }
      set { _AwardSign = value; }
    }
    private int _Result = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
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
