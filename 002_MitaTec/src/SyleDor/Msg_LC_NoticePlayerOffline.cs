/*
 * Declares a protobuf-net contract with no fields. Its encoded body is empty unless extension data
 * from a peer is present.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_NoticePlayerOffline")]
  public class Msg_LC_NoticePlayerOffline : global::ProtoBuf.IExtensible
  {
    public Msg_LC_NoticePlayerOffline() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
