/*
 * Encodes and decodes several SyleDor message classes to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method first checks that the object is
 * exactly the expected class. It then emits the fields in ascending field-number order, some
 * always and some only when they are non-zero or non-null, and ends by appending any unknown
 * fields kept as extension data. Each Read method loops over field headers until the reader
 * reports none left, creates the target object when it first needs it, registers it with
 * NoteObject, and stores unrecognised field numbers as extension data. Nested lists are handled by
 * WriteItemDataMsg, ReadItemDataMsg and WriteAwardItemInfo, each element inside its own
 * length-prefixed sub-item.
 */
#pragma warning disable 1591
public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
/// <summary>
/// Fills the object the caller passes in, or builds a new one when it is null. Fields 1, 2, 3, 5, 6
/// and 7 are varint int32 values and field 4 is a boolean. Each one overwrites its member, so if a
/// field number repeats, the last value read wins; a member whose field never arrives keeps
/// whatever the object already held.
/// </summary>
private static SyleDor.Msg_LC_RefreshExchangeResult ReadRefreshExchangeResult(SyleDor.Msg_LC_RefreshExchangeResult object_ref, global::ProtoBuf.ProtoReader source) {
int fieldNumber;
// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop, so
// the reader's limit decides where this message stops.
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch (fieldNumber)
{
case 1:
{
// The object is created inside each case rather than before the loop. A caller-supplied instance
// is therefore reused, and a new one is registered through NoteObject as soon as it exists, before
// any of its fields are stored.
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int RefreshRequestResult = default(int);
RefreshRequestResult = source.ReadInt32();

object_ref.m_RequestRefreshResult = RefreshRequestResult;

break;
}
case 2:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int RefreshNum = default(int);
RefreshNum = source.ReadInt32();

object_ref.m_RefreshNum = RefreshNum;

break;
}
case 3:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int ExchangeShopConfigId = default(int);
ExchangeShopConfigId = source.ReadInt32();

object_ref.m_ExchangeShopConfigId = ExchangeShopConfigId;

break;
}
case 4:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
bool IsInitiative = default(bool);
// The boolean arrives as a varint, so any non-zero value sets m_IsInitiative to true.
IsInitiative = source.ReadBoolean();

object_ref.m_IsInitiative = IsInitiative;

break;
}
case 5:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int RefreshCost = default(int);
RefreshCost = source.ReadInt32();

object_ref.m_RefreshCost = RefreshCost;

break;
}
case 6:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int Gold = default(int);
Gold = source.ReadInt32();

object_ref.m_Gold = Gold;

break;
}
case 7:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int GoldCash = default(int);
GoldCash = source.ReadInt32();

object_ref.m_GoldCash = GoldCash;

break;
}
// A field number outside 1 to 7 is not dropped. It is kept in the object's extension data, so a
// later AppendExtensionData call on the write side can emit it again.
default:
{ 
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
source.AppendExtensionData(object_ref); 
break;
}
}
}
// A message with no fields at all still returns a new, default object rather than null.
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshExchangeResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
return object_ref;
}

/// <summary>
/// Field 1 is always written, even when ResultCode is 0, while fields 3 to 5 are left out when they
/// are zero. A reader reading into a fresh object then keeps its constructor value for each missing
/// field.
/// </summary>
private static void WriteRefreshPartnerCombatResult(SyleDor.Msg_LC_RefreshPartnerCombatResult object_ref, global::ProtoBuf.ProtoWriter dest) {
// Only the exact class is accepted; a derived instance throws through ThrowUnexpectedSubtype,
// since this method writes only the members declared here.
if ((object)object_ref.GetType() != (object)typeof(global::SyleDor.Msg_LC_RefreshPartnerCombatResult)) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RefreshPartnerCombatResult), object_ref.GetType());
int ResultCode = default(int);
ResultCode = object_ref.m_ResultCode;
// Field 1 with wire type Variant gives the header byte (1 << 3) | 0 = 8. A ResultCode of 0
// therefore still costs two bytes, 0x08 0x00, and a negative code is sign-extended to a ten-byte
// varint.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(ResultCode, dest);
{
global::System.Collections.Generic.List<int> sequence = object_ref.m_Partners;
// A null or empty list writes nothing. Otherwise each element gets its own field-2 header, so
// partners [5, 7, 9] become three header/value pairs rather than one packed block.
if (sequence != null)
{
foreach (int item in sequence) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
} 
}

}
int Gold = default(int);
Gold = object_ref.m_Gold;
if (Gold != default(int)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Gold, dest);
}
int Diamond = default(int);
Diamond = object_ref.m_Diamond;
if (Diamond != default(int)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Diamond, dest);
}
int GoldCash = default(int);
GoldCash = object_ref.m_GoldCash;
if (GoldCash != default(int)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(GoldCash, dest);
}
// Unknown fields stored on the object during an earlier read are written after the known ones.
global::ProtoBuf.ProtoWriter.AppendExtensionData(object_ref, dest);
}

/// <summary>
/// Mirrors the writer's field numbers 1 to 5. Field 2 is the only repeated field, and unknown
/// numbers go to extension data as in the other readers.
/// </summary>
private static SyleDor.Msg_LC_RefreshPartnerCombatResult ReadRefreshPartnerCombatResult(SyleDor.Msg_LC_RefreshPartnerCombatResult object_ref, global::ProtoBuf.ProtoReader source) {
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch (fieldNumber)
{
case 1:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshPartnerCombatResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int ResultCode = default(int);
ResultCode = source.ReadInt32();

object_ref.m_ResultCode = ResultCode;

break;
}
case 2:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshPartnerCombatResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
global::System.Collections.Generic.List<int> Partners = object_ref.m_Partners;

// When the object already has a list, new values are appended to it, so existing entries come
// first and the newly read ones follow.
if (Partners == null) {
Partners = new global::System.Collections.Generic.List<int>();
}
// Field 2 is accepted in two layouts: as separate varints, each with its own header, or as one
// length-delimited packed block, marked by wire type String.
if (source.WireType != global::ProtoBuf.WireType.String) {
// oldLimit holds the current field number. TryReadFieldHeader(oldLimit) consumes the next header
// only if it has that same number, so consecutive partner entries are read in one pass and any
// other field is left for the outer loop.
int oldLimit = source.FieldNumber;
do {
Partners.Add( source.ReadInt32());
} while (source.TryReadFieldHeader( oldLimit));
} else {
// In the packed form, the length prefix bounds a sub-item. HasSubValue keeps yielding varints
// until that length is used up, and EndSubItem closes the sub-item so reading resumes in the
// enclosing message.
global::ProtoBuf.SubItemToken tk = global::ProtoBuf.ProtoReader.StartSubItem(source);
while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
Partners.Add( source.ReadInt32());
}
global::ProtoBuf.ProtoReader.EndSubItem(tk, source);
}

break;
}
case 3:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshPartnerCombatResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int Gold = default(int);
Gold = source.ReadInt32();

object_ref.m_Gold = Gold;

break;
}
case 4:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshPartnerCombatResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int Diamond = default(int);
Diamond = source.ReadInt32();

object_ref.m_Diamond = Diamond;

break;
}
case 5:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshPartnerCombatResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int GoldCash = default(int);
GoldCash = source.ReadInt32();

object_ref.m_GoldCash = GoldCash;

break;
}
default:
{ 
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshPartnerCombatResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
source.AppendExtensionData(object_ref); 
break;
}
}
}
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RefreshPartnerCombatResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
return object_ref;
}

/// <summary>
/// ResultCode is always written. A null Name omits field 2, while an empty string still writes
/// header byte (2 &lt;&lt; 3) | 2 = 18 followed by a zero length.
/// </summary>
private static void WriteRequestChangeNameResult(SyleDor.Msg_LC_RequestChangeNameResult object_ref, global::ProtoBuf.ProtoWriter dest) {
if ((object)object_ref.GetType() != (object)typeof(global::SyleDor.Msg_LC_RequestChangeNameResult)) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RequestChangeNameResult), object_ref.GetType());
int ResultCode = default(int);
ResultCode = object_ref.m_ResultCode;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(ResultCode, dest);
{
string Name = object_ref.m_Name;
if (Name != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(Name, dest);
}

}
global::ProtoBuf.ProtoWriter.AppendExtensionData(object_ref, dest);
}

private static SyleDor.Msg_LC_RequestChangeNameResult ReadRequestChangeNameResult(SyleDor.Msg_LC_RequestChangeNameResult object_ref, global::ProtoBuf.ProtoReader source) {
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch (fieldNumber)
{
case 1:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestChangeNameResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int ResultCode = default(int);
ResultCode = source.ReadInt32();

object_ref.m_ResultCode = ResultCode;

break;
}
case 2:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestChangeNameResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
string Name = default(string);
Name = source.ReadString();
// The member is only overwritten with a non-null string, so an existing value is never replaced by
// null; if field 2 is absent, the member keeps its prior value.
if (Name != null) {
object_ref.m_Name = Name;}

break;
}
default:
{ 
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestChangeNameResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
source.AppendExtensionData(object_ref); 
break;
}
}
}
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestChangeNameResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
return object_ref;
}

/// <summary>
/// The message has only field 1. A null nickname produces a body made up of nothing but the
/// extension data, which may itself be empty.
/// </summary>
private static void WriteRequestDare(SyleDor.Msg_LC_RequestDare object_ref, global::ProtoBuf.ProtoWriter dest) {
if ((object)object_ref.GetType() != (object)typeof(global::SyleDor.Msg_LC_RequestDare)) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RequestDare), object_ref.GetType());
{
string ChallengerNickname = object_ref.m_ChallengerNickname;
if (ChallengerNickname != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(ChallengerNickname, dest);
}

}
global::ProtoBuf.ProtoWriter.AppendExtensionData(object_ref, dest);
}

/// <summary>
/// With no field 1 on the wire, m_ChallengerNickname keeps whatever the object already held, or the
/// constructor's value for a new object.
/// </summary>
private static SyleDor.Msg_LC_RequestDare ReadRequestDare(SyleDor.Msg_LC_RequestDare object_ref, global::ProtoBuf.ProtoReader source) {
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch (fieldNumber)
{
case 1:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestDare();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
string ChallengerNickname = default(string);
ChallengerNickname = source.ReadString();
if (ChallengerNickname != null) {
object_ref.m_ChallengerNickname = ChallengerNickname;}

break;
}
default:
{ 
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestDare();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
source.AppendExtensionData(object_ref); 
break;
}
}
}
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestDare();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
return object_ref;
}

/// <summary>
/// Nickname is written only when it is non-null, but Result is written even when it is 0. A null
/// nickname with Result 0 therefore encodes as 0x10 0x00 before any extension data.
/// </summary>
private static void WriteRequestDareResult(SyleDor.Msg_LC_RequestDareResult object_ref, global::ProtoBuf.ProtoWriter dest) {
if ((object)object_ref.GetType() != (object)typeof(global::SyleDor.Msg_LC_RequestDareResult)) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RequestDareResult), object_ref.GetType());
{
string Nickname = object_ref.m_Nickname;
if (Nickname != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(Nickname, dest);
}

}
int Result = default(int);
Result = object_ref.m_Result;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Result, dest);
global::ProtoBuf.ProtoWriter.AppendExtensionData(object_ref, dest);
}

/// <summary>
/// Reads the nickname string as field 1 and the int32 result as field 2; all other numbers go to
/// extension data.
/// </summary>
private static SyleDor.Msg_LC_RequestDareResult ReadRequestDareResult(SyleDor.Msg_LC_RequestDareResult object_ref, global::ProtoBuf.ProtoReader source) {
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch (fieldNumber)
{
case 1:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestDareResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
string Nickname = default(string);
Nickname = source.ReadString();
if (Nickname != null) {
object_ref.m_Nickname = Nickname;}

break;
}
case 2:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestDareResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int Result = default(int);
Result = source.ReadInt32();

object_ref.m_Result = Result;

break;
}
default:
{ 
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestDareResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
source.AppendExtensionData(object_ref); 
break;
}
}
}
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestDareResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
return object_ref;
}

/// <summary>
/// Result is always written as field 1. ItemID and NewEnhanceLv are omitted when they are 0, so a
/// reader cannot tell a zero value from a missing one.
/// </summary>
private static void WriteRequestEnhanceEquipmentStar(SyleDor.Msg_LC_RequestEnhanceEquipmentStar object_ref, global::ProtoBuf.ProtoWriter dest) {
if ((object)object_ref.GetType() != (object)typeof(global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar)) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar), object_ref.GetType());
int Result = default(int);
Result = object_ref.m_Result;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Result, dest);
int ItemID = default(int);
ItemID = object_ref.m_ItemID;
if (ItemID != default(int)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(ItemID, dest);
}
int NewEnhanceLv = default(int);
NewEnhanceLv = object_ref.m_NewEnhanceLv;
if (NewEnhanceLv != default(int)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(NewEnhanceLv, dest);
}
{
global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg> sequence = object_ref.m_BagItems;
if (sequence != null)
{
foreach (var item in sequence) {
// Each bag item becomes a field-4 header with wire type String, header byte (4 << 3) | 2 = 34.
// StartSubItem reserves the length prefix, and EndSubItem fills it in once WriteItemDataMsg has
// written the item body.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
WriteItemDataMsg(item, dest);
global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
} 
}

}
global::ProtoBuf.ProtoWriter.AppendExtensionData(object_ref, dest);
}

private static SyleDor.Msg_LC_RequestEnhanceEquipmentStar ReadRequestEnhanceEquipmentStar(SyleDor.Msg_LC_RequestEnhanceEquipmentStar object_ref, global::ProtoBuf.ProtoReader source) {
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch (fieldNumber)
{
case 1:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int Result = default(int);
Result = source.ReadInt32();

object_ref.m_Result = Result;

break;
}
case 2:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int ItemID = default(int);
ItemID = source.ReadInt32();

object_ref.m_ItemID = ItemID;

break;
}
case 3:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int NewEnhanceLv = default(int);
NewEnhanceLv = source.ReadInt32();

object_ref.m_NewEnhanceLv = NewEnhanceLv;

break;
}
case 4:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
// When the object already holds a list, the read items are added after the existing ones.
global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg> BagItems = object_ref.m_BagItems;

if (BagItems == null) {
BagItems = new global::System.Collections.Generic.List<global::SyleDor.ItemDataMsg>();
}
// As with the unpacked partners, consecutive field-4 entries are read in one do/while pass. Each
// entry is its own length-prefixed sub-item, bounded by StartSubItem and EndSubItem.
int oldLimit = source.FieldNumber;
do {
global::SyleDor.ItemDataMsg newItem = default(global::SyleDor.ItemDataMsg);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
// Passing null makes ReadItemDataMsg return a new ItemDataMsg for every element instead of filling
// an existing one.
newItem = ReadItemDataMsg(null, source);
global::ProtoBuf.ProtoReader.EndSubItem(token, source);

BagItems.Add(newItem);
} while (source.TryReadFieldHeader(oldLimit));

break;
}
default:
{ 
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
source.AppendExtensionData(object_ref); 
break;
}
}
}
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestEnhanceEquipmentStar();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
return object_ref;
}

/// <summary>
/// Every scalar field, 1 and 3 to 8, is written even when it is zero; only a null ServerIp is
/// skipped.
/// </summary>
private static void WriteRequestExpeditionResult(SyleDor.Msg_LC_RequestExpeditionResult object_ref, global::ProtoBuf.ProtoWriter dest) {
if ((object)object_ref.GetType() != (object)typeof(global::SyleDor.Msg_LC_RequestExpeditionResult)) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RequestExpeditionResult), object_ref.GetType());
ulong Guid = default(ulong);
Guid = object_ref.m_Guid;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
// Guid is an unsigned 64-bit varint, so a value with the top bit set takes ten bytes, while a Guid
// of 0 takes one.
global::ProtoBuf.ProtoWriter.WriteUInt64(Guid, dest);
{
string ServerIp = object_ref.m_ServerIp;
if (ServerIp != null)
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.ProtoWriter.WriteString(ServerIp, dest);
}

}
uint ServerPort = default(uint);
ServerPort = object_ref.m_ServerPort;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
// ServerPort and Key are written as unsigned 32-bit varints, so values up to 127 fit in one byte
// and the largest need five.
global::ProtoBuf.ProtoWriter.WriteUInt32(ServerPort, dest);
uint Key = default(uint);
Key = object_ref.m_Key;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteUInt32(Key, dest);
int CampId = default(int);
CampId = object_ref.m_CampId;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(CampId, dest);
int SceneType = default(int);
SceneType = object_ref.m_SceneType;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(SceneType, dest);
int ActiveTollgate = default(int);
ActiveTollgate = object_ref.m_ActiveTollgate;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(ActiveTollgate, dest);
int Result = default(int);
Result = object_ref.m_Result;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Result, dest);
global::ProtoBuf.ProtoWriter.AppendExtensionData(object_ref, dest);
}

/// <summary>
/// Each of the eight known fields has its own case. Unsigned fields are read with ReadUInt64 or
/// ReadUInt32 to match the members, and signed ones with ReadInt32.
/// </summary>
private static SyleDor.Msg_LC_RequestExpeditionResult ReadRequestExpeditionResult(SyleDor.Msg_LC_RequestExpeditionResult object_ref, global::ProtoBuf.ProtoReader source) {
int fieldNumber;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch (fieldNumber)
{
case 1:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
ulong Guid = default(ulong);
Guid = source.ReadUInt64();

object_ref.m_Guid = Guid;

break;
}
case 2:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
string ServerIp = default(string);
ServerIp = source.ReadString();
// Only a non-null string replaces the stored address, as in the other string readers.
if (ServerIp != null) {
object_ref.m_ServerIp = ServerIp;}

break;
}
case 3:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
uint ServerPort = default(uint);
ServerPort = source.ReadUInt32();

object_ref.m_ServerPort = ServerPort;

break;
}
case 4:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
uint Key = default(uint);
Key = source.ReadUInt32();

object_ref.m_Key = Key;

break;
}
case 5:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int CampId = default(int);
CampId = source.ReadInt32();

object_ref.m_CampId = CampId;

break;
}
case 6:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int SceneType = default(int);
SceneType = source.ReadInt32();

object_ref.m_SceneType = SceneType;

break;
}
case 7:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int ActiveTollgate = default(int);
ActiveTollgate = source.ReadInt32();

object_ref.m_ActiveTollgate = ActiveTollgate;

break;
}
case 8:
{
if ((object)object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
int Result = default(int);
Result = source.ReadInt32();

object_ref.m_Result = Result;

break;
}
default:
{ 
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
source.AppendExtensionData(object_ref); 
break;
}
}
}
if (object_ref == null) {
object_ref = new global::SyleDor.Msg_LC_RequestExpeditionResult();
global::ProtoBuf.ProtoReader.NoteObject(object_ref, source);
}
return object_ref;
}

/// <summary>
/// Money, Gold and IsAcquirePrize are omitted at their defaults, while Result is always written. A
/// message with Result 0, no items and no extension data therefore encodes as just 0x28 0x00, since
/// field 5's header is (5 &lt;&lt; 3) | 0 = 40.
/// </summary>
private static void WriteRequestGowPrizeResult(SyleDor.Msg_LC_RequestGowPrizeResult object_ref, global::ProtoBuf.ProtoWriter dest) {
if ((object)object_ref.GetType() != (object)typeof(global::SyleDor.Msg_LC_RequestGowPrizeResult)) ThrowUnexpectedSubtype(typeof(global::SyleDor.Msg_LC_RequestGowPrizeResult), object_ref.GetType());
int Money = default(int);
Money = object_ref.m_Money;
if (Money != default(int)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Money, dest);
}
int Gold = default(int);
Gold = object_ref.m_Gold;
if (Gold != default(int)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Gold, dest);
}
{
// Items use the same one-header-per-element layout as the bag items, with header byte 26 for field
// 3. Each AwardItemInfo is written by WriteAwardItemInfo inside its own length-prefixed sub-item,
// and a null list writes nothing.
global::System.Collections.Generic.List<global::SyleDor.Msg_LC_RequestGowPrizeResult.AwardItemInfo> sequence = object_ref.m_Items;
if (sequence != null)
{
foreach (var item in sequence) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
WriteAwardItemInfo(item, dest);
global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
} 
}

}
bool IsAcquirePrize = default(bool);
IsAcquirePrize = object_ref.m_IsAcquirePrize;
// false is skipped, so only true puts field 4 on the wire, as header byte 32 followed by the
// varint 1.
if (IsAcquirePrize != default(bool)) {
global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteBoolean(IsAcquirePrize, dest);
}
int Result = default(int);
Result = object_ref.m_Result;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
global::ProtoBuf.ProtoWriter.WriteInt32(Result, dest);
// Any extension data kept from an earlier read follows the five known fields.
global::ProtoBuf.ProtoWriter.AppendExtensionData(object_ref, dest);
}

}
#pragma warning restore 1591
