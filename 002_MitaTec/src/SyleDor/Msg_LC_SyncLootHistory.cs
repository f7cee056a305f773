/*
 * Wraps a single repeated field of LootHistoryData entries as a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncLootHistory")]
  public partial class Msg_LC_SyncLootHistory : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncLootHistory() {
      _History = new global::System.Collections.Generic.List<LootHistoryData>();
    }

    /// <summary>
    /// The list is created once in the constructor and never reassigned, so History is never null.
    /// Deserializing adds entries to it, and an empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LootHistoryData> _History;
    [global::ProtoBuf.ProtoMember(1, Name=@"History")]
    public global::System.Collections.Generic.List<LootHistoryData> History
    {
      get { return _History; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
