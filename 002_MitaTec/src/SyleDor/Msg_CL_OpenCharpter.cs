/*
 * Holds one signed integer, CharpterId, as protobuf-net field 1, plus an extension store for
 * fields the contract does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CL_OpenCharpter")]
  public partial class Msg_CL_OpenCharpter : global::ProtoBuf.IExtensible
  {
    public Msg_CL_OpenCharpter() {}

    private int _CharpterId = default(int);
    /// <summary>
    /// A negative value is sign-extended to 64 bits and costs ten bytes. A value of 0 equals the
    /// DefaultValue and is left out of the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharpterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CharpterId
    {
      get { return _CharpterId; }
      set { _CharpterId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
