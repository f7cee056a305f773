/*
 * Defines a protobuf-net contract whose only member is a repeated list of nested DareData messages
 * on tag 1, each a pair of required integers; reading appends one DareData per tag-1 record.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_SyncCorpsDareCount")]
  public partial class Msg_LC_SyncCorpsDareCount : global::ProtoBuf.IExtensible
  {
    public Msg_LC_SyncCorpsDareCount() {
      // Created up front because Data has no setter; protobuf-net can only add to this list, never
      // replace it.
      _Data = new global::System.Collections.Generic.List<DareData>();
    }

    private readonly global::System.Collections.Generic.List<DareData> _Data;
    /// <summary>
    /// No DataFormat is given, so each element is written as a length-delimited submessage: key
    /// 0x0A, its byte length, then its own fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Data")]
    public global::System.Collections.Generic.List<DareData> Data
    {
      get { return _Data; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DareData")]
    public partial class DareData : global::ProtoBuf.IExtensible
    {
      public DareData() {}

      private int _CharpterId;
      /// <summary>
      /// With both tags required, DareData{CharpterId = 2, CurDareCount = 5} is the four bytes 0x08
      /// 0x02 0x10 0x05, so the outer record is 0x0A 0x04 followed by them.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CharpterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int CharpterId
      {
        get { return _CharpterId; }
        set { _CharpterId = value; }
      }
      private int _CurDareCount;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurDareCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int CurDareCount
      {
        get { return _CurDareCount; }
        set { _CurDareCount = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
  }

}

#pragma warning restore CS1591, CS0612, CS3021
