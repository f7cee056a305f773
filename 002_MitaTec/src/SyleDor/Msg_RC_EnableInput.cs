/*
 * A protobuf-net message with one required bool, is_enable, at tag 1.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_EnableInput")]
	public class Msg_RC_EnableInput : global::ProtoBuf.IExtensible
	{
		public Msg_RC_EnableInput() {}
		
		private bool _is_enable;
		/// <summary>
		/// Because the member is required, false is written as an explicit 0 rather than left out,
		/// so a reader always finds the field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="is_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_enable
		{
			get { return _is_enable; }
			set { _is_enable = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}
