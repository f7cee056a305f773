/*
 * Carries a role id, a skill index and a text message as tags 1 to 3 for protobuf-net. Only RoleId
 * is optional and skipped at 0. SkillIndexId and Msg are required.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CRC_BreakSkill")]
	public class Msg_CRC_BreakSkill : global::ProtoBuf.IExtensible
	{
		private int _RoleId = default(int);
		/// <summary>
		/// A RoleId of 0 equals the default, so it is not written and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int RoleId
		{
			get { return _RoleId; }
			set { _RoleId = value; }
		}

		private int _SkillIndexId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="SkillIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillIndexId
		{
			get { return _SkillIndexId; }
			set { _SkillIndexId = value; }
		}

		/// <summary>
		/// This starts as null rather than the "" used for optional strings in the user-info
		/// messages, and the field is marked required.
		/// </summary>
		private string _Msg;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Msg
		{
			get { return _Msg; }
			set { _Msg = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
