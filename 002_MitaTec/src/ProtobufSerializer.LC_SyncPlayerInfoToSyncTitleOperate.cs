/*
 * Converts several message types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, using one hand-written read or write method per type. Each read
 * method loops over field headers until the reader reports the end of the current message. It
 * creates the target object on the first field, or at the end if no field arrived, and registers
 * it with NoteObject. It then routes each field number to the matching member and keeps
 * unrecognised fields as extension data. Each write method rejects subclasses, emits known fields
 * in ascending field-number order, and appends extension data last, so a message that was read can
 * be written back with its unknown fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SyleDor;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Reads a Msg_LC_SyncPlayerDetail body from reader and merges it into message, or into a new
	/// instance when message is null. Scalars overwrite the current value, sub-messages merge into
	/// the current value, and each element of a repeated field is read as a fresh object.
	/// </summary>
	private static Msg_LC_SyncPlayerDetail ReadMsg_LC_SyncPlayerDetail(Msg_LC_SyncPlayerDetail message, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current length-limited sub-item or the
		// stream, so a nested call stops at its own boundary rather than consuming the parent's
		// remaining fields.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			string text;
			if (field == 1)
			{
				// The object is built lazily, at the first field. NoteObject registers it with the
				// reader before any nested item is read, so reference tracking sees the parent
				// first.
				if (message == null)
				{
					Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// A null result leaves the current nick in place instead of clearing it.
				text = reader.ReadString();
				if (text != null)
				{
					message.m_Nick = text;
				}
			}
			else
			{
				int number;
				if (field == 2)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					// Level is a plain varint. For example, the value 300 arrives as the bytes
					// 0xAC 0x02 after the tag byte 0x10, which is field 2 with wire type 0.
					number = reader.ReadInt32();
					message.m_Level = number;
				}
				else if (field == 3)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					number = reader.ReadInt32();
					message.m_Score = number;
				}
				else if (field == 4)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					// Corps id is read here as a 32-bit varint into m_CorpsId.
					number = reader.ReadInt32();
					message.m_CorpsId = number;
				}
				else if (field == 5)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					number = reader.ReadInt32();
					message.m_VipLv = number;
				}
				else
				{
					List<ItemDataMsg> equipList;
					SubItemToken token;
					if (field == 6)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// A list that is already present is reused, so a second occurrence of
						// field 6 appends to it. When none exists, a new list is used locally.
						equipList = message.EquipInfo;
						if (equipList == null)
						{
							equipList = new List<ItemDataMsg>();
						}
						// The field number is captured so that TryReadFieldHeader continues only
						// while the next tag has this same number. For tags 6, 6, 7, the loop
						// reads two items and then stops, leaving 7 for the outer while.
						number = reader.FieldNumber;
						while (true)
						{
							List<ItemDataMsg> list = equipList;
							// StartSubItem reads the element's length prefix and limits the reader
							// to it. EndSubItem then checks that the element was fully consumed
							// and restores the outer limit. Passing null to the element reader
							// makes every element a new object.
							token = ProtoReader.StartSubItem(reader);
							ItemDataMsg item = ReadItemDataMsg(null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
							if (!reader.TryReadFieldHeader(number))
							{
								break;
							}
						}
					}
					else if (field == 7)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<PartnerDataMsg> partnerList = message.Partners;
						if (partnerList == null)
						{
							partnerList = new List<PartnerDataMsg>();
						}
						number = reader.FieldNumber;
						while (true)
						{
							List<PartnerDataMsg> list = partnerList;
							token = ProtoReader.StartSubItem(reader);
							PartnerDataMsg item = ReadPartnerDataMsg(null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
							if (!reader.TryReadFieldHeader(number))
							{
								break;
							}
						}
					}
					else if (field == 8)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<TalentDataMsg> talentList = message.Talents;
						if (talentList == null)
						{
							talentList = new List<TalentDataMsg>();
						}
						number = reader.FieldNumber;
						while (true)
						{
							List<TalentDataMsg> list = talentList;
							token = ProtoReader.StartSubItem(reader);
							// Talent elements are read through
							// DeserializeLengthPrefixedTalentDataMsg, called inside the same
							// StartSubItem/EndSubItem bracket as the other lists.
							TalentDataMsg item = DeserializeLengthPrefixedTalentDataMsg(null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
							if (!reader.TryReadFieldHeader(number))
							{
								break;
							}
						}
					}
					else if (field == 9)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						number = reader.ReadInt32();
						message.m_HeroId = number;
					}
					else if (field == 10)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<FashionMsg> fashionList = message.FashonInfo;
						if (fashionList == null)
						{
							fashionList = new List<FashionMsg>();
						}
						number = reader.FieldNumber;
						while (true)
						{
							List<FashionMsg> list = fashionList;
							token = ProtoReader.StartSubItem(reader);
							FashionMsg item = ReadFashionMsg(null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
							if (!reader.TryReadFieldHeader(number))
							{
								break;
							}
						}
					}
					else if (field == 11)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// The existing FashionHide is passed in, so the read merges into it. The
						// result replaces the member only when it is not null.
						FashionHideMsg currentHide = message.FashionHide;
						token = ProtoReader.StartSubItem(reader);
						FashionHideMsg readHide = ReadFashionHideMsg(currentHide, reader);
						ProtoReader.EndSubItem(token, reader);
						FashionHideMsg hide = readHide;
						if (hide != null)
						{
							message.FashionHide = hide;
						}
					}
					else if (field == 12)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						number = reader.ReadInt32();
						message.m_PartnerScore = number;
					}
					else if (field == 13)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						number = reader.ReadInt32();
						message.m_VipMedalId = number;
					}
					else if (field == 14)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						Msg_LC_SyncGems currentGems = message.m_Gems;
						token = ProtoReader.StartSubItem(reader);
						// Gems follow the same merge-then-assign pattern, with ReadSyncGems doing
						// the body read.
						Msg_LC_SyncGems readGems = ReadSyncGems(currentGems, reader);
						ProtoReader.EndSubItem(token, reader);
						Msg_LC_SyncGems gems = readGems;
						if (gems != null)
						{
							message.m_Gems = gems;
						}
					}
					else if (field == 15)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						Msg_LC_SyncMagics currentMagics = message.m_Magics;
						token = ProtoReader.StartSubItem(reader);
						// The Deserialize overload is picked by the Msg_LC_SyncMagics argument
						// type and merges into the current m_Magics.
						Msg_LC_SyncMagics readMagics = Deserialize(currentMagics, reader);
						ProtoReader.EndSubItem(token, reader);
						Msg_LC_SyncMagics magics = readMagics;
						if (magics != null)
						{
							message.m_Magics = magics;
						}
					}
					else if (field == 16)
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<RefineDataMsg> refineList = message.Refines;
						if (refineList == null)
						{
							refineList = new List<RefineDataMsg>();
						}
						number = reader.FieldNumber;
						while (true)
						{
							List<RefineDataMsg> list = refineList;
							token = ProtoReader.StartSubItem(reader);
							// Merge17Method is called with null, so each refine element is a new
							// RefineDataMsg.
							RefineDataMsg item = Merge17Method(null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
							if (!reader.TryReadFieldHeader(number))
							{
								break;
							}
						}
					}
					else
					{
						if (message == null)
						{
							Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// Any field number not handled above is kept on the message as extension
						// data instead of being skipped. This lets a later write emit it again.
						reader.AppendExtensionData(message);
					}
				}
			}
		}
		// An empty body, such as a zero-length sub-item, still yields a new default object, so
		// callers receive null only if construction throws.
		if (message == null)
		{
			Msg_LC_SyncPlayerDetail created = new Msg_LC_SyncPlayerDetail();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes Msg_LC_SyncPlayerInfo as fields 1 to 5 in order, matching ReadMsg_LC_SyncPlayerInfo
	/// field for field.
	/// </summary>
	private static void WriteMsg_LC_SyncPlayerInfo(Msg_LC_SyncPlayerInfo message, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass would carry members this method does not
		// know about, so it is rejected through ThrowUnexpectedSubtype rather than written
		// partially.
		if (message.GetType() != typeof(Msg_LC_SyncPlayerInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_SyncPlayerInfo), message.GetType());
		}
		string nick = message.m_Nick;
		// A null nick emits nothing at all. An empty string still writes tag 0x0A followed by a
		// zero length byte.
		if (nick == null)
		{
		}
		else
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(nick, writer);
		}
		int level = message.m_Level;
		// Scalars are written even when they are zero, so every message carries fields 2 to 5 on
		// the wire.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(level, writer);
		int score = message.m_Score;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(score, writer);
		// Corps id uses the unsigned 64-bit varint here, and the reader below uses ReadUInt64 for
		// the same field.
		ulong corpsId = message.m_CorpsId;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(corpsId, writer);
		int vipMedalId = message.m_VipMedalId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(vipMedalId, writer);
		// Extension data goes out after the known fields, so unknown fields captured on read are
		// written back behind them.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the fields written by WriteMsg_LC_SyncPlayerInfo into message, or into a new instance
	/// when message is null. Later occurrences of a scalar field overwrite earlier ones.
	/// </summary>
	private static Msg_LC_SyncPlayerInfo ReadMsg_LC_SyncPlayerInfo(Msg_LC_SyncPlayerInfo message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			string text;
			if (field == 1)
			{
				if (message == null)
				{
					Msg_LC_SyncPlayerInfo created = new Msg_LC_SyncPlayerInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				text = reader.ReadString();
				if (text != null)
				{
					message.m_Nick = text;
				}
			}
			else
			{
				int number;
				if (field == 2)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerInfo created = new Msg_LC_SyncPlayerInfo();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					number = reader.ReadInt32();
					message.m_Level = number;
				}
				else if (field == 3)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerInfo created = new Msg_LC_SyncPlayerInfo();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					number = reader.ReadInt32();
					message.m_Score = number;
				}
				else if (field == 4)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerInfo created = new Msg_LC_SyncPlayerInfo();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					// Field 4 is read as an unsigned 64-bit varint, matching WriteUInt64 on the
					// write side.
					ulong corpsId = reader.ReadUInt64();
					message.m_CorpsId = corpsId;
				}
				else if (field == 5)
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerInfo created = new Msg_LC_SyncPlayerInfo();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					number = reader.ReadInt32();
					message.m_VipMedalId = number;
				}
				else
				{
					if (message == null)
					{
						Msg_LC_SyncPlayerInfo created = new Msg_LC_SyncPlayerInfo();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.AppendExtensionData(message);
				}
			}
		}
		if (message == null)
		{
			Msg_LC_SyncPlayerInfo created = new Msg_LC_SyncPlayerInfo();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes the recent-login state as an unsigned varint in field 1, then the summed login-day
	/// count as a signed varint in field 2.
	/// </summary>
	private static void WriteMsg_LC_SyncRecentLoginState(Msg_LC_SyncRecentLoginState message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_SyncRecentLoginState))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_SyncRecentLoginState), message.GetType());
		}
		// WriteUInt32 encodes values above int.MaxValue as plain unsigned varints of up to five
		// bytes, with no sign extension.
		uint recentLoginState = message.m_RecentLoginState;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(recentLoginState, writer);
		int sumLoginDayCount = message.m_SumLoginDayCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sumLoginDayCount, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the two login fields written above. Other field numbers are kept as extension data,
	/// and an empty body still returns a new instance.
	/// </summary>
	private static Msg_LC_SyncRecentLoginState ReadMsg_LC_SyncRecentLoginState(Msg_LC_SyncRecentLoginState message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (message == null)
				{
					Msg_LC_SyncRecentLoginState created = new Msg_LC_SyncRecentLoginState();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				uint recentLoginState = reader.ReadUInt32();
				message.m_RecentLoginState = recentLoginState;
			}
			else if (field == 2)
			{
				if (message == null)
				{
					Msg_LC_SyncRecentLoginState created = new Msg_LC_SyncRecentLoginState();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int sumLoginDayCount = reader.ReadInt32();
				message.m_SumLoginDayCount = sumLoginDayCount;
			}
			else
			{
				if (message == null)
				{
					Msg_LC_SyncRecentLoginState created = new Msg_LC_SyncRecentLoginState();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			Msg_LC_SyncRecentLoginState created = new Msg_LC_SyncRecentLoginState();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes each refine entry as its own length-delimited field 1, with no packing. A null list
	/// and an empty list produce identical output: only the extension data.
	/// </summary>
	private static void WriteMsg_LC_SyncRefineInfo(Msg_LC_SyncRefineInfo message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_SyncRefineInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_SyncRefineInfo), message.GetType());
		}
		List<RefineDataMsg> refines = message.Refine;
		if (refines == null)
		{
		}
		else
		{
			List<RefineDataMsg> list = refines;
			foreach (RefineDataMsg item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem reserves the length prefix for this element, and EndSubItem fills
				// it in once RefineDataMsgSerialize17Method has written the body.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				RefineDataMsgSerialize17Method(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads repeated field 1 into RefineDataMsg elements, consuming consecutive field-1 tags in
	/// one pass of the inner loop.
	/// </summary>
	private static Msg_LC_SyncRefineInfo ReadMsg_LC_SyncRefineInfo(Msg_LC_SyncRefineInfo message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (message == null)
				{
					Msg_LC_SyncRefineInfo created = new Msg_LC_SyncRefineInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<RefineDataMsg> refines = message.Refine;
				if (refines == null)
				{
					refines = new List<RefineDataMsg>();
				}
				// With three refine entries in a row, one outer iteration reads all three.
				// TryReadFieldHeader then fails on the next tag, or at the end of the body, and
				// control returns to ReadFieldHeader.
				int number = reader.FieldNumber;
				while (true)
				{
					List<RefineDataMsg> list = refines;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					RefineDataMsg item = Merge17Method(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
					if (!reader.TryReadFieldHeader(number))
					{
						break;
					}
				}
			}
			else
			{
				if (message == null)
				{
					Msg_LC_SyncRefineInfo created = new Msg_LC_SyncRefineInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			Msg_LC_SyncRefineInfo created = new Msg_LC_SyncRefineInfo();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes the current-month sign-in count as field 1 and the remaining sign-ins for the current
	/// day as field 2, both as signed varints that are always present.
	/// </summary>
	private static void WriteMsg_LC_SyncSignInCount(Msg_LC_SyncSignInCount message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_SyncSignInCount))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_SyncSignInCount), message.GetType());
		}
		int signInCountCurMonth = message.m_SignInCountCurMonth;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(signInCountCurMonth, writer);
		int restSignInCountCurDay = message.m_RestSignInCountCurDay;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(restSignInCountCurDay, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the two sign-in counters. A missing field leaves the corresponding member at its
	/// current or default value.
	/// </summary>
	private static Msg_LC_SyncSignInCount ReadMsg_LC_SyncSignInCount(Msg_LC_SyncSignInCount message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int number;
			if (field == 1)
			{
				if (message == null)
				{
					Msg_LC_SyncSignInCount created = new Msg_LC_SyncSignInCount();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_SignInCountCurMonth = number;
			}
			else if (field == 2)
			{
				if (message == null)
				{
					Msg_LC_SyncSignInCount created = new Msg_LC_SyncSignInCount();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				number = reader.ReadInt32();
				message.m_RestSignInCountCurDay = number;
			}
			else
			{
				if (message == null)
				{
					Msg_LC_SyncSignInCount created = new Msg_LC_SyncSignInCount();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			Msg_LC_SyncSignInCount created = new Msg_LC_SyncSignInCount();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes each skill as a separate length-delimited field 1 through
	/// SkillDataInfoSerialize23Method. Null entries in the list are passed to the writer as they
	/// are.
	/// </summary>
	private static void WriteMsg_LC_SyncSkillInfos(Msg_LC_SyncSkillInfos message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_SyncSkillInfos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_SyncSkillInfos), message.GetType());
		}
		List<SkillDataInfo> skills = message.m_Skills;
		if (skills == null)
		{
		}
		else
		{
			List<SkillDataInfo> list = skills;
			foreach (SkillDataInfo item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				SkillDataInfoSerialize23Method(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads repeated skill entries with Merge23Method, calling it with null so each element is a
	/// new SkillDataInfo.
	/// </summary>
	private static Msg_LC_SyncSkillInfos ReadMsg_LC_SyncSkillInfos(Msg_LC_SyncSkillInfos message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (message == null)
				{
					Msg_LC_SyncSkillInfos created = new Msg_LC_SyncSkillInfos();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<SkillDataInfo> skills = message.m_Skills;
				if (skills == null)
				{
					skills = new List<SkillDataInfo>();
				}
				// The number captured here is always 1, so only adjacent field-1 tags are gathered
				// by this inner loop. A later field-1 run starts a new pass that appends to the
				// same list.
				int number = reader.FieldNumber;
				while (true)
				{
					List<SkillDataInfo> list = skills;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					SkillDataInfo item = Merge23Method(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
					if (!reader.TryReadFieldHeader(number))
					{
						break;
					}
				}
			}
			else
			{
				if (message == null)
				{
					Msg_LC_SyncSkillInfos created = new Msg_LC_SyncSkillInfos();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			Msg_LC_SyncSkillInfos created = new Msg_LC_SyncSkillInfos();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes stamina as field 1, tag byte 0x08, even when it is zero. A negative value becomes a
	/// ten-byte varint, as is standard for protobuf int32.
	/// </summary>
	private static void WriteMsg_LC_SyncStamina(Msg_LC_SyncStamina message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_SyncStamina))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_SyncStamina), message.GetType());
		}
		int stamina = message.m_Stamina;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(stamina, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads field 1 into m_Stamina. Every other field number is kept as extension data, and the
	/// message is created even for an empty body.
	/// </summary>
	private static Msg_LC_SyncStamina ReadMsg_LC_SyncStamina(Msg_LC_SyncStamina message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (message == null)
				{
					Msg_LC_SyncStamina created = new Msg_LC_SyncStamina();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int stamina = reader.ReadInt32();
				message.m_Stamina = stamina;
			}
			else
			{
				if (message == null)
				{
					Msg_LC_SyncStamina created = new Msg_LC_SyncStamina();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			Msg_LC_SyncStamina created = new Msg_LC_SyncStamina();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes the title operation id and its result code as varint fields 1 and 2, then each title
	/// as its own length-delimited field 3.
	/// </summary>
	private static void WriteMsg_LC_SyncTitleOperate(Msg_LC_SyncTitleOperate message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(Msg_LC_SyncTitleOperate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_SyncTitleOperate), message.GetType());
		}
		int opTitleId = message.m_OpTitleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(opTitleId, writer);
		int opResult = message.m_OpResult;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(opResult, writer);
		List<TitleInfo> titles = message.m_Titles;
		if (titles == null)
		{
		}
		else
		{
			List<TitleInfo> list = titles;
			foreach (TitleInfo item in list)
			{
				// Each title gets tag byte 0x1A, which is field 3 with wire type 2, followed by a
				// length prefix that EndSubItem fills in after SerializeLengthPrefixedTitleInfo
				// writes the body.
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				SerializeLengthPrefixedTitleInfo(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
