/*
 * Declares a protobuf-net message with no fields: it encodes to zero bytes, so only its type
 * carries meaning, and unknown fields from another peer are kept through the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_ArenaBuyFightCount")]
  public partial class Msg_CL_ArenaBuyFightCount : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ArenaBuyFightCount() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
