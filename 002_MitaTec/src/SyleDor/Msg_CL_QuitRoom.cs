/*
 * Carries one boolean flag as a protobuf-net contract under tag 1.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_QuitRoom")]
  public class Msg_CL_QuitRoom : global::ProtoBuf.IExtensible
  {
    public Msg_CL_QuitRoom() {}
    
    private bool _m_IsQuitRoom;
    /// <summary>
    /// The default format sends the bool as a one-byte varint. Because the member is required,
    /// false is written explicitly rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_IsQuitRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_IsQuitRoom
    {
      get { return _m_IsQuitRoom; }
      set { _m_IsQuitRoom = value; }
    }
    /// <summary>
    /// Keeps fields the contract does not declare, so a peer that sends extra tags gets them back
    /// on round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
