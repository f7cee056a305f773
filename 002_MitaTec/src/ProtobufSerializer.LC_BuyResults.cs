/*
 * Serializes several purchase-result messages to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one Write and/or Read method per message type.
 * Each writer checks that the instance is exactly the expected type, emits its fields in ascending
 * field-number order with Variant or String wire types, then appends any extension data. Each
 * reader loops over field headers until the message ends, creates the instance on first need and
 * registers it with NoteObject, assigns each known field number to one member, and stores unknown
 * numbers as extension data. A writer and a reader for the same type must agree on field numbers
 * and wire types, so a change to one needs the same change in the other.
 */
using SyleDor;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class ProtobufSerializer : TypeModel
{
	/// <summary>
	/// Field 1 (m_Result) is always written, while fields 2–8 are written only when non-zero or
	/// true, so an all-default message encodes as just field 1. Example: m_Result 0, m_ItemID 5,
	/// everything else zero gives the bytes 08 00 10 05.
	/// </summary>
	private static void WriteBuyFashionResult(Msg_LC_BuyFashionResult msg, ProtoWriter writer)
	{
		// The exact-type check makes a subclass instance throw before any byte is written, because
		// this method only knows the members of this one type.
		if (msg.GetType() != typeof(Msg_LC_BuyFashionResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_BuyFashionResult), msg.GetType());
		}
		int m_Result = msg.m_Result;
		// m_Result has no zero check, so the reader always sees field 1, even when its value is 0.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Result, writer);
		int m_ItemID = msg.m_ItemID;
		// A zero m_ItemID is skipped, so on read this member keeps whatever value the new or
		// passed-in instance already holds.
		if (m_ItemID != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_ItemID, writer);
		}
		int m_TimeType = msg.m_TimeType;
		if (m_TimeType != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_TimeType, writer);
		}
		int m_DeadlineSeconds = msg.m_DeadlineSeconds;
		if (m_DeadlineSeconds != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_DeadlineSeconds, writer);
		}
		bool m_DressOn = msg.m_DressOn;
		// Only true is written; false is carried by the field's absence.
		if (m_DressOn)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(m_DressOn, writer);
		}
		int m_Money = msg.m_Money;
		// m_Money, m_Diamond and m_GoldCash follow the same skip-on-zero rule; a negative value is
		// non-zero and is written, taking ten bytes as a sign-extended varint.
		if (m_Money != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_Money, writer);
		}
		int m_Diamond = msg.m_Diamond;
		if (m_Diamond != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_Diamond, writer);
		}
		int m_GoldCash = msg.m_GoldCash;
		if (m_GoldCash != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_GoldCash, writer);
		}
		// Unknown fields that ReadBuyFashionResult stored as extension data are written back here
		// after field 8, so a read-then-write round trip keeps fields this code does not name.
		ProtoWriter.AppendExtensionData(msg, writer);
	}

	/// <summary>
	/// Merges fields from the reader into msg, or into a new instance when msg is null, and returns
	/// that object. The order of fields in the stream does not matter, and if a field number
	/// appears twice, the last value read wins.
	/// </summary>
	private static Msg_LC_BuyFashionResult ReadBuyFashionResult(Msg_LC_BuyFashionResult msg, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns the next field number, and returns 0 when the message ends,
		// which stops the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field == 2)
				{
					// The instance is created on the first field seen and passed to NoteObject
					// before its value is read, so the reader has the object registered from the
					// moment it exists.
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_ItemID = value;
				}
				else if (field == 3)
				{
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_TimeType = value;
				}
				else if (field == 4)
				{
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_DeadlineSeconds = value;
				}
				else if (field == 5)
				{
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					bool flag = reader.ReadBoolean();
					msg.m_DressOn = flag;
				}
				else if (field == 6)
				{
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_Money = value;
				}
				else if (field == 7)
				{
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_Diamond = value;
				}
				else if (field == 8)
				{
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_GoldCash = value;
				}
				else
				{
					if (msg == null)
					{
						Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					// Any field number other than 1–8 is kept as extension data instead of being
					// dropped. Example: a field 9 is stored here and later re-emitted by
					// WriteBuyFashionResult.
					reader.AppendExtensionData(msg);
				}
			}
			else
			{
				if (msg == null)
				{
					Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
					ProtoReader.NoteObject(instance, reader);
					msg = instance;
				}
				int value = reader.ReadInt32();
				msg.m_Result = value;
			}
		}
		// A message with no fields never enters the loop, so this still returns a fresh default
		// instance; a non-null msg passed in is returned unchanged.
		if (msg == null)
		{
			Msg_LC_BuyFashionResult instance = new Msg_LC_BuyFashionResult();
			ProtoReader.NoteObject(instance, reader);
			msg = instance;
		}
		return msg;
	}

	/// <summary>
	/// The string fields (1, 5, 6, 7, 9) are skipped only when null, so an empty string is still
	/// written as a zero-length field. The bools in fields 2 and 3 and the ints in fields 4 and 8
	/// are written every time, false and 0 included.
	/// </summary>
	private static void WriteBuyGoodsSucceed(Msg_LC_BuyGoodsSucceed msg, ProtoWriter writer)
	{
		if (msg.GetType() != typeof(Msg_LC_BuyGoodsSucceed))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_BuyGoodsSucceed), msg.GetType());
		}
		string m_GoodsId = msg.m_GoodsId;
		if (m_GoodsId != null)
		{
			// WireType.String is length-prefixed. Example: "ab" as field 1 encodes as 0A 02 61 62.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(m_GoodsId, writer);
		}
		bool m_IsFirstPay = msg.m_IsFirstPay;
		// m_IsFirstPay has no check, unlike the string fields, so false is sent as 10 00 and the
		// reader always receives field 2.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(m_IsFirstPay, writer);
		bool m_IsFirstBuyThis = msg.m_IsFirstBuyThis;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(m_IsFirstBuyThis, writer);
		int m_VipLevel = msg.m_VipLevel;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		// A negative m_VipLevel, like any negative int32 passed to WriteInt32, takes ten bytes on
		// the wire as a sign-extended varint.
		ProtoWriter.WriteInt32(m_VipLevel, writer);
		string m_AccountId = msg.m_AccountId;
		if (m_AccountId != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(m_AccountId, writer);
		}
		string m_OrderId = msg.m_OrderId;
		if (m_OrderId != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(m_OrderId, writer);
		}
		string m_PayType = msg.m_PayType;
		if (m_PayType != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(m_PayType, writer);
		}
		int m_GoodsNum = msg.m_GoodsNum;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_GoodsNum, writer);
		string m_CurrencyType = msg.m_CurrencyType;
		if (m_CurrencyType != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(m_CurrencyType, writer);
		}
		// Extension data collected by ReadBuyGoodsSucceed for unlisted field numbers is appended
		// after field 9.
		ProtoWriter.AppendExtensionData(msg, writer);
	}

	/// <summary>
	/// Uses the same merge pattern as ReadBuyFashionResult: fields 1, 5, 6, 7 and 9 are strings, 2
	/// and 3 are bools, and 4 and 8 are ints.
	/// </summary>
	private static Msg_LC_BuyGoodsSucceed ReadBuyGoodsSucceed(Msg_LC_BuyGoodsSucceed msg, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field == 2)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					bool flag = reader.ReadBoolean();
					msg.m_IsFirstPay = flag;
				}
				else if (field == 3)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					bool flag = reader.ReadBoolean();
					msg.m_IsFirstBuyThis = flag;
				}
				else if (field == 4)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_VipLevel = value;
				}
				else if (field == 5)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					string text = reader.ReadString();
					// A null from ReadString leaves the member untouched, so a value already held
					// by a passed-in msg is kept rather than cleared.
					if (text != null)
					{
						msg.m_AccountId = text;
					}
				}
				else if (field == 6)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						msg.m_OrderId = text;
					}
				}
				else if (field == 7)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						msg.m_PayType = text;
					}
				}
				else if (field == 8)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_GoodsNum = value;
				}
				else if (field == 9)
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						msg.m_CurrencyType = text;
					}
				}
				else
				{
					if (msg == null)
					{
						Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					// Any field number outside 1–9 ends up here and is preserved for
					// WriteBuyGoodsSucceed to write back.
					reader.AppendExtensionData(msg);
				}
			}
			else
			{
				if (msg == null)
				{
					Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
					ProtoReader.NoteObject(instance, reader);
					msg = instance;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					msg.m_GoodsId = text;
				}
			}
		}
		// An empty input still yields an instance, so callers never get null back from this
		// method.
		if (msg == null)
		{
			Msg_LC_BuyGoodsSucceed instance = new Msg_LC_BuyGoodsSucceed();
			ProtoReader.NoteObject(instance, reader);
			msg = instance;
		}
		return msg;
	}

	/// <summary>
	/// All four fields are written unconditionally, so even an all-default message encodes as 08 00
	/// 10 00 18 00 20 00, which is eight bytes before any extension data.
	/// </summary>
	private static void WriteBuyLifeResult(Msg_LC_BuyLifeResult msg, ProtoWriter writer)
	{
		if (msg.GetType() != typeof(Msg_LC_BuyLifeResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_BuyLifeResult), msg.GetType());
		}
		bool m_Succeed = msg.m_Succeed;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(m_Succeed, writer);
		int m_CurDiamond = msg.m_CurDiamond;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_CurDiamond, writer);
		int m_CostReliveStone = msg.m_CostReliveStone;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_CostReliveStone, writer);
		int m_GoldCash = msg.m_GoldCash;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_GoldCash, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}

	/// <summary>
	/// The nested checks test field numbers 1, 2 and 3 in turn: field 1 is read as a boolean into
	/// m_Succeed, 2 into m_CurDiamond, 3 into m_CostReliveStone and 4 into m_GoldCash. Any other
	/// number is stored as extension data.
	/// </summary>
	private static Msg_LC_BuyLifeResult ReadBuyLifeResult(Msg_LC_BuyLifeResult msg, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field == 4)
						{
							if (msg == null)
							{
								Msg_LC_BuyLifeResult instance = new Msg_LC_BuyLifeResult();
								ProtoReader.NoteObject(instance, reader);
								msg = instance;
							}
							int value = reader.ReadInt32();
							msg.m_GoldCash = value;
						}
						else
						{
							if (msg == null)
							{
								Msg_LC_BuyLifeResult instance = new Msg_LC_BuyLifeResult();
								ProtoReader.NoteObject(instance, reader);
								msg = instance;
							}
							// Unknown numbers are stored here rather than skipped, so
							// WriteBuyLifeResult re-emits them after field 4.
							reader.AppendExtensionData(msg);
						}
					}
					else
					{
						if (msg == null)
						{
							Msg_LC_BuyLifeResult instance = new Msg_LC_BuyLifeResult();
							ProtoReader.NoteObject(instance, reader);
							msg = instance;
						}
						int value = reader.ReadInt32();
						msg.m_CostReliveStone = value;
					}
				}
				else
				{
					if (msg == null)
					{
						Msg_LC_BuyLifeResult instance = new Msg_LC_BuyLifeResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_CurDiamond = value;
				}
			}
			else
			{
				if (msg == null)
				{
					Msg_LC_BuyLifeResult instance = new Msg_LC_BuyLifeResult();
					ProtoReader.NoteObject(instance, reader);
					msg = instance;
				}
				bool flag = reader.ReadBoolean();
				msg.m_Succeed = flag;
			}
		}
		// If no fields arrived and msg was null, a default instance is created here so the return
		// value is never null.
		if (msg == null)
		{
			Msg_LC_BuyLifeResult instance = new Msg_LC_BuyLifeResult();
			ProtoReader.NoteObject(instance, reader);
			msg = instance;
		}
		return msg;
	}

	/// <summary>
	/// Only m_ResultCode (field 1) is always written; fields 2–5 are skipped when zero. Example: a
	/// result code of 0 with m_RemainCount 3 and all other members zero gives 08 00 18 03.
	/// </summary>
	private static void WriteBuyPartnerCombatTicketResult(Msg_LC_BuyPartnerCombatTicketResult msg, ProtoWriter writer)
	{
		if (msg.GetType() != typeof(Msg_LC_BuyPartnerCombatTicketResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_BuyPartnerCombatTicketResult), msg.GetType());
		}
		int m_ResultCode = msg.m_ResultCode;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_ResultCode, writer);
		int m_CurDiamond = msg.m_CurDiamond;
		if (m_CurDiamond != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_CurDiamond, writer);
		}
		int m_RemainCount = msg.m_RemainCount;
		if (m_RemainCount != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_RemainCount, writer);
		}
		int m_BuyCount = msg.m_BuyCount;
		if (m_BuyCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_BuyCount, writer);
		}
		int m_GoldCash = msg.m_GoldCash;
		if (m_GoldCash != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_GoldCash, writer);
		}
		ProtoWriter.AppendExtensionData(msg, writer);
	}

	/// <summary>
	/// Field 1 maps to m_ResultCode, 2 to m_CurDiamond, 3 to m_RemainCount, 4 to m_BuyCount and 5
	/// to m_GoldCash. Because the writer omits zero values for fields 2–5, an absent field leaves
	/// that member at whatever the instance already held.
	/// </summary>
	private static Msg_LC_BuyPartnerCombatTicketResult ReadBuyPartnerCombatTicketResult(Msg_LC_BuyPartnerCombatTicketResult msg, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field == 5)
							{
								if (msg == null)
								{
									Msg_LC_BuyPartnerCombatTicketResult instance = new Msg_LC_BuyPartnerCombatTicketResult();
									ProtoReader.NoteObject(instance, reader);
									msg = instance;
								}
								int value = reader.ReadInt32();
								msg.m_GoldCash = value;
							}
							else
							{
								if (msg == null)
								{
									Msg_LC_BuyPartnerCombatTicketResult instance = new Msg_LC_BuyPartnerCombatTicketResult();
									ProtoReader.NoteObject(instance, reader);
									msg = instance;
								}
								// Field numbers other than 1–5 are kept as extension data.
								reader.AppendExtensionData(msg);
							}
						}
						else
						{
							if (msg == null)
							{
								Msg_LC_BuyPartnerCombatTicketResult instance = new Msg_LC_BuyPartnerCombatTicketResult();
								ProtoReader.NoteObject(instance, reader);
								msg = instance;
							}
							int value = reader.ReadInt32();
							msg.m_BuyCount = value;
						}
					}
					else
					{
						if (msg == null)
						{
							Msg_LC_BuyPartnerCombatTicketResult instance = new Msg_LC_BuyPartnerCombatTicketResult();
							ProtoReader.NoteObject(instance, reader);
							msg = instance;
						}
						int value = reader.ReadInt32();
						msg.m_RemainCount = value;
					}
				}
				else
				{
					if (msg == null)
					{
						Msg_LC_BuyPartnerCombatTicketResult instance = new Msg_LC_BuyPartnerCombatTicketResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_CurDiamond = value;
				}
			}
			else
			{
				if (msg == null)
				{
					Msg_LC_BuyPartnerCombatTicketResult instance = new Msg_LC_BuyPartnerCombatTicketResult();
					ProtoReader.NoteObject(instance, reader);
					msg = instance;
				}
				int value = reader.ReadInt32();
				msg.m_ResultCode = value;
			}
		}
		// This covers an empty message with a null msg, giving a default instance instead of null.
		if (msg == null)
		{
			Msg_LC_BuyPartnerCombatTicketResult instance = new Msg_LC_BuyPartnerCombatTicketResult();
			ProtoReader.NoteObject(instance, reader);
			msg = instance;
		}
		return msg;
	}

	/// <summary>
	/// All six int fields are written every time. Example: m_ResultCode 1 with all other members
	/// zero gives 08 01 10 00 18 00 20 00 28 00 30 00.
	/// </summary>
	private static void WriteBuyPromotionItemResult(Msg_LC_BuyPromotionItemResult msg, ProtoWriter writer)
	{
		if (msg.GetType() != typeof(Msg_LC_BuyPromotionItemResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_BuyPromotionItemResult), msg.GetType());
		}
		int m_ResultCode = msg.m_ResultCode;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_ResultCode, writer);
		int m_TotalBuyedCount = msg.m_TotalBuyedCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_TotalBuyedCount, writer);
		int m_DailyBuyedCount = msg.m_DailyBuyedCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_DailyBuyedCount, writer);
		int m_Diamonds = msg.m_Diamonds;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Diamonds, writer);
		int m_ItemId = msg.m_ItemId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_ItemId, writer);
		int m_GoldCash = msg.m_GoldCash;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_GoldCash, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}

	/// <summary>
	/// The nesting checks field numbers 1 to 5 in order: 1 maps to m_ResultCode, 2 to
	/// m_TotalBuyedCount, 3 to m_DailyBuyedCount, 4 to m_Diamonds, 5 to m_ItemId and 6 to
	/// m_GoldCash.
	/// </summary>
	private static Msg_LC_BuyPromotionItemResult ReadBuyPromotionItemResult(Msg_LC_BuyPromotionItemResult msg, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field == 6)
								{
									if (msg == null)
									{
										Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
										ProtoReader.NoteObject(instance, reader);
										msg = instance;
									}
									int value = reader.ReadInt32();
									msg.m_GoldCash = value;
								}
								else
								{
									if (msg == null)
									{
										Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
										ProtoReader.NoteObject(instance, reader);
										msg = instance;
									}
									// Any number outside 1–6 is preserved as extension data for
									// WriteBuyPromotionItemResult to append.
									reader.AppendExtensionData(msg);
								}
							}
							else
							{
								if (msg == null)
								{
									Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
									ProtoReader.NoteObject(instance, reader);
									msg = instance;
								}
								int value = reader.ReadInt32();
								msg.m_ItemId = value;
							}
						}
						else
						{
							if (msg == null)
							{
								Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
								ProtoReader.NoteObject(instance, reader);
								msg = instance;
							}
							int value = reader.ReadInt32();
							msg.m_Diamonds = value;
						}
					}
					else
					{
						if (msg == null)
						{
							Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
							ProtoReader.NoteObject(instance, reader);
							msg = instance;
						}
						int value = reader.ReadInt32();
						msg.m_DailyBuyedCount = value;
					}
				}
				else
				{
					if (msg == null)
					{
						Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_TotalBuyedCount = value;
				}
			}
			else
			{
				if (msg == null)
				{
					Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
					ProtoReader.NoteObject(instance, reader);
					msg = instance;
				}
				int value = reader.ReadInt32();
				msg.m_ResultCode = value;
			}
		}
		// If the stream held no fields and msg was null, a new default instance is returned.
		if (msg == null)
		{
			Msg_LC_BuyPromotionItemResult instance = new Msg_LC_BuyPromotionItemResult();
			ProtoReader.NoteObject(instance, reader);
			msg = instance;
		}
		return msg;
	}

	/// <summary>
	/// Fields 1–3 (m_Result, m_Gold, m_GoldCash) are written unconditionally as int32 varints,
	/// followed by any extension data.
	/// </summary>
	private static void WriteBuyStaminaResult(Msg_LC_BuyStaminaResult msg, ProtoWriter writer)
	{
		if (msg.GetType() != typeof(Msg_LC_BuyStaminaResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Msg_LC_BuyStaminaResult), msg.GetType());
		}
		int m_Result = msg.m_Result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Result, writer);
		int m_Gold = msg.m_Gold;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Gold, writer);
		int m_GoldCash = msg.m_GoldCash;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_GoldCash, writer);
		ProtoWriter.AppendExtensionData(msg, writer);
	}

	/// <summary>
	/// Field 1 goes into m_EliteId and field 2 into m_ResultCode, unlike the other readers here,
	/// where field 1 is the result code. Field 3 maps to m_DiamondCount and field 4 to m_GoldCash.
	/// Anything that writes this type must use the same numbering, or values land in the wrong
	/// members.
	/// </summary>
	private static Msg_LC_BuyEliteCountResult ReadBuyEliteCountResult(Msg_LC_BuyEliteCountResult msg, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field == 4)
						{
							if (msg == null)
							{
								Msg_LC_BuyEliteCountResult instance = new Msg_LC_BuyEliteCountResult();
								ProtoReader.NoteObject(instance, reader);
								msg = instance;
							}
							int value = reader.ReadInt32();
							msg.m_GoldCash = value;
						}
						else
						{
							if (msg == null)
							{
								Msg_LC_BuyEliteCountResult instance = new Msg_LC_BuyEliteCountResult();
								ProtoReader.NoteObject(instance, reader);
								msg = instance;
							}
							// Field numbers other than 1–4 are stored as extension data instead of
							// being discarded.
							reader.AppendExtensionData(msg);
						}
					}
					else
					{
						if (msg == null)
						{
							Msg_LC_BuyEliteCountResult instance = new Msg_LC_BuyEliteCountResult();
							ProtoReader.NoteObject(instance, reader);
							msg = instance;
						}
						int value = reader.ReadInt32();
						msg.m_DiamondCount = value;
					}
				}
				else
				{
					if (msg == null)
					{
						Msg_LC_BuyEliteCountResult instance = new Msg_LC_BuyEliteCountResult();
						ProtoReader.NoteObject(instance, reader);
						msg = instance;
					}
					int value = reader.ReadInt32();
					msg.m_ResultCode = value;
				}
			}
			else
			{
				if (msg == null)
				{
					Msg_LC_BuyEliteCountResult instance = new Msg_LC_BuyEliteCountResult();
					ProtoReader.NoteObject(instance, reader);
					msg = instance;
				}
				int value = reader.ReadInt32();
				msg.m_EliteId = value;
			}
		}
		// An empty message with a null msg still produces a fresh instance here, so the caller
		// always receives an object.
		if (msg == null)
		{
			Msg_LC_BuyEliteCountResult instance = new Msg_LC_BuyEliteCountResult();
			ProtoReader.NoteObject(instance, reader);
			msg = instance;
		}
		return msg;
	}
}
