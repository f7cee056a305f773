/*
 * Converts a set of game messages to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, with one Write and/or one Read method per message type. Each Write
 * method accepts only the exact message type, emits its fields in ascending field-number order,
 * and then re-emits any unknown fields kept on the message. Each Read method loops over field
 * headers, creates the message the first time it is needed and registers it with the reader,
 * routes each known field number to its property, and stores unrecognised fields as extension
 * data. Nested messages and repeated entries are framed as length-delimited sub-items and handed
 * to the matching per-type Read or Write method.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Fills the message passed in, or a new one when it is null, from the reader's current
	/// message. It stops when ReadFieldHeader reports no more fields. A field that appears twice
	/// keeps the last value read, and fields absent from the input keep whatever value the instance
	/// already had.
	/// </summary>
	private static SyleDor.Msg_CLC_CollectChapterAward ReadCollectChapterAward(SyleDor.Msg_CLC_CollectChapterAward message, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// Any positive number is a field to consume before reading the next header.
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
			}
			else {
				// The instance is created only once a field is actually present. NoteObject
				// registers it with the reader before any property is set on it.
				if(message == null) {
					SyleDor.Msg_CLC_CollectChapterAward created = new SyleDor.Msg_CLC_CollectChapterAward();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// The value arrives as a varint and ReadInt32 narrows it to int. A negative value
				// written as int32 still reads back as the same negative number.
				value = reader.ReadInt32();
				message.Chapter = value;
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_CollectChapterAward created = new SyleDor.Msg_CLC_CollectChapterAward();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.OrderId = value;
				continue;
			}
			if (field != 3) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_CollectChapterAward created = new SyleDor.Msg_CLC_CollectChapterAward();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.AwardSign = value;
				continue;
			}
			if (field != 4) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_CollectChapterAward created = new SyleDor.Msg_CLC_CollectChapterAward();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.Result = value;
				continue;
			}
			// Any field number other than 1 to 4 reaches this point. Its value is consumed into
			// the message's extension data, so it is kept rather than dropped, and the loop stays
			// aligned on the next header.
			if(message == null) {
				SyleDor.Msg_CLC_CollectChapterAward created = new SyleDor.Msg_CLC_CollectChapterAward();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		// An empty input still yields a registered, default-valued instance, so callers never
		// receive null from this method.
		if(message == null) {
			SyleDor.Msg_CLC_CollectChapterAward created = new SyleDor.Msg_CLC_CollectChapterAward();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Field 1 (LevelIndex) is always written, while fields 2 to 4 are written only when non-zero.
	/// For example, LevelIndex 0 with every other field 0 produces just the bytes 0x08 0x00, and
	/// GrowthFundValue 5 adds 0x10 0x05. The message must not be null, because GetType is called on
	/// it first.
	/// </summary>
	private static void WriteCollectGrowthFund(SyleDor.Msg_CLC_CollectGrowthFund message, ProtoBuf.ProtoWriter writer) {
		// The comparison is on the exact runtime type, so an instance of any derived class is
		// rejected through ThrowUnexpectedSubtype instead of being written with this layout.
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CLC_CollectGrowthFund))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CLC_CollectGrowthFund), message.GetType());
		}
		int levelIndex = message.LevelIndex;
		// Field 1 uses the varint wire type, so its tag byte is (1 << 3) | 0 = 0x08. The field is
		// emitted even when the value is 0.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(levelIndex, writer);
		int growthFundValue = message.GrowthFundValue;
		// A zero is left off the wire entirely. The reader then never assigns GrowthFundValue, so
		// the value stays at whatever the target instance already held.
		if(growthFundValue != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(growthFundValue, writer);
		}
		else {
		}
		int result = message.Result;
		if(result != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		else {
		}
		int diamond = message.Diamond;
		if(diamond != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(diamond, writer);
		}
		else {
		}
		// Writes back any fields that were captured as extension data when this message was read.
		// This lets unknown fields survive a read and write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Mirrors WriteCollectGrowthFund: field 1 goes to LevelIndex, 2 to GrowthFundValue, 3 to
	/// Result and 4 to Diamond, all read as int32 varints. Other field numbers become extension
	/// data, and an input with no fields still returns a new instance.
	/// </summary>
	private static SyleDor.Msg_CLC_CollectGrowthFund ReadCollectGrowthFund(SyleDor.Msg_CLC_CollectGrowthFund message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_CollectGrowthFund created = new SyleDor.Msg_CLC_CollectGrowthFund();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.LevelIndex = value;
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_CollectGrowthFund created = new SyleDor.Msg_CLC_CollectGrowthFund();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.GrowthFundValue = value;
				continue;
			}
			if (field != 3) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_CollectGrowthFund created = new SyleDor.Msg_CLC_CollectGrowthFund();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.Result = value;
				continue;
			}
			if (field != 4) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_CollectGrowthFund created = new SyleDor.Msg_CLC_CollectGrowthFund();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.Diamond = value;
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CLC_CollectGrowthFund created = new SyleDor.Msg_CLC_CollectGrowthFund();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CLC_CollectGrowthFund created = new SyleDor.Msg_CLC_CollectGrowthFund();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes each RankEntities element as its own field-1 entry, in list order, rather than as one
	/// packed block. An empty or null list therefore produces no field-1 bytes at all.
	/// </summary>
	private static void WriteQueryFightingScoreRank(SyleDor.Msg_CLC_QueryFightingScoreRank message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CLC_QueryFightingScoreRank))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CLC_QueryFightingScoreRank), message.GetType());
		}
		System.Collections.Generic.List<SyleDor.FightingScoreEntityMsg> rankEntities = message.RankEntities;
		// With no list, nothing is emitted for field 1, and the reader leaves RankEntities as the
		// target instance had it.
		if((object)rankEntities == null) {
		}
		else {
			System.Collections.Generic.List<SyleDor.FightingScoreEntityMsg> entities = rankEntities;
			foreach (SyleDor.FightingScoreEntityMsg entity in entities) {
				// Wire type String marks a length-delimited entry, giving tag byte (1 << 3) | 2 =
				// 0x0A for every element.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested write so that the writer can
				// place the entry's byte length before its content. Each Start must be matched by
				// its End before the next field header is written.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entity, writer);
				WriteFightingScoreEntityMsg(entity, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads field 1 as a sequence of nested FightingScoreEntityMsg entries. Runs of the same field
	/// are consumed by the inner do/while loop, and a later, non-adjacent field-1 header re-enters
	/// this branch and continues adding.
	/// </summary>
	private static SyleDor.Msg_CLC_QueryFightingScoreRank ReadQueryFightingScoreRank(SyleDor.Msg_CLC_QueryFightingScoreRank message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_QueryFightingScoreRank created = new SyleDor.Msg_CLC_QueryFightingScoreRank();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// When the message already holds a list, entries are appended to it, so reading
				// into a populated message adds entries rather than replacing them.
				System.Collections.Generic.List<SyleDor.FightingScoreEntityMsg> rankEntities = message.RankEntities;
				if((object)rankEntities == null) {
					rankEntities = new System.Collections.Generic.List<SyleDor.FightingScoreEntityMsg>();
				}
				// The field number is captured so that TryReadFieldHeader below can test whether
				// the next header repeats this same field.
				int fieldNumber = reader.FieldNumber;
				do {
					System.Collections.Generic.List<SyleDor.FightingScoreEntityMsg> list = rankEntities;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each element is read with null, so every entry becomes a fresh instance and
					// never merges into an earlier one.
					SyleDor.FightingScoreEntityMsg entity = ReadFightingScoreEntityMsg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(entity);
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CLC_QueryFightingScoreRank created = new SyleDor.Msg_CLC_QueryFightingScoreRank();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CLC_QueryFightingScoreRank created = new SyleDor.Msg_CLC_QueryFightingScoreRank();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Field 1 is written only when IsForceQuit is true, and field 2 only when BattleResult is
	/// present. A message with false and null therefore writes nothing but its extension data.
	/// </summary>
	private static void WriteRequestMpvpBattleResult(SyleDor.Msg_CLC_RequestMpvpBattleResult message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CLC_RequestMpvpBattleResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CLC_RequestMpvpBattleResult), message.GetType());
		}
		bool isForceQuit = message.IsForceQuit;
		// False is the wire default for bool, so it is omitted. A true value writes 0x08 0x01.
		if(isForceQuit) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isForceQuit, writer);
		}
		else {
		}
		SyleDor.Msg_LC_MpvpBattleResult battleResult = message.BattleResult;
		// A null nested result writes no field-2 entry, and the reader then leaves BattleResult
		// unset.
		if(battleResult == null) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(battleResult, writer);
			WriteMsg_LC_MpvpBattleResult(battleResult, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 sets IsForceQuit, and field 2 reads a nested Msg_LC_MpvpBattleResult into the
	/// existing BattleResult when there is one. Other fields become extension data.
	/// </summary>
	private static SyleDor.Msg_CLC_RequestMpvpBattleResult ReadRequestMpvpBattleResult(SyleDor.Msg_CLC_RequestMpvpBattleResult message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_RequestMpvpBattleResult created = new SyleDor.Msg_CLC_RequestMpvpBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				bool isForceQuit = reader.ReadBoolean();
				message.IsForceQuit = isForceQuit;
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_RequestMpvpBattleResult created = new SyleDor.Msg_CLC_RequestMpvpBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// The current BattleResult is passed down, so a repeated field 2 merges into the
				// same nested object instead of replacing it.
				SyleDor.Msg_LC_MpvpBattleResult existing = message.BattleResult;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				SyleDor.Msg_LC_MpvpBattleResult read = ReadMsg_LC_MpvpBattleResult(existing, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				SyleDor.Msg_LC_MpvpBattleResult battleResult = read;
				// The property is assigned only when the nested read produced an object, so a null
				// result never clears an existing value.
				if(battleResult != null) {
					message.BattleResult = battleResult;
				}
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CLC_RequestMpvpBattleResult created = new SyleDor.Msg_CLC_RequestMpvpBattleResult();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CLC_RequestMpvpBattleResult created = new SyleDor.Msg_CLC_RequestMpvpBattleResult();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Field 1 (m_MsgId) is written only when it is not null, and each m_Args entry is written as
	/// its own length-delimited field-2 sub-item, in list order.
	/// </summary>
	private static void WriteStoryMessage(SyleDor.Msg_CLC_StoryMessage message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CLC_StoryMessage))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CLC_StoryMessage), message.GetType());
		}
		// Only null is skipped here. Any non-null string, including an empty one, is written with
		// its length prefix.
		string msgId = message.m_MsgId;
		if(msgId == null) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(msgId, writer);
		}
		System.Collections.Generic.List<SyleDor.Msg_CLC_StoryMessage.MessageArg> args = message.m_Args;
		if((object)args == null) {
		}
		else {
			System.Collections.Generic.List<SyleDor.Msg_CLC_StoryMessage.MessageArg> list = args;
			// Every argument repeats the field-2 header, tag byte 0x12, followed by its own
			// length-prefixed body written by WriteStoryMessageArg.
			foreach (SyleDor.Msg_CLC_StoryMessage.MessageArg arg in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(arg, writer);
				WriteStoryMessageArg(arg, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 sets m_MsgId, and consecutive field-2 entries are read one by one through
	/// ReadStoryMessageArg. When the message already holds an m_Args list, the new arguments are
	/// appended after its current entries.
	/// </summary>
	private static SyleDor.Msg_CLC_StoryMessage ReadStoryMessage(SyleDor.Msg_CLC_StoryMessage message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_StoryMessage created = new SyleDor.Msg_CLC_StoryMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				string msgId = reader.ReadString();
				// The null check keeps an existing m_MsgId from being overwritten with null.
				if(msgId != null) {
					message.m_MsgId = msgId;
				}
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_StoryMessage created = new SyleDor.Msg_CLC_StoryMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				System.Collections.Generic.List<SyleDor.Msg_CLC_StoryMessage.MessageArg> args = message.m_Args;
				if((object)args == null) {
					args = new System.Collections.Generic.List<SyleDor.Msg_CLC_StoryMessage.MessageArg>();
				}
				int fieldNumber = reader.FieldNumber;
				do {
					System.Collections.Generic.List<SyleDor.Msg_CLC_StoryMessage.MessageArg> list = args;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes ReadStoryMessageArg create a separate MessageArg for each
					// entry.
					SyleDor.Msg_CLC_StoryMessage.MessageArg arg = ReadStoryMessageArg(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(arg);
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CLC_StoryMessage created = new SyleDor.Msg_CLC_StoryMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CLC_StoryMessage created = new SyleDor.Msg_CLC_StoryMessage();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// val_type is always written, even when it is 0, while str_val is written only when it is not
	/// null. For example, val_type 0 with str_val null encodes as just 0x08 0x00.
	/// </summary>
	private static void WriteStoryMessageArg(SyleDor.Msg_CLC_StoryMessage.MessageArg message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CLC_StoryMessage.MessageArg))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CLC_StoryMessage.MessageArg), message.GetType());
		}
		int valType = message.val_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(valType, writer);
		string strVal = message.str_val;
		if(strVal == null) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(strVal, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 fills val_type as an int32 varint and field 2 fills str_val. Because str_val is only
	/// assigned when the read string is not null, it keeps its prior value otherwise.
	/// </summary>
	private static SyleDor.Msg_CLC_StoryMessage.MessageArg ReadStoryMessageArg(SyleDor.Msg_CLC_StoryMessage.MessageArg message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_StoryMessage.MessageArg created = new SyleDor.Msg_CLC_StoryMessage.MessageArg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int valType = reader.ReadInt32();
				message.val_type = valType;
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_StoryMessage.MessageArg created = new SyleDor.Msg_CLC_StoryMessage.MessageArg();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				string strVal = reader.ReadString();
				if(strVal != null) {
					message.str_val = strVal;
				}
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CLC_StoryMessage.MessageArg created = new SyleDor.Msg_CLC_StoryMessage.MessageArg();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CLC_StoryMessage.MessageArg created = new SyleDor.Msg_CLC_StoryMessage.MessageArg();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Slot (field 1) is always emitted, and Result (field 2) only when non-zero. For example, Slot
	/// 3 with Result 0 writes 0x08 0x03, and Result 7 would add 0x10 0x07.
	/// </summary>
	private static void WriteUnequipTalentCard(SyleDor.Msg_CLC_UnequipTalentCard message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CLC_UnequipTalentCard))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CLC_UnequipTalentCard), message.GetType());
		}
		int slot = message.Slot;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
		int result = message.Result;
		if(result != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		}
		else {
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 goes to Slot and field 2 to Result, both as int32 varints. Any other field becomes
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CLC_UnequipTalentCard ReadUnequipTalentCard(SyleDor.Msg_CLC_UnequipTalentCard message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_UnequipTalentCard created = new SyleDor.Msg_CLC_UnequipTalentCard();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.Slot = value;
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CLC_UnequipTalentCard created = new SyleDor.Msg_CLC_UnequipTalentCard();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.Result = value;
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CLC_UnequipTalentCard created = new SyleDor.Msg_CLC_UnequipTalentCard();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CLC_UnequipTalentCard created = new SyleDor.Msg_CLC_UnequipTalentCard();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Both string lists are written unpacked, one header per entry: WhiteUsers as field 1 and
	/// BlackUsers as field 2. Winner is written last as field 3, even when it is 0. For example,
	/// two white users and Winner 0 give two 0x0A-tagged strings followed by 0x18 0x00.
	/// </summary>
	private static void WriteCorpsFightInfo(SyleDor.Msg_CorpsFightInfo message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CorpsFightInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CorpsFightInfo), message.GetType());
		}
		System.Collections.Generic.List<string> whiteUsers = message.WhiteUsers;
		// One local is reused for both lists. Each assignment happens just before its own loop, so
		// the two fields never mix.
		System.Collections.Generic.List<string> users;
		if((object)whiteUsers == null) {
		}
		else {
			users = whiteUsers;
			foreach (string user in users) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(user, writer);
			}
		}
		System.Collections.Generic.List<string> blackUsers = message.BlackUsers;
		if((object)blackUsers == null) {
		}
		else {
			users = blackUsers;
			foreach (string user in users) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(user, writer);
			}
		}
		int winner = message.Winner;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(winner, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads repeated strings for fields 1 and 2 and an int32 for field 3. The reader accepts these
	/// fields in any order and interleaved, since each new header is dispatched separately.
	/// </summary>
	private static SyleDor.Msg_CorpsFightInfo ReadCorpsFightInfo(SyleDor.Msg_CorpsFightInfo message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			System.Collections.Generic.List<string> users;
			int value;
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CorpsFightInfo created = new SyleDor.Msg_CorpsFightInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				users = message.WhiteUsers;
				if((object)users == null) {
					users = new System.Collections.Generic.List<string>();
				}
				// In this branch, value holds the field number that TryReadFieldHeader uses to
				// detect further entries of the same list. It is not a payload.
				value = reader.FieldNumber;
				do {
					// Each ReadString is added as read, so duplicate names are kept, and entries
					// from an existing list stay ahead of the new ones.
					users.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(value));
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CorpsFightInfo created = new SyleDor.Msg_CorpsFightInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				users = message.BlackUsers;
				if((object)users == null) {
					users = new System.Collections.Generic.List<string>();
				}
				value = reader.FieldNumber;
				do {
					users.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(value));
				continue;
			}
			if (field != 3) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CorpsFightInfo created = new SyleDor.Msg_CorpsFightInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// Here the same local holds the int32 payload for Winner.
				value = reader.ReadInt32();
				message.Winner = value;
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CorpsFightInfo created = new SyleDor.Msg_CorpsFightInfo();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CorpsFightInfo created = new SyleDor.Msg_CorpsFightInfo();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// UserName (field 1) and CorpsName (field 2) are each written only when they are not null, and
	/// KillCount (field 3) is always written. For example, both names null and KillCount 0 encode
	/// as 0x18 0x00.
	/// </summary>
	private static void WriteCorpsKillInfo(SyleDor.Msg_CorpsKillInfo message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CorpsKillInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CorpsKillInfo), message.GetType());
		}
		string userName = message.UserName;
		if(userName == null) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(userName, writer);
		}
		string corpsName = message.CorpsName;
		if(corpsName == null) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(corpsName, writer);
		}
		int killCount = message.KillCount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(killCount, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Fields 1 and 2 set UserName and CorpsName, but only when the string read is not null. Field
	/// 3 sets KillCount, and any other field becomes extension data.
	/// </summary>
	private static SyleDor.Msg_CorpsKillInfo ReadCorpsKillInfo(SyleDor.Msg_CorpsKillInfo message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			string text;
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CorpsKillInfo created = new SyleDor.Msg_CorpsKillInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				text = reader.ReadString();
				if(text != null) {
					message.UserName = text;
				}
				continue;
			}
			if (field != 2) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CorpsKillInfo created = new SyleDor.Msg_CorpsKillInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				text = reader.ReadString();
				if(text != null) {
					message.CorpsName = text;
				}
				continue;
			}
			if (field != 3) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CorpsKillInfo created = new SyleDor.Msg_CorpsKillInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int killCount = reader.ReadInt32();
				message.KillCount = killCount;
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CorpsKillInfo created = new SyleDor.Msg_CorpsKillInfo();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CorpsKillInfo created = new SyleDor.Msg_CorpsKillInfo();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// The single int field npc_id is always written as field 1, so even an id of 0 produces 0x08
	/// 0x00 before any extension data.
	/// </summary>
	private static void WriteDeleteDeadNpc(SyleDor.Msg_CR_DeleteDeadNpc message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CR_DeleteDeadNpc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CR_DeleteDeadNpc), message.GetType());
		}
		int npcId = message.npc_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(npcId, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Only field 1 is recognised and stored in npc_id. Everything else is kept as extension data,
	/// and an empty input returns a new instance whose npc_id was never assigned.
	/// </summary>
	private static SyleDor.Msg_CR_DeleteDeadNpc ReadDeleteDeadNpc(SyleDor.Msg_CR_DeleteDeadNpc message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
			}
			else {
				if(message == null) {
					SyleDor.Msg_CR_DeleteDeadNpc created = new SyleDor.Msg_CR_DeleteDeadNpc();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int npcId = reader.ReadInt32();
				message.npc_id = npcId;
				continue;
			}
			if(message == null) {
				SyleDor.Msg_CR_DeleteDeadNpc created = new SyleDor.Msg_CR_DeleteDeadNpc();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if(message == null) {
			SyleDor.Msg_CR_DeleteDeadNpc created = new SyleDor.Msg_CR_DeleteDeadNpc();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// dialog_id is always written as field 1 with the varint wire type, so a value of 0 still
	/// costs two bytes, 0x08 0x00. It is followed by any stored extension data, and the message
	/// must be exactly Msg_CR_DlgClosed.
	/// </summary>
	private static void WriteDlgClosed(SyleDor.Msg_CR_DlgClosed message, ProtoBuf.ProtoWriter writer) {
		if((object)message.GetType() != (object)typeof(SyleDor.Msg_CR_DlgClosed))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CR_DlgClosed), message.GetType());
		}
		int dialogId = message.dialog_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(dialogId, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
}
