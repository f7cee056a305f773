/*
 * Pairs a required flag with a repeated list of MsgMpvpUserInfo entries under tag 2. The list is
 * exposed read-only, and protobuf-net fills it in place during deserialization.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CRC_MpvpRoomInfo")]
	public class Msg_CRC_MpvpRoomInfo : global::ProtoBuf.IExtensible
	{
		private bool _IsRequireFullInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="IsRequireFullInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsRequireFullInfo
		{
			get { return _IsRequireFullInfo; }
			set { _IsRequireFullInfo = value; }
		}

		/// <summary>
		/// There is no setter, so protobuf-net appends decoded entries to this existing list. Each
		/// entry is written as its own tag-2 record, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MsgMpvpUserInfo> _UserInfos = new global::System.Collections.Generic.List<MsgMpvpUserInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="UserInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MsgMpvpUserInfo> UserInfos
		{
			get { return _UserInfos; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
