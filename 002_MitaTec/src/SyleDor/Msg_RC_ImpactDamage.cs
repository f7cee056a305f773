/*
 * Reports a damage result for a role id and an attacker id as a protobuf-net message. role_id,
 * attacker_id, damage_status and hp are required and always written, while energy is optional.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_ImpactDamage")]
	public class Msg_RC_ImpactDamage : IExtensible
	{
		private int _role_id;
        private int _attacker_id;
        private int _damage_status;
        /// <summary>
        /// Required even at 0, so a hp of 0 reaches the receiver as an explicit value rather than
        /// an absent field.
        /// </summary>
        private int _hp;
        /// <summary>
        /// Nullable, so a fresh message reports energy 0; because 0 equals the declared default,
        /// protobuf-net omits it on write and the reader sees 0 again.
        /// </summary>
        private int? _energy;
        private IExtension extensionObject;
		
		public Msg_RC_ImpactDamage()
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
		
		[ProtoMember(2, IsRequired=true, Name="attacker_id", DataFormat=DataFormat.TwosComplement)]
		public int attacker_id
		{
			get
			{
				return this._attacker_id;
			}
			set
			{
				this._attacker_id = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="damage_status", DataFormat=DataFormat.TwosComplement)]
		public int damage_status
		{
			get
			{
				return this._damage_status;
			}
			set
			{
				this._damage_status = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="hp", DataFormat=DataFormat.TwosComplement)]
		public int hp
		{
			get
			{
				return this._hp;
			}
			set
			{
				this._hp = value;
			}
		}
		
		[ProtoMember(5, IsRequired=false, Name="energy", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int energy
		{
			get
			{
				return this._energy.GetValueOrDefault();
			}
			set
			{
				this._energy = new int?(value);
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
