/*
 * Protobuf-net message holding one optional string at field 1. The getter turns null into "", and
 * because "" is also the declared default, an empty or unset value is left out of the stream and
 * reads back as "".
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_LC_RequestSyncTimeResult")]
  public partial class Msg_LC_RequestSyncTimeResult : global::ProtoBuf.IExtensible
  {
    
    private string _DateTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"DateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
    public string m_DateTime
    {
      get { return _DateTime ?? ""; }
      set { _DateTime = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    }
