/*
 * A protobuf-net message with one required bool, is_show, at tag 1.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_ShowUi")]
	public class Msg_RC_ShowUi : global::ProtoBuf.IExtensible
	{
		public Msg_RC_ShowUi() {}
		
		private bool _is_show;
		/// <summary>
		/// The bool is written as a one-byte varint after a one-byte key, so the message is two
		/// bytes plus any extension data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="is_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
