/*
 * Holds one user's entry in a protobuf-net message: a ulong Guid, a nickname, a level, a hero id
 * and a ready flag, each bound to a numbered field tag. Guid and IsReady are required, so they are
 * written even when they hold 0 or false. The other three are optional and are left off the wire
 * while they equal their DefaultValue.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgCorpsBattleUserInfo")]
	public class MsgCorpsBattleUserInfo : global::ProtoBuf.IExtensible
	{
		private ulong _Guid;
		/// <summary>
		/// Because the field is required, a Guid of 0 is still written. It is a ulong, so
		/// TwosComplement here means a plain unsigned varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Guid
		{
			get { return _Guid; }
			set { _Guid = value; }
		}

		private string _NickName = "";
		/// <summary>
		/// Starting as "" matches the DefaultValue attribute, so a nickname that is never set is
		/// not serialized at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string NickName
		{
			get { return _NickName; }
			set { _NickName = value; }
		}

		private int _Level = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}

		private int _HeroId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HeroId
		{
			get { return _HeroId; }
			set { _HeroId = value; }
		}

		private bool _IsReady;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="IsReady", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsReady
		{
			get { return _IsReady; }
			set { _IsReady = value; }
		}

		/// <summary>
		/// Stores fields whose tags this class does not declare. GetExtensionObject creates it only
		/// when asked to, and the stored fields are carried back out on the next serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
