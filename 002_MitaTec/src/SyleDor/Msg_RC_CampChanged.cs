/*
 * A protobuf-net message with two required integers, obj_id at tag 1 and camp_id at tag 2; the
 * ProtoBuf runtime does all encoding.
 */
namespace SyleDor
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_RC_CampChanged")]
	public class Msg_RC_CampChanged : global::ProtoBuf.IExtensible
	{
		public Msg_RC_CampChanged() {}
		
		/// <summary>
		/// camp_id is declared before obj_id but takes tag 2; the ProtoMember numbers, not the
		/// field order, set the wire order.
		/// </summary>
		private int _camp_id;
		private int _obj_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int obj_id
		{
			get { return _obj_id; }
			set { _obj_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
}
