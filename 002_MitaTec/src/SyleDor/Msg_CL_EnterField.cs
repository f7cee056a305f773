/*
 * Defines a protobuf-net contract pairing a required integer on tag 1 with an optional integer on
 * tag 2 that is left off the wire when 0.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_EnterField")]
  public partial class Msg_CL_EnterField : global::ProtoBuf.IExtensible
  {
    public Msg_CL_EnterField() {}

    private int _m_SceneId;
    /// <summary>
    /// Always emitted; m_SceneId = 0 still costs the two bytes 0x08 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_SceneId
    {
      get { return _m_SceneId; }
      set { _m_SceneId = value; }
    }
    private int _m_RoomId = default(int);
    /// <summary>
    /// Unlike tag 1, a 0 here is not written, so the receiver reads 0 whether or not it was set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_RoomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_RoomId
    {
      get { return _m_RoomId; }
      set { _m_RoomId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
