/*
 * Protobuf-net message with a single required string, m_CorpsName, at tag 1, written as UTF-8
 * bytes behind a length prefix.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[ProtoContract(Name = @"Msg_CL_CorpsCreate")]
	[Serializable]
	public class Msg_CL_CorpsCreate : IExtensible
	{
		private string _m_CorpsName;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default, Name = @"m_CorpsName")]
		public string m_CorpsName
		{
			get { return _m_CorpsName; }
			set { _m_CorpsName = value; }
		}

		/// <summary>
		/// Created on first request to hold any fields read from the wire that the class does not
		/// declare.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
