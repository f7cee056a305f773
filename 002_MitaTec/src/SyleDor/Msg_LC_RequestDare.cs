/*
 * Protobuf-net message carrying one required challenger nickname at tag 1, the same shape as
 * Msg_CL_AcceptedDare.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_LC_RequestDare")]
	[Serializable]
	public class Msg_LC_RequestDare : IExtensible
	{
		/// <summary>
		/// Because both classes put a string at tag 1, bytes written from either class deserialize
		/// into the other.
		/// </summary>
		private string _m_ChallengerNickname;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default, Name = @"m_ChallengerNickname")]
		public string m_ChallengerNickname
		{
			get { return _m_ChallengerNickname; }
			set { _m_ChallengerNickname = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
