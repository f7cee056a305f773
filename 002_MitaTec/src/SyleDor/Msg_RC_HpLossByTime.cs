/*
 * Carries a required role id and a required Hp value. Both are TwosComplement varints and are
 * written even when 0.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_HpLossByTime")]
	public class Msg_RC_HpLossByTime : global::ProtoBuf.IExtensible
	{
		private int _RoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RoleId
		{
			get { return _RoleId; }
			set { _RoleId = value; }
		}

		/// <summary>
		/// This holds the int as given. A negative Hp would be sign-extended to a ten-byte varint.
		/// </summary>
		private int _Hp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Hp
		{
			get { return _Hp; }
			set { _Hp = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
