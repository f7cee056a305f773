/*
 * Serializes a set of SyleDor message classes with protobuf-net, as static write and read routines
 * on a partial TypeModel subclass. Each writer first rejects derived subtypes, then emits the
 * known fields in ascending field-number order with their wire types, and finally replays any
 * stored extension data. Each reader loops over field headers until ReadFieldHeader returns 0 and
 * dispatches on the field number. Unknown numbers go into the message's extension data, so that
 * data survives a read followed by a write. Readers either merge into a passed-in instance or
 * create one lazily and register it with NoteObject, so even an empty payload yields a non-null
 * object. The write and read routines for a message must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Encodes the mission id as field 1 with varint wire type, and writes it even when it is 0.
	/// For example, m_MissionId = 5 becomes the bytes 08 05 and 0 becomes 08 00, followed by any
	/// extension bytes.
	/// </summary>
	private static void WriteMsg_CL_FinishMission(SyleDor.Msg_CL_FinishMission message, ProtoWriter writer)
	{
		// The check compares exact types, so a subclass instance is refused here through
		// ThrowUnexpectedSubtype rather than having any extra members silently dropped.
		if (message.GetType() != typeof(SyleDor.Msg_CL_FinishMission))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_FinishMission), message.GetType());
		}
		int mMissionId = message.m_MissionId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mMissionId, writer);
		// Writes the unknown fields captured by an earlier read after the known ones; without this
		// call they would not be sent again.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Merges wire data into message, or into a new instance when message is null. Because dispatch
	/// is by number, fields may arrive in any order, and a repeated field 1 overwrites the earlier
	/// value, so the last one wins.
	/// </summary>
	private static SyleDor.Msg_CL_FinishMission ReadMsg_CL_FinishMission(SyleDor.Msg_CL_FinishMission message, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message, which ends the loop; a positive
		// result is the field number of the next entry.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// Creation is deferred until the first field that needs an instance. NoteObject
				// registers the new object with the reader before any of its data is read.
				if (message == null)
				{
					SyleDor.Msg_CL_FinishMission msg_CL_FinishMission = new SyleDor.Msg_CL_FinishMission();
					ProtoReader.NoteObject(msg_CL_FinishMission, reader);
					message = msg_CL_FinishMission;
				}
				// Keeps the unrecognised field in the message's extension data; the matching
				// writer replays it through AppendExtensionData.
				reader.AppendExtensionData(message);
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_FinishMission msg_CL_FinishMission3 = new SyleDor.Msg_CL_FinishMission();
					ProtoReader.NoteObject(msg_CL_FinishMission3, reader);
					message = msg_CL_FinishMission3;
				}
				// The decoded varint replaces whatever value a passed-in instance already held.
				int missionId = reader.ReadInt32();
				message.m_MissionId = missionId;
			}
		}
		// Reached only when no instance was passed in and the payload held no fields, so the
		// caller still gets a registered default object rather than null.
		if (message == null)
		{
			SyleDor.Msg_CL_FinishMission msg_CL_FinishMission2 = new SyleDor.Msg_CL_FinishMission();
			ProtoReader.NoteObject(msg_CL_FinishMission2, reader);
			message = msg_CL_FinishMission2;
		}
		return message;
	}

	/// <summary>
	/// Follows the same layout as the mission writer, with m_VipLevel as field 1; for example,
	/// level 12 encodes as 08 0C.
	/// </summary>
	private static void WriteMsg_CL_GainVipReward(SyleDor.Msg_CL_GainVipReward message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GainVipReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GainVipReward), message.GetType());
		}
		int mVipLevel = message.m_VipLevel;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mVipLevel, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 fills m_VipLevel; any other field number is kept as extension data, as in the other
	/// readers here.
	/// </summary>
	private static SyleDor.Msg_CL_GainVipReward ReadMsg_CL_GainVipReward(SyleDor.Msg_CL_GainVipReward message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GainVipReward msg_CL_GainVipReward = new SyleDor.Msg_CL_GainVipReward();
					ProtoReader.NoteObject(msg_CL_GainVipReward, reader);
					message = msg_CL_GainVipReward;
				}
				reader.AppendExtensionData(message);
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GainVipReward msg_CL_GainVipReward3 = new SyleDor.Msg_CL_GainVipReward();
					ProtoReader.NoteObject(msg_CL_GainVipReward3, reader);
					message = msg_CL_GainVipReward3;
				}
				int vipLevel = reader.ReadInt32();
				message.m_VipLevel = vipLevel;
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GainVipReward msg_CL_GainVipReward2 = new SyleDor.Msg_CL_GainVipReward();
			ProtoReader.NoteObject(msg_CL_GainVipReward2, reader);
			message = msg_CL_GainVipReward2;
		}
		return message;
	}

	/// <summary>
	/// Writes two varints in field-number order, m_Type as field 1 and then m_diff as field 2. With
	/// m_Type = 1 and m_diff = 3, the body is 08 01 10 03.
	/// </summary>
	private static void WriteMsg_CL_GetAFKMpveChest(SyleDor.Msg_CL_GetAFKMpveChest message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GetAFKMpveChest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GetAFKMpveChest), message.GetType());
		}
		int mType = message.m_Type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mType, writer);
		int mDiff = message.m_diff;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mDiff, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// The nested number checks dispatch the fields: 1 sets m_Type, 2 sets m_diff, and anything
	/// else goes to extension data. A field absent from the stream leaves the instance's existing
	/// or default value in place.
	/// </summary>
	private static SyleDor.Msg_CL_GetAFKMpveChest ReadMsg_CL_GetAFKMpveChest(SyleDor.Msg_CL_GetAFKMpveChest message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GetAFKMpveChest msg_CL_GetAFKMpveChest = new SyleDor.Msg_CL_GetAFKMpveChest();
						ProtoReader.NoteObject(msg_CL_GetAFKMpveChest, reader);
						message = msg_CL_GetAFKMpveChest;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GetAFKMpveChest msg_CL_GetAFKMpveChest2 = new SyleDor.Msg_CL_GetAFKMpveChest();
						ProtoReader.NoteObject(msg_CL_GetAFKMpveChest2, reader);
						message = msg_CL_GetAFKMpveChest2;
					}
					int diff = reader.ReadInt32();
					message.m_diff = diff;
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetAFKMpveChest msg_CL_GetAFKMpveChest3 = new SyleDor.Msg_CL_GetAFKMpveChest();
					ProtoReader.NoteObject(msg_CL_GetAFKMpveChest3, reader);
					message = msg_CL_GetAFKMpveChest3;
				}
				int type = reader.ReadInt32();
				message.m_Type = type;
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GetAFKMpveChest msg_CL_GetAFKMpveChest4 = new SyleDor.Msg_CL_GetAFKMpveChest();
			ProtoReader.NoteObject(msg_CL_GetAFKMpveChest4, reader);
			message = msg_CL_GetAFKMpveChest4;
		}
		return message;
	}

	/// <summary>
	/// The config id is always sent as varint field 1, so a 0 id is sent explicitly as 08 00.
	/// </summary>
	private static void WriteMsg_CL_GetAllExchangeGoods(SyleDor.Msg_CL_GetAllExchangeGoods message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GetAllExchangeGoods))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GetAllExchangeGoods), message.GetType());
		}
		int mExchangeShopConfigId = message.m_ExchangeShopConfigId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mExchangeShopConfigId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Same single-field pattern: field 1 sets m_ExchangeShopConfigId and other numbers are kept as
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_GetAllExchangeGoods ReadMsg_CL_GetAllExchangeGoods(SyleDor.Msg_CL_GetAllExchangeGoods message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetAllExchangeGoods msg_CL_GetAllExchangeGoods = new SyleDor.Msg_CL_GetAllExchangeGoods();
					ProtoReader.NoteObject(msg_CL_GetAllExchangeGoods, reader);
					message = msg_CL_GetAllExchangeGoods;
				}
				reader.AppendExtensionData(message);
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetAllExchangeGoods msg_CL_GetAllExchangeGoods3 = new SyleDor.Msg_CL_GetAllExchangeGoods();
					ProtoReader.NoteObject(msg_CL_GetAllExchangeGoods3, reader);
					message = msg_CL_GetAllExchangeGoods3;
				}
				int exchangeShopConfigId = reader.ReadInt32();
				message.m_ExchangeShopConfigId = exchangeShopConfigId;
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GetAllExchangeGoods msg_CL_GetAllExchangeGoods2 = new SyleDor.Msg_CL_GetAllExchangeGoods();
			ProtoReader.NoteObject(msg_CL_GetAllExchangeGoods2, reader);
			message = msg_CL_GetAllExchangeGoods2;
		}
		return message;
	}

	/// <summary>
	/// Both m_Start and m_Count are sent unconditionally, so a zero start or count appears on the
	/// wire instead of being left out. For example, start 0 and count 20 give 08 00 10 14.
	/// </summary>
	private static void WriteMsg_CL_GetGowStarList(SyleDor.Msg_CL_GetGowStarList message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GetGowStarList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GetGowStarList), message.GetType());
		}
		int mStart = message.m_Start;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mStart, writer);
		int mCount = message.m_Count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mCount, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Receiving field 2 before field 1 is handled, because each header is matched by number, not
	/// by position.
	/// </summary>
	private static SyleDor.Msg_CL_GetGowStarList ReadMsg_CL_GetGowStarList(SyleDor.Msg_CL_GetGowStarList message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GetGowStarList msg_CL_GetGowStarList = new SyleDor.Msg_CL_GetGowStarList();
						ProtoReader.NoteObject(msg_CL_GetGowStarList, reader);
						message = msg_CL_GetGowStarList;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GetGowStarList msg_CL_GetGowStarList2 = new SyleDor.Msg_CL_GetGowStarList();
						ProtoReader.NoteObject(msg_CL_GetGowStarList2, reader);
						message = msg_CL_GetGowStarList2;
					}
					int count = reader.ReadInt32();
					message.m_Count = count;
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetGowStarList msg_CL_GetGowStarList3 = new SyleDor.Msg_CL_GetGowStarList();
					ProtoReader.NoteObject(msg_CL_GetGowStarList3, reader);
					message = msg_CL_GetGowStarList3;
				}
				int start = reader.ReadInt32();
				message.m_Start = start;
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GetGowStarList msg_CL_GetGowStarList4 = new SyleDor.Msg_CL_GetGowStarList();
			ProtoReader.NoteObject(msg_CL_GetGowStarList4, reader);
			message = msg_CL_GetGowStarList4;
		}
		return message;
	}

	/// <summary>
	/// Writes the key as an unsigned 64-bit varint, which takes from 1 to 10 bytes; for example, a
	/// key of 300 encodes as 08 AC 02.
	/// </summary>
	private static void WriteMsg_CL_GetLootAward(SyleDor.Msg_CL_GetLootAward message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GetLootAward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GetLootAward), message.GetType());
		}
		ulong mKey = message.m_Key;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(mKey, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_CL_GetLootAward ReadMsg_CL_GetLootAward(SyleDor.Msg_CL_GetLootAward message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetLootAward msg_CL_GetLootAward = new SyleDor.Msg_CL_GetLootAward();
					ProtoReader.NoteObject(msg_CL_GetLootAward, reader);
					message = msg_CL_GetLootAward;
				}
				reader.AppendExtensionData(message);
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetLootAward msg_CL_GetLootAward3 = new SyleDor.Msg_CL_GetLootAward();
					ProtoReader.NoteObject(msg_CL_GetLootAward3, reader);
					message = msg_CL_GetLootAward3;
				}
				// Reads with the same unsigned 64-bit width that the writer uses, so keys above
				// the Int32 range come back unchanged.
				ulong key = reader.ReadUInt64();
				message.m_Key = key;
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GetLootAward msg_CL_GetLootAward2 = new SyleDor.Msg_CL_GetLootAward();
			ProtoReader.NoteObject(msg_CL_GetLootAward2, reader);
			message = msg_CL_GetLootAward2;
		}
		return message;
	}

	/// <summary>
	/// Writes m_Index as varint field 1 even when it is 0. A negative index is sign-extended and
	/// takes 10 bytes after the header.
	/// </summary>
	private static void WriteMsg_CL_GetOnlineTimeReward(SyleDor.Msg_CL_GetOnlineTimeReward message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GetOnlineTimeReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GetOnlineTimeReward), message.GetType());
		}
		int mIndex = message.m_Index;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mIndex, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 sets m_Index; every other number is stored as extension data.
	/// </summary>
	private static SyleDor.Msg_CL_GetOnlineTimeReward ReadMsg_CL_GetOnlineTimeReward(SyleDor.Msg_CL_GetOnlineTimeReward message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetOnlineTimeReward msg_CL_GetOnlineTimeReward = new SyleDor.Msg_CL_GetOnlineTimeReward();
					ProtoReader.NoteObject(msg_CL_GetOnlineTimeReward, reader);
					message = msg_CL_GetOnlineTimeReward;
				}
				reader.AppendExtensionData(message);
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GetOnlineTimeReward msg_CL_GetOnlineTimeReward3 = new SyleDor.Msg_CL_GetOnlineTimeReward();
					ProtoReader.NoteObject(msg_CL_GetOnlineTimeReward3, reader);
					message = msg_CL_GetOnlineTimeReward3;
				}
				int index = reader.ReadInt32();
				message.m_Index = index;
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GetOnlineTimeReward msg_CL_GetOnlineTimeReward2 = new SyleDor.Msg_CL_GetOnlineTimeReward();
			ProtoReader.NoteObject(msg_CL_GetOnlineTimeReward2, reader);
			message = msg_CL_GetOnlineTimeReward2;
		}
		return message;
	}

	/// <summary>
	/// Combines an optional string with an always-written int: m_Nick is emitted only when
	/// non-null, while m_Exp is emitted every time.
	/// </summary>
	private static void WriteMsg_CL_GmAddExp(SyleDor.Msg_CL_GmAddExp message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GmAddExp))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmAddExp), message.GetType());
		}
		string mNick = message.m_Nick;
		// A null nick is skipped entirely, so a reader leaves m_Nick at whatever the receiving
		// instance already holds.
		if (mNick != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(mNick, writer);
		}
		int mExp = message.m_Exp;
		// For example, nick "ab" and exp 7 produce 0A 02 61 62 10 07, which is a length-prefixed
		// string under field 1 followed by a varint under field 2.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mExp, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_CL_GmAddExp ReadMsg_CL_GmAddExp(SyleDor.Msg_CL_GmAddExp message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmAddExp msg_CL_GmAddExp = new SyleDor.Msg_CL_GmAddExp();
						ProtoReader.NoteObject(msg_CL_GmAddExp, reader);
						message = msg_CL_GmAddExp;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmAddExp msg_CL_GmAddExp2 = new SyleDor.Msg_CL_GmAddExp();
						ProtoReader.NoteObject(msg_CL_GmAddExp2, reader);
						message = msg_CL_GmAddExp2;
					}
					int exp = reader.ReadInt32();
					message.m_Exp = exp;
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GmAddExp msg_CL_GmAddExp3 = new SyleDor.Msg_CL_GmAddExp();
					ProtoReader.NoteObject(msg_CL_GmAddExp3, reader);
					message = msg_CL_GmAddExp3;
				}
				// The null guard keeps any existing m_Nick when ReadString yields null.
				string nick = reader.ReadString();
				if (nick != null)
				{
					message.m_Nick = nick;
				}
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GmAddExp msg_CL_GmAddExp4 = new SyleDor.Msg_CL_GmAddExp();
			ProtoReader.NoteObject(msg_CL_GmAddExp4, reader);
			message = msg_CL_GmAddExp4;
		}
		return message;
	}

	/// <summary>
	/// Both fields are optional strings, each written only when non-null: m_Nick as field 1 and
	/// m_Content as field 2. With both null, only extension data is written.
	/// </summary>
	private static void WriteMsg_CL_GmCode(SyleDor.Msg_CL_GmCode message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GmCode))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmCode), message.GetType());
		}
		string mNick = message.m_Nick;
		if (mNick != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(mNick, writer);
		}
		string mContent = message.m_Content;
		if (mContent != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(mContent, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_CL_GmCode ReadMsg_CL_GmCode(SyleDor.Msg_CL_GmCode message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// One local serves both string branches, and each branch assigns it before use, so no
			// value carries over between iterations.
			string str;
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmCode msg_CL_GmCode = new SyleDor.Msg_CL_GmCode();
						ProtoReader.NoteObject(msg_CL_GmCode, reader);
						message = msg_CL_GmCode;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmCode msg_CL_GmCode2 = new SyleDor.Msg_CL_GmCode();
						ProtoReader.NoteObject(msg_CL_GmCode2, reader);
						message = msg_CL_GmCode2;
					}
					// Field 2 fills m_Content, and the null check leaves a prior value untouched.
					str = reader.ReadString();
					if (str != null)
					{
						message.m_Content = str;
					}
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GmCode msg_CL_GmCode3 = new SyleDor.Msg_CL_GmCode();
					ProtoReader.NoteObject(msg_CL_GmCode3, reader);
					message = msg_CL_GmCode3;
				}
				str = reader.ReadString();
				if (str != null)
				{
					message.m_Nick = str;
				}
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GmCode msg_CL_GmCode4 = new SyleDor.Msg_CL_GmCode();
			ProtoReader.NoteObject(msg_CL_GmCode4, reader);
			message = msg_CL_GmCode4;
		}
		return message;
	}

	private static void WriteMsg_CL_GmForbidChat(SyleDor.Msg_CL_GmForbidChat message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GmForbidChat))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmForbidChat), message.GetType());
		}
		string mNickname = message.m_Nickname;
		if (mNickname != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(mNickname, writer);
		}
		// The flag is always written under field 2 as a varint 0 or 1, so false goes out as 10 00
		// and true as 10 01.
		bool mIsForbid = message.m_IsForbid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(mIsForbid, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static SyleDor.Msg_CL_GmForbidChat ReadMsg_CL_GmForbidChat(SyleDor.Msg_CL_GmForbidChat message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmForbidChat msg_CL_GmForbidChat = new SyleDor.Msg_CL_GmForbidChat();
						ProtoReader.NoteObject(msg_CL_GmForbidChat, reader);
						message = msg_CL_GmForbidChat;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmForbidChat msg_CL_GmForbidChat2 = new SyleDor.Msg_CL_GmForbidChat();
						ProtoReader.NoteObject(msg_CL_GmForbidChat2, reader);
						message = msg_CL_GmForbidChat2;
					}
					// Any nonzero varint under field 2 is read back as a boolean and replaces the
					// current m_IsForbid.
					bool isForbid = reader.ReadBoolean();
					message.m_IsForbid = isForbid;
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GmForbidChat msg_CL_GmForbidChat3 = new SyleDor.Msg_CL_GmForbidChat();
					ProtoReader.NoteObject(msg_CL_GmForbidChat3, reader);
					message = msg_CL_GmForbidChat3;
				}
				// Field 1 fills m_Nickname only when a non-null string is read.
				string nickname = reader.ReadString();
				if (nickname != null)
				{
					message.m_Nickname = nickname;
				}
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GmForbidChat msg_CL_GmForbidChat4 = new SyleDor.Msg_CL_GmForbidChat();
			ProtoReader.NoteObject(msg_CL_GmForbidChat4, reader);
			message = msg_CL_GmForbidChat4;
		}
		return message;
	}

	private static void WriteMsg_CL_GmGeneralOperation(SyleDor.Msg_CL_GmGeneralOperation message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GmGeneralOperation))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmGeneralOperation), message.GetType());
		}
		// m_OperationType is always written first as varint field 1.
		int mOperationType = message.m_OperationType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mOperationType, writer);
		// The params form a repeated field: each list entry gets its own field-2 header and
		// string, in list order, so three params produce three field-2 entries. A null list or an
		// empty list writes nothing for field 2.
		List<string> mParams = message.m_Params;
		if (mParams != null)
		{
			foreach (string property in mParams)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(property, writer);
			}
		}
		// m_LogicServerId is written as field 3 after all the params, but the reader accepts it at
		// any position.
		int mLogicServerId = message.m_LogicServerId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mLogicServerId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Handles three field numbers, with field 2 read as a run of repeated strings rather than a
	/// single value.
	/// </summary>
	private static SyleDor.Msg_CL_GmGeneralOperation ReadMsg_CL_GmGeneralOperation(SyleDor.Msg_CL_GmGeneralOperation message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (message == null)
						{
							SyleDor.Msg_CL_GmGeneralOperation msg_CL_GmGeneralOperation = new SyleDor.Msg_CL_GmGeneralOperation();
							ProtoReader.NoteObject(msg_CL_GmGeneralOperation, reader);
							message = msg_CL_GmGeneralOperation;
						}
						reader.AppendExtensionData(message);
					}
					else
					{
						if (message == null)
						{
							SyleDor.Msg_CL_GmGeneralOperation msg_CL_GmGeneralOperation2 = new SyleDor.Msg_CL_GmGeneralOperation();
							ProtoReader.NoteObject(msg_CL_GmGeneralOperation2, reader);
							message = msg_CL_GmGeneralOperation2;
						}
						// Field 3 sets m_LogicServerId, and a later duplicate overwrites it.
						int logicServerId = reader.ReadInt32();
						message.m_LogicServerId = logicServerId;
					}
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmGeneralOperation msg_CL_GmGeneralOperation3 = new SyleDor.Msg_CL_GmGeneralOperation();
						ProtoReader.NoteObject(msg_CL_GmGeneralOperation3, reader);
						message = msg_CL_GmGeneralOperation3;
					}
					List<string> ms = message.m_Params;
					if (ms == null)
					{
						ms = new List<string>();
					}
					// Reads the current entry first. TryReadFieldHeader then consumes the next
					// header only if it is also field 2, so a consecutive run of params is read in
					// one pass. Any other header is left for the outer loop to dispatch.
					do
					{
						ms.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(num));
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GmGeneralOperation msg_CL_GmGeneralOperation4 = new SyleDor.Msg_CL_GmGeneralOperation();
					ProtoReader.NoteObject(msg_CL_GmGeneralOperation4, reader);
					message = msg_CL_GmGeneralOperation4;
				}
				int operationType = reader.ReadInt32();
				message.m_OperationType = operationType;
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GmGeneralOperation msg_CL_GmGeneralOperation5 = new SyleDor.Msg_CL_GmGeneralOperation();
			ProtoReader.NoteObject(msg_CL_GmGeneralOperation5, reader);
			message = msg_CL_GmGeneralOperation5;
		}
		return message;
	}

	/// <summary>
	/// Writes the content as optional string field 1 and the server id as the always-present varint
	/// field 2.
	/// </summary>
	private static void WriteMsg_CL_GmHomeNotice(SyleDor.Msg_CL_GmHomeNotice message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GmHomeNotice))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmHomeNotice), message.GetType());
		}
		string mContent = message.m_Content;
		if (mContent != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(mContent, writer);
		}
		int mLogicServerId = message.m_LogicServerId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mLogicServerId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 fills m_Content when non-null and field 2 fills m_LogicServerId; other numbers are
	/// kept as extension data.
	/// </summary>
	private static SyleDor.Msg_CL_GmHomeNotice ReadMsg_CL_GmHomeNotice(SyleDor.Msg_CL_GmHomeNotice message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmHomeNotice msg_CL_GmHomeNotice = new SyleDor.Msg_CL_GmHomeNotice();
						ProtoReader.NoteObject(msg_CL_GmHomeNotice, reader);
						message = msg_CL_GmHomeNotice;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmHomeNotice msg_CL_GmHomeNotice2 = new SyleDor.Msg_CL_GmHomeNotice();
						ProtoReader.NoteObject(msg_CL_GmHomeNotice2, reader);
						message = msg_CL_GmHomeNotice2;
					}
					int logicServerId = reader.ReadInt32();
					message.m_LogicServerId = logicServerId;
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GmHomeNotice msg_CL_GmHomeNotice3 = new SyleDor.Msg_CL_GmHomeNotice();
					ProtoReader.NoteObject(msg_CL_GmHomeNotice3, reader);
					message = msg_CL_GmHomeNotice3;
				}
				string content = reader.ReadString();
				if (content != null)
				{
					message.m_Content = content;
				}
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GmHomeNotice msg_CL_GmHomeNotice4 = new SyleDor.Msg_CL_GmHomeNotice();
			ProtoReader.NoteObject(msg_CL_GmHomeNotice4, reader);
			message = msg_CL_GmHomeNotice4;
		}
		return message;
	}

	/// <summary>
	/// m_Nickname is written only when non-null, while m_LockMinutes is always written, so a lock
	/// of 0 minutes still appears as 10 00.
	/// </summary>
	private static void WriteMsg_CL_GmKickUser(SyleDor.Msg_CL_GmKickUser message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GmKickUser))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmKickUser), message.GetType());
		}
		string mNickname = message.m_Nickname;
		if (mNickname != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(mNickname, writer);
		}
		int mLockMinutes = message.m_LockMinutes;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mLockMinutes, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Mirrors the writer: field 1 is the nickname string and field 2 is the lock minutes varint.
	/// </summary>
	private static SyleDor.Msg_CL_GmKickUser ReadMsg_CL_GmKickUser(SyleDor.Msg_CL_GmKickUser message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmKickUser msg_CL_GmKickUser = new SyleDor.Msg_CL_GmKickUser();
						ProtoReader.NoteObject(msg_CL_GmKickUser, reader);
						message = msg_CL_GmKickUser;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						SyleDor.Msg_CL_GmKickUser msg_CL_GmKickUser2 = new SyleDor.Msg_CL_GmKickUser();
						ProtoReader.NoteObject(msg_CL_GmKickUser2, reader);
						message = msg_CL_GmKickUser2;
					}
					int lockMinutes = reader.ReadInt32();
					message.m_LockMinutes = lockMinutes;
				}
			}
			else
			{
				if (message == null)
				{
					SyleDor.Msg_CL_GmKickUser msg_CL_GmKickUser3 = new SyleDor.Msg_CL_GmKickUser();
					ProtoReader.NoteObject(msg_CL_GmKickUser3, reader);
					message = msg_CL_GmKickUser3;
				}
				// A null string from the reader leaves the current m_Nickname in place.
				string nickname = reader.ReadString();
				if (nickname != null)
				{
					message.m_Nickname = nickname;
				}
			}
		}
		if (message == null)
		{
			SyleDor.Msg_CL_GmKickUser msg_CL_GmKickUser4 = new SyleDor.Msg_CL_GmKickUser();
			ProtoReader.NoteObject(msg_CL_GmKickUser4, reader);
			message = msg_CL_GmKickUser4;
		}
		return message;
	}

	/// <summary>
	/// Puts the int first: m_LogicServerId as varint field 1, then m_AccountId as string field 2
	/// only when non-null. Whatever reads this message must use the same numbers and wire types.
	/// </summary>
	private static void WriteMsg_CL_GmLockUser(SyleDor.Msg_CL_GmLockUser message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_GmLockUser))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmLockUser), message.GetType());
		}
		int mLogicServerId = message.m_LogicServerId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mLogicServerId, writer);
		string mAccountId = message.m_AccountId;
		if (mAccountId != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(mAccountId, writer);
		}
		// Unknown fields kept from an earlier read are written after the two known fields, as in
		// every other writer here.
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
