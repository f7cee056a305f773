/*
 * Carries a list of ChallengeInfoData entries as repeated protobuf-net field 1, with undeclared
 * fields kept in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ArenaQueryHistoryResult")]
  public partial class Msg_LC_ArenaQueryHistoryResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ArenaQueryHistoryResult() {
      // Created here because the property has no setter, and deserialization appends into this
      // list.
      _ChallengeHistory = new global::System.Collections.Generic.List<ChallengeInfoData>();
    }

    private readonly global::System.Collections.Generic.List<ChallengeInfoData> _ChallengeHistory;
    /// <summary>
    /// Each entry is written as its own length-delimited record under tag byte 0x0A, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"ChallengeHistory")]
    public global::System.Collections.Generic.List<ChallengeInfoData> ChallengeHistory
    {
      get { return _ChallengeHistory; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
