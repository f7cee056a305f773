/*
 * Serialization routines for a group of SyleDor client message classes, as part of a protobuf-net
 * TypeModel subclass. Each Write method rejects any runtime type other than the exact message
 * class, writes each known field as a header and value, then appends any stored extension data.
 * Each Read method loops over incoming field headers and creates the message lazily, registering
 * it with the reader through NoteObject. It assigns recognised fields by number, passes
 * unrecognised ones to extension data, and after the loop makes sure a non-null instance is
 * returned even for an empty payload. A Write and Read pair must agree on field numbers and wire
 * types, or a round trip puts values into the wrong members or leaves them in extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;

sealed public partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Decodes an auction query of up to five fields into obj. If the caller passes an existing
	/// instance, decoded values overwrite its members and absent fields keep their current values.
	/// For example, a payload holding only field 5 with value 3 sets PageNo to 3 and leaves
	/// Category1, Category2, AscPrice and ItemName untouched.
	/// </summary>
	static SyleDor.Msg_CL_AuctionQuery ReadMsg_CL_AuctionQuery(SyleDor.Msg_CL_AuctionQuery obj,ProtoReader reader) {
		int field;
		// The loop runs until ReadFieldHeader returns zero or less. Because each header is
		// dispatched through the switch, the fields may arrive in any order, and a repeated field
		// number simply overwrites the earlier value.
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				// The object is created only when the first field arrives. NoteObject then
				// registers it with the reader straight away, before any member is assigned.
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionQuery();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.Category1 = tmpInt32;
				}
				break;
			case 2:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionQuery();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.Category2 = tmpInt32;
				}
				break;
			case 3:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionQuery();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					bool tmpBoolean = reader.ReadBoolean();
					// AscPrice is a plain bool; any value ReadBoolean returns is stored without
					// further checks.
					obj.AscPrice = tmpBoolean;
				}
				break;
			case 4:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionQuery();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					string tmpString = reader.ReadString();
					// A null result leaves ItemName as it was, so a merge target keeps its earlier
					// name instead of being cleared.
					if( tmpString != null ) {
						obj.ItemName = tmpString;
					}
				}
				break;
			case 5:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionQuery();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.PageNo = tmpInt32;
				}
				break;
			// Field numbers this method does not know are kept in the object's extension data
			// instead of being dropped. The Write methods pass that data back out through
			// ProtoWriter.AppendExtensionData, so newer fields can survive a read and re-write.
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionQuery();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		// An empty payload never enters the loop body, so this is where the instance gets created.
		// The method therefore never returns null, even for a zero-length message.
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_AuctionQuery();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Encodes the single AuctionGuid field as an unsigned 64-bit varint under field number 1.
	/// </summary>
	static void WriteMsg_CL_AuctionReceive(SyleDor.Msg_CL_AuctionReceive obj, ProtoWriter writer) {
		// Comparing the exact runtime Type object means even a subclass of the message is refused
		// through ThrowUnexpectedSubtype, because this writer only knows the declared fields.
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_AuctionReceive))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_AuctionReceive), obj.GetType());}
		ulong tmp1 = obj.AuctionGuid;
		// The header is written unconditionally, so an AuctionGuid of 0 still emits field 1 with
		// value 0, unlike the zero-skipping in WriteMsg_CL_ChangeFieldRoom.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(tmp1, writer);
		// Extension data goes after the known fields. A reader that meets it again routes those
		// numbers to its default case.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors WriteMsg_CL_AuctionReceive, reading field 1 with ReadUInt64 so the full unsigned
	/// range round-trips without sign problems.
	/// </summary>
	static SyleDor.Msg_CL_AuctionReceive ReadMsg_CL_AuctionReceive(SyleDor.Msg_CL_AuctionReceive obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionReceive();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					ulong tmpUInt64 = reader.ReadUInt64();
					obj.AuctionGuid = tmpUInt64;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionReceive();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_AuctionReceive();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// The message has no declared fields, so only stored extension data is written. With none
	/// stored, the encoded message is empty.
	/// </summary>
	static void WriteMsg_CL_AuctionSelfAuction(SyleDor.Msg_CL_AuctionSelfAuction obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_AuctionSelfAuction))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_AuctionSelfAuction), obj.GetType());}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// With no case labels, every incoming field lands in extension data. The result is a fresh or
	/// merged instance whose only content is that data.
	/// </summary>
	static SyleDor.Msg_CL_AuctionSelfAuction ReadMsg_CL_AuctionSelfAuction(SyleDor.Msg_CL_AuctionSelfAuction obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionSelfAuction();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_AuctionSelfAuction();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes four fields in the order 1 to 4. ItemGuid is an unsigned 64-bit varint and the three
	/// ints are varints, each written even when zero.
	/// </summary>
	static void WriteMsg_CL_AuctionSell(SyleDor.Msg_CL_AuctionSell obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_AuctionSell))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_AuctionSell), obj.GetType());}
		ulong tmp1 = obj.ItemGuid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(tmp1, writer);
		int tmp2 = obj.ItemNum;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// WriteInt32 encodes ItemNum as a varint. A negative value still round-trips, because
		// ReadMsg_CL_AuctionSell reads field 2 back with ReadInt32.
		ProtoWriter.WriteInt32(tmp2, writer);
		int tmp3 = obj.ItemType;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp3, writer);
		int tmp4 = obj.Price;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp4, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes the four sell fields by number. A missing field leaves that member at whatever the
	/// new instance or the supplied merge target already holds.
	/// </summary>
	static SyleDor.Msg_CL_AuctionSell ReadMsg_CL_AuctionSell(SyleDor.Msg_CL_AuctionSell obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionSell();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					ulong tmpUInt64 = reader.ReadUInt64();
					obj.ItemGuid = tmpUInt64;
				}
				break;
			case 2:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionSell();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.ItemNum = tmpInt32;
				}
				break;
			case 3:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionSell();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.ItemType = tmpInt32;
				}
				break;
			case 4:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionSell();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.Price = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionSell();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_AuctionSell();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Same layout as WriteMsg_CL_AuctionReceive: one unsigned 64-bit AuctionGuid in field 1,
	/// always written, followed by extension data.
	/// </summary>
	static void WriteMsg_CL_AuctionUnshelve(SyleDor.Msg_CL_AuctionUnshelve obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_AuctionUnshelve))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_AuctionUnshelve), obj.GetType());}
		ulong tmp1 = obj.AuctionGuid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads back the single AuctionGuid written by WriteMsg_CL_AuctionUnshelve. Any other field
	/// number is kept as extension data.
	/// </summary>
	static SyleDor.Msg_CL_AuctionUnshelve ReadMsg_CL_AuctionUnshelve(SyleDor.Msg_CL_AuctionUnshelve obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionUnshelve();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					ulong tmpUInt64 = reader.ReadUInt64();
					obj.AuctionGuid = tmpUInt64;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_AuctionUnshelve();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_AuctionUnshelve();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes the one int member m_EliteId under field 1 as a varint, including when it is zero.
	/// </summary>
	static void WriteMsg_CL_BuyEliteCount(SyleDor.Msg_CL_BuyEliteCount obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_BuyEliteCount))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_BuyEliteCount), obj.GetType());}
		int tmp1 = obj.m_EliteId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Restores m_EliteId from field 1. A payload without field 1 yields an instance whose
	/// m_EliteId is whatever its constructor set.
	/// </summary>
	static SyleDor.Msg_CL_BuyEliteCount ReadMsg_CL_BuyEliteCount(SyleDor.Msg_CL_BuyEliteCount obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyEliteCount();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_EliteId = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyEliteCount();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_BuyEliteCount();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes m_ItemID as field 1 and m_TimeType as field 2, both int varints and both
	/// unconditional.
	/// </summary>
	static void WriteMsg_CL_BuyFashion(SyleDor.Msg_CL_BuyFashion obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_BuyFashion))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_BuyFashion), obj.GetType());}
		int tmp1 = obj.m_ItemID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp1, writer);
		int tmp2 = obj.m_TimeType;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp2, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes m_ItemID and m_TimeType by field number, so swapping their order on the wire makes
	/// no difference.
	/// </summary>
	static SyleDor.Msg_CL_BuyFashion ReadMsg_CL_BuyFashion(SyleDor.Msg_CL_BuyFashion obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyFashion();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_ItemID = tmpInt32;
				}
				break;
			case 2:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyFashion();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_TimeType = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyFashion();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_BuyFashion();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Single-field message: m_ItemId is written as field 1 regardless of its value.
	/// </summary>
	static void WriteMsg_CL_BuyPromotionItem(SyleDor.Msg_CL_BuyPromotionItem obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_BuyPromotionItem))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_BuyPromotionItem), obj.GetType());}
		int tmp1 = obj.m_ItemId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads m_ItemId from field 1. Everything else becomes extension data.
	/// </summary>
	static SyleDor.Msg_CL_BuyPromotionItem ReadMsg_CL_BuyPromotionItem(SyleDor.Msg_CL_BuyPromotionItem obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyPromotionItem();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_ItemId = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyPromotionItem();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_BuyPromotionItem();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Like WriteMsg_CL_AuctionSelfAuction, this message has no declared members, so only extension
	/// data is emitted.
	/// </summary>
	static void WriteMsg_CL_BuyTDFightCount(SyleDor.Msg_CL_BuyTDFightCount obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_BuyTDFightCount))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_BuyTDFightCount), obj.GetType());}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Every field read here goes to extension data, and an empty payload still returns a new
	/// instance.
	/// </summary>
	static SyleDor.Msg_CL_BuyTDFightCount ReadMsg_CL_BuyTDFightCount(SyleDor.Msg_CL_BuyTDFightCount obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_BuyTDFightCount();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_BuyTDFightCount();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes m_SceneType under field 1 unconditionally as an int varint.
	/// </summary>
	static void WriteMsg_CL_CancelMatch(SyleDor.Msg_CL_CancelMatch obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_CancelMatch))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CancelMatch), obj.GetType());}
		int tmp1 = obj.m_SceneType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads m_SceneType from field 1, with the usual lazy creation and extension-data fallback.
	/// </summary>
	static SyleDor.Msg_CL_CancelMatch ReadMsg_CL_CancelMatch(SyleDor.Msg_CL_CancelMatch obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_CancelMatch();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_SceneType = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_CancelMatch();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_CancelMatch();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes m_PartnerId as field 1, always present in the output.
	/// </summary>
	static void WriteMsg_CL_CancelSelectPartner(SyleDor.Msg_CL_CancelSelectPartner obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_CancelSelectPartner))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CancelSelectPartner), obj.GetType());}
		int tmp1 = obj.m_PartnerId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Restores m_PartnerId from field 1. Unknown numbers are appended to extension data.
	/// </summary>
	static SyleDor.Msg_CL_CancelSelectPartner ReadMsg_CL_CancelSelectPartner(SyleDor.Msg_CL_CancelSelectPartner obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_CancelSelectPartner();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_PartnerId = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_CancelSelectPartner();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_CancelSelectPartner();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Unlike the other writers here, both fields are omitted when they equal zero. For example,
	/// m_SceneId 0 and m_RoomId 7 emit only field 2 with value 7. Reading that back does not assign
	/// m_SceneId, so it keeps whatever the constructor or merge target holds, and the round trip
	/// yields 0 only if that default is 0.
	/// </summary>
	static void WriteMsg_CL_ChangeFieldRoom(SyleDor.Msg_CL_ChangeFieldRoom obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_ChangeFieldRoom))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ChangeFieldRoom), obj.GetType());}
		int tmp1 = obj.m_SceneId;
		// default(int) is 0, so only non-zero scene ids produce field 1.
		if( tmp1!= default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp1, writer);
		}
		int tmp2 = obj.m_RoomId;
		if( tmp2!= default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tmp2, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Either field may be absent on the wire because the writer drops zero values. Each case
	/// assigns only the member whose number arrives.
	/// </summary>
	static SyleDor.Msg_CL_ChangeFieldRoom ReadMsg_CL_ChangeFieldRoom(SyleDor.Msg_CL_ChangeFieldRoom obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChangeFieldRoom();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_SceneId = tmpInt32;
				}
				break;
			case 2:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChangeFieldRoom();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_RoomId = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChangeFieldRoom();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_ChangeFieldRoom();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes m_SceneId under field 1 even when it is zero, in contrast to the zero-skipping
	/// WriteMsg_CL_ChangeFieldRoom.
	/// </summary>
	static void WriteMsg_CL_ChangeScene(SyleDor.Msg_CL_ChangeScene obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_ChangeScene))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ChangeScene), obj.GetType());}
		int tmp1 = obj.m_SceneId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads m_SceneId from field 1, with unknown fields kept as extension data.
	/// </summary>
	static SyleDor.Msg_CL_ChangeScene ReadMsg_CL_ChangeScene(SyleDor.Msg_CL_ChangeScene obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChangeScene();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					int tmpInt32 = reader.ReadInt32();
					obj.m_SceneId = tmpInt32;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChangeScene();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_ChangeScene();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes the 64-bit m_TargetGuid as field 1 with WriteUInt64, always present.
	/// </summary>
	static void WriteMsg_CL_ChatAddShield(SyleDor.Msg_CL_ChatAddShield obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_ChatAddShield))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ChatAddShield), obj.GetType());}
		ulong tmp1 = obj.m_TargetGuid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads m_TargetGuid from field 1 with ReadUInt64, matching the writer's unsigned encoding.
	/// </summary>
	static SyleDor.Msg_CL_ChatAddShield ReadMsg_CL_ChatAddShield(SyleDor.Msg_CL_ChatAddShield obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChatAddShield();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					ulong tmpUInt64 = reader.ReadUInt64();
					obj.m_TargetGuid = tmpUInt64;
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChatAddShield();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_ChatAddShield();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes m_TargetNickName as a length-delimited string in field 1, but only when it is
	/// non-null.
	/// </summary>
	static void WriteMsg_CL_ChatAddShieldByName(SyleDor.Msg_CL_ChatAddShieldByName obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_ChatAddShieldByName))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ChatAddShieldByName), obj.GetType());}
		string tmp1 = obj.m_TargetNickName;
		// A null nickname produces no field at all, so a reader leaves m_TargetNickName at its
		// existing value rather than setting it to null.
		if(tmp1==null){
		} else {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp1, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes the nickname from field 1. Together with the null check below, a decoded message
	/// never gets a null name assigned by this method.
	/// </summary>
	static SyleDor.Msg_CL_ChatAddShieldByName ReadMsg_CL_ChatAddShieldByName(SyleDor.Msg_CL_ChatAddShieldByName obj,ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader())>0) {
			switch(field) {
			case 1:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChatAddShieldByName();
					ProtoReader.NoteObject( obj, reader );
				}
				{
					string tmpString = reader.ReadString();
					// A null result from ReadString is ignored, so the member keeps its prior
					// value, matching the writer's choice to skip null strings.
					if( tmpString != null ) {
						obj.m_TargetNickName = tmpString;
					}
				}
				break;
			default:
				if( obj == null ) {
					obj = new SyleDor.Msg_CL_ChatAddShieldByName();
					ProtoReader.NoteObject( obj, reader );
				}
				reader.AppendExtensionData( obj );
				break;
			}
		}
		if( obj == null ) {
			obj = new SyleDor.Msg_CL_ChatAddShieldByName();
			ProtoReader.NoteObject( obj, reader );
		}
		return obj;
	}
	/// <summary>
	/// Writes m_TargetGuid as an unsigned 64-bit varint in field 1 unconditionally, then appends
	/// extension data. The layout is the same as WriteMsg_CL_ChatAddShield.
	/// </summary>
	static void WriteMsg_CL_ChatDelShield(SyleDor.Msg_CL_ChatDelShield obj, ProtoWriter writer) {
		if(object.ReferenceEquals(obj.GetType(), typeof(SyleDor.Msg_CL_ChatDelShield))==false){TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ChatDelShield), obj.GetType());}
		ulong tmp1 = obj.m_TargetGuid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(tmp1, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
