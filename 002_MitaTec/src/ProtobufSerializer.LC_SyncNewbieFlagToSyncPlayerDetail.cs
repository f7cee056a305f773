/*
 * Reads and writes several protobuf messages field by field through protobuf-net's ProtoReader and
 * ProtoWriter, as part of a TypeModel subclass. Each reader loops over field headers and creates
 * its message on the first field it sees, or at the end if the payload was empty, so it never
 * returns null. Fields it does not recognise go into the message's extension data. The writers
 * reject subclasses and emit known fields in ascending number order. They skip null strings, lists
 * and sub-messages but write every int field, even when it is zero. Each writer then appends the
 * stored extension data, so unknown fields survive a read/write round trip.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class ProtobufSerializer : TypeModel {
    /// <summary>
    /// Merges the wire data into the given message, or creates one when null is passed. Fields 1, 3
    /// and 4 are scalars; fields 2 and 5 are int lists and field 6 is a bool list. Either a packed
    /// or an unpacked encoding is accepted for each list field.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncMpveInfo ReadMsg_LC_SyncMpveInfo(global::SyleDor.Msg_LC_SyncMpveInfo message, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is the
        // only way this loop ends.
        while((field = reader.ReadFieldHeader()) > 0) {
            // Scratch variable shared by the branches below: it holds the decoded int for scalar
            // fields and the field number inside the unpacked repeated branches.
            int value;
            // Each test has an empty then-branch, so a non-matching field falls through to the
            // next test. Every matched branch ends in continue, so control reaches the
            // unknown-field handling at the bottom only when no test matched.
            if(field != 1) {
            } else {
                // The message is created lazily, on the first field actually present. A non-null
                // message passed in by the caller is therefore updated in place instead.
                if(message == null) {
                    SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
                    // Registers the new instance with the reader before any of its fields are
                    // filled in, the same way every creation point in this document does.
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                // A repeated field 1 overwrites the value, so the last occurrence on the wire
                // wins.
                message.m_Type = value;
                continue;
            }
            System.Collections.Generic.List<int> intList;
            if(field != 2) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                intList = message.m_Difficulty;
                if(((object) intList) == null) {
                    intList = new System.Collections.Generic.List<int>();
                }
                // Wire type String here means the packed form, one length-prefixed block of
                // varints; any other wire type means each element carries its own header.
                if(reader.WireType != global::ProtoBuf.WireType.String) {
                    // Reuses value to hold the current field number, here 2, so the do/while below
                    // knows which header to look for.
                    value = reader.FieldNumber;
                    // Unpacked example: field 2 holding 5 and 7 arrives as 10 05 10 07. The first
                    // value is read, then TryReadFieldHeader(2) consumes the next 10 and returns
                    // true, so 7 is read too. At the following header for another field it returns
                    // false and leaves that header for the outer loop.
                    do {
                        intList.Add(reader.ReadInt32());
                    } while(reader.TryReadFieldHeader(value));
                } else {
                    // Packed example: the same two values arrive as 12 02 05 07. StartSubItem
                    // reads the length 2 and limits reading to those two bytes.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(true) {
                        // HasSubValue reports whether bytes remain inside the packed block. The
                        // loop therefore stops exactly after the last element, and an empty block
                        // adds nothing.
                        if(!global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            break;
                        }
                        intList.Add(reader.ReadInt32());
                    }
                    // Closes the packed block so the reader resumes after it; it must pair with
                    // the StartSubItem token above.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if(field != 3) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Same last-wins int read as field 1.
                value = reader.ReadInt32();
                message.m_DareCount = value;
                continue;
            }
            if(field != 4) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_AwardCount = value;
                continue;
            }
            if(field != 5) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 5 is decoded exactly like field 2, in both packed and unpacked forms.
                intList = message.m_AwardIndex;
                if(((object) intList) == null) {
                    intList = new System.Collections.Generic.List<int>();
                }
                if(reader.WireType != global::ProtoBuf.WireType.String) {
                    value = reader.FieldNumber;
                    do {
                        intList.Add(reader.ReadInt32());
                    } while(reader.TryReadFieldHeader(value));
                } else {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(true) {
                        if(!global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            break;
                        }
                        intList.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if(field != 6) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 6 uses the same two encodings, but each element goes through ReadBoolean,
                // which turns a varint into true or false.
                System.Collections.Generic.List<bool> boolList = message.m_IsGet;
                if(((object) boolList) == null) {
                    boolList = new System.Collections.Generic.List<bool>();
                }
                if(reader.WireType != global::ProtoBuf.WireType.String) {
                    value = reader.FieldNumber;
                    do {
                        boolList.Add(reader.ReadBoolean());
                    } while(reader.TryReadFieldHeader(value));
                } else {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(true) {
                        if(!global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            break;
                        }
                        boolList.Add(reader.ReadBoolean());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            // Reached only for a field number none of the tests above matched.
            if(message == null) {
                SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Keeps the unknown field's raw data on the message instead of discarding it, so a
            // later write can emit it again.
            reader.AppendExtensionData(message);
        }
        // An empty payload still yields a new, empty message rather than null.
        if(message == null) {
            SyleDor.Msg_LC_SyncMpveInfo created = new SyleDor.Msg_LC_SyncMpveInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        // Returns either the caller's instance, updated, or the one created above.
        return message;
    }
    /// <summary>
    /// Writes the list of longs as field 1 in unpacked form: one header per element. The reader
    /// below accepts this form as well as the packed one.
    /// </summary>
    private static void WriteMsg_LC_SyncNewbieActionFlag(global::SyleDor.Msg_LC_SyncNewbieActionFlag message, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted; a subclass throws, since only this class's fields would
        // be written.
        if(((object) message.GetType()) != ((object) typeof(SyleDor.Msg_LC_SyncNewbieActionFlag))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncNewbieActionFlag), message.GetType());
        }
        System.Collections.Generic.List<long> flags = message.m_NewbieActionFlag;
        // A null list writes nothing, so after a round trip it reads back the same as an empty
        // list.
        if(((object) flags) == null) {
        } else {
            System.Collections.Generic.List<long> items = flags;
            // Example: the values 3 and 300 produce 08 03 08 AC 02. The tag 08 is field 1 with
            // wire type varint, and 300 needs two varint bytes, AC 02.
            foreach(long flag in items) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(flag, writer);
            }
        }
        // Unknown fields kept by the reader are written after the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 into m_NewbieActionFlag with the same packed/unpacked handling as
    /// ReadMsg_LC_SyncMpveInfo, using ReadInt64 for each element.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncNewbieActionFlag ReadMsg_LC_SyncNewbieActionFlag(global::SyleDor.Msg_LC_SyncNewbieActionFlag message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field != 1) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncNewbieActionFlag created = new SyleDor.Msg_LC_SyncNewbieActionFlag();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<long> flags = message.m_NewbieActionFlag;
                if(((object) flags) == null) {
                    flags = new System.Collections.Generic.List<long>();
                }
                if(reader.WireType != global::ProtoBuf.WireType.String) {
                    // Holds the current field number, which TryReadFieldHeader needs to collect
                    // consecutive unpacked elements.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        flags.Add(reader.ReadInt64());
                    } while(reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // Packed form: the list elements sit inside one length-prefixed block that is
                    // read until HasSubValue returns false.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(true) {
                        if(!global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            break;
                        }
                        flags.Add(reader.ReadInt64());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            // Any field other than 1 is kept as extension data.
            if(message == null) {
                SyleDor.Msg_LC_SyncNewbieActionFlag created = new SyleDor.Msg_LC_SyncNewbieActionFlag();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        // An empty payload still produces a non-null message.
        if(message == null) {
            SyleDor.Msg_LC_SyncNewbieActionFlag created = new SyleDor.Msg_LC_SyncNewbieActionFlag();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Same scheme as WriteMsg_LC_SyncNewbieActionFlag, but for m_NewbieFlag: unpacked, one field-1
    /// header per long.
    /// </summary>
    private static void WriteMsg_LC_SyncNewbieFlag(global::SyleDor.Msg_LC_SyncNewbieFlag message, global::ProtoBuf.ProtoWriter writer) {
        if(((object) message.GetType()) != ((object) typeof(SyleDor.Msg_LC_SyncNewbieFlag))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncNewbieFlag), message.GetType());
        }
        System.Collections.Generic.List<long> flags = message.m_NewbieFlag;
        if(((object) flags) == null) {
        } else {
            System.Collections.Generic.List<long> items = flags;
            // An empty list writes no bytes at all, the same as null.
            foreach(long flag in items) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(flag, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Counterpart of the writer above; it accepts both packed and unpacked encodings for field 1.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncNewbieFlag ReadMsg_LC_SyncNewbieFlag(global::SyleDor.Msg_LC_SyncNewbieFlag message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field != 1) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncNewbieFlag created = new SyleDor.Msg_LC_SyncNewbieFlag();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<long> flags = message.m_NewbieFlag;
                if(((object) flags) == null) {
                    flags = new System.Collections.Generic.List<long>();
                }
                // Unpacked form: keeps reading elements while the next header is still field 1.
                if(reader.WireType != global::ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        flags.Add(reader.ReadInt64());
                    } while(reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // Packed form: elements are read until the length-prefixed block is used up.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(true) {
                        if(!global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            break;
                        }
                        flags.Add(reader.ReadInt64());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if(message == null) {
                SyleDor.Msg_LC_SyncNewbieFlag created = new SyleDor.Msg_LC_SyncNewbieFlag();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if(message == null) {
            SyleDor.Msg_LC_SyncNewbieFlag created = new SyleDor.Msg_LC_SyncNewbieFlag();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Uses field numbers 2 and 3; no field 1 is written here.
    /// </summary>
    private static void WriteMsg_LC_SyncNoticeContent(global::SyleDor.Msg_LC_SyncNoticeContent message, global::ProtoBuf.ProtoWriter writer) {
        if(((object) message.GetType()) != ((object) typeof(SyleDor.Msg_LC_SyncNoticeContent))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncNoticeContent), message.GetType());
        }
        string content = message.m_Content;
        // A null string is skipped entirely, while an empty string is still written as 12 00.
        if(((object) content) == null) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(content, writer);
        }
        // Written even when zero, so the output always contains 18 followed by the varint of
        // m_RollNum.
        int rollNum = message.m_RollNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rollNum, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 2 as a string and field 3 as an int; anything else goes to extension data.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncNoticeContent ReadMsg_LC_SyncNoticeContent(global::SyleDor.Msg_LC_SyncNoticeContent message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if(field != 2) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncNoticeContent created = new SyleDor.Msg_LC_SyncNoticeContent();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                string content = reader.ReadString();
                // A null result leaves the existing m_Content untouched, which matters when
                // merging into a caller-supplied message.
                if(content != null) {
                    message.m_Content = content;
                }
                continue;
            }
            if(field != 3) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncNoticeContent created = new SyleDor.Msg_LC_SyncNoticeContent();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int rollNum = reader.ReadInt32();
                // A later duplicate field 3 overwrites an earlier one.
                message.m_RollNum = rollNum;
                continue;
            }
            // Unknown fields also create the message, so their data has an instance to attach to.
            if(message == null) {
                SyleDor.Msg_LC_SyncNoticeContent created = new SyleDor.Msg_LC_SyncNoticeContent();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if(message == null) {
            SyleDor.Msg_LC_SyncNoticeContent created = new SyleDor.Msg_LC_SyncNoticeContent();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes two optional strings, fields 1 and 2, skipping whichever is null.
    /// </summary>
    private static void WriteMsg_LC_SyncPinviteTeam(global::SyleDor.Msg_LC_SyncPinviteTeam message, global::ProtoBuf.ProtoWriter writer) {
        if(((object) message.GetType()) != ((object) typeof(SyleDor.Msg_LC_SyncPinviteTeam))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncPinviteTeam), message.GetType());
        }
        string leaderNick = message.m_LeaderNick;
        if(((object) leaderNick) == null) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(leaderNick, writer);
        }
        string sponsor = message.m_Sponsor;
        if(((object) sponsor) == null) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(sponsor, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads fields 1 and 2 as strings into m_LeaderNick and m_Sponsor.
    /// </summary>
    private static global::SyleDor.Msg_LC_SyncPinviteTeam ReadMsg_LC_SyncPinviteTeam(global::SyleDor.Msg_LC_SyncPinviteTeam message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            // Shared by both string branches; it holds each freshly read value only until it is
            // stored.
            string text;
            if(field != 1) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncPinviteTeam created = new SyleDor.Msg_LC_SyncPinviteTeam();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                text = reader.ReadString();
                // A null read keeps the current value instead of clearing it.
                if(text != null) {
                    message.m_LeaderNick = text;
                }
                continue;
            }
            if(field != 2) {
            } else {
                if(message == null) {
                    SyleDor.Msg_LC_SyncPinviteTeam created = new SyleDor.Msg_LC_SyncPinviteTeam();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                text = reader.ReadString();
                // Same null guard as field 1, so a merge cannot erase an existing m_Sponsor.
                if(text != null) {
                    message.m_Sponsor = text;
                }
                continue;
            }
            if(message == null) {
                SyleDor.Msg_LC_SyncPinviteTeam created = new SyleDor.Msg_LC_SyncPinviteTeam();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Field numbers other than 1 and 2 are preserved for the round trip.
            reader.AppendExtensionData(message);
        }
        if(message == null) {
            SyleDor.Msg_LC_SyncPinviteTeam created = new SyleDor.Msg_LC_SyncPinviteTeam();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes fields 1 to 16 in ascending order. The int fields are plain varints, the lists are
    /// repeated length-prefixed sub-messages and the nested objects are optional sub-messages, each
    /// encoded by its own helper.
    /// </summary>
    private static void WriteMsg_LC_SyncPlayerDetail(global::SyleDor.Msg_LC_SyncPlayerDetail message, global::ProtoBuf.ProtoWriter writer) {
        if(((object) message.GetType()) != ((object) typeof(SyleDor.Msg_LC_SyncPlayerDetail))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_LC_SyncPlayerDetail), message.GetType());
        }
        string nick = message.m_Nick;
        if(((object) nick) == null) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(nick, writer);
        }
        // The int fields are written unconditionally. With WriteInt32 a negative value is
        // sign-extended and takes ten varint bytes, while 0 takes one.
        int level = message.m_Level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int score = message.m_Score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
        int corpsId = message.m_CorpsId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(corpsId, writer);
        int vipLevel = message.m_VipLv;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(vipLevel, writer);
        System.Collections.Generic.List<global::SyleDor.ItemDataMsg> equipInfo = message.EquipInfo;
        System.Collections.Generic.List<global::SyleDor.ItemDataMsg> equipItems;
        // One token is reused for every sub-item below. Each StartSubItem is closed by its
        // EndSubItem before the next one starts, so nesting never overlaps.
        global::ProtoBuf.SubItemToken token;
        if(((object) equipInfo) == null) {
        } else {
            equipItems = equipInfo;
            // Every list element gets its own field-6 header; this is the standard repeated
            // encoding for sub-messages, which cannot be packed.
            foreach(global::SyleDor.ItemDataMsg equip in equipItems) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // once the helper has written the element's body.
                token = global::ProtoBuf.ProtoWriter.StartSubItem(equip, writer);
                WriteItemDataMsg(equip, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Partners follow the same pattern as field 6, under field 7; a null list writes nothing.
        System.Collections.Generic.List<global::SyleDor.PartnerDataMsg> partners = message.Partners;
        if(((object) partners) == null) {
        } else {
            System.Collections.Generic.List<global::SyleDor.PartnerDataMsg> partnerItems = partners;
            foreach(global::SyleDor.PartnerDataMsg partner in partnerItems) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(partner, writer);
                WritePartnerDataMsg(partner, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Talents are written under field 8 with the same per-element header and sub-item framing.
        System.Collections.Generic.List<global::SyleDor.TalentDataMsg> talents = message.Talents;
        if(((object) talents) == null) {
        } else {
            System.Collections.Generic.List<global::SyleDor.TalentDataMsg> talentItems = talents;
            foreach(global::SyleDor.TalentDataMsg talent in talentItems) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(talent, writer);
                TalentDataMsgSerialize24Method(talent, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 9 sits between the list fields and is written even when zero.
        int heroId = message.m_HeroId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
        // Each FashonInfo element becomes its own field-10 sub-message.
        System.Collections.Generic.List<global::SyleDor.FashionMsg> fashions = message.FashonInfo;
        if(((object) fashions) == null) {
        } else {
            System.Collections.Generic.List<global::SyleDor.FashionMsg> fashionItems = fashions;
            foreach(global::SyleDor.FashionMsg fashion in fashionItems) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(fashion, writer);
                WriteFashionMsg(fashion, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // A single optional sub-message: it is written once under field 11 when non-null and
        // omitted otherwise.
        global::SyleDor.FashionHideMsg fashionHide = message.FashionHide;
        if(fashionHide == null) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(fashionHide, writer);
            WriteFashionHideMsg(fashionHide, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Fields 12 and 13 are plain varints, written regardless of value.
        int partnerScore = message.m_PartnerScore;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(partnerScore, writer);
        int vipMedalId = message.m_VipMedalId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(vipMedalId, writer);
        // Optional nested message under field 14, omitted when null.
        global::SyleDor.Msg_LC_SyncGems gems = message.m_Gems;
        if(gems == null) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(gems, writer);
            WriteSyncGems(gems, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Optional nested message under field 15. It is written through the Serialize overload
        // that matches its type.
        global::SyleDor.Msg_LC_SyncMagics magics = message.m_Magics;
        if(magics == null) {
        } else {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(magics, writer);
            Serialize(magics, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // The last repeated field, 16, uses the same framing per element as the earlier lists.
        System.Collections.Generic.List<global::SyleDor.RefineDataMsg> refines = message.Refines;
        if(((object) refines) == null) {
        } else {
            System.Collections.Generic.List<global::SyleDor.RefineDataMsg> refineItems = refines;
            foreach(global::SyleDor.RefineDataMsg refine in refineItems) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(refine, writer);
                RefineDataMsgSerialize17Method(refine, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data goes last, after field 16, so preserved unknown fields follow all known
        // ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
