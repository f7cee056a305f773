/*
 * Converts a group of client-side game request messages to and from the protobuf wire format,
 * using one hand-written reader and one writer per message type. Each reader loops over the field
 * headers. It switches on the field number and either assigns a member or files an unrecognised
 * field as extension data. Each writer first rejects any subclass of its declared type. It then
 * writes every known field unconditionally, in ascending field-number order, and re-emits the
 * stored extension data last, so unknown fields survive a read-then-write round trip. The only
 * methods that call each other are the ones for the two repeated DamageInfoData lists, which
 * delegate each element to ReadDamageInfoData and WriteDamageInfoData inside a length-prefixed
 * sub-item.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Decodes into the instance passed in when it is non-null, so fields read here overwrite that
	/// object's members. When it is null, a new instance is created on the first header seen. Field
	/// 1 goes to CarpterId, field 2 goes to SceneId, and anything else becomes extension data.
	/// </summary>
	private static SyleDor.Msg_CL_StartCorpsTollgate ReadMsgCLStartCorpsTollgate(SyleDor.Msg_CL_StartCorpsTollgate messageType, ProtoReader reader)
	{
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				// The instance is created lazily and passed to NoteObject before any member is
				// set, so protobuf-net's reference tracking can associate it with the reader
				// before its contents arrive.
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartCorpsTollgate value = new SyleDor.Msg_CL_StartCorpsTollgate();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				// A repeated occurrence of field 1 simply reassigns CarpterId, so the last value
				// on the wire wins.
				int carpterId = reader.ReadInt32();
				messageType.CarpterId = carpterId;
				break;
			}
			case 2:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartCorpsTollgate value2 = new SyleDor.Msg_CL_StartCorpsTollgate();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				int sceneId = reader.ReadInt32();
				messageType.SceneId = sceneId;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartCorpsTollgate value3 = new SyleDor.Msg_CL_StartCorpsTollgate();
					ProtoReader.NoteObject(value3, reader);
					messageType = value3;
				}
				// Unrecognised field numbers are consumed here rather than skipped, so
				// WriteMsgCLStartCorpsTollgate can put them back out through AppendExtensionData.
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		// An empty payload never enters the loop, so this branch returns a fresh instance with
		// default members; the method never returns null.
		if (messageType == null)
		{
			SyleDor.Msg_CL_StartCorpsTollgate value4 = new SyleDor.Msg_CL_StartCorpsTollgate();
			ProtoReader.NoteObject(value4, reader);
			messageType = value4;
		}
		return messageType;
	}
	/// <summary>
	/// Writes the message body only; no length prefix is written here.
	/// </summary>
	private static void WriteMsgCLStartCorpsTollgate(SyleDor.Msg_CL_StartCorpsTollgate messageType, ProtoWriter writer)
	{
		// An exact type comparison, so a derived class makes ThrowUnexpectedSubtype throw and
		// nothing is written.
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_StartCorpsTollgate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_StartCorpsTollgate), messageType.GetType());
		}
		int carpterId = messageType.CarpterId;
		// Zero values are still written here. For example, CarpterId 5 encodes as bytes 08 05, and
		// CarpterId 0 still costs the two bytes 08 00.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(carpterId, writer);
		int sceneId = messageType.SceneId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// SceneId 300 becomes field 2 with tag byte 10, followed by the varint AC 02 (300 is 0x2C
		// with the continuation bit, then 300 shifted right by 7, which is 2).
		ProtoWriter.WriteInt32(sceneId, writer);
		// Extension data captured while reading is appended after the known fields, so it always
		// follows field 2 on the wire.
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// Follows the same merge-or-create pattern as the previous reader. The two fields are unsigned
	/// 64-bit varints: field 1 goes to TargetKey and field 2 goes to SelfKey.
	/// </summary>
	private static SyleDor.Msg_CL_StartLoot ReadMsgCLStartLoot(SyleDor.Msg_CL_StartLoot messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartLoot value = new SyleDor.Msg_CL_StartLoot();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				// A ulong varint takes one byte per 7 bits, so a key at or above 2^63 needs ten
				// bytes and a key below 128 needs one.
				ulong targetKey = reader.ReadUInt64();
				messageType.TargetKey = targetKey;
				break;
			}
			case 2:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartLoot value2 = new SyleDor.Msg_CL_StartLoot();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				// If field 2 arrives before field 1, the order of the switch does not matter; each
				// case assigns only its own member.
				ulong selfKey = reader.ReadUInt64();
				messageType.SelfKey = selfKey;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartLoot value3 = new SyleDor.Msg_CL_StartLoot();
					ProtoReader.NoteObject(value3, reader);
					messageType = value3;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_StartLoot value4 = new SyleDor.Msg_CL_StartLoot();
			ProtoReader.NoteObject(value4, reader);
			messageType = value4;
		}
		return messageType;
	}
	/// <summary>
	/// Writes TargetKey as field 1 and SelfKey as field 2, in that order, regardless of the field
	/// order in which the message was read.
	/// </summary>
	private static void WriteMsgCLStartLoot(SyleDor.Msg_CL_StartLoot messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_StartLoot))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_StartLoot), messageType.GetType());
		}
		ulong targetKey = messageType.TargetKey;
		// A TargetKey of 1 encodes as 08 01.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(targetKey, writer);
		ulong selfKey = messageType.SelfKey;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(selfKey, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// The three fields are written to public members rather than properties: field 1 is
	/// m_SceneType, field 2 is m_SceneDifficulty and field 3 is m_IgnoreFightScoreWarn.
	/// </summary>
	private static SyleDor.Msg_CL_StartMpve ReadMsgCLStartMpve(SyleDor.Msg_CL_StartMpve messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartMpve value = new SyleDor.Msg_CL_StartMpve();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				int sceneType = reader.ReadInt32();
				messageType.m_SceneType = sceneType;
				break;
			}
			case 2:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartMpve value2 = new SyleDor.Msg_CL_StartMpve();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				int sceneDifficulty = reader.ReadInt32();
				messageType.m_SceneDifficulty = sceneDifficulty;
				break;
			}
			case 3:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartMpve value3 = new SyleDor.Msg_CL_StartMpve();
					ProtoReader.NoteObject(value3, reader);
					messageType = value3;
				}
				// ReadBoolean reads a varint and treats any non-zero value as true.
				bool ignoreFightScoreWarn = reader.ReadBoolean();
				messageType.m_IgnoreFightScoreWarn = ignoreFightScoreWarn;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartMpve value4 = new SyleDor.Msg_CL_StartMpve();
					ProtoReader.NoteObject(value4, reader);
					messageType = value4;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_StartMpve value5 = new SyleDor.Msg_CL_StartMpve();
			ProtoReader.NoteObject(value5, reader);
			messageType = value5;
		}
		return messageType;
	}
	/// <summary>
	/// All three fields are emitted even when they hold default values.
	/// </summary>
	private static void WriteMsgCLStartMpve(SyleDor.Msg_CL_StartMpve messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_StartMpve))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_StartMpve), messageType.GetType());
		}
		int sceneType = messageType.m_SceneType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sceneType, writer);
		int sceneDifficulty = messageType.m_SceneDifficulty;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sceneDifficulty, writer);
		bool ignoreFightScoreWarn = messageType.m_IgnoreFightScoreWarn;
		// m_IgnoreFightScoreWarn set to true encodes as 18 01, and false encodes as 18 00.
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(ignoreFightScoreWarn, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// A single known field, 1, maps to m_IndexId; every other field number goes to extension data.
	/// </summary>
	private static SyleDor.Msg_CL_StartPartnerBattle ReadMsgCLStartPartnerBattle(SyleDor.Msg_CL_StartPartnerBattle messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartPartnerBattle value = new SyleDor.Msg_CL_StartPartnerBattle();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				// ReadInt32 on a Variant field accepts the ten-byte sign-extended form, so
				// negative indexes round-trip.
				int indexId = reader.ReadInt32();
				messageType.m_IndexId = indexId;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartPartnerBattle value2 = new SyleDor.Msg_CL_StartPartnerBattle();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_StartPartnerBattle value3 = new SyleDor.Msg_CL_StartPartnerBattle();
			ProtoReader.NoteObject(value3, reader);
			messageType = value3;
		}
		return messageType;
	}
	/// <summary>
	/// Writes field 1 and then any extension data.
	/// </summary>
	private static void WriteMsgCLStartPartnerBattle(SyleDor.Msg_CL_StartPartnerBattle messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_StartPartnerBattle))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_StartPartnerBattle), messageType.GetType());
		}
		int indexId = messageType.m_IndexId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Int32 values are written as plain varints without zigzag encoding, so -1 costs ten bytes
		// after the tag, while 1 costs a single byte.
		ProtoWriter.WriteInt32(indexId, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// Field 1 is read as an unsigned 64-bit varint into Guid; every other field number goes to
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_StartTDChallenge ReadMsgCLStartTDChallenge(SyleDor.Msg_CL_StartTDChallenge messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartTDChallenge value = new SyleDor.Msg_CL_StartTDChallenge();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				ulong guid = reader.ReadUInt64();
				messageType.Guid = guid;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_StartTDChallenge value2 = new SyleDor.Msg_CL_StartTDChallenge();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_StartTDChallenge value3 = new SyleDor.Msg_CL_StartTDChallenge();
			ProtoReader.NoteObject(value3, reader);
			messageType = value3;
		}
		return messageType;
	}
	private static void WriteMsgCLStartTDChallenge(SyleDor.Msg_CL_StartTDChallenge messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_StartTDChallenge))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_StartTDChallenge), messageType.GetType());
		}
		// Guid is written unconditionally, so a zero Guid still produces 08 00.
		ulong guid = messageType.Guid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(guid, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// Maps fields 1 to 4 onto m_PresetIndex, m_SkillID, m_SourcePos and m_TargetPos. Each
	/// assignment is independent, so a payload carrying only fields 2 and 4 leaves the other two
	/// members at whatever the passed-in or new instance already held.
	/// </summary>
	private static SyleDor.Msg_CL_SwapSkill ReadMsgCLSwapSkill(SyleDor.Msg_CL_SwapSkill messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SwapSkill value = new SyleDor.Msg_CL_SwapSkill();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				int presetIndex = reader.ReadInt32();
				messageType.m_PresetIndex = presetIndex;
				break;
			}
			case 2:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SwapSkill value2 = new SyleDor.Msg_CL_SwapSkill();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				int skillID = reader.ReadInt32();
				messageType.m_SkillID = skillID;
				break;
			}
			case 3:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SwapSkill value3 = new SyleDor.Msg_CL_SwapSkill();
					ProtoReader.NoteObject(value3, reader);
					messageType = value3;
				}
				// m_SourcePos and m_TargetPos are plain Int32 varints with no range check here;
				// any int value is accepted.
				int sourcePos = reader.ReadInt32();
				messageType.m_SourcePos = sourcePos;
				break;
			}
			case 4:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SwapSkill value4 = new SyleDor.Msg_CL_SwapSkill();
					ProtoReader.NoteObject(value4, reader);
					messageType = value4;
				}
				int targetPos = reader.ReadInt32();
				messageType.m_TargetPos = targetPos;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SwapSkill value5 = new SyleDor.Msg_CL_SwapSkill();
					ProtoReader.NoteObject(value5, reader);
					messageType = value5;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_SwapSkill value6 = new SyleDor.Msg_CL_SwapSkill();
			ProtoReader.NoteObject(value6, reader);
			messageType = value6;
		}
		return messageType;
	}
	/// <summary>
	/// Writes all four fields in order 1, 2, 3, 4. A message with every member at zero therefore
	/// encodes as eight bytes plus any extension data.
	/// </summary>
	private static void WriteMsgCLSwapSkill(SyleDor.Msg_CL_SwapSkill messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_SwapSkill))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_SwapSkill), messageType.GetType());
		}
		int presetIndex = messageType.m_PresetIndex;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(presetIndex, writer);
		int skillID = messageType.m_SkillID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(skillID, writer);
		int sourcePos = messageType.m_SourcePos;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sourcePos, writer);
		int targetPos = messageType.m_TargetPos;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(targetPos, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// Field 1 goes to m_SceneId and field 2 goes to m_SweepTime; other field numbers go to
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_SweepStage ReadMsgCLSweepStage(SyleDor.Msg_CL_SweepStage messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SweepStage value = new SyleDor.Msg_CL_SweepStage();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				int sceneId = reader.ReadInt32();
				messageType.m_SceneId = sceneId;
				break;
			}
			case 2:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SweepStage value2 = new SyleDor.Msg_CL_SweepStage();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				// m_SweepTime is taken as read, with no bounds applied at this layer.
				int sweepTime = reader.ReadInt32();
				messageType.m_SweepTime = sweepTime;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_SweepStage value3 = new SyleDor.Msg_CL_SweepStage();
					ProtoReader.NoteObject(value3, reader);
					messageType = value3;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_SweepStage value4 = new SyleDor.Msg_CL_SweepStage();
			ProtoReader.NoteObject(value4, reader);
			messageType = value4;
		}
		return messageType;
	}
	private static void WriteMsgCLSweepStage(SyleDor.Msg_CL_SweepStage messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_SweepStage))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_SweepStage), messageType.GetType());
		}
		int sceneId = messageType.m_SceneId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sceneId, writer);
		// For example, m_SceneId 7 and m_SweepTime 10 encode as 08 07 10 0A.
		int sweepTime = messageType.m_SweepTime;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sweepTime, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// This type declares no fields of its own, so every header, whatever its number, is stored as
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_TDBeginFight ReadMsgCLTDBeginFight(SyleDor.Msg_CL_TDBeginFight messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			// The instance is created on the first header rather than up front, matching the other
			// readers, so a caller-supplied instance is reused when given.
			if (messageType == null)
			{
				SyleDor.Msg_CL_TDBeginFight value = new SyleDor.Msg_CL_TDBeginFight();
				ProtoReader.NoteObject(value, reader);
				messageType = value;
			}
			reader.AppendExtensionData(messageType);
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_TDBeginFight value2 = new SyleDor.Msg_CL_TDBeginFight();
			ProtoReader.NoteObject(value2, reader);
			messageType = value2;
		}
		return messageType;
	}
	/// <summary>
	/// With no members to write, the output is exactly the stored extension data; a new instance
	/// therefore serialises to zero bytes.
	/// </summary>
	private static void WriteMsgCLTDBeginFight(SyleDor.Msg_CL_TDBeginFight messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_TDBeginFight))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_TDBeginFight), messageType.GetType());
		}
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// Fields 1, 2, 3 and 6 are scalars. Fields 4 and 5 are repeated, length-delimited
	/// DamageInfoData entries collected into the challenger and target partner damage lists.
	/// </summary>
	private static SyleDor.Msg_CL_TDChallengeOver ReadMsgCLTDChallengeOver(SyleDor.Msg_CL_TDChallengeOver messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_TDChallengeOver value = new SyleDor.Msg_CL_TDChallengeOver();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				bool isSuccess = reader.ReadBoolean();
				messageType.IsSuccess = isSuccess;
				break;
			}
			case 2:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_TDChallengeOver value2 = new SyleDor.Msg_CL_TDChallengeOver();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				int challengerDamage = reader.ReadInt32();
				messageType.ChallengerDamage = challengerDamage;
				break;
			}
			case 3:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_TDChallengeOver value3 = new SyleDor.Msg_CL_TDChallengeOver();
					ProtoReader.NoteObject(value3, reader);
					messageType = value3;
				}
				int targetDamage = reader.ReadInt32();
				messageType.TargetDamage = targetDamage;
				break;
			}
			case 4:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_TDChallengeOver value4 = new SyleDor.Msg_CL_TDChallengeOver();
					ProtoReader.NoteObject(value4, reader);
					messageType = value4;
				}
				// When ChallengerPartnerDamage already holds a list, decoded entries are appended
				// after its existing items rather than replacing them.
				List<SyleDor.DamageInfoData> list2 = messageType.ChallengerPartnerDamage;
				if (list2 == null)
				{
					List<SyleDor.DamageInfoData> list3 = new List<SyleDor.DamageInfoData>();
					list2 = list3;
				}
				// The field number is saved so the do/while can keep consuming consecutive field-4
				// entries. TryReadFieldHeader advances only when the next header carries that same
				// number and otherwise leaves it for the outer loop.
				int fieldNumber4 = reader.FieldNumber;
				do
				{
					// StartSubItem reads the length prefix and limits the reader to that element.
					// ReadDamageInfoData's own header loop then stops at the element's end, and
					// EndSubItem moves past it.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes every element a new DamageInfoData instance, so no two
					// list entries share an object.
					SyleDor.DamageInfoData item7 = ReadDamageInfoData(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item7);
				}
				while (reader.TryReadFieldHeader(fieldNumber4));
				break;
			}
			case 5:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_TDChallengeOver value5 = new SyleDor.Msg_CL_TDChallengeOver();
					ProtoReader.NoteObject(value5, reader);
					messageType = value5;
				}
				List<SyleDor.DamageInfoData> list4 = messageType.TargetPartnerDamage;
				if (list4 == null)
				{
					List<SyleDor.DamageInfoData> list3 = new List<SyleDor.DamageInfoData>();
					list4 = list3;
				}
				// This works the same way as field 4, but for field 5 and TargetPartnerDamage;
				// entries of the two lists may interleave on the wire without mixing.
				int fieldNumber5 = reader.FieldNumber;
				do
				{
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					SyleDor.DamageInfoData item8 = ReadDamageInfoData(null, reader);
					ProtoReader.EndSubItem(token2, reader);
					list4.Add(item8);
				}
				while (reader.TryReadFieldHeader(fieldNumber5));
				break;
			}
			case 6:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_TDChallengeOver value6 = new SyleDor.Msg_CL_TDChallengeOver();
					ProtoReader.NoteObject(value6, reader);
					messageType = value6;
				}
				int sign = reader.ReadInt32();
				messageType.Sign = sign;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_TDChallengeOver value7 = new SyleDor.Msg_CL_TDChallengeOver();
					ProtoReader.NoteObject(value7, reader);
					messageType = value7;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_TDChallengeOver value8 = new SyleDor.Msg_CL_TDChallengeOver();
			ProtoReader.NoteObject(value8, reader);
			messageType = value8;
		}
		return messageType;
	}
	/// <summary>
	/// Writes fields 1 to 3, then every element of each list, then field 6. The wire order is
	/// therefore fixed no matter how the message arrived.
	/// </summary>
	private static void WriteMsgCLTDChallengeOver(SyleDor.Msg_CL_TDChallengeOver messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_TDChallengeOver))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_TDChallengeOver), messageType.GetType());
		}
		bool isSuccess = messageType.IsSuccess;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isSuccess, writer);
		int challengerDamage = messageType.ChallengerDamage;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(challengerDamage, writer);
		int targetDamage = messageType.TargetDamage;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(targetDamage, writer);
		List<SyleDor.DamageInfoData> challengerPartnerDamage = messageType.ChallengerPartnerDamage;
		// A null list and an empty list both write nothing for field 4, so after a round trip the
		// reader sees no field-4 entries at all.
		if (challengerPartnerDamage != null)
		{
			List<SyleDor.DamageInfoData>.Enumerator enumerator = challengerPartnerDamage.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SyleDor.DamageInfoData current4 = enumerator.Current;
				// Each element gets its own header, so the list is not packed: two elements mean
				// two separate tag-22 entries, each with its own length.
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested body so that its byte length is
				// written as the element's prefix.
				SubItemToken token = ProtoWriter.StartSubItem(current4, writer);
				WriteDamageInfoData(current4, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<SyleDor.DamageInfoData> targetPartnerDamage = messageType.TargetPartnerDamage;
		if (targetPartnerDamage != null)
		{
			List<SyleDor.DamageInfoData>.Enumerator enumerator2 = targetPartnerDamage.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				SyleDor.DamageInfoData current5 = enumerator2.Current;
				// Field 5 with wire type String gives tag byte 2A for each target partner entry.
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current5, writer);
				WriteDamageInfoData(current5, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		int sign = messageType.Sign;
		// Sign is written after both lists, so on the wire it always follows every field-4 and
		// field-5 entry.
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sign, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// Field 1 goes to m_PresetIndex and field 2 goes to m_SkillID, using the same merge-or-create
	/// pattern as the other readers.
	/// </summary>
	private static SyleDor.Msg_CL_UnlockSkill ReadMsgCLUnlockSkill(SyleDor.Msg_CL_UnlockSkill messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_UnlockSkill value = new SyleDor.Msg_CL_UnlockSkill();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				int presetIndex = reader.ReadInt32();
				messageType.m_PresetIndex = presetIndex;
				break;
			}
			case 2:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_UnlockSkill value2 = new SyleDor.Msg_CL_UnlockSkill();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				int skillID = reader.ReadInt32();
				messageType.m_SkillID = skillID;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_UnlockSkill value3 = new SyleDor.Msg_CL_UnlockSkill();
					ProtoReader.NoteObject(value3, reader);
					messageType = value3;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_UnlockSkill value4 = new SyleDor.Msg_CL_UnlockSkill();
			ProtoReader.NoteObject(value4, reader);
			messageType = value4;
		}
		return messageType;
	}
	/// <summary>
	/// Writes m_PresetIndex, then m_SkillID, then extension data; for example, values 0 and 12
	/// encode as 08 00 10 0C.
	/// </summary>
	private static void WriteMsgCLUnlockSkill(SyleDor.Msg_CL_UnlockSkill messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_UnlockSkill))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UnlockSkill), messageType.GetType());
		}
		int presetIndex = messageType.m_PresetIndex;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(presetIndex, writer);
		int skillID = messageType.m_SkillID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(skillID, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// A single known field, 1, is read into m_EquipPos; the rest is kept as extension data.
	/// </summary>
	private static SyleDor.Msg_CL_UnmountEquipment ReadMsgCLUnmountEquipment(SyleDor.Msg_CL_UnmountEquipment messageType, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_UnmountEquipment value = new SyleDor.Msg_CL_UnmountEquipment();
					ProtoReader.NoteObject(value, reader);
					messageType = value;
				}
				int equipPos = reader.ReadInt32();
				messageType.m_EquipPos = equipPos;
				break;
			}
			default:
			{
				if (messageType == null)
				{
					SyleDor.Msg_CL_UnmountEquipment value2 = new SyleDor.Msg_CL_UnmountEquipment();
					ProtoReader.NoteObject(value2, reader);
					messageType = value2;
				}
				reader.AppendExtensionData(messageType);
				break;
			}
			}
		}
		if (messageType == null)
		{
			SyleDor.Msg_CL_UnmountEquipment value3 = new SyleDor.Msg_CL_UnmountEquipment();
			ProtoReader.NoteObject(value3, reader);
			messageType = value3;
		}
		return messageType;
	}
	/// <summary>
	/// m_EquipPos is always written, so a zero position still produces the bytes 08 00.
	/// </summary>
	private static void WriteMsgCLUnmountEquipment(SyleDor.Msg_CL_UnmountEquipment messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_UnmountEquipment))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UnmountEquipment), messageType.GetType());
		}
		int equipPos = messageType.m_EquipPos;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(equipPos, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}

	/// <summary>
	/// Rejects subclasses, then writes m_FashionID as field 1 followed by any extension data.
	/// </summary>
	private static void WriteMsgCLUnmountFashion(SyleDor.Msg_CL_UnmountFashion messageType, ProtoWriter writer)
	{
		if (messageType.GetType() != typeof(SyleDor.Msg_CL_UnmountFashion))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_UnmountFashion), messageType.GetType());
		}
		// For example, an m_FashionID of 150 encodes as 08 96 01, because 150 needs two varint
		// bytes.
		int fashionID = messageType.m_FashionID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(fashionID, writer);
		ProtoWriter.AppendExtensionData(messageType, writer);
	}
}
