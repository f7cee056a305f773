/*
 * Sends lobby requests for the arena, talent dungeon, partner battle, skill and ranking features,
 * and handles the replies that lead from version check through login to the role list. Every
 * request is built the same way: a LobbyJsonMessage with a JsonMessageID, Instance.Guid written
 * under one JSON key, and sometimes a proto payload, passed to SendNodeMessage. The reply handlers
 * read the JSON or proto part, update the LobbyClient, WorldSystem or GlobalVariables state, and
 * report to the interface through GfxForLogicThread.PublishGfxEvent. They share this object's m_
 * fields: m_Text2 is sent with the login requests and stored as the account on success, and
 * m_Flag2 with m_Guid switches the login and role list handlers to re-entering one known role.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
namespace LobbyNetwork {
	internal sealed partial class LobbyNetworkSystem {
		/// <summary>
		/// Asks to buy an arena fight; the JSON part carries only the Guid key and the payload is
		/// an empty Msg_CL_ArenaBuyFightCount. There is no try/catch here, so an exception from
		/// building or sending reaches the caller, unlike the talent dungeon and partner senders
		/// below.
		/// </summary>
		private void BuyArenaFightCount() {
			LobbyMessaging.LobbyJsonMessage message = new
			LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ArenaBuyFightCount);
			JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
			Instance.Guid);
			SyleDor.Msg_CL_ArenaBuyFightCount protoData = new
			SyleDor.Msg_CL_ArenaBuyFightCount();
			message.ProtoData = protoData;
			SendNodeMessage(message);
		}
		
		/// <summary>
		/// Marks a fight as started for the current scene type. In a PvAP scene it first sends a
		/// story manager message, then picks a branch by PvapSubType: arena calls
		/// ArenaStateInfo.BeginFight and sends ArenaBeginFight, talent dungeon calls
		/// TalentDungeon.BeginFight and sends TDBeginFight, and any other subtype gets only the
		/// story message. In a loot scene only LootStateInfo.BeginFight runs and no request is
		/// sent.
		/// </summary>
		private void BeginPvapFight() {
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (MitaTec.WorldSystem.Instance.IsPvapScene()) {
				V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().SendMessage(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13652));
				if (role.PvapSubType == MitaTec.PvapScene_SubType.kArena) {
					if (role != null) {
						// Local state changes before the request is built, so it is already
						// updated if building or sending the message throws.
						role.ArenaStateInfo.BeginFight();
						LobbyMessaging.LobbyJsonMessage arenaMessage = new
						LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ArenaBeginFight);
						JsonDataExtensions.JsonDataExtensions2.SetULong(arenaMessage.Json,
						vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
						Instance.Guid);
						SyleDor.Msg_CL_ArenaBeginFight arenaData = new
						SyleDor.Msg_CL_ArenaBeginFight();
						arenaMessage.ProtoData = arenaData;
						SendNodeMessage(arenaMessage);
					}
				} else if (role.PvapSubType == MitaTec.PvapScene_SubType.kTalentDungeon) {
					if (role != null) {
						role.TalentDungeon.BeginFight();
						LobbyMessaging.LobbyJsonMessage dungeonMessage = new
						LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.TDBeginFight);
						JsonDataExtensions.JsonDataExtensions2.SetULong(dungeonMessage.Json,
						vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
						Instance.Guid);
						SyleDor.Msg_CL_TDBeginFight dungeonData = new
						SyleDor.Msg_CL_TDBeginFight();
						dungeonMessage.ProtoData = dungeonData;
						SendNodeMessage(dungeonMessage);
					}
				}
			} else if (MitaTec.WorldSystem.Instance.IsLootScene()) {
				if (role != null) {
					role.LootStateInfo.BeginFight();
				}
			}
		}
		
		/// <summary>
		/// Sets IsCheckingResult on the arena or talent dungeon state, chosen by PvapSubType. It
		/// does nothing when there is no current role, outside PvAP scenes, or for other subtypes.
		/// Nothing here clears the flag or sends a message.
		/// </summary>
		private void MarkCheckingResult() {
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (role == null) {
				return;
			
			}
			if (MitaTec.WorldSystem.Instance.IsPvapScene()) {
				if (role.PvapSubType == MitaTec.PvapScene_SubType.kArena) {
					role.ArenaStateInfo.IsCheckingResult = true;
				} else if (role.PvapSubType == MitaTec.PvapScene_SubType.kTalentDungeon) {
					role.TalentDungeon.IsCheckingResult = true;
				}
			}
		}
		
		/// <summary>
		/// Asks for a talent dungeon match group and copies isNext into the payload. Any exception
		/// is caught and logged with its message and stack trace. Each sender from here to
		/// RefreshPartnerCombat does the same.
		/// </summary>
		private void QueryTDMatchGroup(bool isNext) {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QueryTDMatchGroup);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SyleDor.Msg_CL_QueryTDMatchGroup protoData = new
				SyleDor.Msg_CL_QueryTDMatchGroup();
				protoData.IsNext = isNext;
				message.ProtoData = protoData;
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Requests skill information. Only the Guid key and an empty Msg_CL_RequestSkillInfos
		/// payload are sent.
		/// </summary>
		private void QuerySkillInfos() {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QuerySkillInfos);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SyleDor.Msg_CL_RequestSkillInfos protoData = new
				SyleDor.Msg_CL_RequestSkillInfos();
				message.ProtoData = protoData;
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Starts a talent dungeon challenge for guid. It is refused while
		/// WorldSystem.WaitMatchSceneId is positive: an event carrying -1 is published and nothing
		/// is sent. For example, a WaitMatchSceneId of 0 lets the request through, but 5 returns
		/// early. Otherwise the guid is saved locally and sent in Msg_CL_StartTDChallenge.Guid.
		/// </summary>
		private void StartTDChallenge(ulong guid) {
			try {
				// Cleared before the wait check, so a refused start also discards the previous
				// challenge result.
				MitaTec.LobbyClient.Instance.CurrentRole.TalentDungeon.LastChallengeResult = null;
				if (MitaTec.WorldSystem.Instance.WaitMatchSceneId > 0) {
					// -1 is the only code this path reports, and the early return skips both
					// SaveChallengeDropId and the request.
					int errorCode = -1;
					MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13604),
					vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10104),
					errorCode);
					return;
				
				}
				MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
				if (role != null) {
					role.TalentDungeon.SaveChallengeDropId(guid);
				}
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.StartTDChallenge);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SyleDor.Msg_CL_StartTDChallenge protoData = new
				SyleDor.Msg_CL_StartTDChallenge();
				protoData.Guid = guid;
				message.ProtoData = protoData;
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Asks to buy a talent dungeon fight with only the Guid key and an empty payload.
		/// </summary>
		private void BuyTDFightCount() {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.BuyTDFightCount);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SyleDor.Msg_CL_BuyTDFightCount protoData = new
				SyleDor.Msg_CL_BuyTDFightCount();
				message.ProtoData = protoData;
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Requests the fighting score ranking. The payload is a Msg_CLC_ type rather than Msg_CL_,
		/// but it is sent the same way.
		/// </summary>
		private void QueryFightingScoreRank() {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.QueryFightingScoreRank);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SyleDor.Msg_CLC_QueryFightingScoreRank protoData = new
				SyleDor.Msg_CLC_QueryFightingScoreRank();
				message.ProtoData = protoData;
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Starts a partner battle. indexId goes into m_IndexId as given, with no range check here.
		/// </summary>
		private void StartPartnerBattle(int indexId) {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.StartPartnerBattle);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SyleDor.Msg_CL_StartPartnerBattle protoData = new
				SyleDor.Msg_CL_StartPartnerBattle();
				protoData.m_IndexId = indexId;
				message.ProtoData = protoData;
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Reports a partner battle outcome. battleResult is passed as given, and MatchKey is read
		/// from the current role when the message is sent, so it must still hold the key of the
		/// battle being ended.
		/// </summary>
		private void EndPartnerBattle(int battleResult) {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.EndPartnerBattle);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SyleDor.Msg_CL_EndPartnerBattle protoData = new
				SyleDor.Msg_CL_EndPartnerBattle();
				protoData.m_BattleResult = battleResult;
				protoData.m_MatchKey = MitaTec.LobbyClient.Instance.CurrentRole.MatchKey;
				message.ProtoData = protoData;
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// This and RefreshPartnerCombat attach no ProtoData; the message holds only the JSON Guid
		/// field.
		/// </summary>
		private void BuyPartnerCombatTicket() {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.BuyPartnerCombatTicket);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Requests a partner combat refresh with the same JSON-only layout as
		/// BuyPartnerCombatTicket.
		/// </summary>
		private void RefreshPartnerCombat() {
			try {
				LobbyMessaging.LobbyJsonMessage message = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RefreshPartnerCombat);
				JsonDataExtensions.JsonDataExtensions2.SetULong(message.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
				Instance.Guid);
				SendNodeMessage(message);
			}
			catch (Exception ex) {
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
				ex.Message,
				ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Handles the version check reply, the step before any login request in this file. It
		/// reads a result, a flag, a shop mask and an info string. If the version is accepted, the
		/// flag becomes a bool for GameControler. Then, depending on m_LoginMode, a DirectLogin or
		/// AccountLogin request is built from this object's m_ fields and sent through
		/// SendJsonMessage.
		/// </summary>
		private void HandleVersionVerifyResult(LobbyMessaging.LobbyJsonMessage message) {
			MitaTec.LogSystem.Info(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13680),
			m_Text3,
			m_Text4);
			LitJson.JsonData jsonData = message.Json;
			int result = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13804));
			int flag = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13824));
			// Stored before the result is tested, so a refused version still updates ShopMask.
			MitaTec.GlobalVariables.Instance.ShopMask = JsonDataExtensions.JsonDataExtensions2.GetLong(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13850));
			string info = JsonDataExtensions.JsonDataExtensions2.GetString(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13874));
			// A zero result (the version was refused) shows the dialog and stops here. The flag,
			// the login request and the info event below are reached only when result is non-zero.
			if (result == 0) {
				// Logout runs before the dialog is raised. Published builds use one event name;
				// other builds use another and pass three nulls and true as extra arguments.
				Logout();
				if (MitaTec.GlobalVariables.Instance.IsPublish) {
					MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13896),
					vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520),
					Dict.Get(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13942)),
					Dict.Get(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13992)));
				
				} else {
					MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14040),
					vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520),
					Dict.Get(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13942)),
					Dict.Get(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13992)),
					null,
					null,
					null,
					true);
				}
				return;
			
			}
			if (flag == 0) {
				// Any non-zero flag counts as true: a flag of 2 passes true and 0 passes false.
				MitaTec.GameControler.oed7nrMoAW().i5YIPlDNFap(false);
			} else {
				MitaTec.GameControler.oed7nrMoAW().i5YIPlDNFap(true);
			}
			// Only DirectLogin and FullAccount send a request. For any other m_LoginMode nothing
			// is sent, but the info event at the end is still published.
			if (m_LoginMode == MitaTec.Network.LoginMode.DirectLogin) {
				// DirectLogin sends two fields, m_Text2 and m_IntValue3, under the same keys the
				// account login uses for those values.
				LitJson.JsonData directLoginData = new LitJson.JsonData();
				directLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060)] = m_Text2;
				directLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11950)] = m_IntValue3;
				SendJsonMessage(MitaTec.JsonMessageID.DirectLogin,
				directLoginData);
			} else if (m_LoginMode == MitaTec.Network.LoginMode.FullAccount) {
				// FullAccount sends ten fields taken from this object's m_ fields; none of them is
				// set by this method.
				LitJson.JsonData accountLoginData = new LitJson.JsonData();
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060)] = m_Text2;
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12034)] = m_IntValue5;
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12054)] = m_Text8;
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12080)] = m_Text9;
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11950)] = m_IntValue3;
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12096)] = m_Text5;
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12138)] = m_Text6;
				// Sends m_Text3 when it is non-empty, otherwise the value from qk9i1B1yNX. A
				// null m_Text3 would throw here, and the log call at the top of this method
				// reads the same field.
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12158)] = m_Text3.Length > 0? m_Text3:GetIp();
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12192)] = m_Text4;
				accountLoginData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12226)] = m_Text7;
				// The account login request is sent only when m_Text2 is non-null, yet the info
				// event below is raised either way.
				if (m_Text2 != null) {
					SendJsonMessage(MitaTec.JsonMessageID.AccountLogin,
					accountLoginData);
				}
			}
			// Published on every accepted path, whatever the login mode, and carries the info
			// string from the reply.
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14072),
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4964),
			info);
		}
		
		/// <summary>
		/// Handles the account login reply. It reads a result, three strings and a prefix, and
		/// clears queueing first. Outside the m_Flag2 path, a success stores m_Text2 as the account
		/// and requests the role list. Results 3, 6 and 7 get their own handling, and then one
		/// event reports the result, strings and a combined server code.
		/// </summary>
		private void HandleAccountLoginResult(LobbyMessaging.LobbyJsonMessage message) {
			LitJson.JsonData jsonData = message.Json;
			int result = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13804));
			string firstText = JsonDataExtensions.JsonDataExtensions2.GetString(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14102));
			string secondText = JsonDataExtensions.JsonDataExtensions2.GetString(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14128));
			string thirdText = JsonDataExtensions.JsonDataExtensions2.GetString(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14142));
			int prefix = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14160));
			// Cleared before any branch, so after this method returns queueing is on only when
			// result 6 turned it back on below.
			Instance.IsQueueing = false;
			// When m_Flag2 is set this reply goes down a separate path. On success it asks for
			// the role list again without raising any interface event; on failure it returns
			// before the result event at the end is published.
			if (m_Flag2) {
				if (result == 0) {
					// The account is stored before the role list is requested, and that request
					// carries the same m_Text2 value.
					MitaTec.LobbyClient.Instance.AccountInfo.Account = m_Text2;
					LobbyMessaging.LobbyJsonMessage reconnectRoleList = new
					LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RoleList);
					JsonDataExtensions.JsonDataExtensions2.SetString(reconnectRoleList.Json,
					vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060),
					m_Text2);
					SendNodeMessage(reconnectRoleList);
					return;
				
				}
				// Results 6, 7 and 3 call Disconnect; every other non-zero result returns to the
				// login screen.
				if (result == 6 || result == 7 || result == 3) {
					Disconnect();
				} else {
					MitaTec.WorldSystem.Instance.ReturnToLogin();
				}
				return;
			
			}
			// Outside the m_Flag2 path, result 1 gets no extra handling, and every result,
			// success included, falls through to the closing result event.
			if (result == 0) {
				// On success an event with -1 is published first, then the account is stored and
				// the role list requested.
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6190),
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520),
				- 1);
				MitaTec.LobbyClient.Instance.AccountInfo.Account = m_Text2;
				LobbyMessaging.LobbyJsonMessage roleListMessage = new
				LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RoleList);
				JsonDataExtensions.JsonDataExtensions2.SetString(roleListMessage.Json,
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060),
				m_Text2);
				SendNodeMessage(roleListMessage);
			} else if (result != 1) {
				if (result == 3) {
					// Result 3 queues a notice through PutMessageNoticeDict and does not raise a
					// dialog here.
					MitaTec.WorldSystem.Instance.PutMessageNoticeDict(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13554));
				} else if (result == 6) {
					Instance.IsQueueing = true;
					// Result 6 turns queueing back on and sets QueueingCount to -1.
					Instance.QueueingCount = - 1;
				} else if (result == 7) {
					// Result 7 logs out and raises a dialog that shares its second text key with
					// the version refusal dialog but uses a different first key.
					Logout();
					MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14040),
					vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520),
					Dict.Get(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14182)),
					Dict.Get(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13992)),
					null,
					null,
					null,
					true);
				}
			}
			// Combines the reply's prefix with m_IntValue3 into one code, three decimal digits per
			// part: prefix 12 with m_IntValue3 5 gives 12005. An m_IntValue3 of 1000 or more would
			// spill into the prefix digits.
			int serverCode = prefix * 1000 + m_IntValue3;
			// Every reply outside the m_Flag2 path ends here. For result 0 this event follows the
			// role list request.
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14232),
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870),
			result,
			firstText,
			secondText,
			thirdText,
			serverCode);
		}
		
		/// <summary>
		/// Handles the account check reply. Only result 0 stores m_Text2 as the account, and every
		/// result, success or not, is passed unchanged in one event.
		/// </summary>
		private void HandleAccountCheckResult(LobbyMessaging.LobbyJsonMessage message) {
			LitJson.JsonData jsonData = message.Json;
			int result = JsonDataExtensions.JsonDataExtensions2.GetInt(jsonData,
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13804));
			if (result == 0) {
				MitaTec.LobbyClient.Instance.AccountInfo.Account = m_Text2;
			}
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14266),
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870),
			result);
		}
		
		/// <summary>
		/// Handles the role list reply from its proto payload. If ProtoData is not a
		/// Msg_LC_RoleListResult, the reply is ignored and no event is raised. On result 0 the
		/// account's Players list is rebuilt from m_UserInfos. Outside the m_Flag2 path one event
		/// then reports success as a bool.
		/// </summary>
		private void HandleRoleListResult(LobbyMessaging.LobbyJsonMessage message) {
			bool succeeded = false;
			LitJson.JsonData jsonData = message.Json;
			SyleDor.Msg_LC_RoleListResult protoData = message.ProtoData as
			SyleDor.Msg_LC_RoleListResult;
			if (protoData != null) {
				int result = protoData.m_Result;
				// While m_Flag2 is set, this looks for m_Guid among the returned roles. If
				// found, it enters that role directly; if not, it calls he5CSBrHqK. It always
				// returns before the list is rebuilt.
				if (m_Flag2) {
					bool found = false;
					if (protoData.m_UserInfos != null && protoData.m_UserInfos.Count > 0) {
						int count = protoData.m_UserInfos.Count;
						for (int i = 0; i < count; i++) {
							// Stops at the first matching guid; only whether m_Guid is present
							// matters, so duplicates change nothing.
							if (m_Guid == protoData.m_UserInfos[i].m_UserGuid) {
								found = true;
								break;
							
							}
						}
					}
					if (found) {
						LobbyMessaging.LobbyJsonMessage enterMessage = new
						LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RoleEnter);
						// The RoleEnter request names the account held in AccountInfo, which the
						// login and account check handlers set from m_Text2 on success, rather
						// than m_Text2 itself.
						JsonDataExtensions.JsonDataExtensions2.SetString(enterMessage.Json,
						vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6060),
						MitaTec.LobbyClient.Instance.AccountInfo.Account);
						SyleDor.Msg_CL_RoleEnter enterData = new
						SyleDor.Msg_CL_RoleEnter();
						enterData.m_Guid = m_Guid;
						enterMessage.ProtoData = enterData;
						SendNodeMessage(enterMessage);
					} else {
						MitaTec.WorldSystem.Instance.ReturnToLogin();
					}
					return;
				
				}
				if (result == 0) {
					// Cleared only on success, so a failed reply keeps the previous list. A null
					// or empty m_UserInfos leaves it empty.
					MitaTec.LobbyClient.Instance.AccountInfo.Players.Clear();
					int userInfoCount = protoData.m_UserInfoCount;
					if (protoData.m_UserInfos != null && protoData.m_UserInfos.Count > 0) {
						int count = protoData.m_UserInfos.Count;
						for (int i = 0; i < count; i++) {
							// Each entry becomes a new RoleInfo with only Guid, Nickname, HeroId
							// and Level filled in; its other members keep their defaults.
							MitaTec.RoleInfo role = new
							MitaTec.RoleInfo();
							role.Guid = protoData.m_UserInfos[i].m_UserGuid;
							role.Nickname = protoData.m_UserInfos[i].m_Nickname;
							role.HeroId = protoData.m_UserInfos[i].m_HeroId;
							role.Level = protoData.m_UserInfos[i].m_Level;
							MitaTec.LobbyClient.Instance.AccountInfo.Players.Add(role);
						}
					}
					succeeded = true;
				} else {
					succeeded = false;
				}
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14306),
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870),
				succeeded);
			}
		}
		
		/// <summary>
		/// Collects the strings of one JSON array in the reply into a list and publishes it. If the
		/// value is not an array or has no elements, an empty list is published, so the event is
		/// raised for every reply that reaches it.
		/// </summary>
		private void HandleNameListResult(LobbyMessaging.LobbyJsonMessage message) {
			List<string> names = new
			List<string>();
			LitJson.JsonData jsonData = message.Json;
			LitJson.JsonData nameArray = jsonData[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14346)];
			if (nameArray.IsArray && nameArray.Count > 0) {
				for (int i = 0; i < nameArray.Count; i++) {
					names.Add(JsonDataExtensions.JsonDataExtensions2.GetString(nameArray[i]));
				}
			}
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14372),
			vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870),
			names);
		}
	
	}

}
