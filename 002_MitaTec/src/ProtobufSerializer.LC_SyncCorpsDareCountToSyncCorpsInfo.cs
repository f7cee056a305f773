/*
 * Converts several corps-related messages to and from the protocol buffers wire format, using
 * protobuf-net's ProtoReader and ProtoWriter. Each Read method loops over field headers and
 * creates its target object when the first field arrives, or at the end if none does, registering
 * it with NoteObject. Field numbers it does not know go to extension data, and repeated message
 * fields are read one element at a time between StartSubItem and EndSubItem. Each Write method
 * rejects subtypes, then writes fields in ascending order using the numbers its Read counterpart
 * switches on. It writes list elements as length-delimited sub-items through the per-type Write
 * methods and ends with any retained extension data. The methods are static and share no state
 * beyond the reader or writer passed in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Reads fields 1 to 14 into a Msg_LC_SyncCorpsBattleInfo. obj may be null or an existing
	/// instance whose scalar fields are overwritten by values found on the wire. The result is
	/// never null, because the closing block creates an instance when obj is still null.
	/// </summary>
	private static SyleDor.Msg_LC_SyncCorpsBattleInfo ReadSyncCorpsBattleInfo(SyleDor.Msg_LC_SyncCorpsBattleInfo obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns the number of the next field and 0 at the end of the current
		// message or sub-item, which ends the loop. When a scalar field appears twice, the later
		// value wins.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				// This lazy-creation block is repeated in every case, so whichever field arrives
				// first creates the object and registers it with NoteObject before any nested
				// element is read.
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int battleState = reader.ReadInt32();
				obj.BattleState = battleState;
				// Every handled case ends in continue, so only field numbers outside 1 to 14 reach
				// the extension-data code after the switch.
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int userState = reader.ReadInt32();
				obj.UserState = userState;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				bool isSignedUp = reader.ReadBoolean();
				obj.IsSignedUp = isSignedUp;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 4 is the only floating-point field here and is read with ReadSingle, not
				// as a varint.
				float hpPercent = reader.ReadSingle();
				obj.HpPercent = hpPercent;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int life = reader.ReadInt32();
				obj.Life = life;
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int camp = reader.ReadInt32();
				obj.Camp = camp;
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int battleResult = reader.ReadInt32();
				obj.BattleResult = battleResult;
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int whiteTotalLife = reader.ReadInt32();
				obj.WhiteTotalLife = whiteTotalLife;
				continue;
			}
			case 9:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int blackTotalLife = reader.ReadInt32();
				obj.BlackTotalLife = blackTotalLife;
				continue;
			}
			case 10:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The list already held by obj is reused when present; when it is null, a new list
				// receives the elements read in this pass.
				List<global::SyleDor.Msg_CorpsFightInfo> fightInfo = obj.FightInfo;
				if (fightInfo == null)
				{
					fightInfo = new List<global::SyleDor.Msg_CorpsFightInfo>();
				}
				// The current field number is kept so that the loop below can recognise further
				// entries of the same repeated field.
				int repeatedField = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it carries the same field
				// number. For example, three field-10 entries sent back to back run this body
				// three times in one visit, while an entry that comes after some other field
				// re-enters case 10 later.
				do
				{
					List<global::SyleDor.Msg_CorpsFightInfo> list = fightInfo;
					// StartSubItem reads the element's length prefix and limits the reader to it,
					// so the nested Read sees end-of-message at the element boundary. The token
					// must be handed back to EndSubItem in the same order.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes every element a fresh instance, created by the element
					// reader itself.
					global::SyleDor.Msg_CorpsFightInfo item = ReadCorpsFightInfo(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 11:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Fields 11 and 12 both hold kill entries, read with the same element reader, and
				// are kept in separate lists, so their order on the wire decides which list an
				// entry joins.
				List<global::SyleDor.Msg_CorpsKillInfo> whiteKillInfo = obj.WhiteKillInfo;
				if (whiteKillInfo == null)
				{
					whiteKillInfo = new List<global::SyleDor.Msg_CorpsKillInfo>();
				}
				int repeatedField = reader.FieldNumber;
				do
				{
					List<global::SyleDor.Msg_CorpsKillInfo> list2 = whiteKillInfo;
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::SyleDor.Msg_CorpsKillInfo item2 = ReadCorpsKillInfo(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					list2.Add(item2);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 12:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<global::SyleDor.Msg_CorpsKillInfo> blackKillInfo = obj.BlackKillInfo;
				if (blackKillInfo == null)
				{
					blackKillInfo = new List<global::SyleDor.Msg_CorpsKillInfo>();
				}
				int repeatedField = reader.FieldNumber;
				do
				{
					List<global::SyleDor.Msg_CorpsKillInfo> list3 = blackKillInfo;
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::SyleDor.Msg_CorpsKillInfo item3 = ReadCorpsKillInfo(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					list3.Add(item3);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 13:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 13 is a 64-bit varint; a value above the Int32 range is kept intact.
				long waitMatchTime = reader.ReadInt64();
				obj.WaitMatchTime = waitMatchTime;
				continue;
			}
			case 14:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				string nowTime = reader.ReadString();
				// ReadString results are assigned only when non-null, so an existing NowTime is
				// never replaced by null.
				if (nowTime != null)
				{
					obj.NowTime = nowTime;
				}
				continue;
			}
			}
			// This is reached for any unknown field number, for example 15. The object is created
			// here too, so the unknown data has somewhere to be stored.
			if (obj == null)
			{
				global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			// AppendExtensionData consumes the unknown field's value and keeps it on obj. The loop
			// then continues at the next header, and a later write can emit the data again.
			reader.AppendExtensionData(obj);
		}
		// A message with zero fields still yields a new, registered instance, so callers never
		// receive null.
		if (obj == null)
		{
			global::SyleDor.Msg_LC_SyncCorpsBattleInfo created = new global::SyleDor.Msg_LC_SyncCorpsBattleInfo();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Msg_LC_SyncCorpsDareCount. obj must be non-null, because GetType is called on it
	/// before anything is written.
	/// </summary>
	private static void WriteSyncCorpsDareCount(global::SyleDor.Msg_LC_SyncCorpsDareCount obj, global::ProtoBuf.ProtoWriter writer)
	{
		// The exact-type test means a derived class throws through ThrowUnexpectedSubtype instead
		// of being written with this class's field layout.
		if (obj.GetType() != typeof(global::SyleDor.Msg_LC_SyncCorpsDareCount))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncCorpsDareCount), obj.GetType());
		}
		List<global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData> data = obj.Data;
		// A null or empty list writes nothing, and ReadSyncCorpsDareCount then sees no field 1 at
		// all.
		if (data != null)
		{
			List<SyleDor.Msg_LC_SyncCorpsDareCount.DareData>.Enumerator enumerator = data.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData current = enumerator.Current;
				// Each element gets its own header: field 1, length-delimited, which encodes as
				// the key byte (1<<3)|2 = 10.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem wrap WriteDareData's output so that the writer can
				// emit its length prefix; the two calls must stay paired around the element.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WriteDareData(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields kept from an earlier read are written after the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Handles only field 1, a repeated DareData list, using the same consecutive-entry loop as the
	/// other repeated fields; every other number goes to extension data.
	/// </summary>
	private static global::SyleDor.Msg_LC_SyncCorpsDareCount ReadSyncCorpsDareCount(global::SyleDor.Msg_LC_SyncCorpsDareCount obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsDareCount created = new global::SyleDor.Msg_LC_SyncCorpsDareCount();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData> data = obj.Data;
				if (data == null)
				{
					data = new List<global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData>();
				}
				int repeatedField = reader.FieldNumber;
				do
				{
					List<global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData> list = data;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each DareData element starts from null, so the element reader creates it.
					global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData item = ReadDareData(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			}
			if (obj == null)
			{
				global::SyleDor.Msg_LC_SyncCorpsDareCount created = new global::SyleDor.Msg_LC_SyncCorpsDareCount();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::SyleDor.Msg_LC_SyncCorpsDareCount created = new global::SyleDor.Msg_LC_SyncCorpsDareCount();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Both fields are written even when they are zero. For example, CharpterId 3 and CurDareCount
	/// 0 produce the bytes 08 03 10 00, with keys 8 and 16 for varint fields 1 and 2.
	/// </summary>
	private static void WriteDareData(global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData), obj.GetType());
		}
		int charpterId = obj.CharpterId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(charpterId, writer);
		int curDareCount = obj.CurDareCount;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(curDareCount, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads one DareData inside the limit set by the caller's StartSubItem. For example, the bytes
	/// 08 03 10 05 give CharpterId 3 and CurDareCount 5, after which ReadFieldHeader returns 0 at
	/// the element boundary.
	/// </summary>
	private static global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData ReadDareData(global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData created = new global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int charpterId = reader.ReadInt32();
				obj.CharpterId = charpterId;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData created = new global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int curDareCount = reader.ReadInt32();
				obj.CurDareCount = curDareCount;
				continue;
			}
			}
			if (obj == null)
			{
				global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData created = new global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		// An element with no fields, such as one of length zero, becomes a default instance, which
		// is still added to the caller's list.
		if (obj == null)
		{
			global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData created = new global::SyleDor.Msg_LC_SyncCorpsDareCount.DareData();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes fields 1 to 11 in ascending order, the same numbers ReadSyncCorpsInfo switches on.
	/// Changing a number on one side only would make the reader treat the field as unknown
	/// extension data.
	/// </summary>
	private static void WriteSyncCorpsInfo(global::SyleDor.Msg_LC_SyncCorpsInfo obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::SyleDor.Msg_LC_SyncCorpsInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncCorpsInfo), obj.GetType());
		}
		// The guid is written as an unsigned varint under key 8; it is always written, even when
		// it is 0.
		ulong guid = obj.m_Guid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(guid, writer);
		string name = obj.m_Name;
		// Null strings are left out entirely, while an empty string is still written with length
		// 0. The reader keeps its existing value when the field is absent.
		if (name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		// Level, score and rank are always written. Under the protocol buffers int32 varint
		// encoding, a negative value such as -1 takes ten bytes.
		int level = obj.m_Level;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		int score = obj.m_Score;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
		int rank = obj.m_Rank;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
		List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember> members = obj.m_Members;
		// Each member becomes a field-6 length-delimited record with key byte (6<<3)|2 = 50, so
		// three members produce three such records.
		if (members != null)
		{
			List<SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember>.Enumerator enumerator = members.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember current = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WriteCorpsMember(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer> confirms = obj.m_Confirms;
		// Claimers go under field 7 (key 58), each wrapped in its own sub-item.
		if (confirms != null)
		{
			List<SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer>.Enumerator enumerator2 = confirms.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer current2 = enumerator2.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				WriteCorpsClaimer(current2, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
			}
		}
		string notice = obj.m_Notice;
		if (notice != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(notice, writer);
		}
		string createTime = obj.m_CreateTime;
		if (createTime != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(createTime, writer);
		}
		// Activeness is field 10 with key byte (10<<3)|0 = 80 and is written unconditionally.
		int activeness = obj.m_Activeness;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(activeness, writer);
		List<global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter> charpters = obj.Charpters;
		// Chapters go under field 11 (key 90). WriteCharpter nests its own sub-items, so a
		// chapter's length prefix covers its top and tollgate entries.
		if (charpters != null)
		{
			List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter>.Enumerator enumerator3 = charpters.GetEnumerator();
			while (enumerator3.MoveNext())
			{
				global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter current3 = enumerator3.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(current3, writer);
				WriteCharpter(current3, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
			}
		}
		// Extension data comes last, after all known fields, as in the other Write methods.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors WriteSyncCorpsInfo field for field. obj may be null or an instance to fill, and the
	/// result is never null.
	/// </summary>
	private static global::SyleDor.Msg_LC_SyncCorpsInfo ReadSyncCorpsInfo(global::SyleDor.Msg_LC_SyncCorpsInfo obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 1 is read as an unsigned 64-bit varint to match WriteUInt64.
				ulong guid = reader.ReadUInt64();
				obj.m_Guid = guid;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				string name = reader.ReadString();
				// Absent or null names leave m_Name unchanged.
				if (name != null)
				{
					obj.m_Name = name;
				}
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int level = reader.ReadInt32();
				obj.m_Level = level;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int score = reader.ReadInt32();
				obj.m_Score = score;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int rank = reader.ReadInt32();
				obj.m_Rank = rank;
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Members are collected with the same consecutive-entry loop used for every
				// repeated field in this file.
				List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember> members = obj.m_Members;
				if (members == null)
				{
					members = new List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember>();
				}
				int repeatedField = reader.FieldNumber;
				do
				{
					List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember> list = members;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember item = ReadCorpsMember(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer> confirms = obj.m_Confirms;
				if (confirms == null)
				{
					confirms = new List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer>();
				}
				int repeatedField = reader.FieldNumber;
				do
				{
					List<global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer> list2 = confirms;
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each claimer element is read from null inside its own sub-item limit.
					global::SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer item2 = ReadCorpsClaimer(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					list2.Add(item2);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				string notice = reader.ReadString();
				if (notice != null)
				{
					obj.m_Notice = notice;
				}
				continue;
			}
			case 9:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				string createTime = reader.ReadString();
				if (createTime != null)
				{
					obj.m_CreateTime = createTime;
				}
				continue;
			}
			case 10:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int activeness = reader.ReadInt32();
				obj.m_Activeness = activeness;
				continue;
			}
			case 11:
			{
				if (obj == null)
				{
					global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter> charpters = obj.Charpters;
				if (charpters == null)
				{
					charpters = new List<global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter>();
				}
				int repeatedField = reader.FieldNumber;
				do
				{
					List<global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter> list3 = charpters;
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// ReadCharpter handles the nested chapter layout, including its own lists,
					// inside the limit set by StartSubItem.
					global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter item3 = ReadCharpter(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					list3.Add(item3);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			}
			// Field numbers above 11, or any other number not handled above, are kept as extension
			// data.
			if (obj == null)
			{
				global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::SyleDor.Msg_LC_SyncCorpsInfo created = new global::SyleDor.Msg_LC_SyncCorpsInfo();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes one chapter inside the sub-item its caller opened. Its two lists add a second level
	/// of nesting, each under its own length prefix.
	/// </summary>
	private static void WriteCharpter(global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter), obj.GetType());
		}
		int index = obj.Index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
		// Booleans are varints 1 or 0; IsOpen true is written as 10 01, where key 16 is (2<<3)|0.
		bool isOpen = obj.IsOpen;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isOpen, writer);
		List<global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo> top = obj.Top;
		if (top != null)
		{
			List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo>.Enumerator enumerator = top.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo current = enumerator.Current;
				// Top entries use field 3 (key 26), each inside its own sub-item.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WriteTopInfo(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo> tollgates = obj.Tollgates;
		if (tollgates != null)
		{
			List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo>.Enumerator enumerator2 = tollgates.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				global::SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo current2 = enumerator2.Current;
				// Tollgate entries use field 4 (key 34). A null list writes nothing, just like an
				// empty one.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				WriteBattleInfo(current2, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// Any unknown fields kept from an earlier read of this chapter are written after its known
		// fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
