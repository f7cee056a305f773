using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using ProtoBuf.Compiler;

public sealed partial class ProtobufSerializer : TypeModel {
	#if !NO_RUNTIME
	private static SyleDor.Msg_LC_GmGeneralOperation ReadMsgLcGmGeneralOperation(SyleDor.Msg_LC_GmGeneralOperation obj, ProtoReader reader){
		SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
		for (int field; 0 < (field = reader.ReadFieldHeader());) {
			switch (field) {
			case 1:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmGeneralOperation (), reader);
				}
				int resultValue = reader.ReadInt32 ();
				switch (resultValue) {
				case 1:
					result = SyleDor.GmResultEnum.Success;
					break;
				case 2:
					result = SyleDor.GmResultEnum.Failed;
					break;
				default:
					reader.ThrowEnumException (typeof(SyleDor.GmResultEnum), resultValue);
					break;
				}
				obj.m_Result = result;
				break;
			case 2:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmGeneralOperation (), reader);
				}
				obj.m_OperationType = reader.ReadInt32 ();
				break;
			case 3:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmGeneralOperation (), reader);
				}
				List<string> list = obj.m_Params;
				if (list == null) {
					list = new List<string> ();
				}
				int fieldNumber = reader.FieldNumber;
				do {
					list.Add (reader.ReadString ());
				} while (reader.TryReadFieldHeader (fieldNumber));
				break;
			default:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmGeneralOperation (), reader);
				}
				reader.AppendExtensionData (obj);
				break;
			}
		}
		if (obj == null) {
			ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmGeneralOperation (), reader);
		}
		return obj;
	}
	#endif

	#if !NO_RUNTIME
	private static void WriteMsgLcGmHomeNotice(SyleDor.Msg_LC_GmHomeNotice obj, ProtoWriter writer){
		if (obj.GetType () != typeof(SyleDor.Msg_LC_GmHomeNotice)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_GmHomeNotice), obj.GetType ());
		}
		SyleDor.GmResultEnum result = obj.m_Result;
		ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
		switch (result) {
		case SyleDor.GmResultEnum.Success:
			ProtoWriter.WriteInt32 (1, writer);
			break;
		case SyleDor.GmResultEnum.Failed:
			ProtoWriter.WriteInt32 (2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException (writer, result);
			break;
		}
		ProtoWriter.AppendExtensionData (obj, writer);
	}
	#endif

	#if !NO_RUNTIME
	private static SyleDor.Msg_LC_GmHomeNotice ReadMsgLcGmHomeNotice(SyleDor.Msg_LC_GmHomeNotice obj, ProtoReader reader){
		SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
		for (int field; 0 < (field = reader.ReadFieldHeader());) {
			switch (field) {
			case 1:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmHomeNotice (), reader);
				}
				int resultValue = reader.ReadInt32 ();
				switch (resultValue) {
				case 1:
					result = SyleDor.GmResultEnum.Success;
					break;
				case 2:
					result = SyleDor.GmResultEnum.Failed;
					break;
				default:
					reader.ThrowEnumException (typeof(SyleDor.GmResultEnum), resultValue);
					break;
				}
				obj.m_Result = result;
				break;
			default:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmHomeNotice (), reader);
				}
				reader.AppendExtensionData (obj);
				break;
			}
		}
		if (obj == null) {
			ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmHomeNotice (), reader);
		}
		return obj;
	}
	#endif

	#if !NO_RUNTIME
	private static void WriteMsgLcGmKickUser(SyleDor.Msg_LC_GmKickUser obj, ProtoWriter writer){
		if (obj.GetType () != typeof(SyleDor.Msg_LC_GmKickUser)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_GmKickUser), obj.GetType ());
		}
		SyleDor.GmResultEnum result = obj.m_Result;
		ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
		switch (result) {
		case SyleDor.GmResultEnum.Success:
			ProtoWriter.WriteInt32 (1, writer);
			break;
		case SyleDor.GmResultEnum.Failed:
			ProtoWriter.WriteInt32 (2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException (writer, result);
			break;
		}
		string nickname = obj.m_Nickname;
		if (nickname != null) {
			ProtoWriter.WriteFieldHeader (2, WireType.String, writer);
			ProtoWriter.WriteString (nickname, writer);
		}
		long kickedGuid = obj.m_KickedGuid;
		if (kickedGuid != 0) {
			ProtoWriter.WriteFieldHeader (3, WireType.Variant, writer);
			ProtoWriter.WriteInt64 (kickedGuid, writer);
		}
		string kickedAccountId = obj.m_KickedAccountId;
		if (kickedAccountId != null) {
			if (kickedAccountId != "") {
				ProtoWriter.WriteFieldHeader (4, WireType.String, writer);
				ProtoWriter.WriteString (kickedAccountId, writer);
			}
		}
		ProtoWriter.AppendExtensionData (obj, writer);
	}
	#endif

	#if !NO_RUNTIME
	private static SyleDor.Msg_LC_GmKickUser ReadMsgLcGmKickUser(SyleDor.Msg_LC_GmKickUser obj, ProtoReader reader){
		SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
		for (int field; 0 < (field = reader.ReadFieldHeader());) {
			switch (field) {
			case 1:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmKickUser (), reader);
				}
				int resultValue = reader.ReadInt32 ();
				switch (resultValue) {
				case 1:
					result = SyleDor.GmResultEnum.Success;
					break;
				case 2:
					result = SyleDor.GmResultEnum.Failed;
					break;
				default:
					reader.ThrowEnumException (typeof(SyleDor.GmResultEnum), resultValue);
					break;
				}
				obj.m_Result = result;
				break;
			case 2:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmKickUser (), reader);
				}
				string nickname = reader.ReadString ();
				if (nickname != null) {
					obj.m_Nickname = nickname;
				}
				break;
			case 3:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmKickUser (), reader);
				}
				obj.m_KickedGuid = reader.ReadInt64 ();
				break;
			case 4:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmKickUser (), reader);
				}
				string kickedAccountId = reader.ReadString ();
				if (kickedAccountId != null) {
					obj.m_KickedAccountId = kickedAccountId;
				}
				break;
			default:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmKickUser (), reader);
				}
				reader.AppendExtensionData (obj);
				break;
			}
		}
		if (obj == null) {
			ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmKickUser (), reader);
		}
		return obj;
	}
	#endif

	#if !NO_RUNTIME
	private static void WriteMsgLcGmLockUser(SyleDor.Msg_LC_GmLockUser obj, ProtoWriter writer){
		if (obj.GetType () != typeof(SyleDor.Msg_LC_GmLockUser)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_GmLockUser), obj.GetType ());
		}
		SyleDor.GmResultEnum result = obj.m_Result;
		ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
		switch (result) {
		case SyleDor.GmResultEnum.Success:
			ProtoWriter.WriteInt32 (1, writer);
			break;
		case SyleDor.GmResultEnum.Failed:
			ProtoWriter.WriteInt32 (2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException (writer, result);
			break;
		}
		int logicServerId = obj.m_LogicServerId;
		ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
		ProtoWriter.WriteInt32 (logicServerId, writer);
		string accountId = obj.m_AccountId;
		if (accountId != null) {
			ProtoWriter.WriteFieldHeader (3, WireType.String, writer);
			ProtoWriter.WriteString (accountId, writer);
		}
		ProtoWriter.AppendExtensionData (obj, writer);
	}
	#endif

	#if !NO_RUNTIME
	private static SyleDor.Msg_LC_GmLockUser ReadMsgLcGmLockUser(SyleDor.Msg_LC_GmLockUser obj, ProtoReader reader){
		SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
		for (int field; 0 < (field = reader.ReadFieldHeader());) {
			switch (field) {
			case 1:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmLockUser (), reader);
				}
				int resultValue = reader.ReadInt32 ();
				switch (resultValue) {
				case 1:
					result = SyleDor.GmResultEnum.Success;
					break;
				case 2:
					result = SyleDor.GmResultEnum.Failed;
					break;
				default:
					reader.ThrowEnumException (typeof(SyleDor.GmResultEnum), resultValue);
					break;
				}
				obj.m_Result = result;
				break;
			case 2:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmLockUser (), reader);
				}
				obj.m_LogicServerId = reader.ReadInt32 ();
				break;
			case 3:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmLockUser (), reader);
				}
				string accountId = reader.ReadString ();
				if (accountId != null) {
					obj.m_AccountId = accountId;
				}
				break;
			default:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmLockUser (), reader);
				}
				reader.AppendExtensionData (obj);
				break;
			}
		}
		if (obj == null) {
			ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmLockUser (), reader);
		}
		return obj;
	}
	#endif

	#if !NO_RUNTIME
	private static void WriteMsgLcGmPayResult(SyleDor.Msg_LC_GmPayResult obj, ProtoWriter writer){
		if (obj.GetType () != typeof(SyleDor.Msg_LC_GmPayResult)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_GmPayResult), obj.GetType ());
		}
		int vip = obj.m_Vip;
		ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
		ProtoWriter.WriteInt32 (vip, writer);
		int diamonds = obj.m_Diamonds;
		ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
		ProtoWriter.WriteInt32 (diamonds, writer);
		string dateTime = obj.m_DateTime;
		if (dateTime != null) {
			ProtoWriter.WriteFieldHeader (3, WireType.String, writer);
			ProtoWriter.WriteString (dateTime, writer);
		}
		ProtoWriter.AppendExtensionData (obj, writer);
	}
	#endif

	#if !NO_RUNTIME
	private static SyleDor.Msg_LC_GmPayResult ReadMsgLcGmPayResult(SyleDor.Msg_LC_GmPayResult obj, ProtoReader reader){
		for (int field; 0 < (field = reader.ReadFieldHeader());) {
			switch (field) {
			case 1:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmPayResult (), reader);
				}
				obj.m_Vip = reader.ReadInt32 ();
				break;
			case 2:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmPayResult (), reader);
				}
				obj.m_Diamonds = reader.ReadInt32 ();
				break;
			case 3:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmPayResult (), reader);
				}
				string dateTime = reader.ReadString ();
				if (dateTime != null) {
					obj.m_DateTime = dateTime;
				}
				break;
			default:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmPayResult (), reader);
				}
				reader.AppendExtensionData (obj);
				break;
			}
		}
		if (obj == null) {
			ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmPayResult (), reader);
		}
		return obj;
	}
	#endif

	#if !NO_RUNTIME
	private static void WriteMsgLcGmQueryAccount(SyleDor.Msg_LC_GmQueryAccount obj, ProtoWriter writer){
		if (obj.GetType () != typeof(SyleDor.Msg_LC_GmQueryAccount)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_GmQueryAccount), obj.GetType ());
		}
		SyleDor.GmResultEnum result = obj.m_Result;
		ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
		switch (result) {
		case SyleDor.GmResultEnum.Success:
			ProtoWriter.WriteInt32 (1, writer);
			break;
		case SyleDor.GmResultEnum.Failed:
			ProtoWriter.WriteInt32 (2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException (writer, result);
			break;
		}
		int logicServerId = obj.m_LogicServerId;
		ProtoWriter.WriteFieldHeader (2, WireType.Variant, writer);
		ProtoWriter.WriteInt32 (logicServerId, writer);
		string queryAccount = obj.m_QueryAccount;
		if (queryAccount != null) {
			ProtoWriter.WriteFieldHeader (3, WireType.String, writer);
			ProtoWriter.WriteString (queryAccount, writer);
		}
		SyleDor.GmStateEnum accountState = obj.m_AccountState;
		if (accountState != SyleDor.GmStateEnum.Online) {
			ProtoWriter.WriteFieldHeader (4, WireType.Variant, writer);
			switch (accountState) {
			case SyleDor.GmStateEnum.Online:
				ProtoWriter.WriteInt32 (1, writer);
				break;
			case SyleDor.GmStateEnum.Offline:
				ProtoWriter.WriteInt32 (2, writer);
				break;
			case SyleDor.GmStateEnum.Banned:
				ProtoWriter.WriteInt32 (3, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException (writer, accountState);
				break;
			}
		}
		List<SyleDor.GmUserInfo> infos = obj.m_Infos;
		if (infos != null) {
			foreach (SyleDor.GmUserInfo info in infos) {
				ProtoWriter.WriteFieldHeader (5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem (info, writer);
				WriteGmUserInfo (info, writer);
				ProtoWriter.EndSubItem (token, writer);
			}
		}
		ProtoWriter.AppendExtensionData (obj, writer);
	}
	#endif

	#if !NO_RUNTIME
	private static SyleDor.Msg_LC_GmQueryAccount ReadMsgLcGmQueryAccount(SyleDor.Msg_LC_GmQueryAccount obj, ProtoReader reader){
		SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
		SyleDor.GmStateEnum state = default(SyleDor.GmStateEnum);
		for (int field; 0 < (field = reader.ReadFieldHeader());) {
			switch (field) {
			case 1:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryAccount (), reader);
				}
				int resultValue = reader.ReadInt32 ();
				switch (resultValue) {
				case 1:
					result = SyleDor.GmResultEnum.Success;
					break;
				case 2:
					result = SyleDor.GmResultEnum.Failed;
					break;
				default:
					reader.ThrowEnumException (typeof(SyleDor.GmResultEnum), resultValue);
					break;
				}
				obj.m_Result = result;
				break;
			case 2:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryAccount (), reader);
				}
				obj.m_LogicServerId = reader.ReadInt32 ();
				break;
			case 3:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryAccount (), reader);
				}
				string queryAccount = reader.ReadString ();
				if (queryAccount != null) {
					obj.m_QueryAccount = queryAccount;
				}
				break;
			case 4:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryAccount (), reader);
				}
				int stateValue = reader.ReadInt32 ();
				switch (stateValue) {
				case 1:
					state = SyleDor.GmStateEnum.Online;
					break;
				case 2:
					state = SyleDor.GmStateEnum.Offline;
					break;
				case 3:
					state = SyleDor.GmStateEnum.Banned;
					break;
				default:
					reader.ThrowEnumException (typeof(SyleDor.GmStateEnum), stateValue);
					break;
				}
				obj.m_AccountState = state;
				break;
			case 5:
				{
					if (obj == null) {
						ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryAccount (), reader);
					}
					List<SyleDor.GmUserInfo> infos = obj.m_Infos;
					if (infos == null) {
						infos = new List<SyleDor.GmUserInfo> ();
					}
					int fieldNumber = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem (reader);
						SyleDor.GmUserInfo info = ReadGmUserInfo (null, reader);
						ProtoReader.EndSubItem (token, reader);
						infos.Add (info);
					} while (reader.TryReadFieldHeader (fieldNumber));
					break;
				}
			default:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryAccount (), reader);
				}
				reader.AppendExtensionData (obj);
				break;
			}
		}
		if (obj == null) {
			ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryAccount (), reader);
		}
		return obj;
	}
	#endif

	#if !NO_RUNTIME
	private static void WriteMsgLcGmQueryUser(SyleDor.Msg_LC_GmQueryUser obj, ProtoWriter writer){
		if (obj.GetType () != typeof(SyleDor.Msg_LC_GmQueryUser)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_GmQueryUser), obj.GetType ());
		}
		SyleDor.GmResultEnum result = obj.m_Result;
		ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
		switch (result) {
		case SyleDor.GmResultEnum.Success:
			ProtoWriter.WriteInt32 (1, writer);
			break;
		case SyleDor.GmResultEnum.Failed:
			ProtoWriter.WriteInt32 (2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException (writer, result);
			break;
		}
		SyleDor.GmUserInfo info = obj.m_Info;
		if (info != null) {
			ProtoWriter.WriteFieldHeader (2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem (info, writer);
			WriteGmUserInfo (info, writer);
			ProtoWriter.EndSubItem (token, writer);
		}
		ProtoWriter.AppendExtensionData (obj, writer);
	}
	#endif

	#if !NO_RUNTIME
	private static SyleDor.Msg_LC_GmQueryUser ReadMsgLcGmQueryUser(SyleDor.Msg_LC_GmQueryUser obj, ProtoReader reader){
		SyleDor.GmResultEnum result = default(SyleDor.GmResultEnum);
		for (int field; 0 < (field = reader.ReadFieldHeader());) {
			switch (field) {
			case 1:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryUser (), reader);
				}
				int resultValue = reader.ReadInt32 ();
				switch (resultValue) {
				case 1:
					result = SyleDor.GmResultEnum.Success;
					break;
				case 2:
					result = SyleDor.GmResultEnum.Failed;
					break;
				default:
					reader.ThrowEnumException (typeof(SyleDor.GmResultEnum), resultValue);
					break;
				}
				obj.m_Result = result;
				break;
			case 2:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryUser (), reader);
				}
				SubItemToken token = ProtoReader.StartSubItem (reader);
				SyleDor.GmUserInfo info = ReadGmUserInfo (obj.m_Info, reader);
				ProtoReader.EndSubItem (token, reader);
				SyleDor.GmUserInfo val = info;
				if (val != null) {
					obj.m_Info = val;
				}
				break;
			default:
				if (obj == null) {
					ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryUser (), reader);
				}
				reader.AppendExtensionData (obj);
				break;
			}
		}
		if (obj == null) {
			ProtoReader.NoteObject (obj = new SyleDor.Msg_LC_GmQueryUser (), reader);
		}
		return obj;
	}
	#endif

	#if !NO_RUNTIME
	private static void WriteMsgLcGmQueryUserByFuzzyNickname(SyleDor.Msg_LC_GmQueryUserByFuzzyNickname obj, ProtoWriter writer){
		if (obj.GetType () != typeof(SyleDor.Msg_LC_GmQueryUserByFuzzyNickname)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(SyleDor.Msg_LC_GmQueryUserByFuzzyNickname), obj.GetType ());
		}
		SyleDor.GmResultEnum result = obj.m_Result;
		ProtoWriter.WriteFieldHeader (1, WireType.Variant, writer);
		switch (result) {
		case SyleDor.GmResultEnum.Success:
			ProtoWriter.WriteInt32 (1, writer);
			break;
		case SyleDor.GmResultEnum.Failed:
			ProtoWriter.WriteInt32 (2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException (writer, result);
			break;
		}
		string queryNickname = obj.m_QueryNickname;
		if (queryNickname != null) {
			ProtoWriter.WriteFieldHeader (2, WireType.String, writer);
			ProtoWriter.WriteString (queryNickname, writer);
		}
		List<SyleDor.GmUserInfo> infos = obj.m_Infos;
		if (infos != null) {
			foreach (SyleDor.GmUserInfo info in infos) {
				ProtoWriter.WriteFieldHeader (3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem (info, writer);
				WriteGmUserInfo (info, writer);
				ProtoWriter.EndSubItem (token, writer);
			}
		}
		ProtoWriter.AppendExtensionData (obj, writer);
	}
	#endif
}
