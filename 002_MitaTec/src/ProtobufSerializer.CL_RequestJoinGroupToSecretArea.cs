/*
 * Serializes and deserializes a set of client request messages with protobuf-net, as static
 * private members of the partial ProtobufSerializer type model. Each Read method pulls field
 * headers until the reader returns zero. It sends each known field number to the matching member,
 * and every other field number to the instance's extension data, so unknown fields survive a round
 * trip. Each Write method first rejects subclasses, then emits the known fields as tag plus value
 * in ascending field order, and last re-emits the stored extension data. Read methods create their
 * target lazily and register it with NoteObject before assigning any field, and they return a
 * non-null object even for an empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Fills the given instance, or a new one when null. Field 1 is the invitee's 64-bit id as a
    /// varint, field 2 is the group nick string, and every other field number goes to extension
    /// data. Fields may arrive in any order, and a repeated field simply overwrites, so the last
    /// value read wins.
    /// </summary>
    private static SyleDor.Msg_CL_RequestJoinGroup ReadMsgClRequestJoinGroup(SyleDor.Msg_CL_RequestJoinGroup instance, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // A positive value is the field number, and the reader has already recorded the wire type
        // that goes with it.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    // Creation waits until a field is actually seen, so an instance supplied by
                    // the caller is filled in place and never replaced.
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestJoinGroup();
                        // NoteObject registers the new object with the reader right after
                        // creation, before any of its fields are assigned, so the reader's object
                        // tracking sees the same instance that is later returned.
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    // Unknown field numbers are not discarded but stored on the instance, so the
                    // matching Write method can emit them again through
                    // ProtoWriter.AppendExtensionData.
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestJoinGroup();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    var groupNick = reader.ReadString();
                    // A null result leaves m_GroupNick as it was instead of clearing it. An empty
                    // string is not null, so it is assigned.
                    if (groupNick != null)
                        instance.m_GroupNick = groupNick;
                }
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestJoinGroup();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                // Read as an unsigned varint. For example, 300 arrives as the two bytes 0xAC 0x02:
                // the low seven bits with the continuation bit set, then the remaining bits.
                var inviteeGuid = reader.ReadUInt64();
                instance.m_InviteeGuid = inviteeGuid;
            }

        // Reached only when the input held no fields and no instance was passed in. Returning a
        // fresh object means callers never get null back for an empty message.
        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestJoinGroup();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes scene type as field 1 and difficulty as field 2, each only when non-zero. With both
    /// at zero, only the extension data is written, and the reader then leaves both members
    /// untouched.
    /// </summary>
    private static void WriteMsgClRequestMatch(SyleDor.Msg_CL_RequestMatch instance, ProtoWriter writer)
    {
        // Exact type comparison. An instance of a derived class is rejected by
        // ThrowUnexpectedSubtype rather than written with this layout, because this method writes
        // only these members.
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestMatch))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestMatch), instance.GetType());
        int sceneType;
        if ((sceneType = instance.m_SceneType) != 0)
        {
            // A header for field 1 with varint wire type encodes as the single byte 0x08, computed
            // as (1 << 3) | 0. Field 2 gives 0x10.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // A negative int32 written as a varint is sign-extended to 64 bits and takes ten
            // bytes, so -1 costs ten bytes plus the header.
            ProtoWriter.WriteInt32(sceneType, writer);
        }

        int sceneDifficulty;
        if ((sceneDifficulty = instance.m_SceneDifficulty) != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sceneDifficulty, writer);
        }

        // Extension data captured by the Read method is written after the known fields. Unknown
        // fields therefore come out after field 2, wherever they appeared in the original input.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Mirror of WriteMsgClRequestMatch, with fields 1 and 2 mapped to scene type and difficulty. A
    /// field absent from the input keeps the value the instance already had. That matches the
    /// writer's omission of zero only when that existing value is zero.
    /// </summary>
    private static SyleDor.Msg_CL_RequestMatch ReadMsgClRequestMatch(SyleDor.Msg_CL_RequestMatch instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // Each case repeats the lazy creation, because any case may be the first field the
                // reader meets.
                case 1:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestMatch();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    var sceneType = reader.ReadInt32();
                    instance.m_SceneType = sceneType;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestMatch();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    var sceneDifficulty = reader.ReadInt32();
                    instance.m_SceneDifficulty = sceneDifficulty;
                    break;
                }
                // Any other field number is kept as extension data, so it is not lost when the
                // message is written again.
                default:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestMatch();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                }
            }

        // With an empty input and a null argument, the loop body never runs, and this block
        // supplies the returned instance.
        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestMatch();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Unlike WriteMsgClRequestMatch, both fields are written unconditionally, so zeros still
    /// produce a tag and a value. With m_Type 0 and m_Index 0 the output is 08 00 10 00, four
    /// bytes.
    /// </summary>
    private static void WriteMsgClRequestMpveAward(SyleDor.Msg_CL_RequestMpveAward instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestMpveAward))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestMpveAward), instance.GetType());
        var type = instance.m_Type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        var index = instance.m_Index;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(index, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads field 1 into m_Type and field 2 into m_Index. The writer always emits both, so its
    /// output sets both members here even when they are zero.
    /// </summary>
    private static SyleDor.Msg_CL_RequestMpveAward ReadMsgClRequestMpveAward(SyleDor.Msg_CL_RequestMpveAward instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestMpveAward();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    var type = reader.ReadInt32();
                    instance.m_Type = type;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestMpveAward();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    var index = reader.ReadInt32();
                    instance.m_Index = index;
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestMpveAward();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                }
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestMpveAward();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Field 1 is written as a length-delimited string, header byte 0x0A, only when m_Nick is
    /// non-null. An empty string is still written, as the header plus a zero length byte.
    /// </summary>
    private static void WriteMsgClRequestPlayerDetail(SyleDor.Msg_CL_RequestPlayerDetail instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestPlayerDetail))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestPlayerDetail), instance.GetType());
        string nick;
        if ((nick = instance.m_Nick) != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nick, writer);
        }

        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 fills m_Nick. Any other field is stored as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_RequestPlayerDetail ReadMsgClRequestPlayerDetail(SyleDor.Msg_CL_RequestPlayerDetail instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestPlayerDetail();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestPlayerDetail();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                // Because of the null check, a read that yields null keeps the previous nick
                // instead of overwriting it.
                var nick = reader.ReadString();
                if (nick != null)
                    instance.m_Nick = nick;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestPlayerDetail();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Same wire layout and null rule as WriteMsgClRequestPlayerDetail, but for a separate message
    /// type, so a change to one method does not carry over to the other.
    /// </summary>
    private static void WriteMsgClRequestPlayerInfo(SyleDor.Msg_CL_RequestPlayerInfo instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestPlayerInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestPlayerInfo), instance.GetType());
        string nick;
        if ((nick = instance.m_Nick) != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nick, writer);
        }

        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Same reading rules as ReadMsgClRequestPlayerDetail: field 1 into m_Nick, a null result
    /// ignored, and all other fields kept as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_RequestPlayerInfo ReadMsgClRequestPlayerInfo(SyleDor.Msg_CL_RequestPlayerInfo instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestPlayerInfo();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestPlayerInfo();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                var nick = reader.ReadString();
                if (nick != null)
                    instance.m_Nick = nick;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestPlayerInfo();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Field 1 is the exchange shop config id as an int32, and field 2 is the initiative flag as a
    /// varint boolean, true as 1 and false as 0. Both are written even when they are zero or false,
    /// so the smallest output is 08 00 10 00.
    /// </summary>
    private static void WriteMsgClRequestRefreshExchange(SyleDor.Msg_CL_RequestRefreshExchange instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestRefreshExchange))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestRefreshExchange), instance.GetType());
        var exchangeShopConfigId = instance.m_ExchangeShopConfigId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(exchangeShopConfigId, writer);
        var isInitiative = instance.m_IsInitiative;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isInitiative, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// The nested ifs act as a switch: field 1 goes to the config id, field 2 to the flag, and
    /// anything else to extension data.
    /// </summary>
    private static SyleDor.Msg_CL_RequestRefreshExchange ReadMsgClRequestRefreshExchange(SyleDor.Msg_CL_RequestRefreshExchange instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestRefreshExchange();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestRefreshExchange();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    // ReadBoolean reads the varint written by WriteBoolean. If field 2 is absent,
                    // a caller-supplied instance keeps its existing flag.
                    var isInitiative = reader.ReadBoolean();
                    instance.m_IsInitiative = isInitiative;
                }
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestRefreshExchange();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                var exchangeShopConfigId = reader.ReadInt32();
                instance.m_ExchangeShopConfigId = exchangeShopConfigId;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestRefreshExchange();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// This message has no known fields. The writer only checks the exact type and re-emits any
    /// extension data, so an instance without extension data serializes to zero bytes.
    /// </summary>
    private static void WriteMsgClRequestSkillInfos(SyleDor.Msg_CL_RequestSkillInfos instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestSkillInfos))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestSkillInfos), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Every field header is treated as unknown and stored on the instance. With an empty input the
    /// loop never runs, and the trailing check supplies a new instance.
    /// </summary>
    private static SyleDor.Msg_CL_RequestSkillInfos ReadMsgClRequestSkillInfos(SyleDor.Msg_CL_RequestSkillInfos instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                var created = new SyleDor.Msg_CL_RequestSkillInfos();
                ProtoReader.NoteObject(created, reader);
                instance = created;
            }

            reader.AppendExtensionData(instance);
        }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestSkillInfos();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// m_User is always written as field 1 in unsigned varint form, so even a zero id costs two
    /// bytes, 08 00.
    /// </summary>
    private static void WriteMsgClRequestUserPosition(SyleDor.Msg_CL_RequestUserPosition instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestUserPosition))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestUserPosition), instance.GetType());
        var user = instance.m_User;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(user, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 is the user id. Other fields are preserved as extension data in the same way as in
    /// the other readers.
    /// </summary>
    private static SyleDor.Msg_CL_RequestUserPosition ReadMsgClRequestUserPosition(SyleDor.Msg_CL_RequestUserPosition instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestUserPosition();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequestUserPosition();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                var user = reader.ReadUInt64();
                instance.m_User = user;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestUserPosition();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Field 1, the count, is always written. Field 2 is a repeated ulong written unpacked, with a
    /// header before each element, so three ids produce three 0x10 headers. A null list and an
    /// empty list both write nothing for field 2, so they produce the same bytes.
    /// </summary>
    private static void WriteMsgClRequestUsers(SyleDor.Msg_CL_RequestUsers instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequestUsers))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequestUsers), instance.GetType());
        var count = instance.m_Count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        // The null check stops foreach from being called on a missing list.
        if (instance.m_AlreadyExists != null)
        {
            var alreadyExists = instance.m_AlreadyExists;
            foreach (var guid in alreadyExists)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(guid, writer);
            }
        }

        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 is the count. Field 2 is accepted in both encodings a repeated scalar can take: one
    /// varint per field header, or a single length-delimited packed block.
    /// </summary>
    private static SyleDor.Msg_CL_RequestUsers ReadMsgClRequestUsers(SyleDor.Msg_CL_RequestUsers instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestUsers();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    var count = reader.ReadInt32();
                    instance.m_Count = count;
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestUsers();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    // When the instance already holds a list, the values read here are added after
                    // its current entries instead of replacing them.
                    var alreadyExists = instance.m_AlreadyExists;
                    if (alreadyExists == null)
                        alreadyExists = new List<ulong>();
                    // A String wire type on a scalar field means packed encoding. Any other wire
                    // type is handled as separate varints.
                    if (reader.WireType != WireType.String)
                    {
                        // The current field number is saved so that TryReadFieldHeader consumes
                        // further headers only while they repeat field 2. For example, the bytes
                        // 10 05 10 07 08 03 add 5 and 7 in one pass, then stop at 08, which the
                        // outer loop reads next as field 1.
                        var field = reader.FieldNumber;
                        do
                        {
                            // A do-while is used because the first header has already been
                            // consumed by the outer loop, so the first value must be read before
                            // any further header is checked.
                            alreadyExists.Add(reader.ReadUInt64());
                        } while (reader.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and limits the reader to that
                        // block. HasSubValue turns false at the end of the block, and EndSubItem,
                        // given the same token, restores the outer position. For example, the
                        // bytes 12 02 05 07 yield 5 and 7.
                        var token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            alreadyExists.Add(reader.ReadUInt64());
                        ProtoReader.EndSubItem(token, reader);
                    }

                    break;
                }
                // Any field other than the count and the id list is kept as extension data.
                default:
                {
                    if (instance == null)
                    {
                        var created = new SyleDor.Msg_CL_RequestUsers();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }

                    reader.AppendExtensionData(instance);
                    break;
                }
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequestUsers();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes a single ulong field 1, the target id, unconditionally, followed by any extension
    /// data.
    /// </summary>
    private static void WriteMsgClRequireChatEquipInfo(SyleDor.Msg_CL_RequireChatEquipInfo instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequireChatEquipInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequireChatEquipInfo), instance.GetType());
        var targetGuid = instance.m_TargetGuid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(targetGuid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 is read back as an unsigned varint into m_TargetGuid, and everything else becomes
    /// extension data.
    /// </summary>
    private static SyleDor.Msg_CL_RequireChatEquipInfo ReadMsgClRequireChatEquipInfo(SyleDor.Msg_CL_RequireChatEquipInfo instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequireChatEquipInfo();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequireChatEquipInfo();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                var targetGuid = reader.ReadUInt64();
                instance.m_TargetGuid = targetGuid;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequireChatEquipInfo();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Same wire layout as WriteMsgClRequireChatEquipInfo: one unconditional ulong in field 1,
    /// followed by extension data.
    /// </summary>
    private static void WriteMsgClRequireChatRoleInfo(SyleDor.Msg_CL_RequireChatRoleInfo instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequireChatRoleInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequireChatRoleInfo), instance.GetType());
        var targetGuid = instance.m_TargetGuid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(targetGuid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Same reading rules as ReadMsgClRequireChatEquipInfo, applied to the role-info message type.
    /// </summary>
    private static SyleDor.Msg_CL_RequireChatRoleInfo ReadMsgClRequireChatRoleInfo(SyleDor.Msg_CL_RequireChatRoleInfo instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequireChatRoleInfo();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RequireChatRoleInfo();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                var targetGuid = reader.ReadUInt64();
                instance.m_TargetGuid = targetGuid;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequireChatRoleInfo();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// No known fields: only the exact type check and the re-emitted extension data.
    /// </summary>
    private static void WriteMsgClRequireChatShieldList(SyleDor.Msg_CL_RequireChatShieldList instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RequireChatShieldList))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RequireChatShieldList), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Every incoming field is stored as extension data. An empty input yields a new, empty
    /// instance.
    /// </summary>
    private static SyleDor.Msg_CL_RequireChatShieldList ReadMsgClRequireChatShieldList(SyleDor.Msg_CL_RequireChatShieldList instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                var created = new SyleDor.Msg_CL_RequireChatShieldList();
                ProtoReader.NoteObject(created, reader);
                instance = created;
            }

            reader.AppendExtensionData(instance);
        }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RequireChatShieldList();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Uses the member CharpterId rather than an m_-prefixed field, and writes it as field 1 int32
    /// even when it is zero.
    /// </summary>
    private static void WriteMsgClResetCharpter(SyleDor.Msg_CL_ResetCharpter instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_ResetCharpter))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_ResetCharpter), instance.GetType());
        var charpterId = instance.CharpterId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(charpterId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 goes into CharpterId, and all other fields are kept as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_ResetCharpter ReadMsgClResetCharpter(SyleDor.Msg_CL_ResetCharpter instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_ResetCharpter();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_ResetCharpter();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                var charpterId = reader.ReadInt32();
                instance.CharpterId = charpterId;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_ResetCharpter();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// m_Guid is written unconditionally as field 1 in unsigned varint form.
    /// </summary>
    private static void WriteMsgClRoleEnter(SyleDor.Msg_CL_RoleEnter instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_RoleEnter))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_RoleEnter), instance.GetType());
        var guid = instance.m_Guid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(guid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Field 1 is read into m_Guid, and other fields are preserved as extension data.
    /// </summary>
    private static SyleDor.Msg_CL_RoleEnter ReadMsgClRoleEnter(SyleDor.Msg_CL_RoleEnter instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            if (fieldNumber != 1)
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RoleEnter();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                reader.AppendExtensionData(instance);
            }
            else
            {
                if (instance == null)
                {
                    var created = new SyleDor.Msg_CL_RoleEnter();
                    ProtoReader.NoteObject(created, reader);
                    instance = created;
                }

                var guid = reader.ReadUInt64();
                instance.m_Guid = guid;
            }

        if (instance == null)
        {
            var created = new SyleDor.Msg_CL_RoleEnter();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes seven fields in ascending order, 1 through 7, all unconditionally: difficulty,
    /// segment, hp, mp, the finish flag, partner hp and the check number. With every value zero or
    /// false, the output is seven two-byte pairs, 08 00 10 00 18 00 20 00 28 00 30 00 38 00, which
    /// is 14 bytes plus any extension data.
    /// </summary>
    private static void WriteMsgClSecretAreaFightingInfo(SyleDor.Msg_CL_SecretAreaFightingInfo instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(SyleDor.Msg_CL_SecretAreaFightingInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(SyleDor.Msg_CL_SecretAreaFightingInfo), instance.GetType());
        var difficulty = instance.m_Difficulty;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(difficulty, writer);
        var segment = instance.m_Segment;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(segment, writer);
        // A negative value in this field or in any of the other int32 fields is sign-extended and
        // takes ten bytes after its header.
        var hp = instance.m_Hp;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hp, writer);
        var mp = instance.m_Mp;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mp, writer);
        var finish = instance.m_Finish;
        // Field 5 is the only boolean. It shares the varint wire type with the int32 fields, so
        // true is written as the single byte 0x01 after header 0x28.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(finish, writer);
        var partnerHp = instance.m_PartnerHp;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(partnerHp, writer);
        var checkNumber = instance.m_CheckNumber;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(checkNumber, writer);
        // Any extension data kept on the instance is written after field 7.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
