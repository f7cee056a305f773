/*
 * Packs a player's profile into one protobuf-net contract. It holds required scalars, five
 * repeated lists of records and three required nested messages. Nested members and list elements
 * are written as length-prefixed sub-messages, so their own contracts decide their contents. Lists
 * are read-only properties that protobuf-net fills in place, and an empty list writes nothing.
 */
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncPlayerDetail")]
  public class Msg_LC_SyncPlayerDetail : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncPlayerDetail() {}
    
    private string _m_Nick;
    /// <summary>
    /// Sent as a length-prefixed UTF-8 string under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_Nick
    {
      get { return _m_Nick; }
      set { _m_Nick = value; }
    }
    private int _m_Level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Level
    {
      get { return _m_Level; }
      set { _m_Level = value; }
    }
    private int _m_Score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Score
    {
      get { return _m_Score; }
      set { _m_Score = value; }
    }

    private int _m_CorpsId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_CorpsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_CorpsId
    {
      get { return _m_CorpsId; }
      set { _m_CorpsId = value; }
    }
    private int _m_VipLv;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_VipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_VipLv
    {
      get { return _m_VipLv; }
      set { _m_VipLv = value; }
    }
    /// <summary>
    /// Each element is written under tag 6 in list order and decoding appends, so the order of the
    /// elements survives a round trip.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemDataMsg> _EquipInfo = new global::System.Collections.Generic.List<ItemDataMsg>();
    [global::ProtoBuf.ProtoMember(6, Name=@"EquipInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemDataMsg> EquipInfo
    {
      get { return _EquipInfo; }
    }
  
    /// <summary>
    /// Created with the object and never replaced. Clear it or add to it rather than assigning a
    /// new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PartnerDataMsg> _Partners = new global::System.Collections.Generic.List<PartnerDataMsg>();
    [global::ProtoBuf.ProtoMember(7, Name=@"Partners", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PartnerDataMsg> Partners
    {
      get { return _Partners; }
    }
  
    private readonly global::System.Collections.Generic.List<TalentDataMsg> _Talents = new global::System.Collections.Generic.List<TalentDataMsg>();
    [global::ProtoBuf.ProtoMember(8, Name=@"Talents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TalentDataMsg> Talents
    {
      get { return _Talents; }
    }

    private int _m_HeroId;
    /// <summary>
    /// This scalar sits between list tags 8 and 10. Only the numbers matter on the wire, not how
    /// fields are grouped by kind.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_HeroId
    {
      get { return _m_HeroId; }
      set { _m_HeroId = value; }
    }
    private readonly global::System.Collections.Generic.List<FashionMsg> _FashonInfo = new global::System.Collections.Generic.List<FashionMsg>();
    /// <summary>
    /// The Name string only affects schema output. Tag 10 is what goes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"FashonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FashionMsg> FashonInfo
    {
      get { return _FashonInfo; }
    }
  
    private FashionHideMsg _FashionHide;
    /// <summary>
    /// A nested message required at tag 11. Its fields are encoded by its own contract inside a
    /// length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"FashionHide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public FashionHideMsg FashionHide
    {
      get { return _FashionHide; }
      set { _FashionHide = value; }
    }
    private int _m_PartnerScore;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"m_PartnerScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_PartnerScore
    {
      get { return _m_PartnerScore; }
      set { _m_PartnerScore = value; }
    }
    private int _m_VipMedalId;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"m_VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_VipMedalId
    {
      get { return _m_VipMedalId; }
      set { _m_VipMedalId = value; }
    }
    private Msg_LC_SyncGems _m_Gems;
    /// <summary>
    /// Nests Msg_LC_SyncGems at tag 14, so any change to that contract also changes this message's
    /// payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"m_Gems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Msg_LC_SyncGems m_Gems
    {
      get { return _m_Gems; }
      set { _m_Gems = value; }
    }
    private Msg_LC_SyncMagics _m_Magics;
    /// <summary>
    /// Likewise nests Msg_LC_SyncMagics at tag 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"m_Magics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Msg_LC_SyncMagics m_Magics
    {
      get { return _m_Magics; }
      set { _m_Magics = value; }
    }
    private readonly global::System.Collections.Generic.List<RefineDataMsg> _Refines = new global::System.Collections.Generic.List<RefineDataMsg>();
    /// <summary>
    /// Tag 16 is the highest declared. New fields need numbers above it or unused gaps, and must
    /// never reuse an existing number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name=@"Refines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RefineDataMsg> Refines
    {
      get { return _Refines; }
    }
  
    /// <summary>
    /// Unknown tags from a peer with a newer contract are held here and written out again when this
    /// object is serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
