/*
 * A protobuf-net message with one required float, scale, at tag 1.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_LockFrame")]
	public class Msg_RC_LockFrame : global::ProtoBuf.IExtensible
	{
		public Msg_RC_LockFrame() {}
		
		private float _scale;
		/// <summary>
		/// The float is sent as four fixed bytes after a one-byte key, so the whole message is five
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="scale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float scale
		{
			get { return _scale; }
			set { _scale = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}
