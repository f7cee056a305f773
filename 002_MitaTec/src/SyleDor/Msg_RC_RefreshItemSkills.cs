/*
 * Carries a single required role id for protobuf-net; since only tag 1 is declared, any other
 * incoming field is kept in the extension object rather than dropped.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[Serializable]
	[ProtoContract(Name="Msg_RC_RefreshItemSkills")]
	public class Msg_RC_RefreshItemSkills : IExtensible
	{
		private int _role_id;
        private IExtension extensionObject;
		
		public Msg_RC_RefreshItemSkills()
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
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
