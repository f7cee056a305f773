/*
 * Carries three int counters, under tags 1 to 3, as a protobuf-net message. Unknown fields are
 * kept in a lazily created extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_UpdateInviteInfo")]
  public partial class Msg_LC_UpdateInviteInfo : global::ProtoBuf.IExtensible
  {
    public Msg_LC_UpdateInviteInfo() {}

    /// <summary>
    /// Each counter is a varint that is omitted when it is 0. For example, counts of 4, 2 and 0
    /// write only tags 1 and 2, and the reader gets 0 for the third.
    /// </summary>
    private int _m_InviteeCount = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_InviteeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_InviteeCount
    {
      get { return _m_InviteeCount; }
      set { _m_InviteeCount = value; }
    }
    private int _m_OverLv30Count = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_OverLv30Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_OverLv30Count
    {
      get { return _m_OverLv30Count; }
      set { _m_OverLv30Count = value; }
    }
    private int _m_OverLv50Count = default(int);
    /// <summary>
    /// The three counters are independent fields. Nothing here checks that m_OverLv50Count stays
    /// within m_OverLv30Count or within m_InviteeCount.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_OverLv50Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_OverLv50Count
    {
      get { return _m_OverLv50Count; }
      set { _m_OverLv50Count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
