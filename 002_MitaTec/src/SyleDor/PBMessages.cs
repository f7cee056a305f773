/*
 * Defines protobuf-net message contracts for corps battle status, item use, magic inlay and
 * compounding, item combining, bag syncing and equipment refining; the classes carry state only
 * and hold no game logic. Each class pairs private fields with properties marked by ProtoMember
 * numbers, and only those numbers and data formats decide the wire layout, so both ends must agree
 * on them. Repeated fields are getter-only lists created in the constructor, and the serializer
 * fills them by adding entries as it reads. Nested entry types such as the fight, kill and refine
 * records travel as embedded messages inside their parent. Each class also keeps an extension
 * object, so fields with unknown numbers can be held on read instead of being dropped.
 */
namespace SyleDor {
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;
  #pragma warning disable 1591

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CorpsFightInfo")]
  public partial class Msg_CorpsFightInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both lists are created here so the getter-only properties never return null and the
    /// deserializer has a list to append to; a message with no entries writes nothing for fields 1
    /// and 2.
    /// </summary>
    public Msg_CorpsFightInfo() {
      this._WhiteUsers = new System.Collections.Generic.List<string>();
      this._BlackUsers = new System.Collections.Generic.List<string>();
    }

    /// <summary>
    /// Readonly, so callers can add to or clear the list but never swap in another one; the
    /// deserializer appends to this same instance.
    /// </summary>
    private readonly System.Collections.Generic.List<string> _WhiteUsers;
    /// <summary>
    /// Repeated string: each entry is written as its own length-prefixed UTF-8 value under field 1,
    /// and a reader rebuilds the list in the same order, duplicates included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"WhiteUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<string> WhiteUsers {
      get { return _WhiteUsers; }
    }

    /// <summary>
    /// Filled and guarded like the white list above; the two lists are written under different
    /// field numbers (1 and 2), and nothing in this class keeps a name out of both.
    /// </summary>
    private readonly System.Collections.Generic.List<string> _BlackUsers;
    [global::ProtoBuf.ProtoMember(2, Name=@"BlackUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<string> BlackUsers {
      get { return _BlackUsers; }
    }

    private int _Winner;
    /// <summary>
    /// IsRequired makes the serializer write this field even when it is zero, so a reader always
    /// gets an explicit value. TwosComplement is a plain varint: 2 takes one byte, while -1
    /// sign-extends to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Winner {
      get { return _Winner; }
      set { _Winner = value; }
    }
    /// <summary>
    /// Starts null and is only created when protobuf-net asks for it with createIfMissing set, so
    /// messages with no unknown fields carry no extra buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, visible only through IExtensible; it hands the field by
    /// ref to Extensible.GetExtensionObject, which creates and stores the buffer when asked.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CorpsKillInfo")]
  public partial class Msg_CorpsKillInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Nothing to set up here: this class has no list fields, and its two strings stay null until
    /// they are assigned.
    /// </summary>
    public Msg_CorpsKillInfo() {
    }
    

    private string _UserName;
    /// <summary>
    /// Required string field 1, written as a length-prefixed UTF-8 value; this class does not check
    /// the content.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UserName {
      get { return _UserName; }
      set { _UserName = value; }
    }

    private string _CorpsName;
    /// <summary>
    /// Required string under field 2, encoded like UserName above.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CorpsName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CorpsName {
      get { return _CorpsName; }
      set { _CorpsName = value; }
    }

    private int _KillCount;
    /// <summary>
    /// Required varint under field 3; a count of 5 takes a single byte on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"KillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int KillCount {
      get { return _KillCount; }
      set { _KillCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncCorpsBattleInfo")]
  public partial class Msg_LC_SyncCorpsBattleInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Creates the three repeated members up front so that reading can append into them and callers
    /// can fill them without a null check.
    /// </summary>
    public Msg_LC_SyncCorpsBattleInfo() {
      this._FightInfo = new System.Collections.Generic.List<Msg_CorpsFightInfo>();
      this._WhiteKillInfo = new System.Collections.Generic.List<Msg_CorpsKillInfo>();
      this._BlackKillInfo = new System.Collections.Generic.List<Msg_CorpsKillInfo>();
    }

    private int _BattleState;
    /// <summary>
    /// Required int under field 1; this class defines no meanings for its values, so any int
    /// round-trips unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BattleState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BattleState {
      get { return _BattleState; }
      set { _BattleState = value; }
    }

    private int _UserState;
    /// <summary>
    /// Required int under field 2, encoded as a varint like BattleState.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserState {
      get { return _UserState; }
      set { _UserState = value; }
    }

    private bool _IsSignedUp;
    /// <summary>
    /// Required bool, written as a one-byte varint (0 or 1) even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsSignedUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSignedUp {
      get { return _IsSignedUp; }
      set { _IsSignedUp = value; }
    }

    private float _HpPercent;
    /// <summary>
    /// FixedSize makes the float always take exactly four bytes, the IEEE-754 single-precision
    /// bits, whatever its value; 0.75f and 0f cost the same. Nothing here limits its range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"HpPercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float HpPercent {
      get { return _HpPercent; }
      set { _HpPercent = value; }
    }

    private int _Life;
    /// <summary>
    /// Required varint under field 5; negative values would cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Life {
      get { return _Life; }
      set { _Life = value; }
    }

    private int _Camp;
    /// <summary>
    /// Required int under field 6; any value is accepted here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Camp {
      get { return _Camp; }
      set { _Camp = value; }
    }

    private int _BattleResult;
    /// <summary>
    /// Required int under field 7, carried the same way as BattleState.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"BattleResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BattleResult {
      get { return _BattleResult; }
      set { _BattleResult = value; }
    }

    private int _WhiteTotalLife;
    /// <summary>
    /// Required varint under field 8; it is stored as given and is not computed from the kill
    /// lists.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"WhiteTotalLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WhiteTotalLife {
      get { return _WhiteTotalLife; }
      set { _WhiteTotalLife = value; }
    }

    private int _BlackTotalLife;
    /// <summary>
    /// Required varint under field 9, the counterpart of WhiteTotalLife.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"BlackTotalLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BlackTotalLife {
      get { return _BlackTotalLife; }
      set { _BlackTotalLife = value; }
    }

    private readonly System.Collections.Generic.List<Msg_CorpsFightInfo> _FightInfo;
    /// <summary>
    /// Each Msg_CorpsFightInfo is written as a length-delimited embedded message under field 10,
    /// and reading appends the entries in wire order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"FightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Msg_CorpsFightInfo> FightInfo {
      get { return _FightInfo; }
    }

    private readonly System.Collections.Generic.List<Msg_CorpsKillInfo> _WhiteKillInfo;
    /// <summary>
    /// The white and black kill lists share one entry type, so only the field number (11 or 12)
    /// records which list an entry belongs to.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"WhiteKillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Msg_CorpsKillInfo> WhiteKillInfo {
      get { return _WhiteKillInfo; }
    }

    private readonly System.Collections.Generic.List<Msg_CorpsKillInfo> _BlackKillInfo;
    /// <summary>
    /// Mirrors WhiteKillInfo under field 12; the entry type has no side field of its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"BlackKillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Msg_CorpsKillInfo> BlackKillInfo {
      get { return _BlackKillInfo; }
    }

    private long _WaitMatchTime;
    /// <summary>
    /// A 64-bit varint under field 13; small values take one byte, but large or negative ones need
    /// up to ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"WaitMatchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long WaitMatchTime {
      get { return _WaitMatchTime; }
      set { _WaitMatchTime = value; }
    }

    private string _NowTime;
    /// <summary>
    /// Carried as an opaque required string; this class does no parsing or format checking.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"NowTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string NowTime {
      get { return _NowTime; }
      set { _NowTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_ItemUseRequest")]
  public partial class Msg_CL_ItemUseRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Nothing to initialise: the message's single member is a value type and defaults to 0.
    /// </summary>
    public Msg_CL_ItemUseRequest() {
    }
    
    private ulong _m_ItemGuid;
    /// <summary>
    /// A ulong with TwosComplement is written as an unsigned varint of all 64 bits: a value of 1
    /// takes one byte, while values at or above 2^63 take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_ItemGuid {
      get { return _m_ItemGuid; }
      set { _m_ItemGuid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ItemUseResult")]
  public partial class Msg_LC_ItemUseResult : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three lists are created here, so a result with no items still has empty, non-null lists.
    /// </summary>
    public Msg_LC_ItemUseResult() {
      this._m_ItemGuids = new System.Collections.Generic.List<ulong>();
      this._m_nums = new System.Collections.Generic.List<int>();
      this._m_Items = new System.Collections.Generic.List<ItemInfo_UseItem>();
    }

    private int _m_ResultCode;
    /// <summary>
    /// Required int under field 1; no result codes are defined in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ResultCode {
      get { return _m_ResultCode; }
      set { _m_ResultCode = value; }
    }

    private readonly System.Collections.Generic.List<ulong> _m_ItemGuids;
    /// <summary>
    /// Repeated ulong with no IsPacked flag, so each GUID is written with its own tag under field 2
    /// rather than as one packed block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_ItemGuids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<ulong> m_ItemGuids {
      get { return _m_ItemGuids; }
    }

    private readonly System.Collections.Generic.List<int> _m_nums;
    /// <summary>
    /// A separate list under field 3; nothing in this class keeps its length equal to m_ItemGuids,
    /// so any pairing by index rests with the code that fills them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_nums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> m_nums {
      get { return _m_nums; }
    }

    private readonly System.Collections.Generic.List<ItemInfo_UseItem> _m_Items;
    /// <summary>
    /// Entries of ItemInfo_UseItem go under field 4 in list order; like the lists above, it is
    /// append-only through the getter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"m_Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ItemInfo_UseItem> m_Items {
      get { return _m_Items; }
    }

    private int _m_arg;
    /// <summary>
    /// Required int under field 5, written even when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_arg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_arg {
      get { return _m_arg; }
      set { _m_arg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncMagics")]
  public partial class Msg_LC_SyncMagics : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Creates the Magics list so an empty sync still has a non-null list to read from or add to.
    /// </summary>
    public Msg_LC_SyncMagics() {
      this._Magics = new System.Collections.Generic.List<ItemDataMsg>();
    }

    private readonly System.Collections.Generic.List<ItemDataMsg> _Magics;
    /// <summary>
    /// Each ItemDataMsg is written as an embedded message under field 1; an empty list writes
    /// nothing, so a reader gets an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Magics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ItemDataMsg> Magics {
      get { return _Magics; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_InlayMagic")]
  public partial class Msg_CL_InlayMagic : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No setup needed; both fields are value types that default to zero.
    /// </summary>
    public Msg_CL_InlayMagic() {
    }
    
    private int _EquipPos;
    /// <summary>
    /// Required int under field 1; no range is checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EquipPos {
      get { return _EquipPos; }
      set { _EquipPos = value; }
    }

    private ulong _ItemGuid;
    /// <summary>
    /// Required unsigned varint under field 2, encoded like the other GUID fields in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemGuid {
      get { return _ItemGuid; }
      set { _ItemGuid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_InlayMagic")]
  public partial class Msg_LC_InlayMagic : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No setup needed; all three members are value types.
    /// </summary>
    public Msg_LC_InlayMagic() {
    }
    
    private int _OperateResult;
    /// <summary>
    /// Required int under field 1; the class gives no meaning to particular values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OperateResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OperateResult {
      get { return _OperateResult; }
      set { _OperateResult = value; }
    }

    private int _EquipPos;
    /// <summary>
    /// Same field name as in Msg_CL_InlayMagic, but here it is field 2; numbers are counted per
    /// message and only they matter on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EquipPos {
      get { return _EquipPos; }
      set { _EquipPos = value; }
    }

    private ulong _MagicGuid;
    /// <summary>
    /// Required unsigned 64-bit varint under field 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MagicGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong MagicGuid {
      get { return _MagicGuid; }
      set { _MagicGuid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_CompoundMagic")]
  public partial class Msg_CL_CompoundMagic : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No setup needed; both GUIDs default to 0.
    /// </summary>
    public Msg_CL_CompoundMagic() {
    }
    
    private ulong _MagicFirst;
    /// <summary>
    /// Required ulong under field 1; nothing here checks that it differs from MagicSecond.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MagicFirst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong MagicFirst {
      get { return _MagicFirst; }
      set { _MagicFirst = value; }
    }

    private ulong _MagicSecond;
    /// <summary>
    /// Required ulong under field 2, written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MagicSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong MagicSecond {
      get { return _MagicSecond; }
      set { _MagicSecond = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_CompoundMagic")]
  public partial class Msg_LC_CompoundMagic : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Creates m_BagItems so the response can be filled or read without a null check.
    /// </summary>
    public Msg_LC_CompoundMagic() {
      this._m_BagItems = new System.Collections.Generic.List<ItemDataMsg>();
    }

    private int _OperateResult;
    /// <summary>
    /// Required int under field 1, written as a varint even when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OperateResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OperateResult {
      get { return _OperateResult; }
      set { _OperateResult = value; }
    }

    private int _CompMagicId;
    /// <summary>
    /// Required int under field 2; an int here, not a ulong like the GUID fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CompMagicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CompMagicId {
      get { return _CompMagicId; }
      set { _CompMagicId = value; }
    }

    private readonly System.Collections.Generic.List<ItemDataMsg> _m_BagItems;
    /// <summary>
    /// Each ItemDataMsg goes as an embedded message under field 3, and reading appends them in
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_BagItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ItemDataMsg> m_BagItems {
      get { return _m_BagItems; }
    }

    private int _Money;
    /// <summary>
    /// Required int under field 4; a negative value would cost ten bytes as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Money {
      get { return _Money; }
      set { _Money = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ItemCombine")]
  public partial class Msg_LC_ItemCombine : global::ProtoBuf.IExtensible {
    public Msg_LC_ItemCombine() {
      // Creates the GUID list so an empty combine message still has a non-null list.
      this._ItemGuidList = new System.Collections.Generic.List<ulong>();
    }

    private readonly System.Collections.Generic.List<ulong> _ItemGuidList;
    /// <summary>
    /// Repeated unsigned varints under field 1, one tag per GUID since packing is not enabled.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"ItemGuidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<ulong> ItemGuidList {
      get { return _ItemGuidList; }
    }

    private int _CombineTime;
    /// <summary>
    /// Uses field number 3 while no member of this class uses 2, so a peer must read it as 3;
    /// renumbering it would make older readers treat the value as an unknown field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"CombineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CombineTime {
      get { return _CombineTime; }
      set { _CombineTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_ItemCombineResult")]
  public partial class Msg_LC_ItemCombineResult : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Creates the Items list so a result with no returned items still has a non-null list.
    /// </summary>
    public Msg_LC_ItemCombineResult() {
      this._Items = new System.Collections.Generic.List<ItemDataMsg>();
    }

    private int _ResultCode;
    /// <summary>
    /// Required int under field 1; always written, zero included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ResultCode {
      get { return _ResultCode; }
      set { _ResultCode = value; }
    }

    private readonly System.Collections.Generic.List<ItemDataMsg> _Items;
    /// <summary>
    /// Each ItemDataMsg goes as an embedded message under field 2, read back in the same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ItemDataMsg> Items {
      get { return _Items; }
    }

    private ulong _ItemGuid;
    /// <summary>
    /// Optional with a default of 0: the serializer skips the field when the value is 0, and a
    /// reader that finds no field leaves 0, so an absent value and a zero value look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ItemGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong ItemGuid {
      get { return _ItemGuid; }
      set { _ItemGuid = value; }
    }

    private int _ItemNum;
    /// <summary>
    /// Optional with default 0, like ItemGuid: an ItemNum of 0 costs no bytes, and a missing field
    /// reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemNum {
      get { return _ItemNum; }
      set { _ItemNum = value; }
    }

    private int _Money;
    /// <summary>
    /// Optional with default 0 like the two fields above; unlike Money in Msg_LC_CompoundMagic it
    /// is not required, so zero is never written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Money {
      get { return _Money; }
      set { _Money = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncBag")]
  public partial class Msg_LC_SyncBag : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Creates m_BagItems so the sync message is never read with a null list.
    /// </summary>
    public Msg_LC_SyncBag() {
      this._m_BagItems = new System.Collections.Generic.List<ItemDataMsg>();
    }

    private readonly System.Collections.Generic.List<ItemDataMsg> _m_BagItems;
    /// <summary>
    /// This message's only member sits at field number 3, not 1, so the peer's schema must use 3
    /// too or the items end up as unknown fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_BagItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ItemDataMsg> m_BagItems {
      get { return _m_BagItems; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefineDataMsg")]
  public partial class RefineDataMsg : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No setup needed; both members are ints.
    /// </summary>
    public RefineDataMsg() {
    }
    
    private int _Level;
    /// <summary>
    /// Required varint under field 1; no bounds are checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get { return _Level; }
      set { _Level = value; }
    }

    private int _Exp;
    /// <summary>
    /// Required varint under field 2; it is kept apart from Level, and this class does not relate
    /// the two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_RefineEquip")]
  public partial class Msg_CL_RefineEquip : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No setup needed; its one member is an int.
    /// </summary>
    public Msg_CL_RefineEquip() {
    }
    
    private int _EquipPos;
    /// <summary>
    /// Required int under field 1, written even when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EquipPos {
      get { return _EquipPos; }
      set { _EquipPos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_RefineEquip")]
  public partial class Msg_LC_RefineEquip : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Creates both lists so the response can be filled or read without null checks.
    /// </summary>
    public Msg_LC_RefineEquip() {
      this._Refine = new System.Collections.Generic.List<RefineDataMsg>();
      this._Items = new System.Collections.Generic.List<ItemDataMsg>();
    }

    private int _ResultCode;
    /// <summary>
    /// Required int under field 1; no codes are defined in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ResultCode {
      get { return _ResultCode; }
      set { _ResultCode = value; }
    }

    private int _EquipPos;
    /// <summary>
    /// Required int under field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EquipPos {
      get { return _EquipPos; }
      set { _EquipPos = value; }
    }

    private readonly System.Collections.Generic.List<RefineDataMsg> _Refine;
    /// <summary>
    /// RefineDataMsg entries under field 3; nothing here ties their count or order to the Items
    /// list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"Refine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<RefineDataMsg> Refine {
      get { return _Refine; }
    }

    private readonly System.Collections.Generic.List<ItemDataMsg> _Items;
    /// <summary>
    /// ItemDataMsg entries under field 4, read back in wire order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ItemDataMsg> Items {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncRefineInfo")]
  public partial class Msg_LC_SyncRefineInfo : global::ProtoBuf.IExtensible {
    public Msg_LC_SyncRefineInfo() {
      // Creates the Refine list so a sync carrying no entries still gives readers an empty list.
      this._Refine = new System.Collections.Generic.List<RefineDataMsg>();
    }

    private readonly System.Collections.Generic.List<RefineDataMsg> _Refine;
    /// <summary>
    /// Each RefineDataMsg is an embedded message under field 1, using the same entry type as the
    /// Refine list in Msg_LC_RefineEquip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Refine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<RefineDataMsg> Refine {
      get { return _Refine; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The same lazy extension buffer used by every class here, reached only through IExtensible.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }



  #pragma warning restore 1591
}
