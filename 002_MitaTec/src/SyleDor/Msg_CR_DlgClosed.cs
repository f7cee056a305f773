/*
 * A protobuf-net message with a single integer, dialog_id, at tag 1; all encoding is left to the
 * ProtoBuf runtime.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CR_DlgClosed")]
	public class Msg_CR_DlgClosed : global::ProtoBuf.IExtensible
	{
		public Msg_CR_DlgClosed() {}
		
		private int _dialog_id;
		/// <summary>
		/// Under TwosComplement a negative id such as -1 is sign-extended and takes ten varint
		/// bytes, while 0 to 127 take one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="dialog_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dialog_id
		{
			get { return _dialog_id; }
			set { _dialog_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}
