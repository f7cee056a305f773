/*
 * Carries a list of ArenaInfoMsg entries as repeated protobuf-net field 1, plus an extension store
 * for undeclared fields.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ArenaQueryRankResult")]
  public partial class Msg_LC_ArenaQueryRankResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ArenaQueryRankResult() {
      // Built in the constructor since RankMsg is get-only. The deserializer adds into it, and an
      // empty list serializes to zero bytes.
      _RankMsg = new global::System.Collections.Generic.List<ArenaInfoMsg>();
    }

    private readonly global::System.Collections.Generic.List<ArenaInfoMsg> _RankMsg;
    [global::ProtoBuf.ProtoMember(1, Name=@"RankMsg")]
    public global::System.Collections.Generic.List<ArenaInfoMsg> RankMsg
    {
      get { return _RankMsg; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
