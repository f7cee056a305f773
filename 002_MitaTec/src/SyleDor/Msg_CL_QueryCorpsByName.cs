/*
 * Holds one string, DimName, as protobuf-net field 1, with undeclared fields kept in the extension
 * store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_QueryCorpsByName")]
  public partial class Msg_CL_QueryCorpsByName : global::ProtoBuf.IExtensible
  {
    public Msg_CL_QueryCorpsByName() {}

    private string _DimName = "";
    /// <summary>
    /// Written as length-prefixed UTF-8 after tag byte 0x0A, so "ab" becomes 0A 02 61 62. An empty
    /// string matches the DefaultValue and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DimName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string DimName
    {
      get { return _DimName; }
      set { _DimName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
