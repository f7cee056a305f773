/*
 * Holds a list of GemData entries, and each entry holds its own list of ItemDataMsg slots, all as
 * nested protobuf-net messages. Both lists are created in the constructors and exposed without
 * setters. Deserializing therefore fills the existing lists instead of replacing them. Each
 * nesting level keeps its own extension object for unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncGems")]
  public partial class Msg_LC_SyncGems : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncGems() {
      _Gems = new global::System.Collections.Generic.List<GemData>();
    }

    /// <summary>
    /// The field is readonly, so the list instance never changes and Gems is never null. Callers
    /// add and remove entries through the getter. An empty list puts nothing under tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GemData> _Gems;
    [global::ProtoBuf.ProtoMember(1, Name=@"Gems")]
    public global::System.Collections.Generic.List<GemData> Gems
    {
      get { return _Gems; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GemData")]
    public partial class GemData : global::ProtoBuf.IExtensible
    {
      public GemData() {
        _Slots = new global::System.Collections.Generic.List<ItemDataMsg>();
      }

      /// <summary>
      /// The slots follow the same rule as the outer list: the list is never null, it is filled in
      /// place, and each slot becomes one tag-1 entry on the wire.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ItemDataMsg> _Slots;
      [global::ProtoBuf.ProtoMember(1, Name=@"Slots")]
      public global::System.Collections.Generic.List<ItemDataMsg> Slots
      {
        get { return _Slots; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

#pragma warning restore CS1591, CS0612, CS3021
