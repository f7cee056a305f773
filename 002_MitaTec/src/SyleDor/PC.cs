/*
 * Defines three protobuf-net message contracts. Each is a set of tagged properties over private
 * backing fields plus an extension slot. The serializer reads the ProtoMember tags to write and
 * read them, so the classes hold data and have no behavior of their own. The start-game result
 * carries several optional values and two required ints, while the other two each carry one
 * required number. Tags, not property names or declaration order, decide wire identity, so
 * renumbering a member breaks compatibility with peers built from the old layout.
 */
namespace SyleDor {
  using System;
  using ProtoBuf;

  /// <summary>
  /// Optional members carry a DefaultValue matching their field initializer. protobuf-net leaves
  /// such a member off the wire when it equals that default, and a reader that sees no such tag
  /// keeps the same value. The required members at tags 7 and 8 are written even when zero.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Msg_LC_StartGameResult")]
  public class Msg_LC_StartGameResult : IExtensible
  {
    /// <summary>
    /// Starts as the empty string rather than null, matching the DefaultValue below, so an unset
    /// address is omitted when writing and reads back as "" instead of null.
    /// </summary>
    private string _server_ip = "";
    [ProtoMember(1, IsRequired = false, Name=@"server_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string server_ip
    {
      get { return _server_ip; }
      set { _server_ip = value; }
    }
    private uint _server_port = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"server_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(uint))]
    public uint server_port
    {
      get { return _server_port; }
      set { _server_port = value; }
    }
    private uint _key = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(uint))]
    public uint key
    {
      get { return _key; }
      set { _key = value; }
    }
    private int _camp_id = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }
    private int _scene_type = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"scene_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int scene_type
    {
      get { return _scene_type; }
      set { _scene_type = value; }
    }
    private int _match_key = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"match_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int match_key
    {
      get { return _match_key; }
      set { _match_key = value; }
    }
    private int _result;
    [ProtoMember(7, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _prime;
    [ProtoMember(8, IsRequired = true, Name=@"prime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int prime
    {
      get { return _prime; }
      set { _prime = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare. Extensible creates the store only when
    /// asked with createIfMissing true, so unknown fields from a peer with a newer layout survive a
    /// read and rewrite.
    /// </summary>
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Msg_CL_UpdateFightingScore")]
  public class Msg_CL_UpdateFightingScore : IExtensible
  {
    private int _score;
    [ProtoMember(1, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Msg_CL_RoleEnter")]
  public class Msg_CL_RoleEnter : IExtensible
  {
    /// <summary>
    /// Unsigned, so TwosComplement is a plain varint: 300 takes two bytes, while values at or above
    /// 2^63 need ten, since nine 7-bit groups hold only 63 bits.
    /// </summary>
    private ulong _m_Guid;
    [ProtoMember(1, IsRequired = true, Name=@"m_Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong m_Guid
    {
      get { return _m_Guid; }
      set { _m_Guid = value; }
    }
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
