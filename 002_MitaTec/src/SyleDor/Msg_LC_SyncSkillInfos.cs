/*
 * Carries a repeated list of SkillDataInfo entries under tag 1 as a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncSkillInfos")]
  public partial class Msg_LC_SyncSkillInfos : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncSkillInfos() {
      _m_Skills = new global::System.Collections.Generic.List<SkillDataInfo>();
    }

    /// <summary>
    /// The list is built in the constructor and exposed get-only, so m_Skills is never null and is
    /// filled in place when the message is deserialized. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillDataInfo> _m_Skills;
    [global::ProtoBuf.ProtoMember(1, Name=@"m_Skills")]
    public global::System.Collections.Generic.List<SkillDataInfo> m_Skills
    {
      get { return _m_Skills; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
