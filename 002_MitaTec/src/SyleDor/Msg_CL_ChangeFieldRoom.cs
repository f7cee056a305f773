/*
 * Defines a protobuf-net contract with two optional integers on tags 1 and 2, both omitted from
 * the output when they are 0.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_ChangeFieldRoom")]
  public partial class Msg_CL_ChangeFieldRoom : global::ProtoBuf.IExtensible
  {
    public Msg_CL_ChangeFieldRoom() {}

    private int _m_SceneId = default(int);
    /// <summary>
    /// Since both tags are optional with default 0, serializing a fresh instance yields zero bytes,
    /// and reading an empty payload gives back both fields as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int m_SceneId
    {
      get { return _m_SceneId; }
      set { _m_SceneId = value; }
    }
    private int _m_RoomId = default(int);
    /// <summary>
    /// m_RoomId = 7 is written as 0x10 0x07, the key being field number 2 shifted left by three.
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
