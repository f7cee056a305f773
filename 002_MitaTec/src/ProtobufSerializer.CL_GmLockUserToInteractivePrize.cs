/*
 * Converts a set of SyleDor message types to and from the protobuf wire format using
 * protobuf-net's low-level ProtoReader and ProtoWriter. Each Write method first rejects
 * subclasses. It then emits every field as a field header followed by its value, in ascending
 * field-number order, skips null strings, and finally appends any stored extension data. Each Read
 * method loops over field headers until the reader returns zero and dispatches on the field
 * number. It creates and registers the target object the first time one is needed and sends
 * unknown fields to extension data. The readers merge into an instance passed in and never return
 * null.
 */
#region Using Directives

using System;

using ProtoBuf;
using ProtoBuf.Meta;

#endregion

public sealed partial class ProtobufSerializer : TypeModel
{
	
	/// <summary>
	/// Decodes a GmLockUser message, with field 1 as the int32 logic server id and field 2 as the
	/// account id string, merging into msg when one is supplied. Fields may arrive in any order,
	/// and a repeated field number overwrites the earlier value because each read simply assigns.
	/// </summary>
	private static SyleDor.Msg_CL_GmLockUser ReadGmLockUser(SyleDor.Msg_CL_GmLockUser msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader yields the next field number and returns zero at the end of the message,
		// so an empty payload skips the loop entirely.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The else branches are ordered inside-out: field 1 is handled by the outermost else
			// at the bottom, field 2 by the inner else, and unknown numbers by the innermost
			// branch.
			if (num != 1)
			{
				// Any field number other than 1 or 2 lands here, so fields from a schema with
				// extra members are kept rather than dropped.
				if (num != 2)
				{
					// The object is created lazily on the first field that needs it, and
					// NoteObject registers it with the reader before any content is stored. The
					// same three-step pattern repeats in every branch of every reader here.
					if (msg == null)
					{
						SyleDor.Msg_CL_GmLockUser val = new SyleDor.Msg_CL_GmLockUser();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					// Stores the raw bytes of the unrecognised field in msg's extension data,
					// which a writer later replays through ProtoWriter.AppendExtensionData.
					reader.AppendExtensionData(msg);
				}
				else
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_GmLockUser val = new SyleDor.Msg_CL_GmLockUser();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					string text = reader.ReadString();
					// A null from ReadString leaves the previous value in place, so an instance
					// passed in keeps its old account id.
					if (text != null)
					{
						msg.m_AccountId = text;
					}
				}
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmLockUser val = new SyleDor.Msg_CL_GmLockUser();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				int value = reader.ReadInt32();
				msg.m_LogicServerId = value;
			}
		}
		// Reached when the stream held no fields and no instance was passed in. An empty message
		// still decodes to a default-valued object, so callers never receive null.
		if (msg == null)
		{
			SyleDor.Msg_CL_GmLockUser val = new SyleDor.Msg_CL_GmLockUser();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmPay message as a single field 1 varint holding m_Diamonds. For example, 300
	/// diamonds becomes header byte 0x08 (field 1 shifted left three bits, wire type 0) followed by
	/// the varint bytes 0xAC 0x02.
	/// </summary>
	private static void WriteGmPay(SyleDor.Msg_CL_GmPay msg, ProtoBuf.ProtoWriter writer)
	{
		// The exact-type check throws for derived classes, because this writer only knows the
		// fields of the declared type and would otherwise drop anything a subclass adds.
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmPay))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmPay), msg.GetType());
		}
		// Int fields are written unconditionally, so a zero diamond count still produces a header
		// and a one-byte value rather than being omitted.
		int value = msg.m_Diamonds;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		// Appending extension data last round-trips the unknown fields that a reader stored,
		// placing them after the known field.
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes a GmPay message. Field 1 goes to m_Diamonds and every other field number is kept as
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_GmPay ReadGmPay(SyleDor.Msg_CL_GmPay msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmPay val = new SyleDor.Msg_CL_GmPay();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				reader.AppendExtensionData(msg);
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmPay val = new SyleDor.Msg_CL_GmPay();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				int value = reader.ReadInt32();
				msg.m_Diamonds = value;
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmPay val = new SyleDor.Msg_CL_GmPay();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmQueryAccount message. Field 1 is m_LogicServerId as a varint and is always
	/// written. Field 2 is m_QueryAccount as a length-delimited string and is written only when it
	/// is not null.
	/// </summary>
	private static void WriteGmQueryAccount(SyleDor.Msg_CL_GmQueryAccount msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmQueryAccount))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmQueryAccount), msg.GetType());
		}
		int value = msg.m_LogicServerId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		string text = msg.m_QueryAccount;
		// A null string is omitted from the output entirely, while a non-null empty string is
		// still written as a header followed by a zero length.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes a GmQueryAccount message as the mirror of WriteGmQueryAccount: field 1 goes into
	/// m_LogicServerId, field 2 into m_QueryAccount, and others into extension data.
	/// </summary>
	private static SyleDor.Msg_CL_GmQueryAccount ReadGmQueryAccount(SyleDor.Msg_CL_GmQueryAccount msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_GmQueryAccount val = new SyleDor.Msg_CL_GmQueryAccount();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					reader.AppendExtensionData(msg);
				}
				else
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_GmQueryAccount val = new SyleDor.Msg_CL_GmQueryAccount();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						msg.m_QueryAccount = text;
					}
				}
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmQueryAccount val = new SyleDor.Msg_CL_GmQueryAccount();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				int value = reader.ReadInt32();
				msg.m_LogicServerId = value;
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmQueryAccount val = new SyleDor.Msg_CL_GmQueryAccount();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmQueryUserByFuzzyNickname message whose only known field is the nickname string
	/// at field 1. A null nickname yields output containing only extension data, which may be
	/// nothing at all.
	/// </summary>
	private static void WriteGmQueryUserByFuzzyNickname(SyleDor.Msg_CL_GmQueryUserByFuzzyNickname msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmQueryUserByFuzzyNickname))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmQueryUserByFuzzyNickname), msg.GetType());
		}
		string text = msg.m_QueryNickname;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes the fuzzy-nickname query. When field 1 is absent, m_QueryNickname keeps whatever
	/// value the instance already had.
	/// </summary>
	private static SyleDor.Msg_CL_GmQueryUserByFuzzyNickname ReadGmQueryUserByFuzzyNickname(SyleDor.Msg_CL_GmQueryUserByFuzzyNickname msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmQueryUserByFuzzyNickname val = new SyleDor.Msg_CL_GmQueryUserByFuzzyNickname();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				reader.AppendExtensionData(msg);
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmQueryUserByFuzzyNickname val = new SyleDor.Msg_CL_GmQueryUserByFuzzyNickname();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					msg.m_QueryNickname = text;
				}
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmQueryUserByFuzzyNickname val = new SyleDor.Msg_CL_GmQueryUserByFuzzyNickname();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmQueryUserByGuid message as field 1 holding the unsigned 64-bit m_QueryGuid in
	/// varint form, which takes between one and ten bytes depending on the value's magnitude.
	/// </summary>
	private static void WriteGmQueryUserByGuid(SyleDor.Msg_CL_GmQueryUserByGuid msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmQueryUserByGuid))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmQueryUserByGuid), msg.GetType());
		}
		ulong value = msg.m_QueryGuid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(value, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes the guid query. Field 1 is read back into m_QueryGuid, and other fields go to
	/// extension data.
	/// </summary>
	private static SyleDor.Msg_CL_GmQueryUserByGuid ReadGmQueryUserByGuid(SyleDor.Msg_CL_GmQueryUserByGuid msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmQueryUserByGuid val = new SyleDor.Msg_CL_GmQueryUserByGuid();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				reader.AppendExtensionData(msg);
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmQueryUserByGuid val = new SyleDor.Msg_CL_GmQueryUserByGuid();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				// Both sides use the unsigned 64-bit varint methods, so values across the full
				// ulong range round-trip unchanged.
				ulong head = reader.ReadUInt64();
				msg.m_QueryGuid = head;
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmQueryUserByGuid val = new SyleDor.Msg_CL_GmQueryUserByGuid();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmQueryUserByNickname message with the same layout as the fuzzy variant: one
	/// optional string at field 1.
	/// </summary>
	private static void WriteGmQueryUserByNickname(SyleDor.Msg_CL_GmQueryUserByNickname msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmQueryUserByNickname))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmQueryUserByNickname), msg.GetType());
		}
		string text = msg.m_QueryNickname;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes the exact-nickname query with the same dispatch as the fuzzy variant.
	/// </summary>
	private static SyleDor.Msg_CL_GmQueryUserByNickname ReadGmQueryUserByNickname(SyleDor.Msg_CL_GmQueryUserByNickname msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmQueryUserByNickname val = new SyleDor.Msg_CL_GmQueryUserByNickname();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				reader.AppendExtensionData(msg);
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmQueryUserByNickname val = new SyleDor.Msg_CL_GmQueryUserByNickname();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					msg.m_QueryNickname = text;
				}
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmQueryUserByNickname val = new SyleDor.Msg_CL_GmQueryUserByNickname();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmRestorePayment message with seven fields in ascending order. The strings at
	/// fields 1 to 4 and 7 are written only when non-null. m_GoodsNum at field 5 (a varint) and
	/// m_GoodsPrice at field 6 (a four-byte Fixed32) are always written.
	/// </summary>
	private static void WriteGmRestorePayment(SyleDor.Msg_CL_GmRestorePayment msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmRestorePayment))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmRestorePayment), msg.GetType());
		}
		string text = msg.m_Nickname;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		string text2 = msg.m_UserGuid;
		if (text2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text2, writer);
		}
		string text3 = msg.m_OrderId;
		if (text3 != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(text3, writer);
		}
		string text4 = msg.m_GoodsRegisterId;
		if (text4 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(text4, writer);
		}
		int num = msg.m_GoodsNum;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		float num2 = msg.m_GoodsPrice;
		// Fixed32 stores the float's IEEE 754 bits in exactly four little-endian bytes. The header
		// byte is 0x35 (6 shifted left three bits, plus wire type 5), so the price always costs
		// five bytes regardless of its value.
		ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(num2, writer);
		string text5 = msg.m_ChannelId;
		if (text5 != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(text5, writer);
		}
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes a GmRestorePayment message. The nested checks test field numbers 1 through 7 in
	/// turn, each branch assigning one member, and any other number goes to extension data.
	/// </summary>
	private static SyleDor.Msg_CL_GmRestorePayment ReadGmRestorePayment(SyleDor.Msg_CL_GmRestorePayment msg, ProtoBuf.ProtoReader reader)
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
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (msg == null)
										{
											SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
											ProtoReader.NoteObject(val, reader);
											msg = val;
										}
										reader.AppendExtensionData(msg);
									}
									else
									{
										if (msg == null)
										{
											SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
											ProtoReader.NoteObject(val, reader);
											msg = val;
										}
										string text = reader.ReadString();
										if (text != null)
										{
											msg.m_ChannelId = text;
										}
									}
								}
								else
								{
									if (msg == null)
									{
										SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
										ProtoReader.NoteObject(val, reader);
										msg = val;
									}
									// ReadSingle mirrors the WriteSingle call in the writer, so
									// the four bytes come back as the same float bit pattern.
									float price = reader.ReadSingle();
									msg.m_GoodsPrice = price;
								}
							}
							else
							{
								if (msg == null)
								{
									SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
									ProtoReader.NoteObject(val, reader);
									msg = val;
								}
								// A negative goods count round-trips, but as a varint it occupies
								// ten bytes on the wire because int32 values are sign-extended to
								// 64 bits before encoding.
								int count = reader.ReadInt32();
								msg.m_GoodsNum = count;
							}
						}
						else
						{
							if (msg == null)
							{
								SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
								ProtoReader.NoteObject(val, reader);
								msg = val;
							}
							string text = reader.ReadString();
							if (text != null)
							{
								msg.m_GoodsRegisterId = text;
							}
						}
					}
					else
					{
						if (msg == null)
						{
							SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
							ProtoReader.NoteObject(val, reader);
							msg = val;
						}
						string text = reader.ReadString();
						if (text != null)
						{
							msg.m_OrderId = text;
						}
					}
				}
				else
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						msg.m_UserGuid = text;
					}
				}
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					msg.m_Nickname = text;
				}
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmRestorePayment val = new SyleDor.Msg_CL_GmRestorePayment();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmUnlockUser message with the same layout ReadGmLockUser decodes: the logic server
	/// id as a varint at field 1 and the optional account id string at field 2.
	/// </summary>
	private static void WriteGmUnlockUser(SyleDor.Msg_CL_GmUnlockUser msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmUnlockUser))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmUnlockUser), msg.GetType());
		}
		int value = msg.m_LogicServerId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		string text = msg.m_AccountId;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes a GmUnlockUser message, reading field 1 into m_LogicServerId and field 2 into
	/// m_AccountId.
	/// </summary>
	private static SyleDor.Msg_CL_GmUnlockUser ReadGmUnlockUser(SyleDor.Msg_CL_GmUnlockUser msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_GmUnlockUser val = new SyleDor.Msg_CL_GmUnlockUser();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					reader.AppendExtensionData(msg);
				}
				else
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_GmUnlockUser val = new SyleDor.Msg_CL_GmUnlockUser();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						msg.m_AccountId = text;
					}
				}
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmUnlockUser val = new SyleDor.Msg_CL_GmUnlockUser();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				int value = reader.ReadInt32();
				msg.m_LogicServerId = value;
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmUnlockUser val = new SyleDor.Msg_CL_GmUnlockUser();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes a GmUpdateMaxUserCount message as four int32 varints at fields 1 to 4, each written
	/// even when zero. For example, an m_MaxUserCount of 1000 becomes header 0x08 followed by 0xE8
	/// 0x07.
	/// </summary>
	private static void WriteGmUpdateMaxUserCount(SyleDor.Msg_CL_GmUpdateMaxUserCount msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_GmUpdateMaxUserCount))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_GmUpdateMaxUserCount), msg.GetType());
		}
		int maxUserCount = msg.m_MaxUserCount;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(maxUserCount, writer);
		int maxUserCountPerLogicServer = msg.m_MaxUserCountPerLogicServer;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(maxUserCountPerLogicServer, writer);
		int maxQueueingCount = msg.m_MaxQueueingCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(maxQueueingCount, writer);
		int gowRobotType = msg.m_GowRobotType;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(gowRobotType, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes the update message, assigning fields 1 through 4 to m_MaxUserCount,
	/// m_MaxUserCountPerLogicServer, m_MaxQueueingCount and m_GowRobotType. A field missing from
	/// the stream leaves that member at its existing value.
	/// </summary>
	private static SyleDor.Msg_CL_GmUpdateMaxUserCount ReadGmUpdateMaxUserCount(SyleDor.Msg_CL_GmUpdateMaxUserCount msg, ProtoBuf.ProtoReader reader)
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
						if (num != 4)
						{
							if (msg == null)
							{
								SyleDor.Msg_CL_GmUpdateMaxUserCount val = new SyleDor.Msg_CL_GmUpdateMaxUserCount();
								ProtoReader.NoteObject(val, reader);
								msg = val;
							}
							reader.AppendExtensionData(msg);
						}
						else
						{
							if (msg == null)
							{
								SyleDor.Msg_CL_GmUpdateMaxUserCount val = new SyleDor.Msg_CL_GmUpdateMaxUserCount();
								ProtoReader.NoteObject(val, reader);
								msg = val;
							}
							int gowRobotType = reader.ReadInt32();
							msg.m_GowRobotType = gowRobotType;
						}
					}
					else
					{
						if (msg == null)
						{
							SyleDor.Msg_CL_GmUpdateMaxUserCount val = new SyleDor.Msg_CL_GmUpdateMaxUserCount();
							ProtoReader.NoteObject(val, reader);
							msg = val;
						}
						int maxQueueingCount = reader.ReadInt32();
						msg.m_MaxQueueingCount = maxQueueingCount;
					}
				}
				else
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_GmUpdateMaxUserCount val = new SyleDor.Msg_CL_GmUpdateMaxUserCount();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					int maxUserCountPerLogicServer = reader.ReadInt32();
					msg.m_MaxUserCountPerLogicServer = maxUserCountPerLogicServer;
				}
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_GmUpdateMaxUserCount val = new SyleDor.Msg_CL_GmUpdateMaxUserCount();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				int maxUserCount = reader.ReadInt32();
				msg.m_MaxUserCount = maxUserCount;
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_GmUpdateMaxUserCount val = new SyleDor.Msg_CL_GmUpdateMaxUserCount();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes an InlayGem message: ItemGuid as an unsigned 64-bit varint at field 1, then EquipPos
	/// and SlotPos as int32 varints at fields 2 and 3.
	/// </summary>
	private static void WriteInlayGem(SyleDor.Msg_CL_InlayGem msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_InlayGem))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_InlayGem), msg.GetType());
		}
		ulong num = msg.ItemGuid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(num, writer);
		int equipPos = msg.EquipPos;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(equipPos, writer);
		int slotPos = msg.SlotPos;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(slotPos, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes an InlayGem message. The nested tests handle field 3 innermost, then field 2, then
	/// field 1, each branch assigning one property.
	/// </summary>
	private static SyleDor.Msg_CL_InlayGem ReadInlayGem(SyleDor.Msg_CL_InlayGem msg, ProtoBuf.ProtoReader reader)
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
						if (msg == null)
						{
							SyleDor.Msg_CL_InlayGem val = new SyleDor.Msg_CL_InlayGem();
							ProtoReader.NoteObject(val, reader);
							msg = val;
						}
						reader.AppendExtensionData(msg);
					}
					else
					{
						if (msg == null)
						{
							SyleDor.Msg_CL_InlayGem val = new SyleDor.Msg_CL_InlayGem();
							ProtoReader.NoteObject(val, reader);
							msg = val;
						}
						int num2 = reader.ReadInt32();
						msg.SlotPos = num2;
					}
				}
				else
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_InlayGem val = new SyleDor.Msg_CL_InlayGem();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					int num2 = reader.ReadInt32();
					msg.EquipPos = num2;
				}
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_InlayGem val = new SyleDor.Msg_CL_InlayGem();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				ulong num3 = reader.ReadUInt64();
				msg.ItemGuid = num3;
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_InlayGem val = new SyleDor.Msg_CL_InlayGem();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes an InlayMagic message. Unlike InlayGem, EquipPos is field 1 and ItemGuid is field 2,
	/// so keep the two writers' numbering distinct when editing either.
	/// </summary>
	private static void WriteInlayMagic(SyleDor.Msg_CL_InlayMagic msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_InlayMagic))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_InlayMagic), msg.GetType());
		}
		int equipPos = msg.EquipPos;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(equipPos, writer);
		ulong num = msg.ItemGuid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt64(num, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}
	
	/// <summary>
	/// Decodes an InlayMagic message, reading EquipPos from field 1 and ItemGuid from field 2. This
	/// matches WriteInlayMagic's numbering rather than InlayGem's.
	/// </summary>
	private static SyleDor.Msg_CL_InlayMagic ReadInlayMagic(SyleDor.Msg_CL_InlayMagic msg, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_InlayMagic val = new SyleDor.Msg_CL_InlayMagic();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					reader.AppendExtensionData(msg);
				}
				else
				{
					if (msg == null)
					{
						SyleDor.Msg_CL_InlayMagic val = new SyleDor.Msg_CL_InlayMagic();
						ProtoReader.NoteObject(val, reader);
						msg = val;
					}
					ulong itemGuid = reader.ReadUInt64();
					msg.ItemGuid = itemGuid;
				}
			}
			else
			{
				if (msg == null)
				{
					SyleDor.Msg_CL_InlayMagic val = new SyleDor.Msg_CL_InlayMagic();
					ProtoReader.NoteObject(val, reader);
					msg = val;
				}
				int num2 = reader.ReadInt32();
				msg.EquipPos = num2;
			}
		}
		if (msg == null)
		{
			SyleDor.Msg_CL_InlayMagic val = new SyleDor.Msg_CL_InlayMagic();
			ProtoReader.NoteObject(val, reader);
			msg = val;
		}
		return msg;
	}
	
	/// <summary>
	/// Encodes an InteractivePrize message as three int32 varints: m_ActorId at field 1, m_LinkId
	/// at field 2 and m_StoryId at field 3, followed by any extension data.
	/// </summary>
	private static void WriteInteractivePrize(SyleDor.Msg_CL_InteractivePrize msg, ProtoBuf.ProtoWriter writer)
	{
		if (msg.GetType() != typeof(SyleDor.Msg_CL_InteractivePrize))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_InteractivePrize), msg.GetType());
		}
		int actorId = msg.m_ActorId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(actorId, writer);
		int linkId = msg.m_LinkId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(linkId, writer);
		int storyId = msg.m_StoryId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(storyId, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}
}
