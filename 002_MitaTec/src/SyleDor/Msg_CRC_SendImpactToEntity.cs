/*
 * Describes one impact sent from a sender id to a target id as a protobuf-net message. Tags 1 to 5
 * are required and written on every serialization, even when 0. Tags 6 to 9 are optional and
 * backed by nullable fields whose getters return 0 when unset. protobuf-net leaves sender_dir,
 * hit_count or hit_count_id out when it equals its declared default of 0. Unknown fields held by
 * the extension object survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_CRC_SendImpactToEntity")]
	public class Msg_CRC_SendImpactToEntity : IExtensible
	{
		private int _sender_id;
        private int _target_id;
        private int _impact_index_id;
        private int _skill_index_id;
        private int _duration;
        /// <summary>
        /// Nullable backing fields: a fresh instance reports 0 for each of these until a setter
        /// stores a value, and storing 0 looks the same to readers as never setting it.
        /// </summary>
        private ulong? _sender_pos;
        private int? _sender_dir;
        private int? _hit_count;
        private long? _hit_count_id;
        private IExtension extensionObject;

		public Msg_CRC_SendImpactToEntity()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="sender_id", DataFormat=DataFormat.TwosComplement)]
		public int sender_id
		{
			get
			{
				return this._sender_id;
			}
			set
			{
				this._sender_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="target_id", DataFormat=DataFormat.TwosComplement)]
		public int target_id
		{
			get
			{
				return this._target_id;
			}
			set
			{
				this._target_id = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="impact_index_id", DataFormat=DataFormat.TwosComplement)]
		public int impact_index_id
		{
			get
			{
				return this._impact_index_id;
			}
			set
			{
				this._impact_index_id = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="skill_index_id", DataFormat=DataFormat.TwosComplement)]
		public int skill_index_id
		{
			get
			{
				return this._skill_index_id;
			}
			set
			{
				this._skill_index_id = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, Name="duration", DataFormat=DataFormat.TwosComplement)]
		public int duration
		{
			get
			{
				return this._duration;
			}
			set
			{
				this._duration = value;
			}
		}
		
		/// <summary>
		/// Encoded as a varint, so values below 128 take one byte after the tag, while values at or
		/// above 2^63 need the full ten bytes.
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="sender_pos", DataFormat=DataFormat.TwosComplement), DefaultValue(0f)]
		public ulong sender_pos
		{
			get
			{
				return this._sender_pos.GetValueOrDefault();
			}
			set
			{
				this._sender_pos = new ulong?(value);
			}
		}
		
		[ProtoMember(7, IsRequired=false, Name="sender_dir", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int sender_dir
		{
			get
			{
				return this._sender_dir.GetValueOrDefault();
			}
			set
			{
				this._sender_dir = new int?(value);
			}
		}
		
		[ProtoMember(8, IsRequired=false, Name="hit_count", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int hit_count
		{
			get
			{
				return this._hit_count.GetValueOrDefault();
			}
			set
			{
				this._hit_count = new int?(value);
			}
		}
		
		/// <summary>
		/// A 64-bit varint; a negative value such as -1 costs ten bytes because TwosComplement does
		/// not zigzag-encode.
		/// </summary>
		[ProtoMember(9, IsRequired=false, Name="hit_count_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public long hit_count_id
		{
			get
			{
				return this._hit_count_id.GetValueOrDefault();
			}
			set
			{
				this._hit_count_id = new long?(value);
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
