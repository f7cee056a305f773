/*
 * Reads and writes the protobuf wire form of the chapter, battle, ranking, claimer and member
 * records nested under SyleDor.Msg_LC_SyncCorpsInfo, as static helpers on a partial
 * ProtobufSerializer derived from TypeModel. Each Read method loops over field headers until the
 * reader reports the end of the current message, creates its instance lazily, registers it with
 * NoteObject, and routes unknown field numbers into extension data. Each Write method checks the
 * exact runtime type, emits known fields in ascending number order, and ends by appending stored
 * extension data, so unknown fields survive a read followed by a write. ReadCharpter reaches
 * ReadTopInfo and ReadBattleInfo through StartSubItem/EndSubItem for its repeated nested fields.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Serializers;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Fills the given Charpter, or a new one when instance is null, from the current message:
    /// field 1 is Index, 2 IsOpen, 3 repeated TopInfo and 4 repeated BattleInfo. Fields may arrive
    /// in any order.
    /// </summary>
    static SyleDor.Msg_LC_SyncCorpsInfo.Charpter ReadCharpter (SyleDor.Msg_LC_SyncCorpsInfo.Charpter instance, ProtoReader source) {
int field = 0;
// ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends the
// loop. A field number that appears twice is handled again, so for scalar fields the last value
// read wins.
while ((field = source.ReadFieldHeader()) > 0) {
switch(field) {
case 1: {
// The same creation step is repeated in every branch so the object exists before any field is
// stored. NoteObject registers it with the reader right after construction, before any nested
// items are read.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.Index = val;
break;
}
case 2: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
bool val = source.ReadBoolean();
instance.IsOpen = val;
break;
}
case 3: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo> list0 = instance.Top;
if (list0 == null) list0 = new System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo>();
// Remembers field number 3 so the loop below keeps consuming consecutive TopInfo entries only
// while the next header carries that same number. A different number ends the loop and is then
// handled by the outer while.
int oldLen = source.FieldNumber;
do {
System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo> list = list0;
// Each element is a length-delimited sub-message. StartSubItem limits the reader to that length so
// ReadTopInfo's own header loop stops at the element's end, and EndSubItem restores the outer
// position. ReadTopInfo gets null, so every element is a freshly created object.
SubItemToken token = ProtoReader.StartSubItem(source);
SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo obj = ReadTopInfo(null, source);
SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo val = obj;
ProtoReader.EndSubItem(token, source);
list.Add(val);
} while (source.TryReadFieldHeader(oldLen));
break;
}
case 4: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo> list0 = instance.Tollgates;
if (list0 == null) list0 = new System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo>();
// Same consecutive-header pattern as field 3, but each sub-message is decoded by ReadBattleInfo.
int oldLen = source.FieldNumber;
do {
System.Collections.Generic.List<SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo> list = list0;
SubItemToken token = ProtoReader.StartSubItem(source);
SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo obj = ReadBattleInfo(null, source);
SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo val = obj;
ProtoReader.EndSubItem(token, source);
list.Add(val);
} while (source.TryReadFieldHeader(oldLen));
break;
}
default: {
// Unknown field numbers are kept as extension data on the instance rather than dropped. The
// writers' AppendExtensionData later re-emits them.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
source.AppendExtensionData(instance);
break;
}
}
}
// A message with no fields yields no headers, so the loop body never runs; this step makes sure a
// non-null object is still returned.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
return instance;
}
  /// <summary>
  /// Writes BattleInfo fields 1 to 5 in order. The instance must not be null, since GetType is
  /// called on it first.
  /// </summary>
  static void WriteBattleInfo (SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo instance, ProtoWriter dest) {
// Only the exact BattleInfo type is accepted; a derived type throws through
// ThrowUnexpectedSubtype, because these methods handle no subtypes.
if (instance.GetType() != typeof(SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo), instance.GetType());
int val = instance.SceneId;
// The scalars of this type are written even when zero or false, so the output always contains
// SceneId, IsFinish and IsFighting. The tag is the field number shifted left by three plus the
// wire type, so field 1 as a varint gives tag 8.
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest);
bool val0 = instance.IsFinish;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteBoolean(val0, dest);
// Monsters is written unpacked, with one header per element. For [7, 9] the bytes are 24, 7, 24,
// 9, since 3<<3|0 = 24. A null list and an empty list both write nothing, so a reader cannot tell
// them apart.
System.Collections.Generic.List<int> list = instance.Monsters;
if (list != null) {
System.Collections.Generic.List<int>.Enumerator en = list.GetEnumerator();
while (en.MoveNext()) {
int val1 = en.Current;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteInt32(val1, dest);
}
}
// Hps uses the same unpacked scheme under field 4, with tag 32 before each element.
System.Collections.Generic.List<int> list0 = instance.Hps;
if (list0 != null) {
System.Collections.Generic.List<int>.Enumerator en = list0.GetEnumerator();
while (en.MoveNext()) {
int val2 = en.Current;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(val2, dest);
}
}
bool val3 = instance.IsFighting;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteBoolean(val3, dest);
// Re-emits any unknown fields captured during an earlier read, placed after the known fields.
ProtoWriter.AppendExtensionData(instance, dest);
}
  /// <summary>
  /// Decodes one BattleInfo. When it is called from ReadCharpter, the reader is already limited to
  /// one sub-item, so the header loop stops at that element's end.
  /// </summary>
  static SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo ReadBattleInfo (SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo instance, ProtoReader source) {
int field = 0;
while ((field = source.ReadFieldHeader()) > 0) {
switch(field) {
case 1: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.SceneId = val;
break;
}
case 2: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
bool val = source.ReadBoolean();
instance.IsFinish = val;
break;
}
case 3: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
System.Collections.Generic.List<int> list0 = instance.Monsters;
if (list0 == null) list0 = new System.Collections.Generic.List<int>();
// WireType.String on a repeated int field means the packed form: one length prefix followed by
// bare varints. For [7, 9] that is tag 26, length 2, then 7 and 9. HasSubValue keeps reading while
// bytes remain inside that length.
if (source.WireType == WireType.String)
{
SubItemToken token = ProtoReader.StartSubItem(source);
while (ProtoReader.HasSubValue(WireType.Variant, source)) list0.Add(source.ReadInt32());
ProtoReader.EndSubItem(token, source);
}
else
{
// Otherwise the values arrive unpacked, as WriteBattleInfo emits them. The first value belongs to
// the header already read, and TryReadFieldHeader takes each further header only if it is field 3
// again.
int oldLen = source.FieldNumber;
do {
list0.Add(source.ReadInt32());
} while (source.TryReadFieldHeader(oldLen));
}
break;
}
case 4: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
System.Collections.Generic.List<int> list0 = instance.Hps;
if (list0 == null) list0 = new System.Collections.Generic.List<int>();
// Field 4 accepts the same packed or unpacked forms as field 3, so input from either kind of
// writer decodes.
if (source.WireType == WireType.String)
{
SubItemToken token = ProtoReader.StartSubItem(source);
while (ProtoReader.HasSubValue(WireType.Variant, source)) list0.Add(source.ReadInt32());
ProtoReader.EndSubItem(token, source);
}
else
{
int oldLen = source.FieldNumber;
do {
list0.Add(source.ReadInt32());
} while (source.TryReadFieldHeader(oldLen));
}
break;
}
case 5: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
bool val = source.ReadBoolean();
instance.IsFighting = val;
break;
}
default: {
// Unknown fields are preserved here exactly as in ReadCharpter.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
source.AppendExtensionData(instance);
break;
}
}
}
// Returns a non-null BattleInfo even when the sub-message was empty.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
return instance;
}
  /// <summary>
  /// Writes TopInfo fields 1 to 6. Name is the only field that can be skipped, and only when it is
  /// null; an empty string still goes out as a zero-length field.
  /// </summary>
  static void WriteTopInfo (SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo instance, ProtoWriter dest) {
if (instance.GetType() != typeof(SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo), instance.GetType());
ulong val = instance.Guid;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
// Guid is an unsigned 64-bit varint, which takes up to 10 bytes for large values.
ProtoWriter.WriteUInt64(val, dest);
int val0 = instance.HeroId;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(val0, dest);
string val1 = instance.Name;
if (val1 != null)
{
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
ProtoWriter.WriteString(val1, dest);
}
int val2 = instance.Level;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(val2, dest);
long val3 = instance.Damage;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
// Damage is a plain Int64 varint without zigzag encoding, so any negative value takes the full 10
// bytes.
ProtoWriter.WriteInt64(val3, dest);
int val4 = instance.VipMedalId;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteInt32(val4, dest);
ProtoWriter.AppendExtensionData(instance, dest);
}
  /// <summary>
  /// Decodes one TopInfo. ReadCharpter always passes null here, so each ranking entry is a new
  /// object.
  /// </summary>
  static SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo ReadTopInfo (SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo instance, ProtoReader source) {
int field = 0;
while ((field = source.ReadFieldHeader()) > 0) {
switch(field) {
case 1: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
ulong val = source.ReadUInt64();
instance.Guid = val;
break;
}
case 2: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.HeroId = val;
break;
}
case 3: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
string val = source.ReadString();
// A null result from ReadString leaves Name at its earlier value instead of clearing it.
if (val != null) instance.Name = val;
break;
}
case 4: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.Level = val;
break;
}
case 5: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
long val = source.ReadInt64();
instance.Damage = val;
break;
}
case 6: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.VipMedalId = val;
break;
}
default: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
source.AppendExtensionData(instance);
break;
}
}
}
// Returns a non-null TopInfo even when no fields were present.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo newItem = new SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
return instance;
}
  /// <summary>
  /// Writes CorpsClaimer fields 1 to 8 in order. The two strings, m_Nickname and m_Time, are
  /// omitted when null, while every numeric field is written even when it is zero.
  /// </summary>
  static void WriteCorpsClaimer (SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer instance, ProtoWriter dest) {
if (instance.GetType() != typeof(SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer), instance.GetType());
ulong val = instance.m_Guid;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteUInt64(val, dest);
int val0 = instance.m_HeroId;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(val0, dest);
string val1 = instance.m_Nickname;
if (val1 != null)
{
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
ProtoWriter.WriteString(val1, dest);
}
int val2 = instance.m_Level;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(val2, dest);
int val3 = instance.m_FightScore;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(val3, dest);
// m_Time is carried as a string, so whatever text it holds passes through without conversion.
string val4 = instance.m_Time;
if (val4 != null)
{
ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
ProtoWriter.WriteString(val4, dest);
}
// m_CorpsId is a second unsigned 64-bit value, written as a varint under field 7.
ulong val5 = instance.m_CorpsId;
ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
ProtoWriter.WriteUInt64(val5, dest);
int val6 = instance.m_VipMedalId;
ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
ProtoWriter.WriteInt32(val6, dest);
// Any unknown fields kept from a previous read follow the eight known ones.
ProtoWriter.AppendExtensionData(instance, dest);
}
  /// <summary>
  /// Mirrors WriteCorpsClaimer field for field. A field missing from the input leaves the member at
  /// whatever the constructor, or a passed-in instance, already holds.
  /// </summary>
  static SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer ReadCorpsClaimer (SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer instance, ProtoReader source) {
int field = 0;
while ((field = source.ReadFieldHeader()) > 0) {
switch(field) {
case 1: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
ulong val = source.ReadUInt64();
instance.m_Guid = val;
break;
}
case 2: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_HeroId = val;
break;
}
case 3: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
string val = source.ReadString();
if (val != null) instance.m_Nickname = val;
break;
}
case 4: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_Level = val;
break;
}
case 5: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_FightScore = val;
break;
}
case 6: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
string val = source.ReadString();
// As with m_Nickname, a null string does not overwrite the existing m_Time.
if (val != null) instance.m_Time = val;
break;
}
case 7: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
ulong val = source.ReadUInt64();
instance.m_CorpsId = val;
break;
}
case 8: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_VipMedalId = val;
break;
}
default: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
// Field numbers above 8, or any others not listed, are kept as extension data.
source.AppendExtensionData(instance);
break;
}
}
}
// Returns a non-null CorpsClaimer even for an empty message.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
return instance;
}
  /// <summary>
  /// Writes CorpsMember fields 1 to 11. Fields 1 to 6 are always written, except a null m_Nickname;
  /// fields 7 to 11 are written only when they differ from zero or false.
  /// </summary>
  static void WriteCorpsMember (SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember instance, ProtoWriter dest) {
if (instance.GetType() != typeof(SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember)) TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember), instance.GetType());
ulong val = instance.m_Guid;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
ProtoWriter.WriteUInt64(val, dest);
int val0 = instance.m_HeroId;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteInt32(val0, dest);
string val1 = instance.m_Nickname;
if (val1 != null)
{
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
ProtoWriter.WriteString(val1, dest);
}
int val2 = instance.m_Level;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteInt32(val2, dest);
int val3 = instance.m_FightScore;
ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
ProtoWriter.WriteInt32(val3, dest);
int val4 = instance.m_Title;
ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
ProtoWriter.WriteInt32(val4, dest);
int val5 = instance.m_DayActiveness;
// From field 7 on, a default value is not written at all, which shortens the message. The reader
// then leaves those members untouched, so a round trip gives back the same values only if a new
// CorpsMember starts with them at 0 and false.
if (val5 != (int)0)
{
ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
ProtoWriter.WriteInt32(val5, dest);
}
int val6 = instance.m_WeekActiveness;
if (val6 != (int)0)
{
ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
ProtoWriter.WriteInt32(val6, dest);
}
// m_LastLoginTime is a long; 0 counts as absent and is skipped, while any other value, negative
// ones included, is written as a 10-byte-capable Int64 varint.
long val7 = instance.m_LastLoginTime;
if (val7 != (long)0L)
{
ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
ProtoWriter.WriteInt64(val7, dest);
}
bool val8 = instance.m_IsOnline;
// m_IsOnline is written only when true, as a single varint byte 1 after tag 80.
if (val8 != (bool)false)
{
ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
ProtoWriter.WriteBoolean(val8, dest);
}
int val9 = instance.m_VipMedalId;
// m_VipMedalId follows the same skip-when-zero rule, unlike the claimer and TopInfo writers, which
// always write their VIP medal field.
if (val9 != (int)0)
{
ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
ProtoWriter.WriteInt32(val9, dest);
}
ProtoWriter.AppendExtensionData(instance, dest);
}
  /// <summary>
  /// Reads all eleven known fields in any order. Fields 7 to 11 may be missing because the writer
  /// skips their defaults, and a missing field leaves the member as it was.
  /// </summary>
  static SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember ReadCorpsMember (SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember instance, ProtoReader source) {
int field = 0;
while ((field = source.ReadFieldHeader()) > 0) {
switch(field) {
case 1: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
ulong val = source.ReadUInt64();
instance.m_Guid = val;
break;
}
case 2: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_HeroId = val;
break;
}
case 3: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
string val = source.ReadString();
// A null string does not replace an existing m_Nickname.
if (val != null) instance.m_Nickname = val;
break;
}
case 4: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_Level = val;
break;
}
case 5: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_FightScore = val;
break;
}
case 6: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_Title = val;
break;
}
case 7: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_DayActiveness = val;
break;
}
case 8: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_WeekActiveness = val;
break;
}
case 9: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
// Reads the full 64-bit value back, matching WriteInt64 on the writer side.
long val = source.ReadInt64();
instance.m_LastLoginTime = val;
break;
}
case 10: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
bool val = source.ReadBoolean();
instance.m_IsOnline = val;
break;
}
case 11: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
int val = source.ReadInt32();
instance.m_VipMedalId = val;
break;
}
default: {
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
// Unknown fields are stored for re-emission by WriteCorpsMember.
source.AppendExtensionData(instance);
break;
}
}
}
// Returns a non-null CorpsMember even when no fields were read.
if (instance == null) { SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember newItem = new SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember(); ProtoReader.NoteObject(newItem, source); instance = newItem; }
return instance;
}
}
