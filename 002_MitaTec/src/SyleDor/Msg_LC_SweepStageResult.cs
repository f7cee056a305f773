/*
 * A protobuf-net message with required ints m_SceneId and m_ResultCode at tags 1 and 2, a repeated
 * list of ItemDataMsg entries at tag 3, and optional ints m_Exp, m_Gold and m_SweepItemCost at
 * tags 4 to 6. The constructor creates the list and the property has no setter, so the list is
 * never null and deserialization adds to it. The optional ints are omitted when zero and read back
 * as zero when missing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace SyleDor
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"Msg_LC_SweepStageResult")]
	public partial class Msg_LC_SweepStageResult : ProtoBuf.IExtensible
	{
		public Msg_LC_SweepStageResult()
		{
			
			// Because the list exists from construction, code reading m_ItemInfo after a decode
			// with no items sees an empty list rather than null.
			this._m_ItemInfo = new List<ItemDataMsg>();
		}
		//成员属性
		//SceneId:成员名称 m_SceneId
		//ResultCode:成员名称 m_ResultCode
		//ItemInfo:成员名称 m_ItemInfo
		//Exp:成员名称 m_Exp
		//Gold:成员名称 m_Gold
		//SweepItemCost:成员名称 m_SweepItemCost
		private int _m_SceneId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_SceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SceneId
		{
			get { return _m_SceneId; }
			set { _m_SceneId = value; }
		}
		private int _m_ResultCode;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ResultCode
		{
			get { return _m_ResultCode; }
			set { _m_ResultCode = value; }
		}
		private readonly List<ItemDataMsg> _m_ItemInfo;
		/// <summary>
		/// Each entry is written under tag 3 in list order, and an empty list adds no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"m_ItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemDataMsg> m_ItemInfo
		{
			get { return _m_ItemInfo; }
		}
		private int _m_Exp;
		/// <summary>
		/// For example, an m_Exp of 0 adds no bytes, while 150 adds three: one key byte and the two
		/// varint bytes 96 01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Exp
		{
			get { return _m_Exp; }
			set { _m_Exp = value; }
		}
		private int _m_Gold;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Gold
		{
			get { return _m_Gold; }
			set { _m_Gold = value; }
		}
		private int _m_SweepItemCost;
		/// <summary>
		/// Optional like m_Exp and m_Gold, so a zero cost is not sent, and a sender cannot mark it
		/// as explicitly zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_SweepItemCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_SweepItemCost
		{
			get { return _m_SweepItemCost; }
			set { _m_SweepItemCost = value; }
		}
		private ProtoBuf.IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
	}

}
