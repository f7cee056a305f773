/*
 * Same impact shape as Msg_CRC_SendImpactToEntity, but the sender and target positions and
 * directions are all required, so tags 1 to 9 are written every time, even when 0. Only hit_count
 * and hit_count_id stay optional, and they sit at tags 10 and 11 rather than 8 and 9. Bytes from
 * one type must therefore not be deserialized as the other: tag 8, for example, is hit_count there
 * but target_pos here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_CRC_SendImpactToEntityInPvp")]
	public class Msg_CRC_SendImpactToEntityInPvp : IExtensible
	{
		private int _sender_id;
		private int _target_id;
        private int _impact_index_id;
        private int _skill_index_id;
        private int _duration;
        /// <summary>
        /// Plain, non-nullable fields: unlike the non-Pvp message, a default instance still sends 0
        /// for each position and direction because every one is marked required.
        /// </summary>
        private ulong _sender_pos;
        private int _sender_dir;
        /// <summary>
        /// Encoded as an unsigned varint, one byte after the tag for values below 128 and up to ten
        /// bytes at the top of the range.
        /// </summary>
        private ulong _target_pos;
        private int _target_dir;
        /// <summary>
        /// Only these two stay nullable; their getters report 0 until set, and a stored 0 is
        /// skipped on write because it matches the declared default.
        /// </summary>
        private int? _hit_count;
        private long? _hit_count_id;
        private IExtension extensionObject;
		
		public Msg_CRC_SendImpactToEntityInPvp()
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
		
		[ProtoMember(6, IsRequired=true, Name="sender_pos", DataFormat=DataFormat.TwosComplement)]
		public ulong sender_pos
		{
			get
			{
				return this._sender_pos;
			}
			set
			{
				this._sender_pos = value;
			}
		}
		
		[ProtoMember(7, IsRequired=true, Name="sender_dir", DataFormat=DataFormat.TwosComplement)]
		public int sender_dir
		{
			get
			{
				return this._sender_dir;
			}
			set
			{
				this._sender_dir = value;
			}
		}
		
		[ProtoMember(8, IsRequired=true, Name="target_pos", DataFormat=DataFormat.TwosComplement)]
		public ulong target_pos
		{
			get
			{
				return this._target_pos;
			}
			set
			{
				this._target_pos = value;
			}
		}
		
		[ProtoMember(9, IsRequired=true, Name="target_dir", DataFormat=DataFormat.TwosComplement)]
		public int target_dir
		{
			get
			{
				return this._target_dir;
			}
			set
			{
				this._target_dir = value;
			}
		}
		
		[ProtoMember(10, IsRequired=false, Name="hit_count", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
		
		[ProtoMember(11, IsRequired=false, Name="hit_count_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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
		
		/// <summary>
		/// Hands protobuf-net the lazily created store for fields this contract does not declare,
		/// so they are kept when a message is read and written back.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
