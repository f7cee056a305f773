/*
 * Carries one required int skill id under tag 1, which is written even when 0.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_RefreshSkill")]
	public class Msg_RC_RefreshSkill : global::ProtoBuf.IExtensible
	{
		private int _skillid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
