/*
 * Holds a count and a list of Msg_LC_SyncCorpsInfo records as a protobuf-net contract. Each record
 * is another contract that is written as a submessage under field 2.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_QueryCorpsByName")]
  public partial class Msg_LC_QueryCorpsByName : global::ProtoBuf.IExtensible
  {
    public Msg_LC_QueryCorpsByName() {
      _m_List = new global::System.Collections.Generic.List<Msg_LC_SyncCorpsInfo>();
    }

    private int _m_Count = default(int);
    /// <summary>
    /// m_Count is a separate field, and nothing here keeps it equal to m_List.Count. Readers should
    /// not assume the two match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_Count
    {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    private readonly global::System.Collections.Generic.List<Msg_LC_SyncCorpsInfo> _m_List;
    /// <summary>
    /// The list has no setter, so decoded records are added to the list created in the constructor.
    /// Records keep their send order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_List")]
    public global::System.Collections.Generic.List<Msg_LC_SyncCorpsInfo> m_List
    {
      get { return _m_List; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
