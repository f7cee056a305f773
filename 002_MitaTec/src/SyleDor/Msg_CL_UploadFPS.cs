/*
 * Protobuf-net message with two required strings, m_Fps at tag 1 and m_Nickname at tag 2; m_Fps is
 * held as a string, not as a numeric type.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_UploadFPS")]
	[Serializable]
	public class Msg_CL_UploadFPS : IExtensible
	{
		private string _m_Fps;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default, Name = @"m_Fps")]
		public string m_Fps
		{
			get { return _m_Fps; }
			set { _m_Fps = value; }
		}

		private string _m_Nickname;
		/// <summary>
		/// Both tags use wire type 2, so their key bytes are 10 for tag 1 and 18 for tag 2.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default, Name = @"m_Nickname")]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
