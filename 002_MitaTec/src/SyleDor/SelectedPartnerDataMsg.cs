/*
 * Describes one partner by three ints, m_Id, m_AdditionLevel and m_SkillStage, encoded as
 * protobuf-net varint fields 1 to 3. Unknown fields are kept in the message's own extension
 * object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SelectedPartnerDataMsg")]
  public partial class SelectedPartnerDataMsg : global::ProtoBuf.IExtensible
  {
    public SelectedPartnerDataMsg() {}

    /// <summary>
    /// Each field left at 0 is skipped on the wire. For example, id 12 with addition level 0 and
    /// skill stage 3 writes tags 1 and 3 only.
    /// </summary>
    private int _m_Id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Id
    {
      get { return _m_Id; }
      set { _m_Id = value; }
    }
    private int _m_AdditionLevel = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_AdditionLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_AdditionLevel
    {
      get { return _m_AdditionLevel; }
      set { _m_AdditionLevel = value; }
    }
    private int _m_SkillStage = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_SkillStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_SkillStage
    {
      get { return _m_SkillStage; }
      set { _m_SkillStage = value; }
    }
    /// <summary>
    /// The extension object is created only when protobuf-net asks with createIfMissing set to
    /// true. A message that carries no unknown fields therefore holds no extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
