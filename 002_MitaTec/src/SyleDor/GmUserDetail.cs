/*
 * Names one group of user details and holds its entries as an ordered list of GmProperty key-value
 * pairs, encoded by protobuf-net as repeated tag 2.
 */
namespace SyleDor {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GmUserDetail")]
	public class GmUserDetail : global::ProtoBuf.IExtensible
	{
		public GmUserDetail() {}
		
		private string _DetailName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DetailName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DetailName
		{
			get { return _DetailName; }
			set { _DetailName = value; }
		}
		/// <summary>
		/// The list has no setter and is created with the object, so it is never null.
		/// Deserialization adds decoded entries to it, and an empty list writes nothing for tag 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GmProperty> _Properties = new global::System.Collections.Generic.List<GmProperty>();
		[global::ProtoBuf.ProtoMember(2, Name=@"Properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GmProperty> Properties
		{
			get { return _Properties; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
