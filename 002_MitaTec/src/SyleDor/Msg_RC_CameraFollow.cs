/*
 * A protobuf-net message with a required obj_id at tag 1 and a required bool, is_immediately, at
 * tag 2.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_CameraFollow")]
	public class Msg_RC_CameraFollow : global::ProtoBuf.IExtensible
	{
		public Msg_RC_CameraFollow() {}

		/// <summary>
		/// The private fields are declared in the opposite order to their tags; only the
		/// ProtoMember numbers decide the wire layout, so reordering these fields changes nothing
		/// on the wire.
		/// </summary>
		private bool _is_immediately;
		private int _obj_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int obj_id
		{
			get { return _obj_id; }
			set { _obj_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="is_immediately", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_immediately
		{
			get { return _is_immediately; }
			set { _is_immediately = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}
