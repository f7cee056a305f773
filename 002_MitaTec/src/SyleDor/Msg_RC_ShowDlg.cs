/*
 * A protobuf-net message with one required integer, dialog_id, at tag 1, laid out the same as
 * Msg_CR_DlgClosed.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_ShowDlg")]
	public class Msg_RC_ShowDlg : global::ProtoBuf.IExtensible
	{
		public Msg_RC_ShowDlg() {}
		
		private int _dialog_id;
		/// <summary>
		/// Required, so a dialog_id of 0 is still written as an explicit field.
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
