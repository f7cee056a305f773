/*
 * A protobuf-net message pairing a required int, m_Count, with a repeated list of ulong values,
 * m_AlreadyExists. The constructor creates the list once and the property has no setter, so
 * callers and the deserializer add to that same list rather than replace it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_CL_RequestUsers")]
	public partial class Msg_CL_RequestUsers : ProtoBuf.IExtensible
	{
		public Msg_CL_RequestUsers()
		{
			
			this._m_AlreadyExists = new List<ulong>();
		}
		//成员属性
		//Count:成员名称 m_Count
		//AlreadyExists:成员名称 m_AlreadyExists
		private int _m_Count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		private readonly List<ulong> _m_AlreadyExists;
		/// <summary>
		/// The list is not packed: each element carries its own field-2 key, and an empty list
		/// writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"m_AlreadyExists", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> m_AlreadyExists
		{
			get { return _m_AlreadyExists; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}
