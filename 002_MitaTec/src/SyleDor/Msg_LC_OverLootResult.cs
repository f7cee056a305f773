/*
 * Holds a domain type, a booty amount, looter and defender entity records, a success flag and an
 * end-time string as a protobuf-net contract. The two entity records are nested contracts written
 * as length-delimited submessages. The scalar fields are omitted when they hold their defaults.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_OverLootResult")]
  public partial class Msg_LC_OverLootResult : global::ProtoBuf.IExtensible
  {
    public Msg_LC_OverLootResult() {}

    private int _DomainType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DomainType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DomainType
    {
      get { return _DomainType; }
      set { _DomainType = value; }
    }
    private int _Booty = default(int);
    /// <summary>
    /// Booty is a plain int written as a varint. An amount of 0 is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Booty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Booty
    {
      get { return _Booty; }
      set { _Booty = value; }
    }
    private LootEntityData _Looter = null;
    /// <summary>
    /// Looter starts null and carries no DefaultValue. A null is left off the wire, and an absent
    /// field reads back as null, so handlers must check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Looter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LootEntityData Looter
    {
      get { return _Looter; }
      set { _Looter = value; }
    }
    private LootEntityData _Defender = null;
    /// <summary>
    /// Defender follows the same rule as Looter, so either one may be null independently of the
    /// other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Defender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LootEntityData Defender
    {
      get { return _Defender; }
      set { _Defender = value; }
    }
    private bool _IsLootSuccess = false;
    /// <summary>
    /// Only true is written, as tag 28 followed by 01. A missing field reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsLootSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool IsLootSuccess
    {
      get { return _IsLootSuccess; }
      set { _IsLootSuccess = value; }
    }
    private string _EndTime = "";
    /// <summary>
    /// EndTime travels as a string and is not parsed here. Its format is whatever the sender wrote,
    /// and an empty string is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string EndTime
    {
      get { return _EndTime; }
      set { _EndTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
