/*
 * Pairs of static methods turn SyleDor message objects into protobuf wire data and back, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method first rejects any object whose
 * runtime type is not exactly the expected class. It then emits the known fields in ascending
 * field-number order and finally re-emits any unknown fields held as extension data. Each Read
 * method loops over field headers, creates the message lazily when the caller passed null, and
 * registers it with the reader before filling it. Field numbers it does not recognise are kept as
 * extension data, so a read followed by a write carries them through.
 */
using global::System;
using global::ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
	#region Message serializers
	/// <summary>
	/// Emits m_UserGuid as field 1, varint-encoded, with no check for zero. For example, a GUID of
	/// 300 produces the bytes 0x08 0xAC 0x02: the tag (1 &lt;&lt; 3 | 0) followed by the two-byte
	/// varint.
	/// </summary>
	private static void Write_Msg_CL_CorpsIndirectJoin(SyleDor.Msg_CL_CorpsIndirectJoin message, global::ProtoBuf.ProtoWriter writer)
	{
		// A derived type could hold members this writer never emits, so any runtime type other
		// than exactly this class is handed to ThrowUnexpectedSubtype before a single byte is
		// written.
		if (message.GetType() != typeof(SyleDor.Msg_CL_CorpsIndirectJoin)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CorpsIndirectJoin), message.GetType());

		ulong userGuid = message.m_UserGuid;
		// The header is written even when the value is 0, so a default message still produces 0x08
		// 0x00 rather than an empty body.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(userGuid, writer);

		// Comes after the known fields, so fields captured as extension data by the matching Read
		// method are written back out and not silently dropped on a round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Either fills the instance passed in or builds a new one, and returns whichever it used. Only
	/// fields actually present in the input overwrite values, so passing an existing object merges
	/// the input into it.
	/// </summary>
	private static SyleDor.Msg_CL_CorpsIndirectJoin Read_Msg_CL_CorpsIndirectJoin(SyleDor.Msg_CL_CorpsIndirectJoin message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message, which ends the loop; a
		// positive value is the next field number.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// The object is created only on the first header and is passed to NoteObject
				// before any field is assigned, so the reader knows about the instance while it is
				// being populated.
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsIndirectJoin created = new SyleDor.Msg_CL_CorpsIndirectJoin();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong userGuid = reader.ReadUInt64();
				message.m_UserGuid = userGuid;
				// Skips the unknown-field path below. If field 1 appears twice, the later value
				// overwrites the earlier one, the usual protobuf last-wins rule for scalars.
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_CorpsIndirectJoin created = new SyleDor.Msg_CL_CorpsIndirectJoin();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// Any field number other than 1 is stored on the message as extension data instead of
			// being skipped, which is what the writer's AppendExtensionData later emits again.
			reader.AppendExtensionData(message);
		}
		// With empty input the loop never runs, so this still returns a fresh default instance and
		// never null.
		if (message == null)
		{
			SyleDor.Msg_CL_CorpsIndirectJoin created = new SyleDor.Msg_CL_CorpsIndirectJoin();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Same layout as the indirect-join writer, but the single field 1 is m_CorpsGuid: tag 0x08
	/// followed by the varint GUID.
	/// </summary>
	private static void Write_Msg_CL_CorpsJoin(SyleDor.Msg_CL_CorpsJoin message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_CorpsJoin)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CorpsJoin), message.GetType());

		ulong corpsGuid = message.m_CorpsGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads field 1 into m_CorpsGuid, using the same lazy-creation, last-wins and extension-data
	/// rules as the other readers.
	/// </summary>
	private static SyleDor.Msg_CL_CorpsJoin Read_Msg_CL_CorpsJoin(SyleDor.Msg_CL_CorpsJoin message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsJoin created = new SyleDor.Msg_CL_CorpsJoin();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong corpsGuid = reader.ReadUInt64();
				message.m_CorpsGuid = corpsGuid;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_CorpsJoin created = new SyleDor.Msg_CL_CorpsJoin();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_CorpsJoin created = new SyleDor.Msg_CL_CorpsJoin();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes two varint fields in order: m_TargetGuid as field 1 (tag 0x08) and m_CorpsGuid as
	/// field 2 (tag 0x10). Target 1 and corps 2 give 0x08 0x01 0x10 0x02.
	/// </summary>
	private static void Write_Msg_CL_CorpsKickout(SyleDor.Msg_CL_CorpsKickout message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_CorpsKickout)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CorpsKickout), message.GetType());

		ulong targetGuid = message.m_TargetGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(targetGuid, writer);

		ulong corpsGuid = message.m_CorpsGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Each field number has its own branch, so fields are accepted in any order on the wire, and a
	/// missing field leaves that member at whatever value the instance already had.
	/// </summary>
	private static SyleDor.Msg_CL_CorpsKickout Read_Msg_CL_CorpsKickout(SyleDor.Msg_CL_CorpsKickout message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsKickout created = new SyleDor.Msg_CL_CorpsKickout();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong targetGuid = reader.ReadUInt64();
				message.m_TargetGuid = targetGuid;
				continue;
			}
			// Field 2 arrives with tag byte 0x10 and fills m_CorpsGuid independently of whether
			// field 1 was seen.
			if (fieldNumber == 2)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsKickout created = new SyleDor.Msg_CL_CorpsKickout();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong corpsGuid = reader.ReadUInt64();
				message.m_CorpsGuid = corpsGuid;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_CorpsKickout created = new SyleDor.Msg_CL_CorpsKickout();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_CorpsKickout created = new SyleDor.Msg_CL_CorpsKickout();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Single varint field 1 holding m_CorpsGuid, written even when zero.
	/// </summary>
	private static void Write_Msg_CL_CorpsQuit(SyleDor.Msg_CL_CorpsQuit message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_CorpsQuit)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CorpsQuit), message.GetType());

		ulong corpsGuid = message.m_CorpsGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Mirrors Write_Msg_CL_CorpsQuit: field 1 goes to m_CorpsGuid, and everything else becomes
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_CorpsQuit Read_Msg_CL_CorpsQuit(SyleDor.Msg_CL_CorpsQuit message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsQuit created = new SyleDor.Msg_CL_CorpsQuit();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong corpsGuid = reader.ReadUInt64();
				message.m_CorpsGuid = corpsGuid;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_CorpsQuit created = new SyleDor.Msg_CL_CorpsQuit();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_CorpsQuit created = new SyleDor.Msg_CL_CorpsQuit();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Field 1 is m_ClaimerGuid and field 2 is m_CorpsGuid, both unsigned varints written
	/// unconditionally in that order.
	/// </summary>
	private static void Write_Msg_CL_CorpsRefuseClaimer(SyleDor.Msg_CL_CorpsRefuseClaimer message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_CorpsRefuseClaimer)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CorpsRefuseClaimer), message.GetType());

		ulong claimerGuid = message.m_ClaimerGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(claimerGuid, writer);

		ulong corpsGuid = message.m_CorpsGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Decodes field 1 into m_ClaimerGuid and field 2 into m_CorpsGuid; any other number is
	/// retained as extension data.
	/// </summary>
	private static SyleDor.Msg_CL_CorpsRefuseClaimer Read_Msg_CL_CorpsRefuseClaimer(SyleDor.Msg_CL_CorpsRefuseClaimer message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsRefuseClaimer created = new SyleDor.Msg_CL_CorpsRefuseClaimer();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong claimerGuid = reader.ReadUInt64();
				message.m_ClaimerGuid = claimerGuid;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsRefuseClaimer created = new SyleDor.Msg_CL_CorpsRefuseClaimer();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong corpsGuid = reader.ReadUInt64();
				message.m_CorpsGuid = corpsGuid;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_CorpsRefuseClaimer created = new SyleDor.Msg_CL_CorpsRefuseClaimer();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_CorpsRefuseClaimer created = new SyleDor.Msg_CL_CorpsRefuseClaimer();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Same two-field shape as the kickout writer: m_TargetGuid under field 1, then m_CorpsGuid
	/// under field 2.
	/// </summary>
	private static void Write_Msg_CL_CorpsTransfer(SyleDor.Msg_CL_CorpsTransfer message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_CorpsTransfer)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CorpsTransfer), message.GetType());

		ulong targetGuid = message.m_TargetGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(targetGuid, writer);

		ulong corpsGuid = message.m_CorpsGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(corpsGuid, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads target and corps GUIDs by field number, so swapping their order on the wire still
	/// fills the right members.
	/// </summary>
	private static SyleDor.Msg_CL_CorpsTransfer Read_Msg_CL_CorpsTransfer(SyleDor.Msg_CL_CorpsTransfer message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsTransfer created = new SyleDor.Msg_CL_CorpsTransfer();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong targetGuid = reader.ReadUInt64();
				message.m_TargetGuid = targetGuid;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CorpsTransfer created = new SyleDor.Msg_CL_CorpsTransfer();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong corpsGuid = reader.ReadUInt64();
				message.m_CorpsGuid = corpsGuid;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_CorpsTransfer created = new SyleDor.Msg_CL_CorpsTransfer();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_CorpsTransfer created = new SyleDor.Msg_CL_CorpsTransfer();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// One unsigned varint, m_Key, as field 1; a key of 0 still costs two bytes, 0x08 0x00.
	/// </summary>
	private static void Write_Msg_CL_CostVitality(SyleDor.Msg_CL_CostVitality message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_CostVitality)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_CostVitality), message.GetType());

		ulong key = message.m_Key;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(key, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Fills m_Key from field 1; an input with no field 1 returns an instance whose m_Key is left
	/// untouched.
	/// </summary>
	private static SyleDor.Msg_CL_CostVitality Read_Msg_CL_CostVitality(SyleDor.Msg_CL_CostVitality message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_CostVitality created = new SyleDor.Msg_CL_CostVitality();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong key = reader.ReadUInt64();
				message.m_Key = key;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_CostVitality created = new SyleDor.Msg_CL_CostVitality();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_CostVitality created = new SyleDor.Msg_CL_CostVitality();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes m_TargetGuid as field 1, written even when zero.
	/// </summary>
	private static void Write_Msg_CL_DeleteFriend(SyleDor.Msg_CL_DeleteFriend message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_DeleteFriend)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_DeleteFriend), message.GetType());

		ulong targetGuid = message.m_TargetGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(targetGuid, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Decodes field 1 into m_TargetGuid, following the shared reader pattern.
	/// </summary>
	private static SyleDor.Msg_CL_DeleteFriend Read_Msg_CL_DeleteFriend(SyleDor.Msg_CL_DeleteFriend message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DeleteFriend created = new SyleDor.Msg_CL_DeleteFriend();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong targetGuid = reader.ReadUInt64();
				message.m_TargetGuid = targetGuid;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_DeleteFriend created = new SyleDor.Msg_CL_DeleteFriend();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_DeleteFriend created = new SyleDor.Msg_CL_DeleteFriend();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes m_MailGuid as field 1.
	/// </summary>
	private static void Write_Msg_CL_DeleteMail(SyleDor.Msg_CL_DeleteMail message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_DeleteMail)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_DeleteMail), message.GetType());

		ulong mailGuid = message.m_MailGuid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(mailGuid, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Decodes field 1 into m_MailGuid; other fields are kept as extension data.
	/// </summary>
	private static SyleDor.Msg_CL_DeleteMail Read_Msg_CL_DeleteMail(SyleDor.Msg_CL_DeleteMail message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DeleteMail created = new SyleDor.Msg_CL_DeleteMail();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				ulong mailGuid = reader.ReadUInt64();
				message.m_MailGuid = mailGuid;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_DeleteMail created = new SyleDor.Msg_CL_DeleteMail();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_DeleteMail created = new SyleDor.Msg_CL_DeleteMail();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Both members are signed 32-bit values written as plain varints. Under protobuf int32
	/// encoding a negative number such as -1 is sign-extended and takes ten bytes, whereas 5 takes
	/// one.
	/// </summary>
	private static void Write_Msg_CL_DiamondExtraBuyBox(SyleDor.Msg_CL_DiamondExtraBuyBox message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_DiamondExtraBuyBox)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_DiamondExtraBuyBox), message.GetType());

		int boxPlace = message.m_BoxPlace;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(boxPlace, writer);

		int sceneId = message.m_SceneId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(sceneId, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	private static SyleDor.Msg_CL_DiamondExtraBuyBox Read_Msg_CL_DiamondExtraBuyBox(SyleDor.Msg_CL_DiamondExtraBuyBox message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DiamondExtraBuyBox created = new SyleDor.Msg_CL_DiamondExtraBuyBox();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// ReadInt32 reverses the writer's int32 varint encoding, so the ten-byte form of a
				// negative value comes back as the original negative int.
				int boxPlace = reader.ReadInt32();
				message.m_BoxPlace = boxPlace;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DiamondExtraBuyBox created = new SyleDor.Msg_CL_DiamondExtraBuyBox();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int sceneId = reader.ReadInt32();
				message.m_SceneId = sceneId;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_DiamondExtraBuyBox created = new SyleDor.Msg_CL_DiamondExtraBuyBox();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_DiamondExtraBuyBox created = new SyleDor.Msg_CL_DiamondExtraBuyBox();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Each entry of m_ItemGuid is written as its own field 1 element (unpacked), not as one
	/// length-prefixed block. A null or empty list writes nothing for field 1. The list [5, 7]
	/// produces 0x08 0x05 0x08 0x07.
	/// </summary>
	private static void Write_Msg_CL_DiscardItem(SyleDor.Msg_CL_DiscardItem message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_DiscardItem)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_DiscardItem), message.GetType());

		System.Collections.Generic.List<ulong> itemGuids = message.m_ItemGuid;
		if (itemGuids != null)
		{
			// Order is preserved on the wire, and duplicates are written as many times as they
			// occur.
			foreach (ulong itemGuid in itemGuids)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt64(itemGuid, writer);
			}
		}

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Accepts both encodings of the repeated field 1, the unpacked run the writer produces and the
	/// packed form, and appends every decoded value to the list rather than replacing earlier ones.
	/// </summary>
	private static SyleDor.Msg_CL_DiscardItem Read_Msg_CL_DiscardItem(SyleDor.Msg_CL_DiscardItem message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DiscardItem created = new SyleDor.Msg_CL_DiscardItem();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// Uses the message's existing list when there is one, otherwise a new empty list,
				// so values are appended to whatever the list already holds.
				System.Collections.Generic.List<ulong> itemGuids = message.m_ItemGuid;
				if (itemGuids == null)
				{
					itemGuids = new System.Collections.Generic.List<ulong>();
				}
				// The wire type tells the two encodings apart. Variant means one value per header;
				// String (length-delimited) means a packed block of varints.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					// The current field number is remembered so TryReadFieldHeader only consumes
					// the next header when it repeats the same field.
					int repeatedField = reader.FieldNumber;
					// A do-while is used because the header for the first value has already been
					// read by the outer loop. Each following header that matches field 1 is
					// consumed here, and a different number is left for the outer loop to handle.
					do
					{
						ulong itemGuid = reader.ReadUInt64();
						itemGuids.Add(itemGuid);
					} while (reader.TryReadFieldHeader(repeatedField));
				}
				else
				{
					// For the packed bytes 0x0A 0x02 0x05 0x07, the tag 0x0A is field 1 with wire
					// type 2 and 0x02 is the block length. StartSubItem limits reading to those
					// two bytes, and the loop yields 5 and then 7.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// HasSubValue returns false once the length-limited block is used up, so
					// reading stops exactly at the block boundary.
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						ulong itemGuid = reader.ReadUInt64();
						itemGuids.Add(itemGuid);
					}
					// Must pair with the StartSubItem token to restore the outer message's read
					// limit; skipping it would leave the reader confined to the finished block.
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_DiscardItem created = new SyleDor.Msg_CL_DiscardItem();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_DiscardItem created = new SyleDor.Msg_CL_DiscardItem();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Three varint fields in order: m_RewardType (1, int32), m_LotteryType (2, int32) and m_Time
	/// (3, int64). Tags are 0x08, 0x10 and 0x18.
	/// </summary>
	private static void Write_Msg_CL_DrawReward(SyleDor.Msg_CL_DrawReward message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_DrawReward)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_DrawReward), message.GetType());

		int rewardType = message.m_RewardType;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(rewardType, writer);

		int lotteryType = message.m_LotteryType;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(lotteryType, writer);

		// m_Time is a long, so it goes through WriteInt64 and keeps its full 64-bit range;
		// narrowing it to int32 would change the values that can be sent.
		long time = message.m_Time;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(time, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Each of the three fields is matched by number; field 3 is read with ReadInt64 to match the
	/// writer's 64-bit encoding.
	/// </summary>
	private static SyleDor.Msg_CL_DrawReward Read_Msg_CL_DrawReward(SyleDor.Msg_CL_DrawReward message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DrawReward created = new SyleDor.Msg_CL_DrawReward();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int rewardType = reader.ReadInt32();
				message.m_RewardType = rewardType;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DrawReward created = new SyleDor.Msg_CL_DrawReward();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int lotteryType = reader.ReadInt32();
				message.m_LotteryType = lotteryType;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_DrawReward created = new SyleDor.Msg_CL_DrawReward();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// Reading field 3 as a 64-bit value keeps large times intact when they are
				// assigned to m_Time.
				long time = reader.ReadInt64();
				message.m_Time = time;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_DrawReward created = new SyleDor.Msg_CL_DrawReward();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_DrawReward created = new SyleDor.Msg_CL_DrawReward();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Writes m_BattleResult as field 1 and m_MatchKey as field 2, both int32 varints and both
	/// unconditional.
	/// </summary>
	private static void Write_Msg_CL_EndPartnerBattle(SyleDor.Msg_CL_EndPartnerBattle message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_EndPartnerBattle)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_EndPartnerBattle), message.GetType());

		int battleResult = message.m_BattleResult;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(battleResult, writer);

		int matchKey = message.m_MatchKey;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(matchKey, writer);

		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Fills m_BattleResult and m_MatchKey by field number; unrecognised numbers are kept as
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_EndPartnerBattle Read_Msg_CL_EndPartnerBattle(SyleDor.Msg_CL_EndPartnerBattle message, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_EndPartnerBattle created = new SyleDor.Msg_CL_EndPartnerBattle();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int battleResult = reader.ReadInt32();
				message.m_BattleResult = battleResult;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (message == null)
				{
					SyleDor.Msg_CL_EndPartnerBattle created = new SyleDor.Msg_CL_EndPartnerBattle();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					message = created;
				}
				int matchKey = reader.ReadInt32();
				message.m_MatchKey = matchKey;
				continue;
			}
			if (message == null)
			{
				SyleDor.Msg_CL_EndPartnerBattle created = new SyleDor.Msg_CL_EndPartnerBattle();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				message = created;
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			SyleDor.Msg_CL_EndPartnerBattle created = new SyleDor.Msg_CL_EndPartnerBattle();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	/// <summary>
	/// Unlike the other writers, only field 1 (m_SceneId) is unconditional; field 2 is written only
	/// when it differs from zero.
	/// </summary>
	private static void Write_Msg_CL_EnterField(SyleDor.Msg_CL_EnterField message, global::ProtoBuf.ProtoWriter writer)
	{
		if (message.GetType() != typeof(SyleDor.Msg_CL_EnterField)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_EnterField), message.GetType());

		int sceneId = message.m_SceneId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(sceneId, writer);

		// When m_RoomId is 0 the field is left off the wire entirely. Scene 3 with room 0 encodes
		// as 0x08 0x03, and with room 4 as 0x08 0x03 0x10 0x04. A reader that sees no field 2
		// keeps its own value for the room, which is 0 on a freshly created object.
		if (message.m_RoomId != default(int))
		{
			int roomId = message.m_RoomId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(roomId, writer);
		}

		// Any extension data captured earlier is written after both known fields, so it follows
		// field 2 when the room is present.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	#endregion
}
