/*
 * Protobuf-net message pairing a nickname at tag 1 with a signed result code at tag 2; both are
 * required.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_LC_RequestDareResult")]
	[Serializable]
	public class Msg_LC_RequestDareResult : IExtensible
	{
		private string _m_Nickname;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default, Name = @"m_Nickname")]
		public string m_Nickname
		{
			get { return _m_Nickname; }
			set { _m_Nickname = value; }
		}

		/// <summary>
		/// Sent as a plain varint: a result of 0 still costs two bytes with its key, and any
		/// negative value costs ten bytes plus the key.
		/// </summary>
		private int _m_Result;
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"m_Result")]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
