/*
 * Holds one string key paired with one string value as a protobuf-net message. Both fields are
 * marked required, so both are always written, and GmUserDetail carries a list of these pairs.
 */
namespace SyleDor {
	using System;
	using ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GmProperty")]
	public class GmProperty : global::ProtoBuf.IExtensible
	{
		public GmProperty() {}
		
		private string _Key;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Key
		{
			get { return _Key; }
			set { _Key = value; }
		}
		private string _Value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Gives protobuf-net a place to keep fields with tag numbers this class does not declare,
		/// so they survive a read-then-write round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
