/*
 * Pairs a role id with a rage value as a protobuf-net message. Both are required and written as
 * TwosComplement varints, so a rage of 0 takes two bytes with its tag and a negative rage takes
 * eleven.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_ImpactRage")]
	public class Msg_RC_ImpactRage : IExtensible
	{
		private int _role_id;
        private int _rage;
        private IExtension extensionObject;
		
		public Msg_RC_ImpactRage()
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
		
		[ProtoMember(2, IsRequired=true, Name="rage", DataFormat=DataFormat.TwosComplement)]
		public int rage
		{
			get
			{
				return this._rage;
			}
			set
			{
				this._rage = value;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
