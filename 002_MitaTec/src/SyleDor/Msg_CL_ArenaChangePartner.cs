/*
 * Carries one list of ints as repeated field 1 of a protobuf-net message. The list is created in
 * the constructor and has no setter, so callers fill it in place.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_ArenaChangePartner")]
  public partial class Msg_CL_ArenaChangePartner : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ArenaChangePartner() {
      _Partners = new global::System.Collections.Generic.List<int>();
    }

    /// <summary>
    /// Written unpacked, one tag per element, in list order; duplicates are kept, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Partners;
    [global::ProtoBuf.ProtoMember(1, Name=@"Partners", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
