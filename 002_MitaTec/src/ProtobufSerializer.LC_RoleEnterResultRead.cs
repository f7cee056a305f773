/*
 * Reads one Msg_LC_RoleEnterResult from a protobuf stream using protobuf-net's ProtoReader. It
 * fills either an instance the caller passes in or one it creates when the first field arrives.
 * ReadMsg_LC_RoleEnterResult loops over field headers and switches on the field number. Scalars
 * and strings are read in place, single nested messages are merged through their own reader
 * methods inside a StartSubItem/EndSubItem bracket, and repeated fields are appended one element
 * at a time. Repeated scalar fields accept both the one-header-per-value layout and the packed
 * length-delimited layout, and field numbers without a case are passed to the instance's extension
 * data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SyleDor;

public sealed partial class ProtobufSerializer : TypeModel {
	/// <summary>
	/// Merges the serialized fields into instance, or into a new object when instance is null, and
	/// returns that object. The caller must leave source at the start of the message body; for a
	/// nested message that means after StartSubItem, because reading stops at the first zero
	/// header. Fields may arrive in any order and may repeat, and the switch handles each
	/// occurrence on its own. A later scalar value overwrites an earlier one, lists receive more
	/// items, and nested messages merge.
	/// </summary>
	private static global::SyleDor.Msg_LC_RoleEnterResult ReadMsg_LC_RoleEnterResult(global::SyleDor.Msg_LC_RoleEnterResult instance, ProtoReader source)
    {
        // Holds the number of the header just read. Each case body relies on source still sitting
        // right after that header, with the header's wire type available through source.WireType.
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing length-limited
        // region, and that ends the loop. Example: a body holding only field 6 with value 12 gives
        // one pass through case 6 and then 0. The method returns an object whose m_Level is 12;
        // its other members keep whatever they held before (constructed defaults for a new
        // object).
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The cases cover field numbers 1 to 87 without gaps. The number-to-member mapping
            // fixed here is the wire contract, so renumbering a case changes which member a
            // writer's field ends up in.
            switch (fieldNumber)
            {
                case 1:
                    // Every case starts with this lazy creation: the object is built only when the
                    // first field arrives. NoteObject registers it with the reader's object
                    // tracking before any of its content is read. When the caller passed an
                    // instance, this step is skipped and fields merge into that object.
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // ReadInt32 decodes according to the header's wire type, varint or
                    // fixed-width, so the writer's choice of encoding for this int field is
                    // accepted either way. A second occurrence of field 1 simply replaces the
                    // first value.
                    instance.m_Result = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Money = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Gold = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Stamina = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Exp = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Level = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_CitySceneId is a plain overwrite like the other int fields; with fields 7,
                    // 7 carrying 3 then 9, the final value is 9.
                    instance.m_CitySceneId = source.ReadInt32();
                    break;
                case 8:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_BuyStaminaCount = source.ReadInt32();
                    break;
                case 9:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_BuyMoneyCount = source.ReadInt32();
                    break;
                case 10:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_CurSellItemGoldIncome = source.ReadInt32();
                    break;
                case 11:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Vip = source.ReadInt32();
                    break;
                case 12:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Like every scalar case, this writes straight into the instance; no range
                    // check is made, so zero or negative values are stored as received.
                    instance.m_NewbieGuideScene = source.ReadInt32();
                    break;
                case 13:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 13 holds one nested message. The current m_Gow is handed to
                    // ReadGowDataMsg, so a repeated field 13 merges into the object built by the
                    // first one instead of starting over.
                    global::SyleDor.GowDataMsg GowDataMsg = instance.m_Gow;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. ReadGowDataMsg's own header loop then stops at the end of the nested
                    // message instead of running into this message's later fields.
                    SubItemToken GowDataMsg_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.GowDataMsg GowDataMsg_value = ReadGowDataMsg(GowDataMsg, source);
                    // EndSubItem closes the limited region and restores the outer limit. It must
                    // be paired with the token from StartSubItem before the next outer header is
                    // read.
                    ProtoReader.EndSubItem(GowDataMsg_token, source);
                    // The result is stored only when it is non-null, so a null return leaves the
                    // current m_Gow as it was.
                    if (GowDataMsg_value != null) instance.m_Gow = GowDataMsg_value;
                    break;
                case 14:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 14 is a repeated int list. Values are appended to the list
                    // m_NewbieGuides already holds, so entries already present stay in front of
                    // the newly read ones.
                    List<int> NewbieGuides = instance.m_NewbieGuides;
                    if (NewbieGuides == null) NewbieGuides = new List<int>();
                    // The current header's wire type decides the layout, and anything other than
                    // String means one header per value. Example: tag 0x70 (field 14, varint)
                    // appears twice, carrying 3 and 7. The first pass reads 3,
                    // TryReadFieldHeader(14) matches and consumes the second header, the next pass
                    // reads 7, and the loop ends at the next header that isn't 14.
                    if (source.WireType != WireType.String)
                    {
                        // The field number is saved because TryReadFieldHeader needs it to test
                        // whether the next header continues this same run.
                        int NewbieGuides_fieldNumber = source.FieldNumber;
                        // A do-while is used because the outer ReadFieldHeader has already
                        // consumed the first header, so one value must be read before looking for
                        // another header.
                        do
                        {
                            NewbieGuides.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(NewbieGuides_fieldNumber));
                    }
                    else
                    {
                        // The packed layout (tag 0x72, field 14 with wire type String) is one
                        // length prefix followed by bare varints. A length of 2 with bytes 0x03
                        // 0x07 yields 3 and then 7, with no header per value.
                        SubItemToken NewbieGuides_token = ProtoReader.StartSubItem(source);
                        // HasSubValue reports whether bytes remain before the end of the packed
                        // region, and sets the wire type ReadInt32 uses for each bare value to
                        // Variant.
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            NewbieGuides.Add(source.ReadInt32());
                        }
                        // Closing the region returns the reader to this message's limit. A length
                        // prefix of 0 gives an empty region, so nothing is added but the field is
                        // still consumed.
                        ProtoReader.EndSubItem(NewbieGuides_token, source);
                    }
                    break;
                case 15:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 15 is a repeated nested message. Unlike the scalar lists there is no
                    // wire-type check, because message elements are not packed: each element
                    // carries its own header and length prefix.
                    List<global::SyleDor.ItemDataMsg> BagItems = instance.m_BagItems;
                    if (BagItems == null) BagItems = new List<global::SyleDor.ItemDataMsg>();
                    int BagItems_fieldNumber = source.FieldNumber;
                    // Example: headers 15, 15, 16 in a row. The loop reads two items, then
                    // TryReadFieldHeader(15) sees 16, returns false and leaves that header unread,
                    // so the outer ReadFieldHeader picks it up on its next call.
                    do
                    {
                        // BagItems_item refers to the same list object as BagItems, not a copy, so
                        // adding through it adds to BagItems.
                        List<global::SyleDor.ItemDataMsg> BagItems_item = BagItems;
                        SubItemToken BagItems_token = ProtoReader.StartSubItem(source);
                        // null is passed so that each element is read into an object of its own.
                        // Passing an existing item would instead merge successive elements into
                        // one object.
                        global::SyleDor.ItemDataMsg BagItems_value = ReadItemDataMsg(null, source);
                        ProtoReader.EndSubItem(BagItems_token, source);
                        // Items are appended in wire order, so the list keeps the order in which
                        // the writer emitted them.
                        BagItems_item.Add(BagItems_value);
                    } while (source.TryReadFieldHeader(BagItems_fieldNumber));
                    break;
                case 16:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 16 uses ReadItemDataMsg, the same element reader as field 15, so both
                    // lists hold the same element type and differ only in which field number
                    // routes to them.
                    List<global::SyleDor.ItemDataMsg> Equipments = instance.m_Equipments;
                    if (Equipments == null) Equipments = new List<global::SyleDor.ItemDataMsg>();
                    int Equipments_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.ItemDataMsg> Equipments_item = Equipments;
                        SubItemToken Equipments_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.ItemDataMsg Equipments_value = ReadItemDataMsg(null, source);
                        ProtoReader.EndSubItem(Equipments_token, source);
                        Equipments_item.Add(Equipments_value);
                    } while (source.TryReadFieldHeader(Equipments_fieldNumber));
                    break;
                case 17:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 17's elements are read by Merge23Method. The StartSubItem/EndSubItem
                    // bracket around each call is the same as for field 15, so the method sees
                    // only that element's bytes.
                    List<global::SyleDor.SkillDataInfo> SkillInfo = instance.m_SkillInfo;
                    if (SkillInfo == null) SkillInfo = new List<global::SyleDor.SkillDataInfo>();
                    int SkillInfo_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.SkillDataInfo> SkillInfo_item = SkillInfo;
                        SubItemToken SkillInfo_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.SkillDataInfo SkillInfo_value = Merge23Method(null, source);
                        ProtoReader.EndSubItem(SkillInfo_token, source);
                        SkillInfo_item.Add(SkillInfo_value);
                    } while (source.TryReadFieldHeader(SkillInfo_fieldNumber));
                    break;
                case 18:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // The element type of field 18 is nested inside Msg_LC_RoleEnterResult itself.
                    // If field 18 appears again after other fields, the outer loop comes back to
                    // this case and starts a new do-while run.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync> Missions = instance.m_Missions;
                    if (Missions == null) Missions = new List<global::SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync>();
                    int Missions_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync> Missions_item = Missions;
                        SubItemToken Missions_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.MissionInfoForSync Missions_value = ReadRoleEnterResultMissionInfoForSync(null, source);
                        ProtoReader.EndSubItem(Missions_token, source);
                        Missions_item.Add(Missions_value);
                    } while (source.TryReadFieldHeader(Missions_fieldNumber));
                    break;
                case 19:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Elements of field 19 come from DeserializeLegacyDataMsg, called with null
                    // inside the sub-item bracket like the other element readers.
                    List<global::SyleDor.LegacyDataMsg> Legacys = instance.m_Legacys;
                    if (Legacys == null) Legacys = new List<global::SyleDor.LegacyDataMsg>();
                    int Legacys_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.LegacyDataMsg> Legacys_item = Legacys;
                        SubItemToken Legacys_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.LegacyDataMsg Legacys_value = DeserializeLegacyDataMsg(null, source);
                        ProtoReader.EndSubItem(Legacys_token, source);
                        Legacys_item.Add(Legacys_value);
                    } while (source.TryReadFieldHeader(Legacys_fieldNumber));
                    break;
                case 20:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Each field-20 header leads to exactly one Add, even when the element's
                    // length prefix is 0, so the number of entries equals the number of field-20
                    // headers read.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg> SceneData = instance.m_SceneData;
                    if (SceneData == null) SceneData = new List<global::SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg>();
                    int SceneData_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg> SceneData_item = SceneData;
                        SubItemToken SceneData_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.SceneDataMsg SceneData_value = ReadRoleEnterResultSceneDataMsg(null, source);
                        ProtoReader.EndSubItem(SceneData_token, source);
                        SceneData_item.Add(SceneData_value);
                    } while (source.TryReadFieldHeader(SceneData_fieldNumber));
                    break;
                case 21:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // The case is selected by the number 21 alone; the slight difference between
                    // the element type name and the member name has no effect on decoding.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg> SceneCompletedCountData = instance.m_SceneCompletedCountData;
                    if (SceneCompletedCountData == null) SceneCompletedCountData = new List<global::SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg>();
                    int SceneCompletedCountData_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg> SceneCompletedCountData_item = SceneCompletedCountData;
                        SubItemToken SceneCompletedCountData_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.ScenesCompletedCountDataMsg SceneCompletedCountData_value = ReadRoleEnterResultScenesCompletedCountDataMsg(null, source);
                        ProtoReader.EndSubItem(SceneCompletedCountData_token, source);
                        SceneCompletedCountData_item.Add(SceneCompletedCountData_value);
                    } while (source.TryReadFieldHeader(SceneCompletedCountData_fieldNumber));
                    break;
                case 22:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Friend entries are added one per header. Nothing here checks for repeats, so
                    // two identical elements on the wire become two separate list entries.
                    List<global::SyleDor.FriendInfoForMsg> Friends = instance.m_Friends;
                    if (Friends == null) Friends = new List<global::SyleDor.FriendInfoForMsg>();
                    int Friends_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.FriendInfoForMsg> Friends_item = Friends;
                        SubItemToken Friends_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.FriendInfoForMsg Friends_value = ReadFriendInfoForMsg(null, source);
                        ProtoReader.EndSubItem(Friends_token, source);
                        Friends_item.Add(Friends_value);
                    } while (source.TryReadFieldHeader(Friends_fieldNumber));
                    break;
                case 23:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 23 follows the same per-element bracket as field 15;
                    // ReadPartnerDataMsg receives null so each partner is a distinct object.
                    List<global::SyleDor.PartnerDataMsg> Partners = instance.m_Partners;
                    if (Partners == null) Partners = new List<global::SyleDor.PartnerDataMsg>();
                    int Partners_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.PartnerDataMsg> Partners_item = Partners;
                        SubItemToken Partners_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.PartnerDataMsg Partners_value = ReadPartnerDataMsg(null, source);
                        ProtoReader.EndSubItem(Partners_token, source);
                        Partners_item.Add(Partners_value);
                    } while (source.TryReadFieldHeader(Partners_fieldNumber));
                    break;
                case 24:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 24 accepts the same two layouts as field 14. The writer's choice
                    // between per-value headers and a packed run is read from the wire type of
                    // this occurrence.
                    List<int> ActivePartners = instance.m_ActivePartners;
                    if (ActivePartners == null) ActivePartners = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int ActivePartners_fieldNumber = source.FieldNumber;
                        do
                        {
                            ActivePartners.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(ActivePartners_fieldNumber));
                    }
                    else
                    {
                        SubItemToken ActivePartners_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            ActivePartners.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(ActivePartners_token, source);
                    }
                    break;
                case 25:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // DeserializeLengthPrefixedXSoulDataMsg is called inside the same
                    // StartSubItem/EndSubItem bracket as the other element readers, with null as
                    // its starting object.
                    List<global::SyleDor.XSoulDataMsg> XSouls = instance.m_XSouls;
                    if (XSouls == null) XSouls = new List<global::SyleDor.XSoulDataMsg>();
                    int XSouls_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.XSoulDataMsg> XSouls_item = XSouls;
                        SubItemToken XSouls_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.XSoulDataMsg XSouls_value = DeserializeLengthPrefixedXSoulDataMsg(null, source);
                        ProtoReader.EndSubItem(XSouls_token, source);
                        XSouls_item.Add(XSouls_value);
                    } while (source.TryReadFieldHeader(XSouls_fieldNumber));
                    break;
                case 26:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Exchange entries of field 26 are read by ReadRoleEnterResultExchangeGoodsMsg
                    // and appended in wire order.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg> Exchanges = instance.m_Exchanges;
                    if (Exchanges == null) Exchanges = new List<global::SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg>();
                    int Exchanges_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg> Exchanges_item = Exchanges;
                        SubItemToken Exchanges_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.ExchangeGoodsMsg Exchanges_value = ReadRoleEnterResultExchangeGoodsMsg(null, source);
                        ProtoReader.EndSubItem(Exchanges_token, source);
                        Exchanges_item.Add(Exchanges_value);
                    } while (source.TryReadFieldHeader(Exchanges_fieldNumber));
                    break;
                case 27:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_WorldId is a single int field; a repeat overwrites it like the other
                    // scalars.
                    instance.m_WorldId = source.ReadInt32();
                    break;
                case 28:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Vigor = source.ReadInt32();
                    break;
                case 29:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_SignInCountCurMonth = source.ReadInt32();
                    break;
                case 30:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_RestSignInCountCurDay = source.ReadInt32();
                    break;
                case 31:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 31 is a list of 64-bit values. ReadInt64 is used in both layouts, so
                    // values beyond the int range are kept intact. In the packed form, HasSubValue
                    // still tells the reader to treat each element as a varint.
                    List<long> NewbieFlag = instance.m_NewbieFlag;
                    if (NewbieFlag == null) NewbieFlag = new List<long>();
                    if (source.WireType != WireType.String)
                    {
                        int NewbieFlag_fieldNumber = source.FieldNumber;
                        do
                        {
                            NewbieFlag.Add(source.ReadInt64());
                        } while (source.TryReadFieldHeader(NewbieFlag_fieldNumber));
                    }
                    else
                    {
                        SubItemToken NewbieFlag_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            NewbieFlag.Add(source.ReadInt64());
                        }
                        ProtoReader.EndSubItem(NewbieFlag_token, source);
                    }
                    break;
                case 32:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 32 collects ExchangeRefreshMsg entries, each read from its own
                    // length-limited region.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg> RefreshExchangeNum = instance.m_RefreshExchangeNum;
                    if (RefreshExchangeNum == null) RefreshExchangeNum = new List<global::SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg>();
                    int RefreshExchangeNum_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg> RefreshExchangeNum_item = RefreshExchangeNum;
                        SubItemToken RefreshExchangeNum_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.ExchangeRefreshMsg RefreshExchangeNum_value = ReadRoleEnterResultExchangeRefreshMsg(null, source);
                        ProtoReader.EndSubItem(RefreshExchangeNum_token, source);
                        RefreshExchangeNum_item.Add(RefreshExchangeNum_value);
                    } while (source.TryReadFieldHeader(RefreshExchangeNum_fieldNumber));
                    break;
                case 33:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 33 is handled exactly like field 31, but fills m_NewbieActionFlag.
                    List<long> NewbieActionFlag = instance.m_NewbieActionFlag;
                    if (NewbieActionFlag == null) NewbieActionFlag = new List<long>();
                    if (source.WireType != WireType.String)
                    {
                        int NewbieActionFlag_fieldNumber = source.FieldNumber;
                        do
                        {
                            NewbieActionFlag.Add(source.ReadInt64());
                        } while (source.TryReadFieldHeader(NewbieActionFlag_fieldNumber));
                    }
                    else
                    {
                        SubItemToken NewbieActionFlag_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            NewbieActionFlag.Add(source.ReadInt64());
                        }
                        ProtoReader.EndSubItem(NewbieActionFlag_token, source);
                    }
                    break;
                case 34:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // ReadBoolean reads a varint where 0 gives false and 1 gives true; any other
                    // value makes the reader throw.
                    instance.m_IsGetWeeklyReward = source.ReadBoolean();
                    break;
                case 35:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 35 is an int list with both layouts, like field 14.
                    List<int> WeeklyRewardRecord = instance.m_WeeklyRewardRecord;
                    if (WeeklyRewardRecord == null) WeeklyRewardRecord = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int WeeklyRewardRecord_fieldNumber = source.FieldNumber;
                        do
                        {
                            WeeklyRewardRecord.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(WeeklyRewardRecord_fieldNumber));
                    }
                    else
                    {
                        SubItemToken WeeklyRewardRecord_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            WeeklyRewardRecord.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(WeeklyRewardRecord_token, source);
                    }
                    break;
                case 36:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 36 is another int list with both layouts. Appending means values read
                    // for this field follow any entries the passed-in instance already held.
                    List<int> OnlineTimeRewardedIndex = instance.m_OnlineTimeRewardedIndex;
                    if (OnlineTimeRewardedIndex == null) OnlineTimeRewardedIndex = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int OnlineTimeRewardedIndex_fieldNumber = source.FieldNumber;
                        do
                        {
                            OnlineTimeRewardedIndex.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(OnlineTimeRewardedIndex_fieldNumber));
                    }
                    else
                    {
                        SubItemToken OnlineTimeRewardedIndex_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            OnlineTimeRewardedIndex.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(OnlineTimeRewardedIndex_token, source);
                    }
                    break;
                case 37:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_OnlineDuration = source.ReadInt32();
                    break;
                case 38:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_GuideFlag is a single 64-bit value, unlike the 64-bit lists in fields 31
                    // and 33, so a repeated occurrence overwrites it.
                    instance.m_GuideFlag = source.ReadInt64();
                    break;
                case 39:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Each talent element of field 39 is read by
                    // DeserializeLengthPrefixedTalentDataMsg within its own sub-item bracket.
                    List<global::SyleDor.TalentDataMsg> EquipTalents = instance.m_EquipTalents;
                    if (EquipTalents == null) EquipTalents = new List<global::SyleDor.TalentDataMsg>();
                    int EquipTalents_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.TalentDataMsg> EquipTalents_item = EquipTalents;
                        SubItemToken EquipTalents_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.TalentDataMsg EquipTalents_value = DeserializeLengthPrefixedTalentDataMsg(null, source);
                        ProtoReader.EndSubItem(EquipTalents_token, source);
                        EquipTalents_item.Add(EquipTalents_value);
                    } while (source.TryReadFieldHeader(EquipTalents_fieldNumber));
                    break;
                case 40:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_CorpsId is an unsigned 64-bit value read with ReadUInt64, so the full
                    // unsigned range is kept without a signed conversion.
                    instance.m_CorpsId = source.ReadUInt64();
                    break;
                case 41:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Payment rebate entries of field 41 are read by ReadPaymentRebateDataMsg, one
                    // per header.
                    List<global::SyleDor.PaymentRebateDataMsg> PaymentRebates = instance.m_PaymentRebates;
                    if (PaymentRebates == null) PaymentRebates = new List<global::SyleDor.PaymentRebateDataMsg>();
                    int PaymentRebates_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.PaymentRebateDataMsg> PaymentRebates_item = PaymentRebates;
                        SubItemToken PaymentRebates_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.PaymentRebateDataMsg PaymentRebates_value = ReadPaymentRebateDataMsg(null, source);
                        ProtoReader.EndSubItem(PaymentRebates_token, source);
                        PaymentRebates_item.Add(PaymentRebates_value);
                    } while (source.TryReadFieldHeader(PaymentRebates_fieldNumber));
                    break;
                case 42:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Each element of field 42 is a whole Msg_LC_SyncMpveInfo, read by
                    // ReadMsg_LC_SyncMpveInfo inside its own length-limited region.
                    List<global::SyleDor.Msg_LC_SyncMpveInfo> MpveInfo = instance.m_MpveInfo;
                    if (MpveInfo == null) MpveInfo = new List<global::SyleDor.Msg_LC_SyncMpveInfo>();
                    int MpveInfo_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_SyncMpveInfo> MpveInfo_item = MpveInfo;
                        SubItemToken MpveInfo_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_SyncMpveInfo MpveInfo_value = ReadMsg_LC_SyncMpveInfo(null, source);
                        ProtoReader.EndSubItem(MpveInfo_token, source);
                        MpveInfo_item.Add(MpveInfo_value);
                    } while (source.TryReadFieldHeader(MpveInfo_fieldNumber));
                    break;
                case 43:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 43 collects GoodsPurchasedMsg entries; as with the other repeated
                    // messages, element order follows the wire.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg> GoodsInfo = instance.m_GoodsInfo;
                    if (GoodsInfo == null) GoodsInfo = new List<global::SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg>();
                    int GoodsInfo_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg> GoodsInfo_item = GoodsInfo;
                        SubItemToken GoodsInfo_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.GoodsPurchasedMsg GoodsInfo_value = ReadRoleEnterResultGoodsPurchasedMsg(null, source);
                        ProtoReader.EndSubItem(GoodsInfo_token, source);
                        GoodsInfo_item.Add(GoodsInfo_value);
                    } while (source.TryReadFieldHeader(GoodsInfo_fieldNumber));
                    break;
                case 44:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_PurchasedDiamonds is read as an int; field 86 fills a separate member with
                    // the same kind of value.
                    instance.m_PurchasedDiamonds = source.ReadInt32();
                    break;
                case 45:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 45 is an int list with both layouts.
                    List<int> RewardedVipLevel = instance.m_RewardedVipLevel;
                    if (RewardedVipLevel == null) RewardedVipLevel = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int RewardedVipLevel_fieldNumber = source.FieldNumber;
                        do
                        {
                            RewardedVipLevel.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(RewardedVipLevel_fieldNumber));
                    }
                    else
                    {
                        SubItemToken RewardedVipLevel_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            RewardedVipLevel.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(RewardedVipLevel_token, source);
                    }
                    break;
                case 46:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // A boolean scalar; the 0/1 rule of ReadBoolean applies here too.
                    instance.m_IsRewardedFirstBuy = source.ReadBoolean();
                    break;
                case 47:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Fashion entries of field 47 are read by ReadFashionMsg, each element as a
                    // fresh object.
                    List<global::SyleDor.FashionMsg> FashionInfo = instance.m_FashionInfo;
                    if (FashionInfo == null) FashionInfo = new List<global::SyleDor.FashionMsg>();
                    int FashionInfo_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.FashionMsg> FashionInfo_item = FashionInfo;
                        SubItemToken FashionInfo_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.FashionMsg FashionInfo_value = ReadFashionMsg(null, source);
                        ProtoReader.EndSubItem(FashionInfo_token, source);
                        FashionInfo_item.Add(FashionInfo_value);
                    } while (source.TryReadFieldHeader(FashionInfo_fieldNumber));
                    break;
                case 48:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Lottery entries of field 48 are read one sub-item at a time by
                    // ReadRoleEnterResultLotteryInfo.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.LotteryInfo> Lottery = instance.m_Lottery;
                    if (Lottery == null) Lottery = new List<global::SyleDor.Msg_LC_RoleEnterResult.LotteryInfo>();
                    int Lottery_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.LotteryInfo> Lottery_item = Lottery;
                        SubItemToken Lottery_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.LotteryInfo Lottery_value = ReadRoleEnterResultLotteryInfo(null, source);
                        ProtoReader.EndSubItem(Lottery_token, source);
                        Lottery_item.Add(Lottery_value);
                    } while (source.TryReadFieldHeader(Lottery_fieldNumber));
                    break;
                case 49:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Vitality = source.ReadInt32();
                    break;
                case 50:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_CorpsSignInState is a boolean scalar, overwritten if it repeats.
                    instance.m_CorpsSignInState = source.ReadBoolean();
                    break;
                case 51:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Fields 51 and 52 follow the merge rule of field 13. The current member is
                    // passed in, so repeated occurrences add up into one object, and a null result
                    // keeps the old value.
                    global::SyleDor.Msg_LC_PartnerCombatInfo Msg_LC_PartnerCombatInfo = instance.m_PartnerCombatInfo;
                    SubItemToken Msg_LC_PartnerCombatInfo_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.Msg_LC_PartnerCombatInfo Msg_LC_PartnerCombatInfo_value = ReadMsg_LC_PartnerCombatInfo(Msg_LC_PartnerCombatInfo, source);
                    ProtoReader.EndSubItem(Msg_LC_PartnerCombatInfo_token, source);
                    if (Msg_LC_PartnerCombatInfo_value != null) instance.m_PartnerCombatInfo = Msg_LC_PartnerCombatInfo_value;
                    break;
                case 52:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    global::SyleDor.Msg_LC_SyncCorpsInfo Msg_LC_SyncCorpsInfo = instance.m_CorpsInfo;
                    SubItemToken Msg_LC_SyncCorpsInfo_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.Msg_LC_SyncCorpsInfo Msg_LC_SyncCorpsInfo_value = ReadSyncCorpsInfo(Msg_LC_SyncCorpsInfo, source);
                    ProtoReader.EndSubItem(Msg_LC_SyncCorpsInfo_token, source);
                    if (Msg_LC_SyncCorpsInfo_value != null) instance.m_CorpsInfo = Msg_LC_SyncCorpsInfo_value;
                    break;
                case 53:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_SecretAreaFought = source.ReadInt32();
                    break;
                case 54:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Fields 54 to 57 are four separate int lists with identical handling. Their
                    // lengths are not compared here, so nothing ties index i in one list to index
                    // i in another.
                    List<int> SecretAreaSegments = instance.m_SecretAreaSegments;
                    if (SecretAreaSegments == null) SecretAreaSegments = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int SecretAreaSegments_fieldNumber = source.FieldNumber;
                        do
                        {
                            SecretAreaSegments.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(SecretAreaSegments_fieldNumber));
                    }
                    else
                    {
                        SubItemToken SecretAreaSegments_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            SecretAreaSegments.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(SecretAreaSegments_token, source);
                    }
                    break;
                case 55:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 55 accepts both layouts, like field 54.
                    List<int> SecretAreaFightNum = instance.m_SecretAreaFightNum;
                    if (SecretAreaFightNum == null) SecretAreaFightNum = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int SecretAreaFightNum_fieldNumber = source.FieldNumber;
                        do
                        {
                            SecretAreaFightNum.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(SecretAreaFightNum_fieldNumber));
                    }
                    else
                    {
                        SubItemToken SecretAreaFightNum_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            SecretAreaFightNum.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(SecretAreaFightNum_token, source);
                    }
                    break;
                case 56:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 56 accepts both layouts; packed and unpacked runs of this field can
                    // appear in the same message.
                    List<int> SecretAreaHp = instance.m_SecretAreaHp;
                    if (SecretAreaHp == null) SecretAreaHp = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int SecretAreaHp_fieldNumber = source.FieldNumber;
                        do
                        {
                            SecretAreaHp.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(SecretAreaHp_fieldNumber));
                    }
                    else
                    {
                        SubItemToken SecretAreaHp_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            SecretAreaHp.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(SecretAreaHp_token, source);
                    }
                    break;
                case 57:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 57 is handled the same way as fields 54 to 56.
                    List<int> SecretAreaMp = instance.m_SecretAreaMp;
                    if (SecretAreaMp == null) SecretAreaMp = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int SecretAreaMp_fieldNumber = source.FieldNumber;
                        do
                        {
                            SecretAreaMp.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(SecretAreaMp_fieldNumber));
                    }
                    else
                    {
                        SubItemToken SecretAreaMp_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            SecretAreaMp.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(SecretAreaMp_token, source);
                    }
                    break;
                case 58:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 58 merges into the existing m_MorrowRewardInfo through
                    // ReadMorrowRewardInfo, using the same null guard as field 13.
                    global::SyleDor.MorrowRewardInfo MorrowRewardInfo = instance.m_MorrowRewardInfo;
                    SubItemToken MorrowRewardInfo_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.MorrowRewardInfo MorrowRewardInfo_value = ReadMorrowRewardInfo(MorrowRewardInfo, source);
                    ProtoReader.EndSubItem(MorrowRewardInfo_token, source);
                    if (MorrowRewardInfo_value != null) instance.m_MorrowRewardInfo = MorrowRewardInfo_value;
                    break;
                case 59:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 59 merges into m_FashionHide the same way.
                    global::SyleDor.FashionHideMsg FashionHide = instance.m_FashionHide;
                    SubItemToken FashionHide_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.FashionHideMsg FashionHide_value = ReadFashionHideMsg(FashionHide, source);
                    ProtoReader.EndSubItem(FashionHide_token, source);
                    if (FashionHide_value != null) instance.m_FashionHide = FashionHide_value;
                    break;
                case 60:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_RecentLoginState is read as an unsigned 32-bit value with ReadUInt32.
                    instance.m_RecentLoginState = source.ReadUInt32();
                    break;
                case 61:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_SumLoginDayCount = source.ReadInt32();
                    break;
                case 62:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_UsedLoginDrawLotteryCount = source.ReadInt32();
                    break;
                case 63:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // ReadString decodes the length-delimited bytes as UTF-8. The null guard means
                    // a null result keeps what m_UserAccountId already held.
                    string UserAccountId = source.ReadString();
                    if (UserAccountId != null) instance.m_UserAccountId = UserAccountId;
                    break;
                case 64:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 64 collects ResetEliteCountInfo entries through
                    // ReadRoleEnterResultResetEliteCountInfo.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo> ResetEliteCount = instance.m_ResetEliteCount;
                    if (ResetEliteCount == null) ResetEliteCount = new List<global::SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo>();
                    int ResetEliteCount_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo> ResetEliteCount_item = ResetEliteCount;
                        SubItemToken ResetEliteCount_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.ResetEliteCountInfo ResetEliteCount_value = ReadRoleEnterResultResetEliteCountInfo(null, source);
                        ProtoReader.EndSubItem(ResetEliteCount_token, source);
                        ResetEliteCount_item.Add(ResetEliteCount_value);
                    } while (source.TryReadFieldHeader(ResetEliteCount_fieldNumber));
                    break;
                case 65:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 65 is a list of booleans with both layouts. In the packed form each
                    // value takes one byte, because 0 and 1 each encode as a single varint byte.
                    List<bool> ExtraDiamondBox = instance.m_ExtraDiamondBox;
                    if (ExtraDiamondBox == null) ExtraDiamondBox = new List<bool>();
                    if (source.WireType != WireType.String)
                    {
                        int ExtraDiamondBox_fieldNumber = source.FieldNumber;
                        do
                        {
                            ExtraDiamondBox.Add(source.ReadBoolean());
                        } while (source.TryReadFieldHeader(ExtraDiamondBox_fieldNumber));
                    }
                    else
                    {
                        SubItemToken ExtraDiamondBox_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            ExtraDiamondBox.Add(source.ReadBoolean());
                        }
                        ProtoReader.EndSubItem(ExtraDiamondBox_token, source);
                    }
                    break;
                case 66:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_GrowthFundValue is a single int, overwritten on repeat.
                    instance.m_GrowthFundValue = source.ReadInt32();
                    break;
                case 67:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 67 collects DareData entries one sub-item at a time.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.DareData> CorpsDareData = instance.m_CorpsDareData;
                    if (CorpsDareData == null) CorpsDareData = new List<global::SyleDor.Msg_LC_RoleEnterResult.DareData>();
                    int CorpsDareData_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.DareData> CorpsDareData_item = CorpsDareData;
                        SubItemToken CorpsDareData_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.DareData CorpsDareData_value = ReadRoleEnterResultDareData(null, source);
                        ProtoReader.EndSubItem(CorpsDareData_token, source);
                        CorpsDareData_item.Add(CorpsDareData_value);
                    } while (source.TryReadFieldHeader(CorpsDareData_fieldNumber));
                    break;
                case 68:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_ServerStartTime is kept as the received string and is not parsed into a
                    // date here.
                    string ServerStartTime = source.ReadString();
                    if (ServerStartTime != null) instance.m_ServerStartTime = ServerStartTime;
                    break;
                case 69:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Chapter award entries of field 69 are read by
                    // ReadRoleEnterResultChapterAwardMsg.
                    List<global::SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg> ChapterAwardData = instance.m_ChapterAwardData;
                    if (ChapterAwardData == null) ChapterAwardData = new List<global::SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg>();
                    int ChapterAwardData_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg> ChapterAwardData_item = ChapterAwardData;
                        SubItemToken ChapterAwardData_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.Msg_LC_RoleEnterResult.ChapterAwardMsg ChapterAwardData_value = ReadRoleEnterResultChapterAwardMsg(null, source);
                        ProtoReader.EndSubItem(ChapterAwardData_token, source);
                        ChapterAwardData_item.Add(ChapterAwardData_value);
                    } while (source.TryReadFieldHeader(ChapterAwardData_fieldNumber));
                    break;
                case 70:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 70 is its own int list, separate from fields 54 to 57, with the same
                    // two-layout handling.
                    List<int> SecretAreaPartnerHp = instance.m_SecretAreaPartnerHp;
                    if (SecretAreaPartnerHp == null) SecretAreaPartnerHp = new List<int>();
                    if (source.WireType != WireType.String)
                    {
                        int SecretAreaPartnerHp_fieldNumber = source.FieldNumber;
                        do
                        {
                            SecretAreaPartnerHp.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(SecretAreaPartnerHp_fieldNumber));
                    }
                    else
                    {
                        SubItemToken SecretAreaPartnerHp_token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            SecretAreaPartnerHp.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(SecretAreaPartnerHp_token, source);
                    }
                    break;
                case 71:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 71 goes through the member Titles rather than an m_-prefixed one;
                    // reading and appending work as for the other repeated messages.
                    List<global::SyleDor.TitleInfo> Titles = instance.Titles;
                    if (Titles == null) Titles = new List<global::SyleDor.TitleInfo>();
                    int Titles_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.TitleInfo> Titles_item = Titles;
                        SubItemToken Titles_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.TitleInfo Titles_value = DeserializeLengthPrefixedTitleInfo(null, source);
                        ProtoReader.EndSubItem(Titles_token, source);
                        Titles_item.Add(Titles_value);
                    } while (source.TryReadFieldHeader(Titles_fieldNumber));
                    break;
                case 72:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 72 passes the current PromotionShop to Merge13Method and stores the
                    // returned object only when it is non-null, the same merge rule as field 13.
                    global::SyleDor.PromotionShopMsg PromotionShopMsg = instance.PromotionShop;
                    SubItemToken PromotionShopMsg_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.PromotionShopMsg PromotionShopMsg_value = Merge13Method(PromotionShopMsg, source);
                    ProtoReader.EndSubItem(PromotionShopMsg_token, source);
                    if (PromotionShopMsg_value != null) instance.PromotionShop = PromotionShopMsg_value;
                    break;
                case 73:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_AFKCanRewardExp = source.ReadInt32();
                    break;
                case 74:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 74 collects AFKMpveChest entries, each read by ReadAFKMpveChest from
                    // its own region.
                    List<global::SyleDor.AFKMpveChest> AFKChests = instance.m_AFKChests;
                    if (AFKChests == null) AFKChests = new List<global::SyleDor.AFKMpveChest>();
                    int AFKChests_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.AFKMpveChest> AFKChests_item = AFKChests;
                        SubItemToken AFKChests_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.AFKMpveChest AFKChests_value = ReadAFKMpveChest(null, source);
                        ProtoReader.EndSubItem(AFKChests_token, source);
                        AFKChests_item.Add(AFKChests_value);
                    } while (source.TryReadFieldHeader(AFKChests_fieldNumber));
                    break;
                case 75:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_AFKChestLevel and m_AFKChestPrice in the next case are independent
                    // scalars; nothing here relates their values.
                    instance.m_AFKChestLevel = source.ReadInt32();
                    break;
                case 76:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_AFKChestPrice = source.ReadInt32();
                    break;
                case 77:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_DiamondFashionCompoundCost = source.ReadInt32();
                    break;
                case 78:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // m_ServerTime is guarded like fields 63 and 68: a null result keeps the old
                    // value, and a repeat overwrites it.
                    string ServerTime = source.ReadString();
                    if (ServerTime != null) instance.m_ServerTime = ServerTime;
                    break;
                case 79:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 79 merges into Gems through ReadSyncGems; a null return leaves Gems
                    // unchanged.
                    global::SyleDor.Msg_LC_SyncGems Msg_LC_SyncGems = instance.Gems;
                    SubItemToken Msg_LC_SyncGems_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.Msg_LC_SyncGems Msg_LC_SyncGems_value = ReadSyncGems(Msg_LC_SyncGems, source);
                    ProtoReader.EndSubItem(Msg_LC_SyncGems_token, source);
                    if (Msg_LC_SyncGems_value != null) instance.Gems = Msg_LC_SyncGems_value;
                    break;
                case 80:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_VipMedalId = source.ReadInt32();
                    break;
                case 81:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_IsShowMedalHint = source.ReadBoolean();
                    break;
                case 82:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // The Deserialize call is chosen by its argument type, Msg_LC_SyncMagics; the
                    // bracket and the null guard match field 79.
                    global::SyleDor.Msg_LC_SyncMagics Msg_LC_SyncMagics = instance.Magics;
                    SubItemToken Msg_LC_SyncMagics_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.Msg_LC_SyncMagics Msg_LC_SyncMagics_value = Deserialize(Msg_LC_SyncMagics, source);
                    ProtoReader.EndSubItem(Msg_LC_SyncMagics_token, source);
                    if (Msg_LC_SyncMagics_value != null) instance.Magics = Msg_LC_SyncMagics_value;
                    break;
                case 83:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_GoldCash = source.ReadInt32();
                    break;
                case 84:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 84 collects EveryDayFirstPayConfigDataMsg entries through
                    // ReadEveryDayFirstPayConfigDataMsg.
                    List<global::SyleDor.EveryDayFirstPayConfigDataMsg> EveryDayFirstPayConfigData = instance.m_EveryDayFirstPayConfigData;
                    if (EveryDayFirstPayConfigData == null) EveryDayFirstPayConfigData = new List<global::SyleDor.EveryDayFirstPayConfigDataMsg>();
                    int EveryDayFirstPayConfigData_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.EveryDayFirstPayConfigDataMsg> EveryDayFirstPayConfigData_item = EveryDayFirstPayConfigData;
                        SubItemToken EveryDayFirstPayConfigData_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.EveryDayFirstPayConfigDataMsg EveryDayFirstPayConfigData_value = ReadEveryDayFirstPayConfigDataMsg(null, source);
                        ProtoReader.EndSubItem(EveryDayFirstPayConfigData_token, source);
                        EveryDayFirstPayConfigData_item.Add(EveryDayFirstPayConfigData_value);
                    } while (source.TryReadFieldHeader(EveryDayFirstPayConfigData_fieldNumber));
                    break;
                case 85:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 85 merges into m_TodayFirstPaymentInfo with the same null guard as the
                    // other single nested messages.
                    global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg Msg_LC_TodayFirstPaymentInfoMsg = instance.m_TodayFirstPaymentInfo;
                    SubItemToken Msg_LC_TodayFirstPaymentInfoMsg_token = ProtoReader.StartSubItem(source);
                    global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg Msg_LC_TodayFirstPaymentInfoMsg_value = ReadMsg_LC_TodayFirstPaymentInfoMsg(Msg_LC_TodayFirstPaymentInfoMsg, source);
                    ProtoReader.EndSubItem(Msg_LC_TodayFirstPaymentInfoMsg_token, source);
                    if (Msg_LC_TodayFirstPaymentInfoMsg_value != null) instance.m_TodayFirstPaymentInfo = Msg_LC_TodayFirstPaymentInfoMsg_value;
                    break;
                case 86:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    instance.m_PurchasedDiamondsWithOutVipCard = source.ReadInt32();
                    break;
                case 87:
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // Field 87 is the highest number handled; its elements come from Merge17Method
                    // and go into Refine.
                    List<global::SyleDor.RefineDataMsg> Refine = instance.Refine;
                    if (Refine == null) Refine = new List<global::SyleDor.RefineDataMsg>();
                    int Refine_fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::SyleDor.RefineDataMsg> Refine_item = Refine;
                        SubItemToken Refine_token = ProtoReader.StartSubItem(source);
                        global::SyleDor.RefineDataMsg Refine_value = Merge17Method(null, source);
                        ProtoReader.EndSubItem(Refine_token, source);
                        Refine_item.Add(Refine_value);
                    } while (source.TryReadFieldHeader(Refine_fieldNumber));
                    break;
                // Any field number outside 1 to 87 reaches this branch, including fields this
                // reader has no case for.
                default:
                    // Lazy creation happens here too, so a body holding only unknown fields still
                    // produces an object.
                    if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
                    // AppendExtensionData consumes the field's payload and keeps it with the
                    // instance. An unknown field is therefore skipped correctly whatever its wire
                    // type, and the header loop stays in step.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached only when the body held no fields and no instance was passed, as with a
        // zero-length nested message; the caller then gets an empty, registered object instead of
        // null.
        if (instance == null) { instance = new global::SyleDor.Msg_LC_RoleEnterResult(); ProtoReader.NoteObject(instance, source); }
        // Returns the passed-in instance when there was one, otherwise the one created above, so
        // the result is never null.
        return instance;
	}

}
