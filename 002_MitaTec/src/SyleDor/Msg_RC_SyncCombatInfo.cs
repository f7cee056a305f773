/*
 * Carries one required hit_count for protobuf-net, unlike the optional hit_count in the impact
 * messages; it is written on every serialization, so 0 is sent explicitly.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_SyncCombatInfo")]
	public class Msg_RC_SyncCombatInfo : IExtensible
	{
		private int _hit_count;
        private IExtension extensionObject;
		
		public Msg_RC_SyncCombatInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="hit_count", DataFormat=DataFormat.TwosComplement)]
		public int hit_count
		{
			get
			{
				return this._hit_count;
			}
			set
			{
				this._hit_count = value;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
