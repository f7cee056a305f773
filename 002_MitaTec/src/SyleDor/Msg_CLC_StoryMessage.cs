/*
 * Carries a string message id and an ordered list of arguments as a protobuf-net message; each
 * argument is a nested MessageArg with an int type code and a string value. The argument list is
 * created in the constructor, has no setter and is filled in place both by callers and by the
 * decoder. The nested class is its own contract, with field numbers counted separately from the
 * outer message.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SyleDor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_CLC_StoryMessage")]
  public partial class Msg_CLC_StoryMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list must exist before decoding, since the getter-only property gives protobuf-net
    /// nothing to assign and decoded arguments are appended to it.
    /// </summary>
    public Msg_CLC_StoryMessage() {
      _m_Args = new global::System.Collections.Generic.List<MessageArg>();
    }

    private string _m_MsgId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_MsgId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_MsgId
    {
      get { return _m_MsgId; }
      set { _m_MsgId = value; }
    }
    private readonly global::System.Collections.Generic.List<MessageArg> _m_Args;
    /// <summary>
    /// Each MessageArg is written as its own length-prefixed entry under tag 2, keeping list order;
    /// an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_Args")]
    public global::System.Collections.Generic.List<MessageArg> m_Args
    {
      get { return _m_Args; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MessageArg")]
    public partial class MessageArg : global::ProtoBuf.IExtensible
    {
      public MessageArg() {}

      /// <summary>
      /// val_type and str_val are independent; nothing here checks that the code matches the
      /// string, and a zero code or empty string is omitted and decodes as such.
      /// </summary>
      private int _val_type = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"val_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int val_type
      {
        get { return _val_type; }
        set { _val_type = value; }
      }
      private string _str_val = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string str_val
      {
        get { return _str_val; }
        set { _str_val = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

#pragma warning restore CS1591, CS0612, CS3021
