/*
 * Serializes and deserializes several game result messages and their nested item types with
 * protobuf-net's ProtoReader and ProtoWriter. Each Write method checks the exact runtime type and
 * emits each field as a numbered header followed by its value. It then appends any unknown fields
 * kept from an earlier read. Each Read method loops over field headers until the reader reports
 * the end of the current message, creates the instance on the first field, and stores unrecognized
 * fields as extension data. Nested lists and sub-objects are bracketed by StartSubItem and
 * EndSubItem, and the parent method calls the matching child Read or Write between those two
 * calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtobufSerializer : TypeModel {
/// <summary>
/// Returns the passed instance with the read fields merged into it, or a new object when null is
/// passed. The loop stops when ReadFieldHeader returns 0, which happens at the end of the current
/// sub-item or stream.
/// </summary>
private static global::SyleDor.Msg_LC_ExchangeGiftResult Read6_Msg_LC_ExchangeGiftResult(global::SyleDor.Msg_LC_ExchangeGiftResult instance, ProtoReader source) {
int num;
// Each known case ends with continue, so only field numbers without a case fall through to the
// extension handling after the switch.
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1:
// The object is created only when the first field arrives and is registered with NoteObject before
// its fields are filled. Every case repeats this guard because fields may arrive in any order.
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp1 = source.ReadInt32();
instance.m_GiftId = tmp1;
continue;
case 2:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp2 = source.ReadInt32();
instance.m_Result = tmp2;
continue;
case 3:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult();
    ProtoReader.NoteObject(instance, source);
}
string tmp3 = source.ReadString();
// A null string leaves any existing m_GiftName in place instead of clearing it.
if(tmp3 != null)
{
  instance.m_GiftName = tmp3;
}
continue;
case 4:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult();
    ProtoReader.NoteObject(instance, source);
}
string tmp4 = source.ReadString();
if(tmp4 != null)
{
  instance.m_GiftDesc = tmp4;
}
continue;
case 5:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult();
    ProtoReader.NoteObject(instance, source);
}
// The list is created on first use and then reused, so a merge into an existing instance appends
// to its items instead of replacing them.
var tmp5 = (instance.m_GiftItems ?? (instance.m_GiftItems = new List<global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo>()));
// The field number is captured so the do/while keeps consuming items only while the next header
// has the same number. For example, three adjacent field-5 entries give three Add calls in one
// pass. A later, non-adjacent field-5 entry re-enters this case and appends to the same list.
var field_tmp5 = source.FieldNumber;
// Each item is length-delimited. StartSubItem limits the reader to that item's bytes, the child
// reader stops at the limit, and EndSubItem restores the outer position. Passing null makes the
// child create a fresh object.
do { var tmpt5 = ProtoReader.StartSubItem(source); tmp5.Add(Read7_Msg_LC_ExchangeGiftResult_giftitem(null, source)); ProtoReader.EndSubItem(tmpt5, source); } 
while(source.TryReadFieldHeader(field_tmp5));
continue;
}
// Reached only for field numbers with no case. The instance must exist before the unknown field is
// stored in its extension data, so that a later Write can emit it again.
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult();
    ProtoReader.NoteObject(instance, source);
}
    source.AppendExtensionData(instance);
}
// A message with no fields at all still yields a new default instance rather than null.
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult();
    ProtoReader.NoteObject(instance, source);
}
return instance;
}

/// <summary>
/// Writes the item's two ints as fields 1 and 2 in Variant encoding. Both are written even when
/// zero.
/// </summary>
private static void Write7_Msg_LC_ExchangeGiftResult_giftitem(object obj, ProtoWriter dest) {
global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo instance = (global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo)obj;
// Only the exact declared type is accepted; a subclass instance causes ThrowUnexpectedSubtype
// instead of being written as the base type.
if(instance.GetType() != typeof(global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo)){TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo), instance.GetType());}
{
int val = instance.m_ItemId;
// A field-1 Variant header is the single tag byte 8, from (1 << 3) | 0. A negative int32 value
// then takes ten bytes as a sign-extended varint.
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_ItemNumber;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
// Re-emits, after the known fields, any unknown fields that were captured by AppendExtensionData
// during an earlier read.
ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Mirrors Write7 by reading field 1 into m_ItemId and field 2 into m_ItemNumber. Read6 calls it
/// with null for each list entry, so every entry becomes a new GiftItemInfo.
/// </summary>
private static global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo Read7_Msg_LC_ExchangeGiftResult_giftitem(global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo instance, ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo();
    ProtoReader.NoteObject(instance, source);
}
var tmp1 = source.ReadInt32();
instance.m_ItemId = tmp1;
continue;
case 2:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo();
    ProtoReader.NoteObject(instance, source);
}
var tmp2 = source.ReadInt32();
instance.m_ItemNumber = tmp2;
continue;
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo();
    ProtoReader.NoteObject(instance, source);
}
    source.AppendExtensionData(instance);
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo();
    ProtoReader.NoteObject(instance, source);
}
return instance;
}

/// <summary>
/// Writes eight fields in the order 1 to 8, all unconditionally. Field 5 is a bool written as a
/// varint 0 or 1; the other seven are int32 varints.
/// </summary>
private static void Write8_Msg_LC_ExchangeGoodsResult(object obj, ProtoWriter dest) {
global::SyleDor.Msg_LC_ExchangeGoodsResult instance = (global::SyleDor.Msg_LC_ExchangeGoodsResult)obj;
if(instance.GetType() != typeof(global::SyleDor.Msg_LC_ExchangeGoodsResult)){TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ExchangeGoodsResult), instance.GetType());}
{
int val = instance.m_ExchangeId;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_NpcId;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_ExchangeNum;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_Result;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
bool val = instance.m_Refresh;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteBoolean(val, dest);
}
{
int val = instance.m_Money;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_Gold;
ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_GoldCash;
ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// The case numbers must match Write8's numbering exactly. Because fields 6, 7 and 8 are all int32
/// varints, swapping two cases would silently put one value into another's member.
/// </summary>
private static global::SyleDor.Msg_LC_ExchangeGoodsResult Read8_Msg_LC_ExchangeGoodsResult(global::SyleDor.Msg_LC_ExchangeGoodsResult instance, ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp1 = source.ReadInt32();
instance.m_ExchangeId = tmp1;
continue;
case 2:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp2 = source.ReadInt32();
instance.m_NpcId = tmp2;
continue;
case 3:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp3 = source.ReadInt32();
instance.m_ExchangeNum = tmp3;
continue;
case 4:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp4 = source.ReadInt32();
instance.m_Result = tmp4;
continue;
case 5:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
// Reads the 0 or 1 varint that WriteBoolean produced for field 5.
var tmp5 = source.ReadBoolean();
instance.m_Refresh = tmp5;
continue;
case 6:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp6 = source.ReadInt32();
instance.m_Money = tmp6;
continue;
case 7:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp7 = source.ReadInt32();
instance.m_Gold = tmp7;
continue;
case 8:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp8 = source.ReadInt32();
instance.m_GoldCash = tmp8;
continue;
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
    source.AppendExtensionData(instance);
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExchangeGoodsResult();
    ProtoReader.NoteObject(instance, source);
}
return instance;
}

/// <summary>
/// Writes field 1, then each list item as field 2, then field 3, so the items sit between the two
/// ints on the wire. A null list writes no field 2, and an empty list also writes nothing for it.
/// </summary>
private static void Write10_Msg_LC_ExpeditionAwardResult(object obj, ProtoWriter dest) {
global::SyleDor.Msg_LC_ExpeditionAwardResult instance = (global::SyleDor.Msg_LC_ExpeditionAwardResult)obj;
if(instance.GetType() != typeof(global::SyleDor.Msg_LC_ExpeditionAwardResult)){TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ExpeditionAwardResult), instance.GetType());}
{
int val = instance.m_TollgateNum;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
if(instance.m_Items != null) {
var tmp = instance.m_Items;
var t_List_1 = tmp;
foreach(global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo item in t_List_1) {
// Each element gets its own field-2 header with WireType.String (length-delimited), giving the tag
// byte 18 from (2 << 3) | 2. The list is not packed.
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
// StartSubItem returns a token that EndSubItem needs in order to record the item's length, so the
// two calls must wrap the child write in this order.
var t = ProtoWriter.StartSubItem(item, dest);
Write11_Msg_LC_ExpeditionAwardResult_items(item, dest);
ProtoWriter.EndSubItem(t, dest);
}
}
{
int val = instance.m_Result;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Uses the same loop as Read6. Field 2 entries are read as AwardItemInfo sub-messages through
/// Read11, and fields 1 and 3 are plain int32 values.
/// </summary>
private static global::SyleDor.Msg_LC_ExpeditionAwardResult Read10_Msg_LC_ExpeditionAwardResult(global::SyleDor.Msg_LC_ExpeditionAwardResult instance, ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp1 = source.ReadInt32();
instance.m_TollgateNum = tmp1;
continue;
case 2:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult();
    ProtoReader.NoteObject(instance, source);
}
// Entries are appended to the list object already held in m_Items, so any entries it holds are
// kept.
var tmp2 = instance.m_Items;
var field_tmp2 = source.FieldNumber;
do { var tmpt2 = ProtoReader.StartSubItem(source); tmp2.Add(Read11_Msg_LC_ExpeditionAwardResult_items(null, source)); ProtoReader.EndSubItem(tmpt2, source); } 
while(source.TryReadFieldHeader(field_tmp2));
continue;
case 3:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp3 = source.ReadInt32();
instance.m_Result = tmp3;
continue;
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult();
    ProtoReader.NoteObject(instance, source);
}
    source.AppendExtensionData(instance);
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult();
    ProtoReader.NoteObject(instance, source);
}
return instance;
}

/// <summary>
/// Writes m_Id and m_Num as fields 1 and 2, always, followed by any stored unknown fields.
/// </summary>
private static void Write11_Msg_LC_ExpeditionAwardResult_items(object obj, ProtoWriter dest) {
global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo instance = (global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo)obj;
if(instance.GetType() != typeof(global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo)){TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo), instance.GetType());}
{
int val = instance.m_Id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_Num;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Read10 calls this with null for each field-2 entry, so each entry becomes a fresh AwardItemInfo
/// bounded by its sub-item limit.
/// </summary>
private static global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo Read11_Msg_LC_ExpeditionAwardResult_items(global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo instance, ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo();
    ProtoReader.NoteObject(instance, source);
}
var tmp1 = source.ReadInt32();
instance.m_Id = tmp1;
continue;
case 2:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo();
    ProtoReader.NoteObject(instance, source);
}
var tmp2 = source.ReadInt32();
instance.m_Num = tmp2;
continue;
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo();
    ProtoReader.NoteObject(instance, source);
}
    source.AppendExtensionData(instance);
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionAwardResult.AwardItemInfo();
    ProtoReader.NoteObject(instance, source);
}
return instance;
}

/// <summary>
/// Unlike the other writers, this one skips several fields when they hold their default value:
/// m_Hp, m_Mp, m_Rage, m_AllowCostGold, m_IsUnlock, m_Result and LastAchievedSchedule. m_Schedule
/// and m_CurResetCount are always written.
/// </summary>
private static void Write12_Msg_LC_ExpeditionResetResult(object obj, ProtoWriter dest) {
global::SyleDor.Msg_LC_ExpeditionResetResult instance = (global::SyleDor.Msg_LC_ExpeditionResetResult)obj;
if(instance.GetType() != typeof(global::SyleDor.Msg_LC_ExpeditionResetResult)){TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ExpeditionResetResult), instance.GetType());}
{
int val = instance.m_Hp;
// With m_Hp equal to 0, no field 1 is emitted at all. Read12 then never touches m_Hp, and it keeps
// whatever value the new or merged instance already has.
if(val != default(int))
{
  ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
  ProtoWriter.WriteInt32(val, dest);
}
}
{
int val = instance.m_Mp;
if(val != default(int))
{
  ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
  ProtoWriter.WriteInt32(val, dest);
}
}
{
int val = instance.m_Rage;
if(val != default(int))
{
  ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
  ProtoWriter.WriteInt32(val, dest);
}
}
{
int val = instance.m_Schedule;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.m_CurResetCount;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
// Tollgates is a single nested object, not a list. It is written as one field-6 header and one
// length-delimited sub-item, and omitted when null.
if(instance.Tollgates != null) {
ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
var t = ProtoWriter.StartSubItem(instance.Tollgates, dest);
WriteExpeditionResetResultTollgateDataForMsg(instance.Tollgates, dest);
ProtoWriter.EndSubItem(t, dest);
}
{
bool val = instance.m_AllowCostGold;
if(val != default(bool))
{
  ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
  ProtoWriter.WriteBoolean(val, dest);
}
}
{
bool val = instance.m_IsUnlock;
if(val != default(bool))
{
  ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
  ProtoWriter.WriteBoolean(val, dest);
}
}
{
int val = instance.m_Result;
if(val != default(int))
{
  ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
  ProtoWriter.WriteInt32(val, dest);
}
}
// Each partner is written as its own field-10 sub-item through Write13, in list order, placed
// between fields 9 and 11.
if(instance.Partners != null) {
var tmp = instance.Partners;
var t_List_1 = tmp;
foreach(global::SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner item in t_List_1) {
ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
var t = ProtoWriter.StartSubItem(item, dest);
Write13_Msg_LC_ExpeditionResetResult_Partners(item, dest);
ProtoWriter.EndSubItem(t, dest);
}
}
{
int val = instance.LastAchievedSchedule;
if(val != default(int))
{
  ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
  ProtoWriter.WriteInt32(val, dest);
}
}
ProtoWriter.AppendExtensionData(instance, dest);
}

/// <summary>
/// Accepts fields in any order and any subset, because each case creates the instance on demand.
/// Fields that Write12 skipped as defaults are simply left untouched.
/// </summary>
private static global::SyleDor.Msg_LC_ExpeditionResetResult Read12_Msg_LC_ExpeditionResetResult(global::SyleDor.Msg_LC_ExpeditionResetResult instance, ProtoReader source) {
int num;
while((num = source.ReadFieldHeader()) > 0) {
switch(num) {
case 1:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp1 = source.ReadInt32();
instance.m_Hp = tmp1;
continue;
case 2:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp2 = source.ReadInt32();
instance.m_Mp = tmp2;
continue;
case 3:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp3 = source.ReadInt32();
instance.m_Rage = tmp3;
continue;
case 4:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp4 = source.ReadInt32();
instance.m_Schedule = tmp4;
continue;
case 5:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp5 = source.ReadInt32();
instance.m_CurResetCount = tmp5;
continue;
case 6:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
// The current Tollgates object is passed in so that its contents are merged. The result replaces
// it only when it is non-null.
var tmp6 = instance.Tollgates;
// The sub-item bracket is needed even for a single object, because the child reader relies on the
// limit set by StartSubItem to know where to stop.
var tmpt6 = ProtoReader.StartSubItem(source); var tmpr6 = ReadTollgateDataForMsg(tmp6, source); ProtoReader.EndSubItem(tmpt6, source);
if(tmpr6 != null)
{
  instance.Tollgates = tmpr6;
}
continue;
case 7:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp7 = source.ReadBoolean();
instance.m_AllowCostGold = tmp7;
continue;
case 8:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp8 = source.ReadBoolean();
instance.m_IsUnlock = tmp8;
continue;
case 9:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp9 = source.ReadInt32();
instance.m_Result = tmp9;
continue;
case 10:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
// Partner entries are appended to the list already in the instance. Each is read by
// ReadExpeditionResetResultPartner with null, so each is a new object.
var tmp10 = instance.Partners;
var field_tmp10 = source.FieldNumber;
do { var tmpt10 = ProtoReader.StartSubItem(source); tmp10.Add(ReadExpeditionResetResultPartner(null, source)); ProtoReader.EndSubItem(tmpt10, source); } 
while(source.TryReadFieldHeader(field_tmp10));
continue;
case 11:
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
var tmp11 = source.ReadInt32();
instance.LastAchievedSchedule = tmp11;
continue;
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
    source.AppendExtensionData(instance);
}
if(instance == null) {
    instance = new global::SyleDor.Msg_LC_ExpeditionResetResult();
    ProtoReader.NoteObject(instance, source);
}
return instance;
}

/// <summary>
/// Writes a partner's Id and Hp as fields 1 and 2 unconditionally, so a zero Hp is still sent,
/// unlike the parent's m_Hp.
/// </summary>
private static void Write13_Msg_LC_ExpeditionResetResult_Partners(object obj, ProtoWriter dest) {
global::SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner instance = (global::SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner)obj;
if(instance.GetType() != typeof(global::SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner)){TypeModel.ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_ExpeditionResetResult.ExpeditionPartner), instance.GetType());}
{
int val = instance.Id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
{
int val = instance.Hp;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
}
ProtoWriter.AppendExtensionData(instance, dest);
}
}
