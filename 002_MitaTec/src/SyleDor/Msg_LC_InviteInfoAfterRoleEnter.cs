/*
 * Holds an invite code, an invited flag, three counts and a list of int ids as a protobuf-net
 * contract. The constructor creates the list before reading starts, and because the list has no
 * setter, the serializer fills it through the getter by adding elements.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_InviteInfoAfterRoleEnter")]
  public partial class Msg_LC_InviteInfoAfterRoleEnter : global::ProtoBuf.IExtensible
  {
    public Msg_LC_InviteInfoAfterRoleEnter() {
      // The read-only list must exist before deserialization, since protobuf-net can only add to
      // it and cannot assign a new one.
      _m_RewardsHaveRecived = new global::System.Collections.Generic.List<int>();
    }

    private string _m_InviteCode = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_InviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_InviteCode
    {
      get { return _m_InviteCode; }
      set { _m_InviteCode = value; }
    }
    private bool _m_IsInvited = false;
    /// <summary>
    /// false is the DefaultValue, so only true is written. It encodes as tag 10 followed by 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_IsInvited", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool m_IsInvited
    {
      get { return _m_IsInvited; }
      set { _m_IsInvited = value; }
    }
    private int _m_InviteeCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_InviteeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_InviteeCount
    {
      get { return _m_InviteeCount; }
      set { _m_InviteeCount = value; }
    }
    private int _m_OverLv30Count = default(int);
    /// <summary>
    /// The two counts are separate fields and nothing here checks them against m_InviteeCount. A
    /// receiver sees whatever totals the sender put in.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_OverLv30Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_OverLv30Count
    {
      get { return _m_OverLv30Count; }
      set { _m_OverLv30Count = value; }
    }
    private int _m_OverLv50Count = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_OverLv50Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_OverLv50Count
    {
      get { return _m_OverLv50Count; }
      set { _m_OverLv50Count = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _m_RewardsHaveRecived;
    /// <summary>
    /// Each int is written under field 6 with its own tag, in list order. Reading into an instance
    /// that already has entries appends to them rather than replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"m_RewardsHaveRecived", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_RewardsHaveRecived
    {
      get { return _m_RewardsHaveRecived; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
