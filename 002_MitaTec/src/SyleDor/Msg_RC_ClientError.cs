/*
 * Carries one required int error code under tag 1. A code of 0 is still written, and negative
 * codes take ten bytes.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_ClientError")]
	public class Msg_RC_ClientError : global::ProtoBuf.IExtensible
	{
		private int _ErrorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
