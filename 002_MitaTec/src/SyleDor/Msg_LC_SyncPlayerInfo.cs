/*
 * A protobuf-net message of five required fields at tags 1 to 5: m_Nick as a string, m_Level,
 * m_Score and m_VipMedalId as int varints, and m_CorpsId as a ulong varint. Each is written even
 * when zero or empty, so a zero value is still sent and takes at least two bytes with its key.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncPlayerInfo")]
	public partial class Msg_LC_SyncPlayerInfo : ProtoBuf.IExtensible
	{
		//成员属性
		//Nick:成员名称 m_Nick
		//Level:成员名称 m_Level
		//Score:成员名称 m_Score
		//CorpsId:成员名称 m_CorpsId
		//VipMedalId:成员名称 m_VipMedalId
		private string _m_Nick;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Nick
		{
			get { return _m_Nick; }
			set { _m_Nick = value; }
		}
		private int _m_Level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Level
		{
			get { return _m_Level; }
			set { _m_Level = value; }
		}
		/// <summary>
		/// As a signed varint, a negative m_Score takes ten bytes, while 0 to 127 take one.
		/// </summary>
		private int _m_Score;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Score
		{
			get { return _m_Score; }
			set { _m_Score = value; }
		}
		/// <summary>
		/// The only unsigned field in this message; a ulong with its high bit set takes the full
		/// ten varint bytes.
		/// </summary>
		private ulong _m_CorpsId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_CorpsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong m_CorpsId
		{
			get { return _m_CorpsId; }
			set { _m_CorpsId = value; }
		}
		private int _m_VipMedalId;
		/// <summary>
		/// The same name as UserInfo's m_VipMedalId, but at tag 5 rather than 17, so its key is one
		/// byte here instead of two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_VipMedalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_VipMedalId
		{
			get { return _m_VipMedalId; }
			set { _m_VipMedalId = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}
