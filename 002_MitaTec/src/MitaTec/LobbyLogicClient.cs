/*
 * Handles corps (军团) traffic for the lobby network system in both directions. Interface events
 * raised on the logic-thread event bus are bound to request methods such as SetCorpsNotice or
 * QueryCorpsInfo. Server replies, identified by JsonMessageID, arrive at handlers that cast the
 * message's ProtoData, convert it into client-side types, and update the state they read. That
 * state is the current role's cached Corps, CorpsId, stamina, sign-in flag and dare counts, plus
 * WorldSystem's WaitMatchSceneId. Each handler then publishes a Logic2UI_* event so the interface
 * can refresh. One call to InitCorpsEventHandlers sets up both the event subscriptions and the
 * message handlers.
 */
using System;
using System.Collections.Generic;
using MitaTec.Network;
using ScriptRuntime;

using MitaTec;

namespace LobbyNetwork
{
    /// <summary>
    /// 军团相关的消息处理。
    /// </summary>
    internal sealed partial class LobbyNetworkSystem
    {
        /// <summary>
        /// Each Subscribe binds an event name and a group ("corps" or "lobby") to a handler. Its
        /// type arguments must match, in count and order, the arguments the publisher passes. Calls
        /// with no type arguments subscribe parameterless events.
        /// </summary>
        private void InitCorpsEventHandlers()
        {
            // The corps_request_* events, including corps_request_13 further down, go to handlers
            // that only write a warning to the log.
            GfxForLogicThread.EventForLogic.Subscribe<string>("corps_request_01", "corps", HandleCorpsRequest_01);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("corps_request_02", "corps", HandleCorpsRequest_02);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("corps_request_03", "corps", HandleCorpsRequest_03);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("corps_request_04", "corps", HandleCorpsRequest_04);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("corps_request_05", "corps", HandleCorpsRequest_05);
            GfxForLogicThread.EventForLogic.Subscribe<string>("ge_set_corps_notice", "lobby", SetCorpsNotice);
            GfxForLogicThread.EventForLogic.Subscribe<ulong, ulong>("ge_refuse_corps_claimer", "lobby", RefuseCorpsClaimer);
            GfxForLogicThread.EventForLogic.Subscribe<ulong, ulong>("ge_transfer_corps_to_member", "lobby", TransferCorps);
            GfxForLogicThread.EventForLogic.Subscribe<ulong, ulong>("ge_kickout_corps_member", "lobby", KickoutCorpsMember);
            // The second argument is the CorpsTitle enum between two ulong values, so publishers
            // must pass the arguments in exactly this order.
            GfxForLogicThread.EventForLogic.Subscribe<ulong, CorpsTitle, ulong>("ge_appoint_corps_member", "lobby", AppointCorpsTitle);
            GfxForLogicThread.EventForLogic.Subscribe<int, int>("ge_query_corps_star", "lobby", QueryCorpsStar);
            GfxForLogicThread.EventForLogic.Subscribe<ulong>("ge_query_corps_info", "lobby", QueryCorpsInfo);
            GfxForLogicThread.EventForLogic.Subscribe<int, int>("corps_request_13", "corps", HandleCorpsRequest_13);
            GfxForLogicThread.EventForLogic.Subscribe<string>("ge_query_corps_by_name", "lobby", QueryCorpsByName);
            GfxForLogicThread.EventForLogic.Subscribe("ge_corps_signin", "lobby", CorpsSignIn);
            GfxForLogicThread.EventForLogic.Subscribe("ge_corps_clearrequest", "lobby", CorpsClearRequest);
            GfxForLogicThread.EventForLogic.Subscribe<int>("open_charpter", "lobby", OpenChapter);
            GfxForLogicThread.EventForLogic.Subscribe<int>("reset_charpter", "lobby", ResetChapter);
            GfxForLogicThread.EventForLogic.Subscribe<int, int>("start_corps_tollgate", "lobby", StartCorpsTollgate);
            GfxForLogicThread.EventForLogic.Subscribe<ulong, ulong>("ge_compound_magic", "lobby", RequestCompoundMagic);
            GfxForLogicThread.EventForLogic.Subscribe("corps_battle_sign_up", "lobby", SignUpCorpsBattle);
            GfxForLogicThread.EventForLogic.Subscribe("request_match_corps_battle", "lobby", RequestMatchCorpsBattle);
            GfxForLogicThread.EventForLogic.Subscribe("cancel_match_corps_battle", "lobby", CancelMatchCorpsBattle);
            GfxForLogicThread.EventForLogic.Subscribe("request_sync_corps_battle_info", "lobby", RequestSyncCorpsBattleInfo);
            // Message handlers are registered as the last step, so this one call prepares both the
            // outgoing events and the incoming replies.
            InitCorpsMessageHandlers();
        }

        /// <summary>
        /// Each registration pairs a message id with the type the handler later casts ProtoData to
        /// with `as`. If the type given here and the handler's cast disagree, the handler gets null
        /// and returns silently. ResetCorpsSignIn is registered without a type because its handler
        /// never reads ProtoData.
        /// </summary>
        private void InitCorpsMessageHandlers()
        {
            RegisterMsgHandler(MitaTec.JsonMessageID.CorpsOpResult, typeof(SyleDor.Msg_LC_SyncCorpsOpResult), HandleCorps_OpResult);
            RegisterMsgHandler(MitaTec.JsonMessageID.QueryCorpsInfo, typeof(SyleDor.Msg_LC_SyncCorpsInfo), HandleCorps_QueryCorpsInfo);
            RegisterMsgHandler(MitaTec.JsonMessageID.QueryCorpsStar, typeof(SyleDor.Msg_LC_SyncCorpsStar), HandleCorps_QueryCorpsStar);
            RegisterMsgHandler(MitaTec.JsonMessageID.QueryValidCorpsList, typeof(SyleDor.Msg_LC_SyncValidCorpsList), HandleCorps_QueryValidCorpsList);
			RegisterMsgHandler(MitaTec.JsonMessageID.ResetCorpsSignIn, HandleCorps_ResetSignIn);
            RegisterMsgHandler(MitaTec.JsonMessageID.CorpsSignIn, typeof(SyleDor.Msg_LC_CorpsSignIn), HandleCorps_CorpsSignIn);
			RegisterMsgHandler(MitaTec.JsonMessageID.QueryCorpsByName, typeof(SyleDor.Msg_LC_QueryCorpsByName), HandleCorps_QueryCorpsByName);
			
			// 军团战消息
			RegisterMsgHandler(MitaTec.JsonMessageID.SyncCorpsDareCount, typeof(SyleDor.Msg_LC_SyncCorpsDareCount), HandleCorps_DareCount);
			RegisterMsgHandler(MitaTec.JsonMessageID.SignUpCorpsBattleResult, typeof(SyleDor.Msg_LC_SignUpCorpsBattleResult), HandleCorps_SignUpCorpsBattleResult);
			RegisterMsgHandler(MitaTec.JsonMessageID.RequestMatchCorpsBattleResult, typeof(SyleDor.Msg_LC_RequestMatchCorpsBattleResult), HandleCorps_RequestMatchCorpsBattleResult);
			RegisterMsgHandler(MitaTec.JsonMessageID.CancelMatchCorpsBattleResult, typeof(SyleDor.Msg_LC_CancelMatchCorpsBattleResult), HandleCorps_CancelMatchCorpsBattleResult);
			RegisterMsgHandler(MitaTec.JsonMessageID.RequestSyncCorpsBattleInfoResult, typeof(SyleDor.Msg_LC_SyncCorpsBattleInfo), HandleCorps_SyncCorpsBattleInfo);
        }
		
		/// <summary>
		/// Builds a new CorpsInfo from a server corps message by copying it field by field.
		/// HandleCorps_QueryCorpsInfo uses it for the player's own corps, and the by-name,
		/// valid-list and star-list handlers call it once per listed corps. Nothing is merged with
		/// earlier data: every call returns a fresh object.
		/// </summary>
		public CorpsInfo DataConvertCorpsInfo(SyleDor.Msg_LC_SyncCorpsInfo msg)
		{
			CorpsInfo corps = new CorpsInfo();
			corps.Guid = msg.m_Guid;
            // The server must send the creation time exactly as year/month/day 24-hour time, for
            // example "2015/3/7 09:05:00"; any other shape makes ParseExact throw and the whole
            // conversion fails. The invariant culture is used, so "/" always matches a slash.
            corps.CreateTime = DateTime.ParseExact(msg.m_CreateTime, @"yyyy/M/d HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
			corps.Name = msg.m_Name;
			corps.Level = msg.m_Level;
			corps.Score = msg.m_Score;
			corps.Rank = msg.m_Rank;
			corps.Activeness = msg.m_Activeness;
			corps.Notice = msg.m_Notice;
			// The collections are cleared before filling, so they hold exactly the message's
			// entries whatever a new CorpsInfo starts with.
			corps.Members.Clear();
			foreach (SyleDor.Msg_LC_SyncCorpsInfo.CorpsMember member in msg.m_Members)
			{
				CorpsMemberInfo memberInfo = new CorpsMemberInfo();
				memberInfo.Guid = member.m_Guid;
				memberInfo.HeroId = member.m_HeroId;
				memberInfo.Nickname = member.m_Nickname;
				memberInfo.Level = member.m_Level;
				memberInfo.FightScore = member.m_FightScore;
				memberInfo.VipMedalId = member.m_VipMedalId;
				// The raw title number is cast straight to CorpsTitle. A value outside the enum's
				// defined names is kept as that number.
				memberInfo.Title = (CorpsTitle)member.m_Title;
				memberInfo.DayActiveness = member.m_DayActiveness;
				memberInfo.WeekActiveness = member.m_WeekActiveness;
				memberInfo.LastLoginTime = member.m_LastLoginTime;
				memberInfo.IsOnline = member.m_IsOnline;
				// Members is keyed by each member's Guid, so it holds one entry per Guid.
				corps.Members.Add(memberInfo.Guid, memberInfo);
			}
			corps.Confirms.Clear();
			foreach (SyleDor.Msg_LC_SyncCorpsInfo.CorpsClaimer claimer in msg.m_Confirms)
			{
				CorpsClaimerInfo claimerInfo = new CorpsClaimerInfo();
				claimerInfo.Guid = claimer.m_Guid;
				claimerInfo.HeroId = claimer.m_HeroId;
				claimerInfo.Nickname = claimer.m_Nickname;
				claimerInfo.Level = claimer.m_Level;
				claimerInfo.FightScore = claimer.m_FightScore;
				claimerInfo.VipMedalId = claimer.m_VipMedalId;
				// The claim time goes through Convert.ToDateTime rather than the fixed pattern
				// used for the creation time above.
				claimerInfo.Time = Convert.ToDateTime(claimer.m_Time);
				claimerInfo.CorpsId = claimer.m_CorpsId;
				corps.Confirms.Add(claimerInfo);
			}
            // Battle data is replaced only when the message carries at least one chapter. With a
            // null or empty chapter list, Reset is not called, and the battle part stays as the
            // new CorpsInfo created it.
            if (msg.Charpters != null && msg.Charpters.Count > 0)
            {
                corps.Battle.Reset();
                foreach (SyleDor.Msg_LC_SyncCorpsInfo.Charpter fromCharpter in msg.Charpters)
                {
                    // Chapters are keyed by the server's Index and their tollgates by SceneId, so
                    // lookups go by those ids rather than by list position.
                    CharpterInfo charpterInfo = new CharpterInfo();
                    charpterInfo.IsOpen = fromCharpter.IsOpen;
                    foreach (SyleDor.Msg_LC_SyncCorpsInfo.Charpter.TopInfo fromTop in fromCharpter.Top)
                    {
                        MemberBattleInfo battleInfo = new MemberBattleInfo();
                        battleInfo.Guid = fromTop.Guid;
                        battleInfo.HeroId = fromTop.HeroId;
                        battleInfo.Name = fromTop.Name;
                        battleInfo.Level = fromTop.Level;
                        battleInfo.Damage = fromTop.Damage;
                        battleInfo.VipMedalId = fromTop.VipMedalId;
                        charpterInfo.Top.Add(battleInfo);
                    }
                    foreach (SyleDor.Msg_LC_SyncCorpsInfo.Charpter.BattleInfo fromTollgate in fromCharpter.Tollgates)
                    {
                        CharpterInfo.BattleInfo battleInfo = new CharpterInfo.BattleInfo();
                        battleInfo.IsFinish = fromTollgate.IsFinish;
                        battleInfo.IsFighting = fromTollgate.IsFighting;
                        // Monster ids and hit points are copied as two separate lists, each in the
                        // order the server sent.
                        foreach (int monsterId in fromTollgate.Monsters)
                        {
                            battleInfo.Monsters.Add(monsterId);
                        }
                        foreach (int hp in fromTollgate.Hps)
                        {
                            battleInfo.Hps.Add(hp);
                        }
                        charpterInfo.Tollgates.Add(fromTollgate.SceneId, battleInfo);
                    }
                    corps.Battle.m_Charpters.Add(fromCharpter.Index, charpterInfo);
                }
            }
			return corps;
		}

		// 在本地显示按名字查询到的军团
		private void HandleCorps_QueryCorpsByName(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			// Replies to a search by name. A null result list still publishes the event, carrying
			// the server's count and an empty list.
			SyleDor.Msg_LC_QueryCorpsByName msg = netMessage.ProtoData as SyleDor.Msg_LC_QueryCorpsByName;
			if (msg == null)
			{
				return;
			}
			List<CorpsInfo> corpsInfos = new List<CorpsInfo>();

			int i32Count = msg.m_Count;
			if (msg.m_List != null)
			{
				foreach (SyleDor.Msg_LC_SyncCorpsInfo fromCorps in msg.m_List)
				{
					CorpsInfo corps = DataConvertCorpsInfo(fromCorps);
					corpsInfos.Add(corps);
				}
			}
			// The count is forwarded as the server sent it and is not recomputed from the
			// converted list.
			GfxForLogicThread.PublishGfxEvent("Logic2UI_Corps_AckCorpsByName", "ui", i32Count, corpsInfos);
		}

		// 在本地显示可以选择的军团
		private void HandleCorps_QueryValidCorpsList(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			// Replies to the paged list of corps the player can choose. Unlike the by-name reply,
			// m_List is enumerated without a null check.
			SyleDor.Msg_LC_SyncValidCorpsList msg = netMessage.ProtoData as SyleDor.Msg_LC_SyncValidCorpsList;
			if (msg == null)
			{
				return;
			}
			List<CorpsInfo> corpsInfos = new List<CorpsInfo>();

			// m_Start and m_Count are passed to the interface unchanged, as page and page count.
			int page = msg.m_Start;
			int pageCount = msg.m_Count;

			foreach (SyleDor.Msg_LC_SyncCorpsInfo fromCorps in msg.m_List)
			{
				CorpsInfo corps = DataConvertCorpsInfo(fromCorps);
				corpsInfos.Add(corps);
			}
			GfxForLogicThread.PublishGfxEvent("Logic2UI_Corps_AckValidCorpsList", "ui", page, pageCount, corpsInfos);
		}

		// 在本地显示明星军团
		private void HandleCorps_QueryCorpsStar(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			// Same paging flow as the valid list, but the corps come from m_Star.
			SyleDor.Msg_LC_SyncCorpsStar msg = netMessage.ProtoData as SyleDor.Msg_LC_SyncCorpsStar;
			if (msg == null)
			{
				return;
			}
			List<CorpsInfo> corpsInfos = new List<CorpsInfo>();
			int page = msg.m_Start;
			int pageCount = msg.m_Count;
			foreach (SyleDor.Msg_LC_SyncCorpsInfo fromCorps in msg.m_Star)
			{
				CorpsInfo corps = DataConvertCorpsInfo(fromCorps);
				corpsInfos.Add(corps);
			}
			GfxForLogicThread.PublishGfxEvent("Logic2UI_Corps_AckCorpsStar", "ui", page, pageCount, corpsInfos);
		}

		// 在本地显示军团信息
		private void HandleCorps_QueryCorpsInfo(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			// Replies with full corps details. These are stored only when a role is loaded and
			// already has a Corps object; otherwise nothing is cached or published.
			SyleDor.Msg_LC_SyncCorpsInfo msg = netMessage.ProtoData as SyleDor.Msg_LC_SyncCorpsInfo;
			if (msg == null)
			{
				return;
			}

			// 缓存我的军团信息
			RoleInfo player = LobbyClient.Instance.CurrentRole;
			if (player == null || player.Corps == null)
			{
				return;
			}

            player.CorpsId = msg.m_Guid;
			// The whole Corps object is replaced rather than updated in place. Code that kept a
			// reference to the previous CorpsInfo keeps the old data.
			player.Corps = DataConvertCorpsInfo(msg);
			// The event carries no payload; the new values exist only in the role's cached Corps
			// and CorpsId.
			GfxForLogicThread.PublishGfxEvent("Logic2UI_Corps_AckPlayerCorps", "ui");
		}

		// 重置军团签到状态
		private void HandleCorps_ResetSignIn(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			// Clears the flag that says the sign-in prize was taken. It requires a role with a
			// Corps object and publishes no interface event.
			RoleInfo player = LobbyClient.Instance.CurrentRole;
			if (player == null || player.Corps == null)
			{
				return;
			}
			player.IsAcquireCorpsSignInPrize = false;
		}

		// 军团签到返回
		private void HandleCorps_CorpsSignIn(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			SyleDor.Msg_LC_CorpsSignIn msg = netMessage.ProtoData as SyleDor.Msg_LC_CorpsSignIn;
			if (msg == null)
			{
				return;
			}
			RoleInfo player = LobbyClient.Instance.CurrentRole;
			if (player == null || player.Corps == null)
			{
				return;
			}

			// Stamina and the sign-in state are both taken from the server reply, not computed
			// locally.
			player.CurStamina = msg.m_Stamina;			
			player.IsAcquireCorpsSignInPrize = msg.m_CorpsSignInState;
			GfxForLogicThread.PublishGfxEvent("Logic2UI_Corps_AckCorpsSignIn", "ui");
		}

		// 同步军团挑战次数
		private void HandleCorps_DareCount(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			SyleDor.Msg_LC_SyncCorpsDareCount msg = netMessage.ProtoData as SyleDor.Msg_LC_SyncCorpsDareCount;
			if (msg == null)
			{
				return;
			}
			RoleInfo player = LobbyClient.Instance.CurrentRole;
			if (player == null || player.CorpsDareCount == null)
			{
				return;
			}
			// The table is cleared first, so it ends up holding only the chapters in this message.
			// TryGetValue can succeed only when the same CharpterId appears twice, and then the
			// later entry wins. For example, entries (chapter 1, 3) then (chapter 1, 5) leave
			// chapter 1 at 5.
			player.CorpsDareCount.Clear();
			foreach (SyleDor.Msg_LC_SyncCorpsDareCount.DareData dare in msg.Data)
			{
				int count = 0;
				if (player.CorpsDareCount.TryGetValue(dare.CharpterId, out count))
				{
					count = dare.CurDareCount;
					player.CorpsDareCount[dare.CharpterId] = count;
				}
				else
				{
					count = dare.CurDareCount;
					player.CorpsDareCount.Add(dare.CharpterId, count);
				}
			}
		}

		// 军团操作结果
		private void HandleCorps_OpResult(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			// Applies local side effects for an operation result and then always reports the raw
			// result code to the interface. This happens only when a role with a Corps object is
			// loaded, and result codes matched by none of the branches are still published.
			SyleDor.Msg_LC_SyncCorpsOpResult msg = netMessage.ProtoData as SyleDor.Msg_LC_SyncCorpsOpResult;
			if (msg == null)
			{
				return;
			}

			// 缓存我的军团信息
			RoleInfo player = LobbyClient.Instance.CurrentRole;
			if (player == null || player.Corps == null)
			{
				return;
			}

			CorpsOperateResult opType = (CorpsOperateResult)msg.m_Result;
			if (CorpsOperateResult.Prompt_Corps_Dissolve == opType
				|| CorpsOperateResult.Prompt_Corps_KickedOut == opType
				|| CorpsOperateResult.Succeed_Quit == opType)
			{
                // On dissolve, kick-out or quit, the role is detached: CorpsId becomes 0 and the
                // cached Corps is reset in place rather than set to null, so later Corps null
                // checks still pass.
                player.CorpsId = 0;
				player.Corps.Reset();
			}
			else if (CorpsOperateResult.Succeed_Create == opType)
			{
				// Creating a corps returns the role's new gold and gold-cash balances, which
				// overwrite the cached ones.
				player.Gold = msg.m_Gold;
				player.GoldCash = msg.m_GoldCash;
			}
			else if (CorpsOperateResult.Succeed_OpenCharpter == opType ||
				CorpsOperateResult.Succeed_ResetCharpter == opType)
			{
				// After opening or resetting a chapter, the full corps data is requested again.
				// The reply arrives through HandleCorps_QueryCorpsInfo, which refreshes the battle
				// chapters.
				QueryCorpsInfo(player.CorpsId);
			}
			else if (CorpsOperateResult.Succeed_ClearRequest == opType)
			{
				if (player.Corps.Confirms != null)
				{
					player.Corps.Confirms.Clear();
				}
			}

			GfxForLogicThread.PublishGfxEvent("Logic2UI_Corps_AckOperateResult", "ui", msg.m_Result);
		}
		
		// #军团战# 报名返回消息处理
		private void HandleCorps_SignUpCorpsBattleResult(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			SyleDor.Msg_LC_SignUpCorpsBattleResult rsp = netMessage.ProtoData as SyleDor.Msg_LC_SignUpCorpsBattleResult;
			if (rsp == null)
			{
				return;
			}
			// The result code is narrowed to ushort. The match handlers below treat 0 as success.
			ushort result = (ushort)rsp.ResultCode;
			GfxForLogicThread.PublishGfxEvent("Logic2UI_SignUpResult_CorpsBattle", "UI", result);
		}
		
		// #军团战# 请求匹配返回消息处理
		private void HandleCorps_RequestMatchCorpsBattleResult(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			SyleDor.Msg_LC_RequestMatchCorpsBattleResult rsp = netMessage.ProtoData as SyleDor.Msg_LC_RequestMatchCorpsBattleResult;
			if (rsp == null)
			{
				return;
			}
			ushort result = (ushort)rsp.ResultCode;
			if(result == 0)
			{
				// A successful match request stores 4041 as the scene the client waits to be
				// matched into.
				WorldSystem.Instance.WaitMatchSceneId = 4041;
			}
			GfxForLogicThread.PublishGfxEvent("Logic2UI_RequestMatchResult_CorpsBattle", "UI", result);
		}
		
		// #军团战# 请求取消匹配返回消息处理
		private void HandleCorps_CancelMatchCorpsBattleResult(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			SyleDor.Msg_LC_CancelMatchCorpsBattleResult rsp = netMessage.ProtoData as SyleDor.Msg_LC_CancelMatchCorpsBattleResult;
			if (rsp == null)
			{
				return;
			}
			ushort result = (ushort)rsp.ResultCode;
			if (result == 0)
			{
				// A successful cancel writes -1 back. A failed cancel leaves the stored scene id
				// as it was.
				WorldSystem.Instance.WaitMatchSceneId = -1;
			}
			GfxForLogicThread.PublishGfxEvent("Logic2UI_CancelMatchResult_CorpsBattle", "UI", result);
		}
		
		// #军团战# 军团战战况信息处理
		private void HandleCorps_SyncCorpsBattleInfo(LobbyMessaging.LobbyJsonMessage netMessage)
		{
			// Turns a battle-status snapshot into three lists for the interface: one fight record
			// per match, plus kill lists for the white and black sides.
			SyleDor.Msg_LC_SyncCorpsBattleInfo rsp = netMessage.ProtoData as SyleDor.Msg_LC_SyncCorpsBattleInfo;
			if (rsp == null)
			{
				return;
			}
			List<CorpsFightInfo> fightInfoList = new List<CorpsFightInfo>();
			foreach (var fightInfo in rsp.FightInfo)
			{
				CorpsFightInfo corpsFightInfo = new CorpsFightInfo();
				corpsFightInfo.WhiteTeam.AddRange(fightInfo.WhiteUsers);
				corpsFightInfo.BlackTeam.AddRange(fightInfo.BlackUsers);
				// Winner is cast to CorpsFightResult without a range check.
				corpsFightInfo.FightResult = (CorpsFightResult )fightInfo.Winner;
				fightInfoList.Add(corpsFightInfo);
			}
			List<CorpsKillUserInfo> whiteCorpsKillInfo = new List<CorpsKillUserInfo>();
			List<CorpsKillUserInfo> blackCorpsKillInfo = new List<CorpsKillUserInfo>();
			foreach (var killInfo in rsp.WhiteKillInfo)
			{
				CorpsKillUserInfo toAddInfo = new CorpsKillUserInfo();
				toAddInfo.NickName = killInfo.UserName;
				toAddInfo.CorpsName = killInfo.CorpsName;
				toAddInfo.KillCount = killInfo.KillCount;
				whiteCorpsKillInfo.Add(toAddInfo);
			}
			foreach (var killInfo in rsp.BlackKillInfo)
			{
				CorpsKillUserInfo toAddInfo = new CorpsKillUserInfo();
				toAddInfo.NickName = killInfo.UserName;
				toAddInfo.CorpsName = killInfo.CorpsName;
				toAddInfo.KillCount = killInfo.KillCount;
				blackCorpsKillInfo.Add(toAddInfo);
			}
			// NowTime holds only a time of day, so ParseExact fills in today's date. For example,
			// "21:30:05" becomes today at 21:30:05. With a null provider the current culture is
			// used, and a string in another shape throws before anything is published.
			DateTime nowTime = DateTime.ParseExact(rsp.NowTime, @"HH:mm:ss", null);
			// The fourteen arguments are positional, so the interface handler for
			// Logic2UI_CorpsBattleInfo must declare them in this same order and with the same
			// types.
			GfxForLogicThread.PublishGfxEvent("Logic2UI_CorpsBattleInfo", "UI", rsp.Camp, rsp.BattleResult, rsp.Life, rsp.HpPercent, rsp.BattleState,rsp.UserState,rsp.IsSignedUp, rsp.WhiteTotalLife, rsp.BlackTotalLife, rsp.WaitMatchTime, nowTime, fightInfoList, whiteCorpsKillInfo, blackCorpsKillInfo);
		}

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void HandleCorpsRequest_01(string a)
        {
            // The argument is ignored, and the warning logs the method's name, not the value
            // received.
            LogSystem.Warn("request {0} has no match", "HandleCorpsRequest_01");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void HandleCorpsRequest_02(ulong a)
        {
            LogSystem.Warn("request {0} has no match", "HandleCorpsRequest_02");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void HandleCorpsRequest_03(ulong a)
        {
            LogSystem.Warn("request {0} has no match", "HandleCorpsRequest_03");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void HandleCorpsRequest_04(ulong a)
        {
            LogSystem.Warn("request {0} has no match", "HandleCorpsRequest_04");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void HandleCorpsRequest_05(ulong a)
        {
            LogSystem.Warn("request {0} has no match", "HandleCorpsRequest_05");
        }

        /// <summary>
        /// No request method matches this interface event: it is only logged.
        /// </summary>
        private void HandleCorpsRequest_13(int a, int b)
        {
            // Both integer arguments are ignored; only the method name appears in the warning.
            LogSystem.Warn("request {0} has no match", "HandleCorpsRequest_13");
        }
    }
}
