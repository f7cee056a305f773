/*
 * Describes one user in a protobuf-net message with six numbered fields. Guid, RoleConnectStatus
 * and RoleLeftReviveCount are required, so they are always written. NickName, Level and HeroId are
 * optional and are skipped while they hold their DefaultValue. Unrecognized tags read from the
 * stream are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgMpvpUserInfo")]
	public class MsgMpvpUserInfo : global::ProtoBuf.IExtensible
	{
		private ulong _Guid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Guid
		{
			get { return _Guid; }
			set { _Guid = value; }
		}

		private string _NickName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string NickName
		{
			get { return _NickName; }
			set { _NickName = value; }
		}

		private int _Level = default(int);
		/// <summary>
		/// The value is a TwosComplement varint, so 0 is skipped as the default. A negative level
		/// is sign-extended and takes ten bytes, while 5 takes one.
		/// </summary>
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

		private int _RoleConnectStatus;
		/// <summary>
		/// This field has no DefaultValue attribute and is required, so a status of 0 is still
		/// written under tag 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="RoleConnectStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RoleConnectStatus
		{
			get { return _RoleConnectStatus; }
			set { _RoleConnectStatus = value; }
		}

		private int _RoleLeftReviveCount;
		/// <summary>
		/// Required like the status, so a count of 0 is sent explicitly rather than omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="RoleLeftReviveCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RoleLeftReviveCount
		{
			get { return _RoleLeftReviveCount; }
			set { _RoleLeftReviveCount = value; }
		}

		/// <summary>
		/// Keeps unknown fields so that they survive a read followed by a write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
