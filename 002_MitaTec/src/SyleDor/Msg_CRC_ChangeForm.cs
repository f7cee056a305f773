/*
 * Carries a target form id and a mode flag as two required protobuf-net fields. Both are written
 * even when they hold 0 and false.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CRC_ChangeForm")]
	public class Msg_CRC_ChangeForm : global::ProtoBuf.IExtensible
	{
		private int _TargetFormId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="TargetFormId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TargetFormId
		{
			get { return _TargetFormId; }
			set { _TargetFormId = value; }
		}

		/// <summary>
		/// A bool with DataFormat.Default is a single varint byte, 0 or 1, and false is still sent
		/// because the field is required.
		/// </summary>
		private bool _IsPureMode;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="IsPureMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsPureMode
		{
			get { return _IsPureMode; }
			set { _IsPureMode = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
