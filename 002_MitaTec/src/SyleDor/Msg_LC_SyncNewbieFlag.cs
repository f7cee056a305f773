/*
 * Defines a protobuf-net message whose only content is a repeated list of 64-bit integers in field
 * 1. An empty list encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncNewbieFlag")]
		public class Msg_LC_SyncNewbieFlag : global::ProtoBuf.IExtensible
		{
		  private readonly System.Collections.Generic.List<long> _m_NewbieFlag = new System.Collections.Generic.List<long>();

		  public Msg_LC_SyncNewbieFlag()
          {
          }

		
			/// <summary>
			/// Each long is its own tagged varint, so a value with its top bit set, as in any
			/// negative one, takes ten bytes plus the tag.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, Name=@"m_NewbieFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<long> m_NewbieFlag
			{
				get { return _m_NewbieFlag; }
			}

		  private global::ProtoBuf.IExtension extensionObject;
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
