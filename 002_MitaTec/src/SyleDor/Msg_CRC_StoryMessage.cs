/*
 * Carries a required string id plus a repeated list of nested MessageArg entries, each holding an
 * int type field and a string value. protobuf-net writes the list under tag 2 and appends to it
 * when reading. Both classes keep unknown tags in their own extensionObject.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_CRC_StoryMessage")]
	public class Msg_CRC_StoryMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This starts as null, unlike the "" defaults of optional strings elsewhere, and it is
		/// marked required.
		/// </summary>
		private string _m_MsgId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="m_MsgId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_MsgId
		{
			get { return _m_MsgId; }
			set { _m_MsgId = value; }
		}

		/// <summary>
		/// Read-only list that protobuf-net fills by appending. Argument order on the wire follows
		/// list order, and an empty list adds no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MessageArg> _m_Args = new global::System.Collections.Generic.List<MessageArg>();
		[global::ProtoBuf.ProtoMember(2, Name="m_Args", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MessageArg> m_Args
		{
			get { return _m_Args; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// Both fields are required. Nothing in this class reads val_type, so the pairing of
		/// val_type with str_val holds only as far as callers keep it.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MessageArg")]
		public class MessageArg : global::ProtoBuf.IExtensible
		{
			private int _val_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="val_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int val_type
			{
				get { return _val_type; }
				set { _val_type = value; }
			}

			private string _str_val;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string str_val
			{
				get { return _str_val; }
				set { _str_val = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
	}
	
}
