/*
 * Syncs two repeated lists of MsgCorpsBattleUserInfo, FreindUsers under tag 1 and EnemyUsers under
 * tag 2. Both lists are read-only and filled in place by protobuf-net, and each empty list writes
 * nothing. The separate tags keep the two sides apart on the wire.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_SyncCorpsBattleInfo")]
	public class Msg_RC_SyncCorpsBattleInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Entries are appended while decoding, so reusing one instance to read several messages
		/// accumulates users unless the list is cleared first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MsgCorpsBattleUserInfo> _FreindUsers = new global::System.Collections.Generic.List<MsgCorpsBattleUserInfo>();
		[global::ProtoBuf.ProtoMember(1, Name="FreindUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MsgCorpsBattleUserInfo> FreindUsers
		{
			get { return _FreindUsers; }
		}

		/// <summary>
		/// This list works the same way as FreindUsers but under tag 2. A user placed in either
		/// list keeps its own Guid, level and ready flag.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MsgCorpsBattleUserInfo> _EnemyUsers = new global::System.Collections.Generic.List<MsgCorpsBattleUserInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="EnemyUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MsgCorpsBattleUserInfo> EnemyUsers
		{
			get { return _EnemyUsers; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
