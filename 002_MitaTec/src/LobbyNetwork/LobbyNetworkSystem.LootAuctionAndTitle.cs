/*
 * Builds and sends lobby requests for looting, auctions and titles, and turns the server's replies
 * into client-side role state and UI events. Outgoing requests all follow one pattern: create a
 * LobbyJsonMessage for a JsonMessageID, stamp its JSON with m_Guid under one shared key,
 * optionally attach a protobuf payload as ProtoData, then call SendNodeMessage. Incoming handlers
 * cast ProtoData to the expected reply type and return quietly on a mismatch. They then update
 * LobbyClient.Instance.CurrentRole and publish a GfxForLogicThread event for the UI. InitAuction
 * and InitTitle must run before the matching replies arrive, because they wire UI events to the
 * request methods and register the reply handlers.
 */
using System;
using System.Collections.Generic;

namespace LobbyNetwork {

    sealed partial class LobbyNetworkSystem {

        /// <summary>
        /// Asks the server for loot history. The reply is expected through HandleSyncLootHistory.
        /// Unlike the other two loot requests below, it does not check CurrentRole and has no
        /// protobuf payload, so only the JSON guid goes out.
        /// </summary>
        void RequestLootHistory()
        {
            
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.GetLootHistory
            );
            

            
            // Every request in this class writes m_Guid under the same JSON key, so the node can
            // tell which client the request belongs to.
            JsonDataExtensions.JsonDataExtensions2.SetULong(
                request.Json,
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
            	this.m_Guid
            );
            

            
            
            SendNodeMessage(request);
        }

        /// <summary>
        /// Asks the server for the loot reward. HandleSyncLootAward processes the answer. If no
        /// role is selected, nothing is sent.
        /// </summary>
        void RequestLootAward()
        {
            
            if (MitaTec.LobbyClient.Instance.CurrentRole == null)
                return;

            
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.GetLootAward
            );
            

            
            JsonDataExtensions.JsonDataExtensions2.SetULong(
                request.Json,
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
            	this.m_Guid
            );
            
            
            // The protobuf payload repeats m_Guid as m_Key, so the guid travels both in the JSON
            // header and in the body.
            SyleDor.Msg_CL_GetLootAward msg = new SyleDor.Msg_CL_GetLootAward();
            msg.m_Key = this.m_Guid;
            request.ProtoData = msg;
            

            
            
            SendNodeMessage(request);
        }

        /// <summary>
        /// Asks the server to spend vitality for looting. The vitality value and result come back
        /// through HandleLootCostVitality. If no role is selected, nothing is sent.
        /// </summary>
        void RequestLootCostVitality()
        {
            
            if (MitaTec.LobbyClient.Instance.CurrentRole == null)
                return;

            
            LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.LootCostVitality
            );
            

            
            JsonDataExtensions.JsonDataExtensions2.SetULong(
                request.Json,
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
            	this.m_Guid
            );
            
            
            SyleDor.Msg_CL_CostVitality msg = new SyleDor.Msg_CL_CostVitality();
            msg.m_Key = this.m_Guid;
            request.ProtoData = msg;
            

            
            
            SendNodeMessage(request);
        }

        /// <summary>
        /// Copies a wire loot participant into the client model field by field. DefenseOrder and
        /// LootOrder are appended with AddRange into the lists of the freshly created entity rather
        /// than assigned, so the result never shares list instances with the message.
        /// </summary>
        MitaTec.LootEntityData ConvertLootEntityData(SyleDor.LootEntityData source)
		{
			MitaTec.LootEntityData entity = new MitaTec.LootEntityData();
			entity.Key = source.Key;
			entity.Guid = source.Guid;
			entity.Level = source.Level;
			entity.HeroId = source.HeroId;
			entity.NickName = source.NickName;
			entity.FightScore = source.FightScore;
			entity.UserDamage = source.UserDamage;
			entity.DefenseOrder.AddRange(source.DefenseOrder);
			entity.LootOrder.AddRange(source.LootOrder);
			return entity;
		}

		/// <summary>
		/// Maps the end-of-loot message into a LootCombatInfo with both Looter and Defender. Only
		/// LootEndTime is parsed here; LootBeginTime is left at its default.
		/// </summary>
		MitaTec.LootCombatInfo ConvertOverLootResult(SyleDor.Msg_LC_OverLootResult result)
		{
			MitaTec.LootCombatInfo combatInfo = new MitaTec.LootCombatInfo();
			combatInfo.DomainType = result.DomainType;
			combatInfo.Booty = result.Booty;
			combatInfo.Looter = this.ConvertLootEntityData(result.Looter);
			combatInfo.Defender = this.ConvertLootEntityData(result.Defender);
			combatInfo.IsSuccess = result.IsLootSuccess;
			// ParseExact with a null provider uses the current culture. A null or mismatched
			// EndTime throws, and no handler on this path catches it.
			combatInfo.LootEndTime = DateTime.ParseExact(
				result.EndTime,
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310),
				null
			);
			return combatInfo;
		}

		/// <summary>
		/// Handles the server's end-of-loot notice. It prepends the combat record to the role's
		/// history and trims the history to the configured maximum. It then lets LootStateInfo
		/// apply the outcome and tells the UI.
		/// </summary>
		void HandleOverLootResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_OverLootResult result =
                msg.ProtoData as SyleDor.Msg_LC_OverLootResult;
            if (result == null)
            {
                return;
            }

            
            MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            if (roleInfo == null)
            {
                return;
            }

            MitaTec.LootStateInfo lootState = roleInfo.LootStateInfo;
            MitaTec.LootCombatInfo combatInfo = this.ConvertOverLootResult(result);
            // Index 0 holds the newest record, so the trimming below always drops the oldest ones
            // at the tail.
            lootState.LootHistory.Insert(0, combatInfo);
			
			// Ten is used only when base config entry 1 cannot be found.
			int maxHistoryCount = 10;
			MitaTec.LootBaseConfig config = MitaTec.LootBaseConfigProvider.Instance.GetLootBaseConfig(1);
			if (config != null)
				maxHistoryCount = config.MaxHistoryCount;
			
			int historyCount = lootState.LootHistory.Count;
			// Example: with a maximum of 10 and 11 entries after the insert, RemoveRange(10, 1)
			// drops the single oldest record. A negative configured maximum disables trimming
			// entirely.
			if (historyCount > maxHistoryCount && maxHistoryCount >= 0)
				lootState.LootHistory.RemoveRange(maxHistoryCount, historyCount - maxHistoryCount);

            // DealLootResult runs after the history has already been updated and trimmed, so it
            // sees the new record at index 0.
            lootState.DealLootResult(combatInfo);

            
			// The event carries no arguments, so the UI has to read the updated LootStateInfo
			// itself.
			MitaTec.GfxForLogicThread.PublishGfxEvent(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25224),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), new object[0]		);
		}

		/// <summary>
		/// Maps one history entry. Unlike ConvertOverLootResult, it sets only Looter and leaves
		/// Defender unset. It parses both begin and end times with the same format key.
		/// </summary>
		MitaTec.LootCombatInfo ConvertLootHistoryData(SyleDor.LootHistoryData history)
		{
			MitaTec.LootCombatInfo combatInfo = new MitaTec.LootCombatInfo();
			combatInfo.DomainType = history.DomainType;
			combatInfo.Booty = history.Booty;
			combatInfo.Looter = this.ConvertLootEntityData(history.Looter);
			combatInfo.IsSuccess = history.IsLootSuccess;

			combatInfo.LootBeginTime = DateTime.ParseExact(
				history.BeginTime,
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310),
				null
			);
			combatInfo.LootEndTime = DateTime.ParseExact(
				history.EndTime,
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310),
				null
			);
			return combatInfo;
		}

        /// <summary>
        /// Replaces the role's whole loot history with the server's list and then notifies the UI.
        /// Nothing is changed if the payload type is wrong or no role is selected.
        /// </summary>
        void HandleSyncLootHistory(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_SyncLootHistory syncHistory =
                msg.ProtoData as SyleDor.Msg_LC_SyncLootHistory;
            if (syncHistory == null)
            {
                return;
            }

            
            MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            if (roleInfo == null)
            {
                return;
            }

            MitaTec.LootStateInfo lootState = roleInfo.LootStateInfo;
            
            // Clearing first makes this a full resync, so records added earlier by
            // HandleOverLootResult are discarded.
            lootState.LootHistory.Clear();
            
            foreach(SyleDor.LootHistoryData historyData in syncHistory.History)
            {
                MitaTec.LootCombatInfo combatInfo = this.ConvertLootHistoryData(historyData);
			    // Inserting each entry at index 0 reverses the server order: [A, B, C] becomes [C,
			    // B, A]. No maximum-count trim is applied on this path.
			    lootState.LootHistory.Insert(0, combatInfo);
            }
            
            
            MitaTec.GfxForLogicThread.PublishGfxEvent(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25270),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598), new object[0]		);
        }

        /// <summary>
        /// Applies the server's vitality value after a cost request and forwards the operation
        /// result to the UI.
        /// </summary>
        void HandleLootCostVitality(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_LootCostVitality costResult =
                msg.ProtoData as SyleDor.Msg_LC_LootCostVitality;
            if (costResult == null)
            {
                return;
            }

            
            MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            // With no role selected, the vitality update is skipped, but the UI event below is
            // still published.
            if (roleInfo != null)
            {
                roleInfo.Vitality = costResult.m_Vitality;
            }

            
			// The raw int result is cast to LootOperateResult before publishing, so subscribers
			// receive the enum type.
			MitaTec.GfxForLogicThread.PublishGfxEvent(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25308),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598),
				new object[] {(MitaTec.LootOperateResult)costResult.m_Result}		);
        }

        /// <summary>
        /// Handles the reward reply. Only Succeed_GetAward marks the reward as taken and fills in
        /// the item. Every other result is still forwarded to the UI with zeroed item fields.
        /// </summary>
        void HandleSyncLootAward(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_SyncLootAward syncAward =
                msg.ProtoData as SyleDor.Msg_LC_SyncLootAward;
            if (syncAward == null)
            {
                return;
            }
			
			// These zeros are what the UI receives for any result other than Succeed_GetAward.
			int itemId = 0;
			int itemCount = 0;
			MitaTec.LootOperateResult result = (MitaTec.LootOperateResult)syncAward.Result;
			if (MitaTec.LootOperateResult.Succeed_GetAward == result)
			{
            	//领取掠夺奖励
            	MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
            	// On success with no role selected, the method returns before publishing, so the
            	// UI gets no event at all in that case.
            	if (roleInfo == null)
            	{
                	return;
            	}
				
				MitaTec.LootStateInfo lootState = roleInfo.LootStateInfo;
            	lootState.IsGetAward = true;

				itemId = syncAward.ItemId;
				itemCount = syncAward.ItemNum;
			}

            
            // The arguments are published in the order item id, item count, result, and
            // subscribers must unpack them in that order.
            MitaTec.GfxForLogicThread.PublishGfxEvent(
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25348),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(24598),
            	new object[] {
					itemId,
            		itemCount,
            		result
            	});
        }

        /// <summary>
        /// Delegates straight to WorldSystem with no network traffic of its own.
        /// </summary>
        void ChangeLooterPlayer()
        {
            MitaTec.WorldSystem.Instance.ChangeLooterPlayer();
        }

        void ChangeDefenderPlayer()
        {
            MitaTec.WorldSystem.Instance.ChangeDefenderPlayer();
        }

        /// <summary>
        /// Wires six UI auction events to the request methods below, each under the same group key.
        /// It then registers the three reply handlers. The generic arguments of each Subscribe call
        /// must match the target method's parameter list exactly.
        /// </summary>
        void InitAuction()
        {
			MitaTec.GfxForLogicThread.EventForLogic.Subscribe<
				int, string, bool, int
			>(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25382),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418),
				new MitaTec.MyAction<int, string, bool, int>(this.RequestAuctionQuery)
			);
			MitaTec.GfxForLogicThread.EventForLogic.Subscribe<
				ulong
			>(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25436),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418),
				new MitaTec.MyAction<ulong>(this.RequestAuctionBuy)
			);
			MitaTec.GfxForLogicThread.EventForLogic.Subscribe(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25468),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418),
				new MitaTec.MyAction(this.RequestSelfAuction)
			);
			MitaTec.GfxForLogicThread.EventForLogic.Subscribe<
				ulong, int, int, int
			>(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25528),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418),
				new MitaTec.MyAction<ulong, int, int, int>(this.RequestAuctionSell)
			);
			MitaTec.GfxForLogicThread.EventForLogic.Subscribe<
				ulong
			>(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25582),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418),
				new MitaTec.MyAction<ulong>(this.RequestAuctionUnshelve)
			);
			MitaTec.GfxForLogicThread.EventForLogic.Subscribe<
				ulong
			>(
				vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25640),
            	vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418),
				new MitaTec.MyAction<ulong>(this.RequestAuctionReceive)
			);

            this.RegisterAuctionMessageHandlers();
        }

        /// <summary>
        /// Maps each auction reply ID to the protobuf type expected in ProtoData and to its
        /// handler. The handlers rely on this type to make their "as" casts succeed.
        /// </summary>
        void RegisterAuctionMessageHandlers()
        {
            
            this.RegisterMsgHandler(MitaTec.JsonMessageID.AuctionQuery,
                typeof(SyleDor.Msg_LC_AuctionAuction),
                new Messaging.MessageHandler(this.HandleAuctionQueryResult));

            
            this.RegisterMsgHandler(MitaTec.JsonMessageID.AuctionSelfAuction,
                typeof(SyleDor.Msg_LC_AuctionSelfAuction),
                new Messaging.MessageHandler(this.HandleSelfAuctionResult));

            
            this.RegisterMsgHandler(MitaTec.JsonMessageID.AuctionOpResult,
                typeof(SyleDor.Msg_LC_AuctionOpResult),
                new Messaging.MessageHandler(this.HandleAuctionOpResult));
        }

        /// <summary>
        /// Sends a request to receive the auction identified by auctionGuid. Like the other auction
        /// requests, it silently does nothing when no role is selected.
        /// </summary>
        void RequestAuctionReceive(ulong auctionGuid)
        {
            try
            {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    LobbyMessaging.LobbyJsonMessage req =
                        new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.AuctionReceive
                        );

                    JsonDataExtensions.JsonDataExtensions2.SetULong(
                        req.Json,
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                        this.m_Guid
                    );
                    

                    SyleDor.Msg_CL_AuctionReceive MsgContent = new SyleDor.Msg_CL_AuctionReceive();
                    MsgContent.AuctionGuid = auctionGuid;

                    req.ProtoData = MsgContent;

                    this.SendNodeMessage(req);

                }
            }
            catch (Exception e)
            {
                // Any exception while building or sending is logged with message and stack trace
                // and not rethrown, so a UI event that triggers this request never sees the
                // failure.
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }

        void RequestAuctionUnshelve(ulong auctionGuid)
        {
            try
            {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    LobbyMessaging.LobbyJsonMessage req =
                        new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.AuctionUnshelve
                        );

                    JsonDataExtensions.JsonDataExtensions2.SetULong(
                        req.Json,
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                        this.m_Guid
                    );
                    

                    SyleDor.Msg_CL_AuctionUnshelve MsgContent = new SyleDor.Msg_CL_AuctionUnshelve();
                    MsgContent.AuctionGuid = auctionGuid;

                    req.ProtoData = MsgContent;

                    this.SendNodeMessage(req);
                }
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Sends a listing request. The four values are copied into the payload unchanged; any
        /// checks on count, type or price are left to the server.
        /// </summary>
        void RequestAuctionSell(ulong itemGuid, int itemNum, int itemType, int price)
        {
            try
            {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    LobbyMessaging.LobbyJsonMessage req =
                        new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.AuctionSell);

                    JsonDataExtensions.JsonDataExtensions2.SetULong(
                        req.Json,
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                        this.m_Guid
                    );
                    

                    SyleDor.Msg_CL_AuctionSell MsgContent = new SyleDor.Msg_CL_AuctionSell();
                    MsgContent.ItemGuid = itemGuid;
                    MsgContent.ItemNum = itemNum;
                    MsgContent.ItemType = itemType;
                    MsgContent.Price = price;

                    req.ProtoData = MsgContent;

                    this.SendNodeMessage(req);

                }
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Requests the player's own auction listings. The payload is an empty
        /// Msg_CL_AuctionSelfAuction, so only the message ID and the JSON guid carry information.
        /// </summary>
        void RequestSelfAuction()
        {
            try
            {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    LobbyMessaging.LobbyJsonMessage req =
                        new LobbyMessaging.LobbyJsonMessage(
                            MitaTec.JsonMessageID.AuctionSelfAuction);

                    JsonDataExtensions.JsonDataExtensions2.SetULong(
                        req.Json,
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                        this.m_Guid
                    );
                    

                    SyleDor.Msg_CL_AuctionSelfAuction MsgContent =
                        new SyleDor.Msg_CL_AuctionSelfAuction();
                    req.ProtoData = MsgContent;

                    this.SendNodeMessage(req);
                }
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }

        void RequestAuctionBuy(ulong auctionGuid)
        {
            try
            {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    LobbyMessaging.LobbyJsonMessage req =
                        new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.AuctionBuy);

                    JsonDataExtensions.JsonDataExtensions2.SetULong(
                        req.Json,
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                        this.m_Guid
                    );
                    

                    SyleDor.Msg_CL_AuctionBuy MsgContent = new SyleDor.Msg_CL_AuctionBuy();
                    MsgContent.AuctionGuid = auctionGuid;

                    req.ProtoData = MsgContent;

                    this.SendNodeMessage(req);
                }
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Sends a paged market search. The filter fields are forwarded unchanged, and the reply
        /// arrives through HandleAuctionQueryResult.
        /// </summary>
        void RequestAuctionQuery(int category1, string itemName, bool ascPrice, int pageNo)
        {
            try
            {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo != null)
                {
                    LobbyMessaging.LobbyJsonMessage req =
                        new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.AuctionQuery);

                    JsonDataExtensions.JsonDataExtensions2.SetULong(
                        req.Json,
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                        this.m_Guid
                    );
                    

                    SyleDor.Msg_CL_AuctionQuery MsgContent = new SyleDor.Msg_CL_AuctionQuery();
                    MsgContent.AscPrice = ascPrice;
                    MsgContent.Category1 = category1;
                    MsgContent.ItemName = itemName;
                    MsgContent.PageNo = pageNo;

                    req.ProtoData = MsgContent;

                    this.SendNodeMessage(req);
                }
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Converts a page of search results into AuctionInfo objects. It publishes them together
        /// with the page number and a last-page flag.
        /// </summary>
        void HandleAuctionQueryResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_AuctionAuction auctionResult =
                msg.ProtoData as SyleDor.Msg_LC_AuctionAuction;
            if (auctionResult != null)
            {
                // A null list produces no UI event at all, while an empty list still publishes an
                // empty page.
                if (auctionResult.auctionInfo == null)
                {
                    return;
                }

                List<MitaTec.AuctionInfo> auctions = new List<MitaTec.AuctionInfo>();
                for (int i = 0; i < auctionResult.auctionInfo.Count; i++)
                {
                    MitaTec.AuctionInfo auction = new MitaTec.AuctionInfo();
                    auction.AuctionGuid = auctionResult.auctionInfo[i].auctionGuid;
                    auction.UserNickName = auctionResult.auctionInfo[i].userNickname;
                    auction.ItemStatus = auctionResult.auctionInfo[i].itemStatus;
                    auction.StatusLeftTime = auctionResult.auctionInfo[i].statusLeftTime;
                    auction.ItemType = auctionResult.auctionInfo[i].itemType;
                    auction.ItemNum = auctionResult.auctionInfo[i].itemNum;
                    auction.Price = auctionResult.auctionInfo[i].price;

                    // A listing without itemInfo keeps ItemInfo null, so consumers must handle
                    // listings with no item detail.
                    MitaTec.ItemDataInfo itemInfo = null;
                    if (auctionResult.auctionInfo[i].itemInfo != null)
                    {
                        itemInfo = new MitaTec.ItemDataInfo(0);
                        itemInfo.ItemGuid = auctionResult.auctionInfo[i].itemInfo.Guid;
                        itemInfo.ItemId = auctionResult.auctionInfo[i].itemInfo.ItemId;
                        itemInfo.Level = auctionResult.auctionInfo[i].itemInfo.Level;
                        itemInfo.ItemNum = auctionResult.auctionInfo[i].itemInfo.Num;
                        itemInfo.RandomProperty = auctionResult.auctionInfo[i].itemInfo.AppendProperty;
                        itemInfo.EnhanceStarLevel = auctionResult.auctionInfo[i].itemInfo.EnhanceStarLevel;
                        itemInfo.StrengthLevel = auctionResult.auctionInfo[i].itemInfo.StrengthLevel;
                        itemInfo.IsCanTrade = auctionResult.auctionInfo[i].itemInfo.IsCanTrade;
                        // A malformed CreateTime throws out of the handler here. That aborts the
                        // whole page, and no event is published.
                        itemInfo.CreateTime = DateTime.ParseExact(auctionResult.auctionInfo[i].itemInfo.CreateTime,
                            vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                    }

                    auction.ItemInfo = itemInfo;

                    auctions.Add(auction);
                }

                // The arguments are published as list, page number, last-page flag, under the same
                // group key the auction UI events were subscribed with.
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25696),
                    vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418), auctions, auctionResult.PageNo
                    , auctionResult.IsLastPage);
            }
        }

        /// <summary>
        /// Performs the same per-listing mapping as HandleAuctionQueryResult. The event differs in
        /// carrying IsAuctionOpen instead of paging data.
        /// </summary>
        void HandleSelfAuctionResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_AuctionSelfAuction selfAuction =
                msg.ProtoData as SyleDor.Msg_LC_AuctionSelfAuction;
            if (selfAuction != null)
            {
                if (selfAuction.auctionInfo == null)
                {
                    return;
                }

                List<MitaTec.AuctionInfo> auctions = new List<MitaTec.AuctionInfo>();
                for (int i = 0; i < selfAuction.auctionInfo.Count; i++)
                {
                    MitaTec.AuctionInfo auction = new MitaTec.AuctionInfo();
                    auction.AuctionGuid = selfAuction.auctionInfo[i].auctionGuid;
                    auction.UserNickName = selfAuction.auctionInfo[i].userNickname;
                    auction.ItemStatus = selfAuction.auctionInfo[i].itemStatus;
                    auction.StatusLeftTime = selfAuction.auctionInfo[i].statusLeftTime;
                    auction.ItemType = selfAuction.auctionInfo[i].itemType;
                    auction.ItemNum = selfAuction.auctionInfo[i].itemNum;
                    auction.Price = selfAuction.auctionInfo[i].price;

                    MitaTec.ItemDataInfo itemInfo = null;
                    if (selfAuction.auctionInfo[i].itemInfo != null)
                    {
                        itemInfo = new MitaTec.ItemDataInfo(0);
                        itemInfo.ItemGuid = selfAuction.auctionInfo[i].itemInfo.Guid;
                        itemInfo.ItemId = selfAuction.auctionInfo[i].itemInfo.ItemId;
                        itemInfo.Level = selfAuction.auctionInfo[i].itemInfo.Level;
                        itemInfo.ItemNum = selfAuction.auctionInfo[i].itemInfo.Num;
                        itemInfo.RandomProperty = selfAuction.auctionInfo[i].itemInfo.AppendProperty;
                        itemInfo.EnhanceStarLevel = selfAuction.auctionInfo[i].itemInfo.EnhanceStarLevel;
                        itemInfo.StrengthLevel = selfAuction.auctionInfo[i].itemInfo.StrengthLevel;
                        itemInfo.IsCanTrade = selfAuction.auctionInfo[i].itemInfo.IsCanTrade;
                        itemInfo.CreateTime = DateTime.ParseExact(
                            selfAuction.auctionInfo[i].itemInfo.CreateTime,
                            vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3310), null);
                    }

                    auction.ItemInfo = itemInfo;

                    auctions.Add(auction);
                }

                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25746),
                    vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418), auctions, selfAuction.IsAuctionOpen);
            }
        }

        /// <summary>
        /// Adjusts the local role's currency and items to match an auction operation's result. It
        /// then publishes the raw result for the UI.
        /// </summary>
        void HandleAuctionOpResult(LobbyMessaging.LobbyJsonMessage msg)
        {
            SyleDor.Msg_LC_AuctionOpResult opResult =
                msg.ProtoData as SyleDor.Msg_LC_AuctionOpResult;
            if (opResult != null)
            {
                // roleInfo may be null. In that case each case skips its update, but the event at
                // the end is still published.
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;

                // Only these four results change local state. Any other result value goes straight
                // to the publish step.
                switch (opResult.result)
                {
                    //购买成功
                    case (int) MitaTec.AuctionOpResult.Success_BuySucceed:
                    {
                        if (roleInfo != null)
                        {
                            // Example: with GoldCash 500 and Price 120, the buyer is left with
                            // 380.
                            roleInfo.GoldCash -= opResult.Price;
                        }
                    }
                        break;

                    //取消拍卖
                    case (int) MitaTec.AuctionOpResult.Success_Cancel:
                    {
                        if (roleInfo != null)
                        {
                            roleInfo.GoldCash += opResult.Price;
                        }
                    }
                        break;

                    //寄售成功
                    case (int) MitaTec.AuctionOpResult.Success_PutAway:
                    {
                        if (roleInfo != null)
                        {
                            roleInfo.Money -= opResult.Cost;
                            if (opResult.ItemGuid > 0)
                            {
                                // The item is removed from the role's inventory only when the
                                // reply names a positive ItemGuid, using the count from the reply.
                                roleInfo.DepartItemData(opResult.ItemGuid, opResult.ItemNum);
                            }
                        }
                    }
                        break;

                    //取消成功
                    case (int) MitaTec.AuctionOpResult.Success_UnShelve:
                    {
                        if (roleInfo != null)
                        {
                            roleInfo.Money -= opResult.Cost;
                        }
                    }
                        break;
                }

                // The result is published as the raw int, not as an AuctionOpResult, together with
                // item guid, count, type and info.
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25800),
                    vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25418), opResult.result, opResult.ItemGuid,
                    opResult.ItemNum,
                    opResult.ItemType,
                    opResult.itemInfo);
            }
        }

        /// <summary>
        /// Wires four UI title events to the title methods under one group key and registers the
        /// title sync handler. It must run before title replies can be processed.
        /// </summary>
        void InitTitle()
        {
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25854),
                vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MitaTec.MyAction<int>(this.RequestActiveTitle));

            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25888),
                vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MitaTec.MyAction(this.RequestDeactiveTitle));

            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25926),
                vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MitaTec.MyAction<int>(this.EraseTitleHint));

            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25968),
                vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MitaTec.MyAction(this.RequestTitle));

            this.RegisterTitleMessageHandlers();
        }

        /// <summary>
        /// Only SyncTitleOperate is registered here. Its payload must be a Msg_LC_SyncTitleOperate
        /// for OnSyncTitleOperate to receive it.
        /// </summary>
        void RegisterTitleMessageHandlers()
        {
            this.RegisterMsgHandler(MitaTec.JsonMessageID.SyncTitleOperate,
                typeof(SyleDor.Msg_LC_SyncTitleOperate),
                new Messaging.MessageHandler(this.OnSyncTitleOperate));
        }

        /// <summary>
        /// Asks the server for title data. Unlike the other requests, it sends even when no role is
        /// selected.
        /// </summary>
        void RequestTitle()
        {
            try
            {
                var req = new LobbyMessaging.LobbyJsonMessage(
                    MitaTec.JsonMessageID.RequestTitle);
                
                JsonDataExtensions.JsonDataExtensions2.SetULong(
                    req.Json,
                    vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                    this.m_Guid
                );
                

                this.SendNodeMessage(req);
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Clears the "new" hint of one title locally and tells the UI, and only then informs the
        /// server.
        /// </summary>
        void EraseTitleHint(int titleId)
        {
            try
            {
                MitaTec.RoleInfo roleInfo = MitaTec.LobbyClient.Instance.CurrentRole;
                if (roleInfo == null)
                {
                    return;
                }

                // If the role has no title state or title list yet, the call is ignored.
                if (roleInfo.TitleStateInfo == null ||
                    roleInfo.TitleStateInfo.TitleList == null)
                    return;
                
                MitaTec.TitleData titleData = null;
                // An id not found in TitleList sends nothing and publishes nothing.
                if (roleInfo.TitleStateInfo.TitleList.TryGetValue(titleId, out titleData))
                {
                    titleData.IsShowHint = false;

                    // The local flag and UI event come before the server request, so the hint
                    // disappears even if sending later fails and is only logged.
                    MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(25926),
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(26004), titleId);

                    LobbyMessaging.LobbyJsonMessage req =
                        new LobbyMessaging.LobbyJsonMessage(
                            MitaTec.JsonMessageID.EraseTitleHint);
                    
                    JsonDataExtensions.JsonDataExtensions2.SetULong(
                        req.Json,
                        vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776),
                        this.m_Guid
                    );
                    

                    SyleDor.Msg_CL_EraseTitleHint MsgContent = new SyleDor.Msg_CL_EraseTitleHint();
                    MsgContent.m_TitleId = titleId;
                    req.ProtoData = MsgContent;

                    this.SendNodeMessage(req);
                }
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792),
                    e.Message, e.StackTrace);
            }
        }
    }
}
