/*
 * Carries a single result code as a protobuf-net message. Any fields the class does not know are
 * kept in an extension object that is created on demand, so they survive a read followed by a
 * write.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SignUpCorpsBattleResult")]
  public partial class Msg_LC_SignUpCorpsBattleResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SignUpCorpsBattleResult() {}

    private int _ResultCode = default(int);
    /// <summary>
    /// The result code is written as a varint under tag 1. A value of 0 equals the declared default
    /// and is left off the wire, so a reader sees 0 both when 0 was sent and when nothing was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ResultCode
    {
      get { return _ResultCode; }
      set { _ResultCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
