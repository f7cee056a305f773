/*
 * Pairs a force-quit flag with an optional nested Msg_LC_MpvpBattleResult in one protobuf-net
 * message. Both fields are optional: a false flag and a null result are not written and decode as
 * false and null.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CLC_RequestMpvpBattleResult")]
  public partial class Msg_CLC_RequestMpvpBattleResult : global::ProtoBuf.IExtensible
  {
    public Msg_CLC_RequestMpvpBattleResult() {}

    private bool _IsForceQuit = false;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"IsForceQuit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool IsForceQuit
    {
      get { return _IsForceQuit; }
      set { _IsForceQuit = value; }
    }
    /// <summary>
    /// The nested result is written as a length-prefixed sub-message only when non-null, so a
    /// forced quit can carry no result at all.
    /// </summary>
    private Msg_LC_MpvpBattleResult _BattleResult = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BattleResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Msg_LC_MpvpBattleResult BattleResult
    {
      get { return _BattleResult; }
      set { _BattleResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
