/*
 * Syncs a role id and four per-role counters as a protobuf-net message. All five members are
 * required, so every serialization writes every counter under tags 1 to 5, including ones still at
 * 0.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_SyncCombatStatisticInfo")]
	public class Msg_RC_SyncCombatStatisticInfo : IExtensible
	{
		/// <summary>
		/// Counters are TwosComplement varints: a count of 127 fits in one byte after its tag,
		/// while 128 needs two.
		/// </summary>
		private int _role_id;
        private int _kill_hero_count;
        /// <summary>
        /// Only tag 3 reaches the binary wire; the ProtoMember Name spelling matters for schema
        /// naming, not for the encoded bytes.
        /// </summary>
        private int _assit_kill_count;
        private int _kill_npc_count;
        private int _dead_count;

        private IExtension extensionObject;

		public Msg_RC_SyncCombatStatisticInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="role_id", DataFormat=DataFormat.TwosComplement)]
		public int role_id
		{
			get
			{
				return this._role_id;
			}
			set
			{
				this._role_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="kill_hero_count", DataFormat=DataFormat.TwosComplement)]
		public int kill_hero_count
		{
			get
			{
				return this._kill_hero_count;
			}
			set
			{
				this._kill_hero_count = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="assit_kill_count", DataFormat=DataFormat.TwosComplement)]
		public int assit_kill_count
		{
			get
			{
				return this._assit_kill_count;
			}
			set
			{
				this._assit_kill_count = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="kill_npc_count", DataFormat=DataFormat.TwosComplement)]
		public int kill_npc_count
		{
			get
			{
				return this._kill_npc_count;
			}
			set
			{
				this._kill_npc_count = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, Name="dead_count", DataFormat=DataFormat.TwosComplement)]
		public int dead_count
		{
			get
			{
				return this._dead_count;
			}
			set
			{
				this._dead_count = value;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
