/*
 * Holds a protobuf message of four required ints at tags 1 to 4, three counts and m_GowRobotType,
 * each written as a varint even when it is zero. Unknown fields are kept in extensionObject so
 * that they round-trip.
 */
using System;
using ProtoBuf;

namespace SyleDor
{  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_CL_GmUpdateMaxUserCount")]
    public class Msg_CL_GmUpdateMaxUserCount : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Varint size grows with the value: 100 takes one byte after the key, 5000 takes two and
        /// 200000 takes three.
        /// </summary>
        private int _m_MaxUserCount;
		private int _m_MaxUserCountPerLogicServer;
		private int _m_MaxQueueingCount;
		private int _m_GowRobotType;
		private global::ProtoBuf.IExtension extensionObject;
        public Msg_CL_GmUpdateMaxUserCount() { }
        

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_MaxUserCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_MaxUserCount
		{
			get { return _m_MaxUserCount; }
			set { _m_MaxUserCount = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_MaxUserCountPerLogicServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_MaxUserCountPerLogicServer
		{
			get { return _m_MaxUserCountPerLogicServer; }
			set { _m_MaxUserCountPerLogicServer = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_MaxQueueingCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_MaxQueueingCount
		{
			get { return _m_MaxQueueingCount; }
			set { _m_MaxQueueingCount = value; }
		}
		/// <summary>
		/// Typed as a plain int rather than an enum, so any int value serializes without a check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_GowRobotType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GowRobotType
		{
			get { return _m_GowRobotType; }
			set { _m_GowRobotType = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
