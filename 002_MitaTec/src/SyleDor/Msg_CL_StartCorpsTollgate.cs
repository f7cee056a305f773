/*
 * Carries two signed integers, CarpterId and SceneId, as protobuf-net fields 1 and 2, with
 * undeclared fields kept in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_StartCorpsTollgate")]
  public partial class Msg_CL_StartCorpsTollgate : global::ProtoBuf.IExtensible
  {
    public Msg_CL_StartCorpsTollgate() {}

    private int _CarpterId = default(int);
    /// <summary>
    /// Matched on the wire by tag number 1, not by name, so renaming the property keeps old data
    /// readable while renumbering would not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CarpterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CarpterId
    {
      get { return _CarpterId; }
      set { _CarpterId = value; }
    }
    private int _SceneId = default(int);
    /// <summary>
    /// Uses tag byte 0x10, so CarpterId 1 with SceneId 1001 gives 08 01 10 E9 07. Either value
    /// drops out of the output when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int SceneId
    {
      get { return _SceneId; }
      set { _SceneId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
