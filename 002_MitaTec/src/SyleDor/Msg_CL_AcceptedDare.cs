/*
 * Protobuf-net message holding one required nickname string under tag 1, written as a length
 * prefix followed by the text bytes.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_AcceptedDare")]
	[Serializable]
	public class Msg_CL_AcceptedDare : IExtensible
	{
		private string _m_ChallengerNickname;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default, Name = @"m_ChallengerNickname")]
		public string m_ChallengerNickname
		{
			get { return _m_ChallengerNickname; }
			set { _m_ChallengerNickname = value; }
		}

		/// <summary>
		/// Stores fields read from the wire that this class does not declare, so writing the
		/// message again keeps them; it is allocated only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
