/*
 * Defines a protobuf-net contract of three required integers and a required bool on tags 1 to 4,
 * followed by two repeated integer lists on tags 5 and 6 that are created once in the constructor
 * and exposed without setters.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_InteractivePrize")]
  public partial class Msg_LC_InteractivePrize : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The lists must exist before deserialization, because with getter-only members protobuf-net
    /// adds to the instance it finds rather than assigning a new list.
    /// </summary>
    public Msg_LC_InteractivePrize() {
      _m_Ids = new global::System.Collections.Generic.List<int>();
      _m_Nums = new global::System.Collections.Generic.List<int>();
    }

    private int _m_ActorId;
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_StoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_StoryId
    {
      get { return _m_StoryId; }
      set { _m_StoryId = value; }
    }
    private bool _m_IsValid;
    /// <summary>
    /// A required bool is written as a varint 0 or 1, so m_IsValid = false still emits 0x20 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_IsValid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_IsValid
    {
      get { return _m_IsValid; }
      set { _m_IsValid = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _m_Ids;
    /// <summary>
    /// Not packed: each element gets its own 0x28 key, so m_Ids = {3, 9} encodes as 0x28 0x03 0x28
    /// 0x09, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"m_Ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_Ids
    {
      get { return _m_Ids; }
    }

    private readonly global::System.Collections.Generic.List<int> _m_Nums;
    /// <summary>
    /// Encoded under key 0x30 independently of m_Ids, so each list keeps only its own order and
    /// count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"m_Nums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_Nums
    {
      get { return _m_Nums; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
