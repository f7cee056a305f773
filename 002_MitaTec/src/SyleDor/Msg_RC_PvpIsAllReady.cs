/*
 * Carries one required int, BetterUser, under tag 1. The value is written even when it is 0.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_PvpIsAllReady")]
	public class Msg_RC_PvpIsAllReady : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The field is an int rather than a ulong Guid like the user-info messages.
		/// </summary>
		private int _BetterUser;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="BetterUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BetterUser
		{
			get { return _BetterUser; }
			set { _BetterUser = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
