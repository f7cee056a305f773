/*
 * Defines a protobuf-net contract with three required 32-bit integers on tags 1 to 3, so every
 * serialization carries all three even when they are 0.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_InteractivePrize")]
  public partial class Msg_CL_InteractivePrize : global::ProtoBuf.IExtensible
  {
    public Msg_CL_InteractivePrize() {}

    private int _m_ActorId;
    /// <summary>
    /// With each tag required, an all-zero instance still encodes to six bytes: 0x08 0x00 0x10 0x00
    /// 0x18 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ActorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ActorId
    {
      get { return _m_ActorId; }
      set { _m_ActorId = value; }
    }
    private int _m_LinkId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LinkId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LinkId
    {
      get { return _m_LinkId; }
      set { _m_LinkId = value; }
    }
    private int _m_StoryId;
    /// <summary>
    /// The key for tag 3 is 0x18; a value of 200 needs two varint bytes, 0xC8 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_StoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_StoryId
    {
      get { return _m_StoryId; }
      set { _m_StoryId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
