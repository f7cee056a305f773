/*
 * Pairs a required result code with at most one GmUserInfo, encoded by protobuf-net.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_GmQueryUser")]
	public class Msg_LC_GmQueryUser : global::ProtoBuf.IExtensible
	{
		public Msg_LC_GmQueryUser() {}
		
		private GmResultEnum _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GmResultEnum m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Optional and null by default, so tag 2 is omitted when it is null, and after decoding
		/// the field stays null if tag 2 was absent. Readers must null-check it.
		/// </summary>
		private GmUserInfo _m_Info = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GmUserInfo m_Info
		{
			get { return _m_Info; }
			set { _m_Info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
