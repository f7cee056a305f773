/*
 * Carries a required character id and a required Active flag. Both are always written, so false is
 * sent as an explicit 0 byte.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_SetCharacterActive")]
	public class Msg_RC_SetCharacterActive : global::ProtoBuf.IExtensible
	{
		private int _CharacterId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="CharacterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CharacterId
		{
			get { return _CharacterId; }
			set { _CharacterId = value; }
		}

		private bool _Active;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Active", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Active
		{
			get { return _Active; }
			set { _Active = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
