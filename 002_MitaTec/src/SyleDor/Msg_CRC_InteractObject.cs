/*
 * Carries an interaction between two ids as a protobuf-net message; receiver_id is written on
 * every serialization, while initiator_id is optional and left out when it equals its declared
 * default of 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_CRC_InteractObject")]
	public class Msg_CRC_InteractObject : IExtensible
	{
		/// <summary>
		/// Stays null until the setter runs; the getter turns null into 0, so an unset initiator
		/// and one set to 0 look the same to callers.
		/// </summary>
		private int? _initiator_id;
        private int _receiver_id;
        private IExtension extensionObject;
		
		public Msg_CRC_InteractObject()
		{
		}
		
		[ProtoMember(1, IsRequired=false, Name="initiator_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int initiator_id
		{
			get
			{
				return this._initiator_id.GetValueOrDefault();
			}
			set
			{
				this._initiator_id = new int?(value);
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="receiver_id", DataFormat=DataFormat.TwosComplement)]
		public int receiver_id
		{
			get
			{
				return this._receiver_id;
			}
			set
			{
				this._receiver_id = value;
			}
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
