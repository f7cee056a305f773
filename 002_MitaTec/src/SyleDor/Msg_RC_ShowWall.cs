/*
 * A protobuf-net message with a required string, wall_name, at tag 1 and a required bool, is_show,
 * at tag 2.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_ShowWall")]
	public class Msg_RC_ShowWall : global::ProtoBuf.IExtensible
	{
		public Msg_RC_ShowWall() {}

		private bool _is_show;
		private string _wall_name;
		/// <summary>
		/// The string goes as UTF-8 after a varint length, so "abc" takes a key byte, a length byte
		/// and three data bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="wall_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string wall_name
		{
			get { return _wall_name; }
			set { _wall_name = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="is_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_show
		{
			get { return _is_show; }
			set { _is_show = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}
