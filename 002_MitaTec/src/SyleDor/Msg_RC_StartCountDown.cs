/*
 * A protobuf-net message with one required integer, count_down_time, at tag 1.
 */
using System;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_StartCountDown")]
	public class Msg_RC_StartCountDown : global::ProtoBuf.IExtensible
	{
		public Msg_RC_StartCountDown() {}
		
		private int _count_down_time;
		/// <summary>
		/// Required, so 0 is still written; as a varint, 10 takes one byte, 1000 two, and any
		/// negative value ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="count_down_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count_down_time
		{
			get { return _count_down_time; }
			set { _count_down_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}
