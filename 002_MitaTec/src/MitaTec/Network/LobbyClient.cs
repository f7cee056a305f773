/*
 * Client-side lobby request handlers on the partial LobbyNetworkSystem: storing login data,
 * creating and entering roles, match and expedition requests, and end-of-battle reports.
 * SetLoginInfo and JoinAccount keep channel, account, session and device strings in m_Text fields,
 * and DirectLogin and AccountLogin later copy those fields into JSON, calling Connect instead of
 * sending when not connected. Match requests share WorldSystem.Instance.WaitMatchSceneId:
 * RequestMatch sets it, CancelMatch puts it back to -1, and RequestMatch and RequestExpedition
 * refuse to send while it is above zero. FinishBattle picks a report by scene kind, and most
 * request methods catch and log exceptions instead of rethrowing.
 */
using System.Collections.Generic;
using System;
using MitaTec;
using SyleDor;
using LitJson;
using V4Icv69h2R5uQUWJHG9;

using MitaTec.Network;

namespace LobbyNetwork
{
	sealed partial class LobbyNetworkSystem
	{
		/// <summary>
		/// Expects a 7-entry failure cache: index 0 is sent as cause, index 1 becomes the diamond
		/// flag, and indices 2 to 6 are sent as value, min, max, highest and rank. A list of any
		/// other length shows nothing.
		/// </summary>
		private void ShowExpeditionFailure()
		{
			var roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
			if(roleInfo != null)
			{
				var cache = roleInfo.GetExpeditionInfo();
				if(cache != null && cache.LastFailureCache != null && cache.LastFailureCache.Count == 7)
				{
					// Only the sign matters: 3 gives true, while 0 or -1 gives false.
					var diamondType = cache.LastFailureCache[1] > 0;
					GfxForLogicThread.PublishGfxEvent("LC_ExpeditionFailure", "cause:int, diamond:bool, value:int,min:int,max:int,highest:int,rank:int", cache.LastFailureCache[0], diamondType, cache.LastFailureCache[2],cache.LastFailureCache[3],cache.LastFailureCache[4],cache.LastFailureCache[5],cache.LastFailureCache[6]);
					GfxForLogicThread.EventForLogic.Publish("DC_ExpeditionShowForLose", "None");
					// Runs only after both events are published, so a publish that throws leaves
					// the cache untouched.
					cache.ResetCache();
				}
			}
		}
		/// <summary>
		/// Needs exactly 13 cached entries; a shorter or longer list, or a missing role or cache,
		/// publishes nothing.
		/// </summary>
		private void ShowExpeditionSuccess()
		{
			var roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
			if(roleInfo != null)
			{
				var cache = roleInfo.GetExpeditionInfo();
				if(cache != null && cache.LastSuccessCache != null && cache.LastSuccessCache.Count == 13)
				{
					// Forwards entries in the order 0, 1, 2, 3, 4, 11, 12, 8, 9, so entries 5, 6,
					// 7 and 10 are not passed on. This goes through EventForLogic, not
					// PublishGfxEvent.
					GfxForLogicThread.EventForLogic.Publish("LC_ExpeditionSuccess", "None", cache.LastSuccessCache[0],cache.LastSuccessCache[1],cache.LastSuccessCache[2],cache.LastSuccessCache[3],cache.LastSuccessCache[4],cache.LastSuccessCache[11],cache.LastSuccessCache[12],cache.LastSuccessCache[8],cache.LastSuccessCache[9]);
				}
			}
		}
		private void SendPlayerInfo()
		{
			try
			{
				// The first proxy call always runs and the second only in an Mpvp scene. An
				// exception from the first skips the second and is only logged.
				TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().ey73WiZrOm();
				if(WorldSystem.Instance.IsMpvpScene())
				{
					TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().WOX3ghDEvN(true);
				}
			}
			catch(Exception ex)
			{
			    LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
			}
		}
		/// <summary>
		/// Rewrites preset 0 so that skills[i] sits in slot i+1. Example: with [101, 205], slot 1
		/// is freed, then given to skill 101, and slot 2 is freed, then given to 205. A null list
		/// or missing role changes nothing.
		/// </summary>
		private void SetSkillPresets(List<int> skills)
		{
			try
			{
				var roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
				if(skills == null || roleInfo == null)
				{
					return;
				}
				// Only preset index 0 is ever read or written by this method.
				int preset = 0;
				for(int i=0; i<skills.Count; i++)
				{
					var slotPostion = (SlotPosition)(i+1);
					// Clears only the first entry found holding this slot, so the slot is free
					// before the requested skill takes it.
					for(int j=0; j<roleInfo.SkillInfos.Count; j++)
					{
						if(slotPostion == roleInfo.SkillInfos[j].Postions.Presets[preset])
						{
							roleInfo.SkillInfos[j].Postions.Presets[preset] = SlotPosition.SP_None;
							break;
						}
					}
					bool bFindSkill = false;
					// There is no break here, so every SkillInfo with this SkillId gets the slot.
					for(int j=0; j<roleInfo.SkillInfos.Count; j++)
					{
						if(skills[i] == roleInfo.SkillInfos[j].SkillId)
						{
							roleInfo.SkillInfos[j].Postions.Presets[preset] = slotPostion;
							bFindSkill = true;
						}
					}
					if(!bFindSkill)
					{
						// A skill the role does not own yet is added as a new SkillInfo with
						// second argument 0 and the slot already set.
						var skillInfo = new MitaTec.SkillInfo(skills[i], 0);
						if(skillInfo != null)
						{
							skillInfo.Postions.Presets[preset] = slotPostion;
							roleInfo.SkillInfos.Add(skillInfo);
						}
					}
				}
				// Runs after every slot is written, so the local user's skills are set up from the
				// final SkillInfos list.
				var newUserInfo = WorldSystem.Instance.GetLocalUserInfo();
				WorldSystem.Instance.SetupUserSkills(newUserInfo);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Drops every skill whose id is not in the hero's m_PreSkillList, and clears preset 0 for
		/// skills whose ActivateLevel is above 1, including skills that are kept. If the role or
		/// hero config is missing, nothing changes.
		/// </summary>
		private void ResetRoleSkills()
		{
			var roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
			if(roleInfo != null)
			{
				var heroConfig = PlayerConfigProvider.Instance.GetPlayerConfig(roleInfo.HeroId);
				if(heroConfig != null)
				{
					List<int> removeSkills = new List<int>();
					// Ids are gathered here and removed in a second pass, because removing inside
					// this index loop would shift later entries past i.
					for(int i=0; i<roleInfo.SkillInfos.Count; i++)
					{
						if(!heroConfig.m_PreSkillList.Contains(roleInfo.SkillInfos[i].SkillId))
						{
							removeSkills.Add(roleInfo.SkillInfos[i].SkillId);
						}
						if(roleInfo.SkillInfos[i].ConfigData != null && roleInfo.SkillInfos[i].ConfigData.ActivateLevel > 1)
						{
							roleInfo.SkillInfos[i].Postions.Presets[0] = SlotPosition.SP_None;
						}
					}
					// Each gathered id removes one matching entry. An id gathered twice because
					// two entries share it removes both entries over two passes.
					for(int i=0; i<removeSkills.Count; i++)
					{
						for(int j=0; j<roleInfo.SkillInfos.Count; j++)
						{
							if(roleInfo.SkillInfos[j].SkillId == removeSkills[i])
							{
								roleInfo.SkillInfos.Remove(roleInfo.SkillInfos[j]);
								break;
							}
						}
					}
				}
			}
		}
		private void UpdateMaxCityUsers()
		{
			// PlayerNumPercent scales the 25 extra places on top of a floor of 5, and the cast
			// truncates: 0.5 gives 5 + (int)12.5 = 17, and 0 gives 5.
			WorldSystem.Instance.MaxCityUsers = 5 + (int)(25f*GlobalVariables.Instance.PlayerNumPercent);
		}
		private void PublishSocialMessage(ProxyPublishData proxy)
		{
			// The event name, group and args travel as one object array under the "socialmessage"
			// message.
			StoryManagerProxy.GetInstance().SendMessage( "socialmessage", new object[] { proxy.m_EventName, proxy.m_Group, proxy.m_Args } );
		}
		/// <summary>
		/// An empty argument keeps the value stored before. There is no try here, so a null
		/// argument throws to the caller.
		/// </summary>
		private void JoinAccount(string accountName, string accountSession)
		{
			// The session is never written to the log; a literal placeholder is logged in its
			// place.
			LogSystem.Info("Join: {0}, {1}", accountName, "***");
			if(accountName.Length > 0)
			{
				m_Text3 = accountName;
			}
			if(accountSession.Length > 0)
			{
				m_Text4 = accountSession;
			}
		}
		/// <summary>
		/// Stores channelName in m_Text7, accountName in m_Text3, accountSession in m_Text4,
		/// deviceName in m_Text6 and deviceInfo in m_Text5, and an empty string keeps the old
		/// value. A null argument throws inside the try, so fields assigned before it hold new
		/// values and later ones keep old ones.
		/// </summary>
		internal void SetLoginInfo(string channelName, string accountName, string accountSession, string deviceName, string deviceInfo)
		{
		    try
		    {
			LogSystem.Info("Q2Q: {0}, {1}, {2}, {3}, {4}", channelName, accountName, "***", deviceName, deviceInfo);
			if(channelName.Length > 0)
			{
				m_Text7 = channelName;
			}
			if(accountName.Length > 0)
			{
				m_Text3 = accountName;
			}
			if(accountSession.Length > 0)
			{
				m_Text4 = accountSession;
			}
			if(deviceName.Length > 0)
			{
				m_Text6 = deviceName;
			}
			if(deviceInfo.Length > 0)
			{
				m_Text5 = deviceInfo;
			}
		}
		catch(Exception ex)
		{
		    LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
		}
	}
        internal void SetGameServer(string gameServer, int serverId)
        {
            try
            {
                // SetUrl runs first; if it throws, m_IntValue3 keeps the previous server id.
                SetUrl(gameServer);
                m_IntValue3 = serverId;
            }
            catch (Exception ex)
            {
                LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
            }
        }
        internal void DirectLogin()
		{
		    try
		    {
			// Mode and m_Text2 are set before either branch, so they hold this request's values
			// whether Connect runs or the message is sent now.
			m_LoginMode = MitaTec.Network.LoginMode.DirectLogin;
			// The stored channel name (m_Text7) becomes m_Text2, which is sent as "account".
			m_Text2 = m_Text7;
			// When disconnected, only Connect is called and no DirectLogin message is sent from
			// this method.
			if(!IsConnected)
			{
				Connect();
			}
			else
			{
				var json = new LitJson.JsonData();
				json["account"] = m_Text2;
				json["ServerId"] = m_IntValue3;
				SendJsonMessage(JsonMessageID.DirectLogin, json);
			}
			// Both flags are cleared on either branch.
			m_Flag1 = false;
			m_Flag2 = false;
		        }
		        catch(Exception ex)
		        {
		            LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
		        }
		    }
        private void AccountLogin(string requestData)
        {
            try
            {
                // Expects JSON with "token", "openId" and "openKey". Malformed JSON raises
                // JsonException, which is caught without logging. A token that is not an integer
                // makes int.Parse throw before m_LoginMode changes, and that error is logged.
                var requestObject = LitJson.JsonMapper.ToObject<LitJson.JsonData>(requestData);
                m_IntValue5 = int.Parse(JsonDataExtensions.JsonDataExtensions2.GetString(requestObject, "token"));
                m_Text8 = JsonDataExtensions.JsonDataExtensions2.GetString(requestObject, "openId");
                m_Text9 = JsonDataExtensions.JsonDataExtensions2.GetString(requestObject, "openKey");
                m_LoginMode = MitaTec.Network.LoginMode.AccountLogin;
                m_Text2 = m_Text7;
                if (!IsConnected)
                {
                    Connect();
                }
                else
                {
                    var json = new LitJson.JsonData();
                    json["account"] = m_Text2;
                    json["token"] = m_IntValue5;
                    json["openId"] = m_Text8;
                    json["openKey"] = m_Text9;
                    json["ServerId"] = m_IntValue3;
                    // address carries deviceInfo (m_Text5), machineCode carries deviceName
                    // (m_Text6), realName carries the session (m_Text4) and nickName carries the
                    // channel (m_Text7).
                    json["address"] = m_Text5;
                    json["machineCode"] = m_Text6;
                    // Falls back to GetIp() when no account name was stored in m_Text3.
                    json["channelId"] = m_Text3.Length > 0 ? m_Text3 : GetIp();
                    json["realName"] = m_Text4;
                    json["nickName"] = m_Text7;
                    if (m_Text2 != null)
                    {
                        SendJsonMessage(JsonMessageID.AccountLogin, json);
                    }
                }

                m_Flag1 = false;
                m_Flag2 = false;
            }
            catch (JsonException ex)
            {
            }
            catch (Exception ex)
            {
                LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
            }
        }
		internal void RequestNickname()
		{
			try
			{
				LitJson.JsonData json = new LitJson.JsonData();
				// Reads the account name from LobbyClient's AccountInfo, not from the m_Text
				// fields used by the login methods.
				json["account"] = MitaTec.LobbyClient.Instance.AccountInfo.Account;
				SendJsonMessage(JsonMessageID.CreateNickname, json);
			}
			catch(Exception ex)
			{
			    LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
			}
		}
		internal void CreateRole(int heroId, string roleName)
		{
			// A hero id of zero or less returns without sending or logging.
			if(heroId <= 0)
			{
				return;
			}
			try
			{
				LitJson.JsonData json = new LitJson.JsonData();
				json["account"] = MitaTec.LobbyClient.Instance.AccountInfo.Account;
				json["type"] = heroId;
				json["name"] = roleName;
				SendJsonMessage(JsonMessageID.CreateRole, json);
			}
			catch(Exception ex)
			{
			    LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
			}
		}
        internal void EnterRole(int store)
        {
            // store is an index into AccountInfo.Players. An index out of range returns before the
            // try; a null entry sends nothing.
            if (store < 0 || store >= MitaTec.LobbyClient.Instance.AccountInfo.Players.Count)
            {
                return;
            }
            try
            {
                var info = MitaTec.LobbyClient.Instance.AccountInfo.Players[store];
                if (info != null)
                {
                    // The JSON header carries the account and the proto body carries the chosen
                    // role's Guid.
                    var JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RoleEnter);
                    JsonDataExtensions.JsonDataExtensions2.SetString(JsonMessage.Json, "account", MitaTec.LobbyClient.Instance.AccountInfo.Account);
                    var roleEnterMsg = new Msg_CL_RoleEnter();
                    roleEnterMsg.m_Guid = info.Guid;
                    JsonMessage.ProtoData = roleEnterMsg;
                    SendNodeMessage(JsonMessage);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
            }
        }
		private void ActivateAccount(string referCode)
		{
			try
			{
				LitJson.JsonData json = new LitJson.JsonData();
				json["account"] = m_Text2;
				json["referCode"] = referCode;
				SendJsonMessage(JsonMessageID.ActivateAccount, json);
			}
			catch(Exception ex)
			{
			    LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
			}
		}
		private void RequestExpedition(int sceneId, int tollgateNum)
		{
			try
			{
				// Any pending match blocks this request, and the UI gets LC_Failure_InMatching.
				if(WorldSystem.Instance.WaitMatchSceneId > 0)
				{
				    GfxForLogicThread.PublishGfxEvent("LC_ExpeditionResult", "result:int", GeneralOperationResult.LC_Failure_InMatching);
					return;
				}
				var sceneConfig = SceneConfigProvider.Instance.GetSceneConfigById( sceneId );
				// Sends only when the scene config exists and its m_SubType is 2; otherwise it
				// returns silently. WaitMatchSceneId is not set here.
				if(sceneConfig != null && sceneConfig.m_SubType == 2)
				{
					var JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestExpedition);
					JsonDataExtensions.JsonDataExtensions2.SetULong(JsonMessage.Json, "index", m_Guid);
					Msg_CL_RequestExpedition msgMatch = new Msg_CL_RequestExpedition();
					msgMatch.m_SceneId = sceneId;
					msgMatch.m_TollgateNum = tollgateNum;
					JsonMessage.ProtoData = msgMatch;
					SendNodeMessage(JsonMessage);
				}
			}
			catch(Exception ex)
			{
			    LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
			}
		}
        private void RequestMatch(int sceneType)
        {
            try
            {
                if (WorldSystem.Instance.WaitMatchSceneId > 0)
                {
                    // While a match is pending, only a 3001 request gets feedback, chosen by the
                    // pending id: pending 4021 publishes TYPE_ALREADYGOLD. Any other request
                    // returns silently.
                    if (sceneType == 3001)
                    {
                        if (WorldSystem.Instance.WaitMatchSceneId == 4011)
                        {
                            GfxForLogicThread.PublishGfxEvent("lc_tryfilterresult", "result:int", GowMatchResult.TYPE_ALREADYATTEMPT);
                        }
                        if (WorldSystem.Instance.WaitMatchSceneId == 3001)
                        {
                            GfxForLogicThread.PublishGfxEvent("lc_tryfilterresult", "result:int", GowMatchResult.TYPE_ALREADYGOW);
                        }
                        if (WorldSystem.Instance.WaitMatchSceneId == 4021)
                        {
                            GfxForLogicThread.PublishGfxEvent("lc_tryfilterresult", "result:int", GowMatchResult.TYPE_ALREADYGOLD);
                        }
                        if (WorldSystem.Instance.WaitMatchSceneId == 4031)
                        {
                            GfxForLogicThread.PublishGfxEvent("lc_tryfilterresult", "result:int", GowMatchResult.TYPE_ALREADYPLATFORM);
                        }
                        if (WorldSystem.Instance.WaitMatchSceneId == 4032)
                        {
                            GfxForLogicThread.PublishGfxEvent("lc_tryfilterresult", "result:int", GowMatchResult.TYPE_ALREADYSIEGE);
                        }
                    }
                    return;
                }
                // Requests are dropped unless the current scene is a pure client scene.
                if (!WorldSystem.Instance.IsPureClientScene())
                {
                    return;
                }
                var sceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(sceneType);
                // Unknown scene ids and MainInstance scenes go out as a SinglePVE JSON message and
                // do not mark a pending match.
                if (sceneConfig == null || sceneConfig.m_Type == ManualSceneType.MainInstance)
                {
                    LitJson.JsonData json = new LitJson.JsonData();
                    json.SetJsonType(LitJson.JsonType.Object);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(json, "index", m_Guid);
                    JsonDataExtensions.JsonDataExtensions2.SetInt(json, "type", sceneType);
                    SendJsonMessage(JsonMessageID.SinglePVE, json);
                }
                else
                {
                    var JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestMatch);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(JsonMessage.Json, "index", m_Guid);
                    Msg_CL_RequestMatch msgMatch = new Msg_CL_RequestMatch();
                    msgMatch.m_SceneType = sceneType;
                    JsonMessage.ProtoData = msgMatch;
                    SendNodeMessage(JsonMessage);
                    // Set only after sending. From then on, RequestMatch and RequestExpedition
                    // refuse until CancelMatch resets the id.
                    WorldSystem.Instance.WaitMatchSceneId = sceneType;
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
            }
        }
        private void CancelMatch(MatchSceneEnum sceneType)
        {
            try
            {
                // Cancels only the scene that is pending; a mismatched sceneType sends nothing.
                if (WorldSystem.Instance.WaitMatchSceneId == (int)sceneType)
                {
                    var JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.CancelMatch);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(JsonMessage.Json, "index", m_Guid);
                    Msg_CL_CancelMatch msgMatch = new Msg_CL_CancelMatch();
                    msgMatch.m_SceneType = (int)sceneType;
                    JsonMessage.ProtoData = msgMatch;
                    SendNodeMessage(JsonMessage);
                    // -1 reopens both request gates, because they test WaitMatchSceneId > 0.
                    WorldSystem.Instance.WaitMatchSceneId = -1;
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
            }
        }
		private void ShowExpeditionResult()
		{
			var roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
			if(roleInfo != null)
			{
				var cache = roleInfo.GetExpeditionInfo();
				if(cache != null)
				{
					// IsSuccess picks which cache is shown; each handler still checks its own list
					// length.
					if(cache.IsSuccess)
					{
						ShowExpeditionSuccess();
					}
					else
					{
						ShowExpeditionFailure();
					}
				}
			}
		}
		private void DisableUserAI()
		{
			var userdic = WorldSystem.Instance.UserManager.Users;
			if(userdic != null && userdic.Count > 0)
			{
				// Walks the user list from FirstValue through Next links and skips null values.
				for( LinkedListNode<UserInfo> iter = userdic.FirstValue; iter != null; iter = iter.Next)
				{
					var user = iter.Value;
					if( user != null)
					{
						user.SetAIEnable(false);
					}
				}
			}
		}
        // 竞技场与天赋副本的战斗结束：把胜负和双方伤害报给大厅，大厅回ArenaChallengeResult或TDChallengeResult。
        private void XFNiggPo13()
        {
            // Nothing is sent without a role and a local user, or when PvapSubType is neither
            // arena nor talent dungeon.
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            UserInfo self = WorldSystem.Instance.GetLocalUserInfo();
            if (role == null || self == null)
            {
                return;
            }
            LobbyMessaging.LobbyJsonMessage JsonMessage;
            if (role.PvapSubType == PvapScene_SubType.kArena)
            {
                JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.ArenaChallengeOver);
                ArenaStateInfo arena = role.ArenaStateInfo;
                Msg_CL_ArenaChallengeOver msg = new Msg_CL_ArenaChallengeOver();
                msg.IsSuccess = arena.IsChallengeSuccess;
                msg.ChallengerDamage = self.GetCombatStatisticInfo().TotalDamageFromMyself;
                // A missing target counts as 0 damage instead of throwing.
                msg.TargetDamage = arena.TargetInfo == null ? 0 : arena.TargetInfo.GetCombatStatisticInfo().TotalDamageFromMyself;
                msg.ChallengerPartnerDamage.AddRange(ToDamageInfos(arena.CreatedPartners));
                msg.TargetPartnerDamage.AddRange(ToDamageInfos(arena.ChallengeTarget.CreatedPartners));
                msg.Sign = arena.Sign;
                JsonMessage.ProtoData = msg;
            }
            else if (role.PvapSubType == PvapScene_SubType.kTalentDungeon)
            {
                JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.TDChallengeOver);
                TalentDungeon dungeon = role.TalentDungeon;
                Msg_CL_TDChallengeOver msg = new Msg_CL_TDChallengeOver();
                msg.IsSuccess = dungeon.IsChallengeSuccess;
                msg.ChallengerDamage = self.GetCombatStatisticInfo().TotalDamageFromMyself;
                msg.TargetDamage = dungeon.TargetInfo == null ? 0 : dungeon.TargetInfo.GetCombatStatisticInfo().TotalDamageFromMyself;
                msg.ChallengerPartnerDamage.AddRange(ToDamageInfos(dungeon.CreatedPartners));
                msg.TargetPartnerDamage.AddRange(ToDamageInfos(dungeon.ChallengeTarget.CreatedPartners));
                msg.Sign = dungeon.Sign;
                JsonMessage.ProtoData = msg;
            }
            else
            {
                return;
            }
            // The "index" header is added after the branch, so both challenge messages carry
            // m_Guid.
            JsonDataExtensions.JsonDataExtensions2.SetULong(JsonMessage.Json, "index", m_Guid);
            SendNodeMessage(JsonMessage);
        }
        /// <summary>
        /// Turns each partner into one entry: the dictionary key becomes OwnerId and the partner's
        /// own total damage becomes Damage. An empty dictionary gives an empty list, and entries
        /// follow dictionary enumeration order.
        /// </summary>
        private List<DamageInfoData> ToDamageInfos(Dictionary<int, NpcInfo> partners)
        {
            List<DamageInfoData> damages = new List<DamageInfoData>();
            foreach (KeyValuePair<int, NpcInfo> pair in partners)
            {
                DamageInfoData damage = new DamageInfoData();
                damage.OwnerId = pair.Key;
                damage.Damage = pair.Value.GetCombatStatisticInfo().TotalDamageFromMyself;
                damages.Add(damage);
            }
            return damages;
        }
        private void FinishBattle(int nextSceneId)
        {
            try
            {
                // AI is disabled before the scene checks, so with a room server it also applies to
                // pvap, loot and expedition scenes, which return early.
                if (WorldSystem.Instance.IsRunWithRoomServer())
                {
                    DisableUserAI();
                }
                if (WorldSystem.Instance.IsPvapScene())
                {
                    XFNiggPo13();
                    return;
                }
                if (WorldSystem.Instance.IsLootScene())
                {
                    OverLoot();
                    return;
                }
                if (WorldSystem.Instance.IsExpeditionScene())
                {
                    ShowExpeditionResult();
                    return;
                }
                if (nextSceneId > 0)
                {
                    var nextSceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(nextSceneId);
                    // The role's city scene only moves when the next scene exists and its config
                    // type is 0.
                    if (nextSceneConfig != null && nextSceneConfig.m_Type == 0)
                    {
                        MitaTec.LobbyClient.Instance.CurrentRole.CitySceneId = nextSceneId;
                    }
                }
                // Mpvp is tested before Pvp, so a scene answering both takes the Mpvp branch.
                if (WorldSystem.Instance.IsMpvpScene())
                {
                    var JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestMpvpBattleResult);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(JsonMessage.Json, "index", m_Guid);
                    Msg_CLC_RequestMpvpBattleResult msgMatch = new Msg_CLC_RequestMpvpBattleResult();
                    JsonMessage.ProtoData = msgMatch;
                    SendNodeMessage(JsonMessage);
                }
                else if (WorldSystem.Instance.IsPvpScene())
                {
                    var JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestGowBattleResult);
                    JsonDataExtensions.JsonDataExtensions2.SetULong(JsonMessage.Json, "index", m_Guid);
                    Msg_CL_RequestGowBattleResult msgMatch = new Msg_CL_RequestGowBattleResult();
                    JsonMessage.ProtoData = msgMatch;
                    SendNodeMessage(JsonMessage);
                }
                else if (WorldSystem.Instance.IsCorpsBattleScene())
                {
                    RequestSyncCorpsBattleInfo();
                }
                else if (WorldSystem.Instance.IsPveScene() || WorldSystem.Instance.IsMultiPveScene())
                {
                    // Without a local user, no StageClear is sent.
                    var mainUser = WorldSystem.Instance.GetLocalUserInfo();
                    if (mainUser != null)
                    {
                        var combatStatisticsInfo = mainUser.GetCombatStatisticInfo();
                        var JsonMessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.StageClear);
                        JsonDataExtensions.JsonDataExtensions2.SetULong(JsonMessage.Json, "index", m_Guid);
                        Msg_CL_StageClear msgMatch = new Msg_CL_StageClear();
                        msgMatch.m_HitCount = combatStatisticsInfo.HitCount;
                        msgMatch.m_MaxMultHitCount = combatStatisticsInfo.MaxMultiHitCount;
                        if (WorldSystem.Instance.IsExpeditionScene())
                        {
                            float hpMax = mainUser.GetActualProperty().HpMax;
                            float energyMax = mainUser.GetActualProperty().EnergyMax;
                            if (hpMax > 0 && energyMax > 0)
                            {
                                msgMatch.m_Hp = (int)((mainUser.Hp / hpMax) * 1000);
                                msgMatch.m_Mp = (int)((mainUser.Energy / energyMax) * 1000);
                            }
                        }
                        else
                        {
                            msgMatch.m_Hp = mainUser.Hp;
                            msgMatch.m_Mp = mainUser.Energy;
                        }
                        var BattleTollgate = WorldSystem.Instance.GetRunningSceneLogicData();
                        float passedTime = MitaTec.LobbyClient.Instance.CurrentRole.PassedTime;
                        msgMatch.m_IsFitTime = false;
                        if(BattleTollgate != null)
                        {
                            // m_IsFitTime is true only when the scene's m_CompletedTime is at
                            // least the role's PassedTime: a limit of 120 with 95.5 passed gives
                            // true, and 130 passed gives false.
                            if(BattleTollgate.GetCurSceneInfo()!=null && BattleTollgate.GetCurSceneInfo().m_CompletedTime>=passedTime)
                            {
                                msgMatch.m_IsFitTime = true;
                            }
                        }
                        // Gold and MatchKey are sent as they stand at the moment of the report.
                        msgMatch.m_Gold = mainUser.Money;
                        msgMatch.m_MatchKey = MitaTec.LobbyClient.Instance.CurrentRole.MatchKey;
                        JsonMessage.ProtoData = msgMatch;
                        SendNodeMessage(JsonMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error("_ioL1Ygc2j, Message: {0}, Stack: {1}", ex.Message, ex.StackTrace);
            }
        }
    }
}
