/*
 * Defines a protobuf-net message with a single required integer, m_GoldCurAcceptedCount, as field
 * 1, plus an extension slot that keeps unknown fields for re-serialization.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncGoldTollgateInfo")]
		public class Msg_LC_SyncGoldTollgateInfo : global::ProtoBuf.IExtensible
		{
		  private int _m_GoldCurAcceptedCount;

		  public Msg_LC_SyncGoldTollgateInfo()
          {
          }

		
			/// <summary>
			/// Because the field is required, a count of 0 is still written, as the tag 0x08
			/// followed by the byte 0x00.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_GoldCurAcceptedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_GoldCurAcceptedCount
			{
				get { return _m_GoldCurAcceptedCount; }
				set { _m_GoldCurAcceptedCount = value; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
