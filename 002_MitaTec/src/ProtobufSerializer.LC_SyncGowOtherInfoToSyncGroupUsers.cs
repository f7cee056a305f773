/*
 * Converts several message types to and from the protobuf wire format through protobuf-net's
 * low-level ProtoReader and ProtoWriter, as part of a partial TypeModel. Each Read method loops
 * over field headers, matches known field numbers to members, and hands unknown fields to the
 * message's extension data. The matching Write method emits those members in field order and then
 * re-appends that extension data, so unknown fields survive a read-then-write round trip. Nested
 * messages and list entries are framed as length-delimited sub-items, and each one calls a sibling
 * Read or Write method between a paired StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Merges fields from the reader into message, or into a new instance if message is null, and
	/// returns it; fields absent from the stream keep whatever value the passed-in instance already
	/// had.
	/// </summary>
	private static SyleDor.Msg_LC_SyncGowBattleResult ReadMsg_LC_SyncGowBattleResult(SyleDor.Msg_LC_SyncGowBattleResult message, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
		// the loop; a field number that repeats simply overwrites the earlier value.
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			if (field == 1) {
				// The instance is created only when the first field arrives, and NoteObject
				// registers it with the reader as soon as it exists; this same guard is repeated
				// in every branch so whichever field comes first triggers it.
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// ReadInt32 decodes a varint; a negative value such as -1 occupies ten bytes on
				// the wire but still comes back as -1.
				number = reader.ReadInt32();
				message.m_Result = number;
				continue;
			} if (field == 2) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_OldGowElo = number;
				continue;
			} if (field == 3) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_GowElo = number;
				continue;
			} if (field == 4) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_OldPoint = number;
				continue;
			} if (field == 5) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_Point = number;
				continue;
			} if (field == 6) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_OldRankId = number;
				continue;
			} if (field == 7) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_RankId = number;
				continue;
			} if (field == 8) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_MaxMultiHitCount = number;
				continue;
			} if (field == 9) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_TotalDamage = number;
				continue;
			} if (field == 10) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				string text = reader.ReadString();
				// A null string leaves the current m_EnemyNick untouched rather than clearing it.
				if (text == null) {
				} else {
					message.m_EnemyNick = text;
				}
				continue;
			} if (field == 11) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_EnemyHeroId = number;
				continue;
			} if (field == 12) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_EnemyOldGowElo = number;
				continue;
			} if (field == 13) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_EnemyGowElo = number;
				continue;
			} if (field == 14) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_EnemyOldPoint = number;
				continue;
			} if (field == 15) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_EnemyPoint = number;
				continue;
			} if (field == 16) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_EnemyMaxMultiHitCount = number;
				continue;
			} if (field == 17) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_EnemyTotalDamage = number;
				continue;
			} if (field == 18) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_SceneType = number;
				continue;
			} if (field == 19) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// Any nonzero varint decodes as true; field 19's header is 19<<3 = 152, which
				// takes two varint bytes, 0x98 0x01.
				bool flag = reader.ReadBoolean();
				message.m_OnlyOne = flag;
				continue;
			} if (message == null) {
				SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// Stores the raw unknown field on the message so the Write side can emit it again.
			reader.AppendExtensionData(message);
		}
		// With an empty input and a null message, the loop never runs, so this still returns a
		// default instance instead of null.
		if (message == null) {
			SyleDor.Msg_LC_SyncGowBattleResult created = new SyleDor.Msg_LC_SyncGowBattleResult();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes m_WinNum and m_LoseNum as fields 1 and 2; both are always emitted, even when zero.
	/// </summary>
	private static void WriteMsg_LC_SyncGowOtherInfo(SyleDor.Msg_LC_SyncGowOtherInfo message, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted; a derived instance throws instead of being written with
		// the base layout.
		if (((object)(message.GetType()) != typeof(SyleDor.Msg_LC_SyncGowOtherInfo))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGowOtherInfo), message.GetType());
		} 
		int winNum = message.m_WinNum;
		// The header is (field << 3) | wire type, so field 1 as a varint is 0x08, and m_WinNum = 3
		// becomes the bytes 0x08 0x03.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(winNum, writer);
		int loseNum = message.m_LoseNum;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(loseNum, writer);
		// Must come after the known fields; it re-emits unknown fields that were captured when
		// this instance was read.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Same merge pattern as the battle result reader: an existing instance is updated in place,
	/// and an empty stream yields a fresh default instance.
	/// </summary>
	private static SyleDor.Msg_LC_SyncGowOtherInfo ReadMsg_LC_SyncGowOtherInfo(SyleDor.Msg_LC_SyncGowOtherInfo message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			if (field == 1) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowOtherInfo created = new SyleDor.Msg_LC_SyncGowOtherInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_WinNum = number;
				continue;
			} if (field == 2) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowOtherInfo created = new SyleDor.Msg_LC_SyncGowOtherInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_LoseNum = number;
				continue;
			} if (message == null) {
				SyleDor.Msg_LC_SyncGowOtherInfo created = new SyleDor.Msg_LC_SyncGowOtherInfo();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null) {
			SyleDor.Msg_LC_SyncGowOtherInfo created = new SyleDor.Msg_LC_SyncGowOtherInfo();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes the nested m_Gow as length-delimited field 1 and omits it entirely when it is null.
	/// </summary>
	private static void WriteMsg_LC_SyncGowRankInfo(SyleDor.Msg_LC_SyncGowRankInfo message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != typeof(SyleDor.Msg_LC_SyncGowRankInfo))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGowRankInfo), message.GetType());
		} 
		SyleDor.GowDataMsg gow = message.m_Gow;
		if (gow == null) {
		} else {
			// Field 1 with wire type String gives the header byte 0x0A, followed by the
			// sub-message's length and bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token;
			// The token marks where the length prefix belongs; EndSubItem must receive this same
			// token after the nested write, or the frame is left unterminated.
			token = ProtoBuf.ProtoWriter.StartSubItem(gow, writer);
			WriteGowDataMsg(gow, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads field 1 as a nested GowDataMsg; repeated occurrences of field 1 merge into the same
	/// object rather than replacing it.
	/// </summary>
	private static SyleDor.Msg_LC_SyncGowRankInfo ReadMsg_LC_SyncGowRankInfo(SyleDor.Msg_LC_SyncGowRankInfo message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowRankInfo created = new SyleDor.Msg_LC_SyncGowRankInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// The current m_Gow is passed to ReadGowDataMsg so that new fields merge into it;
				// if it is null, the callee decides what to build.
				SyleDor.GowDataMsg oldGow = message.m_Gow;
				ProtoBuf.SubItemToken token;
				// StartSubItem confines the nested read to the length prefix, so ReadGowDataMsg
				// stops at the sub-message's end instead of consuming the outer fields.
				token = ProtoBuf.ProtoReader.StartSubItem(reader);
				SyleDor.GowDataMsg readGow = ReadGowDataMsg(oldGow, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				SyleDor.GowDataMsg gow = readGow;
				// A null result leaves the existing m_Gow unchanged.
				if (gow == null) {
				} else {
					message.m_Gow = gow;
				}
				continue;
			} if (message == null) {
				SyleDor.Msg_LC_SyncGowRankInfo created = new SyleDor.Msg_LC_SyncGowRankInfo();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null) {
			SyleDor.Msg_LC_SyncGowRankInfo created = new SyleDor.Msg_LC_SyncGowRankInfo();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Emits each star as its own field 1 entry; a null list writes no star entries, and an empty
	/// list writes nothing either.
	/// </summary>
	private static void WriteMsg_LC_SyncGowStarList(SyleDor.Msg_LC_SyncGowStarList message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != typeof(SyleDor.Msg_LC_SyncGowStarList))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGowStarList), message.GetType());
		} 
		System.Collections.Generic.List<SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage> stars = message.m_Stars;
		if (((object)(stars) == null)) {
		} else {
			ProtoBuf.SubItemToken token;
			System.Collections.Generic.List<SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage> list = stars;
			// Entries are written one after another in list order, each framed separately with its
			// own header and length, and the reader rebuilds them in that order.
			foreach (SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage star in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				token = ProtoBuf.ProtoWriter.StartSubItem(star, writer);
				// A null element reaches WriteGowStarInfoForMessage, whose first step calls
				// GetType on it.
				WriteGowStarInfoForMessage(star, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Collects every field 1 entry as a GowStarInfoForMessage; other field numbers go to extension
	/// data.
	/// </summary>
	private static SyleDor.Msg_LC_SyncGowStarList ReadMsg_LC_SyncGowStarList(SyleDor.Msg_LC_SyncGowStarList message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList created = new SyleDor.Msg_LC_SyncGowStarList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				System.Collections.Generic.List<SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage> stars = message.m_Stars;
				// A null m_Stars is replaced here by a new local list for collecting this run of
				// entries.
				if (((object)(stars) == null)) {
					stars = new System.Collections.Generic.List<SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage>();
				} 
				// The field number is kept so the loop below can take further entries only while
				// the very next header repeats it.
				int fieldNumber = reader.FieldNumber;
				do {
					System.Collections.Generic.List<SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage> list = stars;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes each entry a fresh instance rather than a merge into a
					// previous star.
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage star = ReadGowStarInfoForMessage(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(star);
				} while ((reader.TryReadFieldHeader(fieldNumber) == true));
				continue;
			} if (message == null) {
				SyleDor.Msg_LC_SyncGowStarList created = new SyleDor.Msg_LC_SyncGowStarList();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null) {
			SyleDor.Msg_LC_SyncGowStarList created = new SyleDor.Msg_LC_SyncGowStarList();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes all twelve star fields in order; only m_Nick can be omitted, when it is null, while
	/// the numeric fields are written even when they are zero.
	/// </summary>
	private static void WriteGowStarInfoForMessage(SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != typeof(SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage), message.GetType());
		} 
		// m_Guid is written as an unsigned varint, so any ulong value, up to ten bytes, is kept
		// without sign handling.
		ulong guid = message.m_Guid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt64(guid, writer);
		int gowElo = message.m_GowElo;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(gowElo, writer);
		string nick = message.m_Nick;
		// A null m_Nick writes no field 3 at all, so on reading, the nick keeps whatever the
		// target instance held.
		if (nick == null) {
		} else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nick, writer);
		}
		int heroId = message.m_HeroId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
		int level = message.m_Level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		int fightingScore = message.m_FightingScore;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(fightingScore, writer);
		int rankId = message.m_RankId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(rankId, writer);
		int point = message.m_Point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(point, writer);
		int criticalTotalMatches = message.m_CriticalTotalMatches;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(criticalTotalMatches, writer);
		int criticalAmassWinMatches = message.m_CriticalAmassWinMatches;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(criticalAmassWinMatches, writer);
		int criticalAmassLossMatches = message.m_CriticalAmassLossMatches;
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(criticalAmassLossMatches, writer);
		// Field 12 as a varint has header 12<<3 = 96, the single byte 0x60.
		int vipMedalId = message.m_VipMedalId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(vipMedalId, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads the fields written by WriteGowStarInfoForMessage back into message, creating it on the
	/// first field when message is null, as it is when called from the star list reader.
	/// </summary>
	private static SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage ReadGowStarInfoForMessage(SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// Field 1 is decoded as an unsigned 64-bit varint to match WriteUInt64 on the writing
			// side.
			ulong bigNumber;
			if (field == 1) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				bigNumber = reader.ReadUInt64();
				message.m_Guid = bigNumber;
				continue;
			} int number;
			if (field == 2) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_GowElo = number;
				continue;
			} if (field == 3) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// As with the other string fields, a null read result leaves m_Nick as it was.
				string text = reader.ReadString();
				if (text == null) {
				} else {
					message.m_Nick = text;
				}
				continue;
			} if (field == 4) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_HeroId = number;
				continue;
			} if (field == 5) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_Level = number;
				continue;
			} if (field == 6) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_FightingScore = number;
				continue;
			} if (field == 7) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_RankId = number;
				continue;
			} if (field == 8) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_Point = number;
				continue;
			} if (field == 9) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_CriticalTotalMatches = number;
				continue;
			} if (field == 10) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_CriticalAmassWinMatches = number;
				continue;
			} if (field == 11) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_CriticalAmassLossMatches = number;
				continue;
			} if (field == 12) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_VipMedalId = number;
				continue;
			} if (message == null) {
				SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null) {
			SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage created = new SyleDor.Msg_LC_SyncGowStarList.GowStarInfoForMessage();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes the creator id, m_Count, and then two repeated lists of UserInfoForGroup as fields 3
	/// and 4.
	/// </summary>
	private static void WriteMsg_LC_SyncGroupUsers(SyleDor.Msg_LC_SyncGroupUsers message, ProtoBuf.ProtoWriter writer) {
		if (((object)(message.GetType()) != typeof(SyleDor.Msg_LC_SyncGroupUsers))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncGroupUsers), message.GetType());
		} 
		ulong creator = message.m_Creator;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt64(creator, writer);
		// m_Count is written from the stored field as it is; this method does not compute it from
		// the list sizes.
		int count = message.m_Count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		System.Collections.Generic.List<SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup> members = message.m_Members;
		System.Collections.Generic.List<SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup> list;
		ProtoBuf.SubItemToken token;
		// A null m_Members writes no field 3 entries; the list and token variables are shared by
		// both loops.
		if (((object)(members) == null)) {
		} else {
			list = members;
			foreach (SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup member in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				token = ProtoBuf.ProtoWriter.StartSubItem(member, writer);
				// Each member is written through the class's Serialize overload for
				// UserInfoForGroup, inside its own length-delimited frame.
				Serialize(member, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// m_Confirms follows all members, so every field 3 entry comes before any field 4 entry on
		// the wire.
		System.Collections.Generic.List<SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup> confirms = message.m_Confirms;
		if (((object)(confirms) == null)) {
		} else {
			list = confirms;
			foreach (SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup confirm in list) {
				// Field 4 as a length-delimited entry has header byte 0x22.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				token = ProtoBuf.ProtoWriter.StartSubItem(confirm, writer);
				Serialize(confirm, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads the group message back, including both repeated lists, using the same lazy creation
	/// and merge rules as the other readers.
	/// </summary>
	private static SyleDor.Msg_LC_SyncGroupUsers ReadMsg_LC_SyncGroupUsers(SyleDor.Msg_LC_SyncGroupUsers message, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			ulong bigNumber;
			if (field == 1) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGroupUsers created = new SyleDor.Msg_LC_SyncGroupUsers();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// The creator id uses the unsigned 64-bit varint decoding, matching WriteUInt64.
				bigNumber = reader.ReadUInt64();
				message.m_Creator = bigNumber;
				continue;
			} int number;
			if (field == 2) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGroupUsers created = new SyleDor.Msg_LC_SyncGroupUsers();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_Count = number;
				continue;
			} System.Collections.Generic.List<SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup> list;
			ProtoBuf.SubItemToken token;
			if (field == 3) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGroupUsers created = new SyleDor.Msg_LC_SyncGroupUsers();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// Entries are added to the existing m_Members list when one is present; a null
				// list is replaced here by a new local list.
				list = message.m_Members;
				if (((object)(list) == null)) {
					list = (new System.Collections.Generic.List<SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup>());
				} 
				// number is reused here to hold the current field number for the
				// TryReadFieldHeader loop below.
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The Deserialize overload for UserInfoForGroup gets null, so each entry is a
					// separate new instance.
					SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup member = Deserialize((global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(member);
				} while ((reader.TryReadFieldHeader(number) == true));
				continue;
			} if (field == 4) {
				if (message == null) {
					SyleDor.Msg_LC_SyncGroupUsers created = new SyleDor.Msg_LC_SyncGroupUsers();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// Field 4 follows the same pattern, collecting entries for the confirms list.
				list = message.m_Confirms;
				if (((object)(list) == null)) {
					list = (new System.Collections.Generic.List<SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup>());
				} 
				number = reader.FieldNumber;
				do {
					token = ProtoBuf.ProtoReader.StartSubItem(reader);
					SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup confirm = Deserialize((global::SyleDor.Msg_LC_SyncGroupUsers.UserInfoForGroup)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(confirm);
				} while ((reader.TryReadFieldHeader(number) == true));
				continue;
			} if (message == null) {
				SyleDor.Msg_LC_SyncGroupUsers created = new SyleDor.Msg_LC_SyncGroupUsers();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		// An empty sub-item still yields an instance, so callers of this reader do not receive
		// null.
		if (message == null) {
			SyleDor.Msg_LC_SyncGroupUsers created = new SyleDor.Msg_LC_SyncGroupUsers();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
}
