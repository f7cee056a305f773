/*
 * Reports three signed integers, Result, CurFightCount and CurBuyTime, as protobuf-net fields 1 to
 * 3. Each drops out of the output while 0, and undeclared fields sit in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_ArenaBuyFightCountResult")]
  public partial class Msg_LC_ArenaBuyFightCountResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_ArenaBuyFightCountResult() {}

    private int _Result = default(int);
    /// <summary>
    /// A Result of 0 is never sent, so a reader sees 0 both for an explicit 0 and for a missing
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _CurFightCount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CurFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CurFightCount
    {
      get { return _CurFightCount; }
      set { _CurFightCount = value; }
    }
    private int _CurBuyTime = default(int);
    /// <summary>
    /// For example, Result 0, CurFightCount 5 and CurBuyTime 1 encode as 10 05 18 01, with no bytes
    /// at all for Result.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CurBuyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CurBuyTime
    {
      get { return _CurBuyTime; }
      set { _CurBuyTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
