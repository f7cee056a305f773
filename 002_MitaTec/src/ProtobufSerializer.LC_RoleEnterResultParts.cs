/*
 * Encodes and decodes the small nested messages carried inside Msg_LC_RoleEnterResult in protocol
 * buffer format, with one writer and one reader for each nested type, inside a TypeModel subclass.
 * Each writer first requires the object's runtime type to be exactly the declared nested type. It
 * then emits each field as a field header followed by its value, and ends by appending any
 * extension data held on the object. Each reader loops over field headers, assigns known field
 * numbers to properties and keeps unknown ones as extension data, so a later write emits them
 * again. Readers create their target lazily and never return null. A writer and the reader for the
 * same type must use the same field numbers and wire types.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Writes a ChapterAwardMsg and always emits both fields, even when they are zero. For example,
    /// ChapterId 3 and AwardValue 0 produce header byte 8, value 3, header byte 16, value 0: four
    /// bytes before any extension data. The message must not be null, because GetType is called on
    /// it before anything else.
    /// </summary>
    private static void WriteRoleEnterResultChapterAwardMsg(SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg), message.GetType());
        // Because of the exact-type check above, an instance of a derived type goes to
        // ThrowUnexpectedSubtype instead of being written with only this type's fields.
        int chapterId = message.ChapterId;
        // A field header is the field number shifted left three bits, ORed with the wire type, and
        // Variant is 0. So field 1 gives header 8 and field 2 gives 16. Under varint encoding a
        // negative int32 takes ten bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(chapterId, writer);
        int awardValue = message.AwardValue;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(awardValue, writer);
        // Extension data comes from the reader's default branch. Writing it after the known fields
        // lets field numbers this code does not recognise survive a read followed by a write.
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a ChapterAwardMsg. If message is an existing instance, the call merges into it: fields
    /// missing from the input keep their current values. If message is null, a new instance is
    /// built only when needed.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg ReadRoleEnterResultChapterAwardMsg(SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                // ReadFieldHeader returns the next field number and 0 at the end of the message,
                // which ends the while loop. Fields may arrive in any order.
                case 1:
                {
                    // The same lazy-creation block appears in every branch, so whichever field
                    // comes first creates the instance. Later branches then find message non-null
                    // and reuse it.
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg created = new SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg();
                        // NoteObject registers the new object with the reader before any field is
                        // assigned. Each creation site keeps this registration directly after the
                        // constructor.
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    // A repeated field 1 simply overwrites the earlier value, so the last one
                    // wins: entries 4 then 7 leave ChapterId at 7.
                    message.ChapterId = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg created = new SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.AwardValue = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg created = new SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // Any field number other than 1 or 2 is stored on the message as extension
                    // data instead of being dropped. WriteRoleEnterResultChapterAwardMsg writes it
                    // back out.
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // This covers an empty message body, where the loop never runs while message is still
        // null. The caller still gets a fresh, registered instance with default property values,
        // not null.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg created = new SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes a DareData exactly as ChapterAwardMsg is written: CharpterId under field 1 and
    /// CurDareCount under field 2, both emitted even when zero.
    /// </summary>
    private static void WriteRoleEnterResultDareData(SyleDor.Msg_LC_RoleEnterResult.DareData message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.DareData)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.DareData), message.GetType());
        int chapterId = message.CharpterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(chapterId, writer);
        int curDareCount = message.CurDareCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(curDareCount, writer);
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a DareData. Field 1 fills CharpterId, field 2 fills CurDareCount, and every other
    /// field number becomes extension data. For repeated fields the last value wins.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.DareData ReadRoleEnterResultDareData(SyleDor.Msg_LC_RoleEnterResult.DareData message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.DareData created = new SyleDor.Msg_LC_RoleEnterResult.DareData();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    // A zero sent by the writer is assigned here as an explicit 0, so the reader
                    // cannot tell it apart from a property that was already 0.
                    message.CharpterId = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.DareData created = new SyleDor.Msg_LC_RoleEnterResult.DareData();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.CurDareCount = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.DareData created = new SyleDor.Msg_LC_RoleEnterResult.DareData();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // With no fields in the input and no instance passed in, a new DareData is created here so
        // the method still returns an object.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.DareData created = new SyleDor.Msg_LC_RoleEnterResult.DareData();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes an ExchangeGoodsMsg, with m_Id under field 1 and m_Num under field 2. Both are always
    /// written, so a zero count still costs a header byte and a value byte.
    /// </summary>
    private static void WriteRoleEnterResultExchangeGoodsMsg(SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg), message.GetType());
        int id = message.m_Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        int count = message.m_Num;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads an ExchangeGoodsMsg. Field 1 maps to m_Id and field 2 to m_Num, and other numbers go
    /// to extension data. Passing an existing instance merges into it.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg ReadRoleEnterResultExchangeGoodsMsg(SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.m_Id = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    // Overwrites any earlier m_Num, including a value already on an instance
                    // passed in by the caller.
                    message.m_Num = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // An empty body with a null argument still yields a new ExchangeGoodsMsg here.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes an ExchangeRefreshMsg. Field 1 carries m_CurrencyId, not an item id, and field 2
    /// carries m_Num. Both are emitted unconditionally.
    /// </summary>
    private static void WriteRoleEnterResultExchangeRefreshMsg(SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg), message.GetType());
        int currencyId = message.m_CurrencyId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(currencyId, writer);
        int count = message.m_Num;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads an ExchangeRefreshMsg. The field numbering matches the writer above: 1 is
    /// m_CurrencyId, 2 is m_Num, and all others become extension data.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg ReadRoleEnterResultExchangeRefreshMsg(SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.m_CurrencyId = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    // As in the other readers, the last occurrence of field 2 decides m_Num.
                    message.m_Num = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg created = new SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes a GoodsPurchasedMsg. It is the first type here with a string field, and the string is
    /// skipped only when it is null, while the count is always written.
    /// </summary>
    private static void WriteRoleEnterResultGoodsPurchasedMsg(SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg), message.GetType());
        string text = message.m_GoodsId;
        // A null m_GoodsId produces no field 1 at all. An empty string is still written, as header
        // 10 ((1<<3)|2) followed by a zero length prefix.
        if (text != null)
        { ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer); }
        // The count is written even when it is 0, so every GoodsPurchasedMsg carries field 2.
        int count = message.m_GoodsCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a GoodsPurchasedMsg. Field 1 is read as a length-prefixed string, field 2 as a varint
    /// int32, and other numbers become extension data.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg ReadRoleEnterResultGoodsPurchasedMsg(SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg message, ProtoReader reader)
    { int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg created = new SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    string text = reader.ReadString();
                    // m_GoodsId is assigned only when ReadString gives a non-null value. A field 1
                    // that arrives with zero length sets it to the empty string.
                    if (text != null)
                    { message.m_GoodsId = text; }
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg created = new SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // A repeated field 2 overwrites the earlier count instead of adding to it.
                    int value = reader.ReadInt32();
                    message.m_GoodsCount = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg created = new SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // With no fields read and no instance given, a new GoodsPurchasedMsg is created so the
        // result is never null.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg created = new SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes a LotteryInfo with a different rule for each field. Fields 1 and 2 are always
    /// written, field 3 only when the string is not null, field 4 only when true, and field 5 only
    /// when nonzero. For example, m_Id 2 with every other member at its default writes just 8, 2,
    /// 16, 0.
    /// </summary>
    private static void WriteRoleEnterResultLotteryInfo(SyleDor.Msg_LC_RoleEnterResult.LotteryInfo message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.LotteryInfo)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.LotteryInfo), message.GetType());
        int id = message.m_Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        int curFreeCount = message.m_CurFreeCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(curFreeCount, writer);
        string text = message.m_LastDrawTime;
        if (text != null)
        { ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(text, writer); }
        bool flag = message.m_IsShowHint;
        // A false m_IsShowHint writes nothing. On reading, the property then keeps whatever value
        // the target instance already holds.
        if (flag)
        { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer); }
        int surplusTime = message.m_SurplusTime;
        // Field 5 gets header (5<<3)|0 = 40. A zero m_SurplusTime is omitted and reads back as the
        // instance's existing value.
        if (surplusTime != 0)
        { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(surplusTime, writer); }
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a LotteryInfo with five known fields and routes any other field number to extension
    /// data. Fields left out by the writer's skip rules do not touch the corresponding properties.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.LotteryInfo ReadRoleEnterResultLotteryInfo(SyleDor.Msg_LC_RoleEnterResult.LotteryInfo message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.LotteryInfo created = new SyleDor.Msg_LC_RoleEnterResult.LotteryInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.m_Id = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.LotteryInfo created = new SyleDor.Msg_LC_RoleEnterResult.LotteryInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.m_CurFreeCount = value;
                    continue;
                }
                case 3:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.LotteryInfo created = new SyleDor.Msg_LC_RoleEnterResult.LotteryInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // m_LastDrawTime is replaced only by a non-null string, so an absent field 3
                    // leaves it unchanged.
                    string text = reader.ReadString();
                    if (text != null)
                    { message.m_LastDrawTime = text; }
                    continue;
                }
                case 4:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.LotteryInfo created = new SyleDor.Msg_LC_RoleEnterResult.LotteryInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // ReadBoolean turns the varint into a bool, and a later field 4 in the same
                    // input overwrites this value.
                    bool flag = reader.ReadBoolean();
                    message.m_IsShowHint = flag;
                    continue;
                }
                case 5:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.LotteryInfo created = new SyleDor.Msg_LC_RoleEnterResult.LotteryInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // Field 5 is read back into m_SurplusTime as a signed int32.
                    value = reader.ReadInt32();
                    message.m_SurplusTime = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.LotteryInfo created = new SyleDor.Msg_LC_RoleEnterResult.LotteryInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // An empty LotteryInfo body still returns a new registered instance.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.LotteryInfo created = new SyleDor.Msg_LC_RoleEnterResult.LotteryInfo();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes a MissionInfoForSync and skips every field at its default value: m_MissionId 0,
    /// m_IsCompleted false, and m_Progress null or empty. An object holding only defaults writes no
    /// known fields, only its extension data.
    /// </summary>
    private static void WriteRoleEnterResultMissionInfoForSync(SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync), message.GetType());
        int missionId = message.m_MissionId;
        if (missionId != 0)
        { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(missionId, writer); }
        bool flag = message.m_IsCompleted;
        if (flag)
        { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer); }
        string text = message.m_Progress;
        // Both null and "" are skipped here, whereas the GoodsPurchasedMsg and LotteryInfo writers
        // still emit an empty string.
        if (text != null && text != "")
        { ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(text, writer); }
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a MissionInfoForSync. Field 1 maps to m_MissionId, field 2 to m_IsCompleted, field 3
    /// to m_Progress, and other numbers go to extension data. Because the writer drops defaults,
    /// input written from an all-default object reaches the creation step after the loop.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync ReadRoleEnterResultMissionInfoForSync(SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync message, ProtoReader reader)
    { int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync created = new SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    int value = reader.ReadInt32();
                    message.m_MissionId = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync created = new SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    bool flag = reader.ReadBoolean();
                    message.m_IsCompleted = flag;
                    continue;
                }
                case 3:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync created = new SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    string text = reader.ReadString();
                    // Only a non-null string replaces m_Progress. If an empty field 3 does arrive,
                    // m_Progress becomes "".
                    if (text != null)
                    { message.m_Progress = text; }
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync created = new SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // Reached with message still null when the input held no fields, which is what the writer
        // produces for an all-default object. A new instance is returned.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync created = new SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes a ResetEliteCountInfo, with SceneId under field 1 and ResetCount under field 2. Both
    /// are always emitted, with zeros written explicitly.
    /// </summary>
    private static void WriteRoleEnterResultResetEliteCountInfo(SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo), message.GetType());
        int sceneId = message.SceneId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sceneId, writer);
        int resetCount = message.ResetCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(resetCount, writer);
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a ResetEliteCountInfo. Field 1 goes to SceneId, field 2 to ResetCount, and other field
    /// numbers are kept as extension data.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo ReadRoleEnterResultResetEliteCountInfo(SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo created = new SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.SceneId = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo created = new SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    // Like the other readers, this overwrites ResetCount with the last field 2 in
                    // the input.
                    message.ResetCount = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo created = new SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // An empty body with no instance passed in produces a new ResetEliteCountInfo.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo created = new SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes a SceneDataMsg and omits each int field that is 0. For example, m_SceneId 0 with
    /// m_Grade 3 writes only header 16 and value 3: two bytes.
    /// </summary>
    private static void WriteRoleEnterResultSceneDataMsg(SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg), message.GetType());
        int sceneId = message.m_SceneId;
        if (sceneId != 0)
        { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sceneId, writer); }
        int grade = message.m_Grade;
        if (grade != 0)
        { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(grade, writer); }
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a SceneDataMsg. When field 1 or 2 is missing, as happens whenever the writer saw 0,
    /// that property keeps the value the instance already had, either from construction or from
    /// before the call.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg ReadRoleEnterResultSceneDataMsg(SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.m_SceneId = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    // m_Grade takes the last field 2 seen. Values that do not fit in an int32 are
                    // not range-checked here.
                    message.m_Grade = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // Input that holds only zero-valued fields becomes an empty body, so this block supplies
        // the returned instance.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
    /// <summary>
    /// Writes a ScenesCompletedCountDataMsg with the same zero-skipping rule as SceneDataMsg:
    /// m_SceneId under field 1 and m_Count under field 2, each only when nonzero.
    /// </summary>
    private static void WriteRoleEnterResultScenesCompletedCountDataMsg(SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg message, ProtoWriter writer)
    { if (message.GetType() != typeof(SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg)) ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg), message.GetType());
        int sceneId = message.m_SceneId;
        if (sceneId != 0)
        { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sceneId, writer); }
        int count = message.m_Count;
        if (count != 0)
        { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(count, writer); }
        ProtoWriter.AppendExtensionData(message, writer); }

    /// <summary>
    /// Reads a ScenesCompletedCountDataMsg. Field 1 fills m_SceneId and field 2 fills m_Count, and
    /// any other field number goes to extension data for a later write.
    /// </summary>
    private static SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg ReadRoleEnterResultScenesCompletedCountDataMsg(SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg message, ProtoReader reader)
    { int value, field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
                case 1:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    message.m_SceneId = value;
                    continue;
                }
                case 2:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    value = reader.ReadInt32();
                    // A missing field 2, meaning the writer saw a zero count, leaves m_Count
                    // unchanged instead of resetting it.
                    message.m_Count = value;
                    continue;
                }
                default:
                {
                    if (message == null) {
                        SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                    continue;
                }
            }
        // As in every reader here, the result is never null: an empty body yields a new
        // ScenesCompletedCountDataMsg registered with the reader.
        if (message == null) {
            SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg created = new SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg();
            ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message; }
}
