/*
 * Defines a protobuf-net message that mixes three required integers (fields 1, 3 and 4) with three
 * repeated lists: integers in fields 2 and 5 and booleans in field 6. Nothing in the class ties
 * the list lengths to each other or to m_AwardCount. Each list is encoded and decoded on its own,
 * in element order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncMpveInfo")]
		public class Msg_LC_SyncMpveInfo : global::ProtoBuf.IExtensible
		{
		  private int _m_Type;
		  private readonly System.Collections.Generic.List<int> _m_Difficulty = new System.Collections.Generic.List<int>();
		  private int _m_DareCount;
		  private int _m_AwardCount;
		  private readonly System.Collections.Generic.List<int> _m_AwardIndex = new System.Collections.Generic.List<int>();
		  private readonly System.Collections.Generic.List<bool> _m_IsGet = new System.Collections.Generic.List<bool>();

		  public Msg_LC_SyncMpveInfo()
          {
          }

		
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_Type
			{
				get { return _m_Type; }
				set { _m_Type = value; }
			}
			
			/// <summary>
			/// The readonly lists are never null. protobuf-net appends decoded values to them, and
			/// an empty list writes no bytes at all.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, Name=@"m_Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> m_Difficulty
			{
				get { return _m_Difficulty; }
			}
			
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_DareCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_DareCount
			{
				get { return _m_DareCount; }
				set { _m_DareCount = value; }
			}
			
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_AwardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_AwardCount
			{
				get { return _m_AwardCount; }
				set { _m_AwardCount = value; }
			}
			
			[global::ProtoBuf.ProtoMember(5, Name=@"m_AwardIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> m_AwardIndex
			{
				get { return _m_AwardIndex; }
			}
			
			/// <summary>
			/// Not packed, so each bool costs two bytes: the tag 0x30 (6 × 8), then 0 or 1. Three
			/// entries such as [true, false, true] take six bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, Name=@"m_IsGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<bool> m_IsGet
			{
				get { return _m_IsGet; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
