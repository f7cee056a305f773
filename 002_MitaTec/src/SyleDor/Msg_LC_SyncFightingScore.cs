/*
 * Pairs an unsigned 64-bit id with an int score in one protobuf-net message, under tags 1 and 2.
 * Unknown fields read from the wire are held in an extension object that is created only when
 * needed.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncFightingScore")]
  public partial class Msg_LC_SyncFightingScore : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncFightingScore() {}

    private ulong _Guid = default(ulong);
    /// <summary>
    /// The id is encoded as an unsigned varint. A zero Guid equals the default and is not written
    /// at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong Guid
    {
      get { return _Guid; }
      set { _Guid = value; }
    }
    private int _Score = default(int);
    /// <summary>
    /// The score is a varint under tag 2, and 0 is omitted as the default. A negative score, such
    /// as -1, still encodes in two's complement and takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Score
    {
      get { return _Score; }
      set { _Score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
