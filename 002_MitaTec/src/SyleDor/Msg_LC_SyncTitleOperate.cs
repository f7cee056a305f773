/*
 * Defines two protobuf-net contracts: TitleInfo, a record of two integers, a string and a bool,
 * all required, and Msg_LC_SyncTitleOperate, which carries two required integers and nests any
 * number of TitleInfo records as a repeated field on tag 3. The outer message's list is created in
 * its constructor and exposed without a setter, so callers add to it rather than assign it.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TitleInfo")]
  public partial class TitleInfo : global::ProtoBuf.IExtensible
  {
    public TitleInfo() {}

    private int _m_TitleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_TitleId
    {
      get { return _m_TitleId; }
      set { _m_TitleId = value; }
    }
    private int _m_State;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_State
    {
      get { return _m_State; }
      set { _m_State = value; }
    }
    private string _m_AquireTime;
    /// <summary>
    /// A string is length-prefixed UTF-8 under key 0x1A; the text is stored as given, with no
    /// parsing here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_AquireTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_AquireTime
    {
      get { return _m_AquireTime; }
      set { _m_AquireTime = value; }
    }
    /// <summary>
    /// The default(bool) initializer does not make this optional: IsRequired still writes false, as
    /// 0x20 0x00.
    /// </summary>
    private bool _m_IsShowHint = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_IsShowHint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_IsShowHint
    {
      get { return _m_IsShowHint; }
      set { _m_IsShowHint = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncTitleOperate")]
  public partial class Msg_LC_SyncTitleOperate : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncTitleOperate() {
      // Needed before any read because m_Titles has no setter and protobuf-net adds decoded items
      // to the existing list.
      _m_Titles = new global::System.Collections.Generic.List<TitleInfo>();
    }

    private int _m_OpTitleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_OpTitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_OpTitleId
    {
      get { return _m_OpTitleId; }
      set { _m_OpTitleId = value; }
    }
    private int _m_OpResult;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_OpResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_OpResult
    {
      get { return _m_OpResult; }
      set { _m_OpResult = value; }
    }
    private readonly global::System.Collections.Generic.List<TitleInfo> _m_Titles;
    /// <summary>
    /// Each TitleInfo element is written under key 0x1A with its own byte length; the list may be
    /// empty, and then tag 3 is absent altogether.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_Titles")]
    public global::System.Collections.Generic.List<TitleInfo> m_Titles
    {
      get { return _m_Titles; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
