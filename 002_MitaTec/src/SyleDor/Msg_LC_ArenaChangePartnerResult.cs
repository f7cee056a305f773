/*
 * Carries a signed integer Result as field 1 and a list of signed integers, Partners, as repeated
 * field 2 of a protobuf-net message. Undeclared fields go to the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ArenaChangePartnerResult")]
  public partial class Msg_LC_ArenaChangePartnerResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ArenaChangePartnerResult() {
      // The list exists from construction and has no setter, so Partners is never null and
      // protobuf-net adds elements it reads to this same instance.
      _Partners = new global::System.Collections.Generic.List<int>();
    }

    private int _Result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _Partners;
    /// <summary>
    /// Not packed, so each element gets its own tag and [7, 9] writes 10 07 10 09. An empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Partners", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Partners
    {
      get { return _Partners; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
