/*
 * Connects the lobby's gift and reward features to the server. Logic-thread events are turned into
 * outgoing requests, and the server's replies are applied to the current role and republished as
 * graphics events. Each request builds a LobbyJsonMessage for one message ID, writes a guid into
 * its JSON, may attach a typed payload as ProtoData, and hands it to SendNodeMessage. Most
 * handlers cast ProtoData to the reply type, update LobbyClient.Instance.CurrentRole, and publish
 * an event for the UI. RegisterGiftRewardEvents sets up both directions, because it ends by
 * registering the reply handlers.
 */
using System;
using System.Collections.Generic;

namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
    {
		private bool m_Flag1;
		private bool m_Flag2;
		private bool m_Flag3;
		private bool m_Flag4;
		private long m_LongValue1;
		private long m_LongValue2;
		private long m_LongValue3;
		private long m_LongValue4;
		private long m_LongValue5;
		private int m_IntValue1;
		private global::MitaTec.Network.LoginMode m_LoginMode;
		private string m_Text1;
		private int m_IntValue2;
		private int m_IntValue3;
		private int m_IntValue4;
		private string m_Text2;
		private string m_Text3;
		private string m_Text4;
		/// <summary>
		/// Guid written into the JSON of every request in this file except RequestExchangeGift.
		/// RequestSignInAndGetReward also copies it into its payload.
		/// </summary>
		private ulong m_Guid;
		private string m_Text5;
		private string m_Text6;
		private string m_Text7;
		private int m_IntValue5;
		private string m_Text8;
		private string m_Text9;
		private WebSocket4Net.WebSocket m_WebSocket;
		private global::MitaTec.IActionQueue m_ActionQueue;
		private static LobbyNetworkSystem s_Instance;
		/// <summary>
		/// Subscribes each request method to a logic-thread event, all under the same looked-up
		/// group name. The generic arguments match each method's parameters: a string gift code, an
		/// int index or item id, or two ints for chest type and difficulty.
		/// </summary>
		private void RegisterGiftRewardEvents()
		{
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3346), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction(this.RequestSignInAndGetReward));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3398), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction<string>(this.RequestExchangeGift));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3434), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction(this.RequestWeeklyLoginReward));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3490), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction<int>(this.RequestGetOnlineTimeReward));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3530), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction(this.RequestGetMorrowReward));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3574), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction(this.RequestGetLoginLottery));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3618), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction(this.RequestSyncTime));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3662), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction<int>(this.RequestBuyPromotionItem));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3708), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction(this.RequestGetAFKExp));
			global::MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3740), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new global::MitaTec.MyAction<int, int>(this.RequestGetAFKMpveChest));
			// Handler registration runs here, so one call to RegisterGiftRewardEvents wires up
			// both the outgoing requests and the handling of their replies.
			this.RegisterGiftRewardMsgHandlers();
		}
		/// <summary>
		/// Maps each reply message ID to its handler. Most entries also name the payload type that
		/// the message is decoded into, and the matching handler casts ProtoData back to that same
		/// type.
		/// </summary>
		private void RegisterGiftRewardMsgHandlers()
		{
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.SignInAndGetRewardResult, typeof(global::SyleDor.Msg_LC_SignInAndGetRewardResult), new Messaging.MessageHandler(this.HandleSignInAndGetRewardResult));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.SyncSignInCount, typeof(global::SyleDor.Msg_LC_SyncSignInCount), new Messaging.MessageHandler(this.HandleSyncSignInCount));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.ExchangeGiftResult, typeof(global::SyleDor.Msg_LC_ExchangeGiftResult), new Messaging.MessageHandler(this.HandleExchangeGiftResult));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.WeeklyLoginRewardResult, typeof(global::SyleDor.Msg_LC_WeeklyLoginRewardResult), new Messaging.MessageHandler(this.HandleWeeklyLoginRewardResult));
			// No payload type is given here or for ResetOnlineTimeRewardData and
			// NotifyMorrowReward. Their handlers never read ProtoData: this one checks msg.Json,
			// and the other two use only the current role.
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.ResetWeeklyLoginRewardData, new Messaging.MessageHandler(this.HandleResetWeeklyLoginRewardData));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.ResetOnlineTimeRewardData, new Messaging.MessageHandler(this.HandleResetOnlineTimeRewardData));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.GetOnlineTimeRewardResult, typeof(global::SyleDor.Msg_LC_GetOnlineTimeRewardResult), new Messaging.MessageHandler(this.HandleGetOnlineTimeRewardResult));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.MorrowRewardActive, typeof(global::SyleDor.Msg_LC_MorrowRewardActive), new Messaging.MessageHandler(this.HandleMorrowRewardActive));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.GetMorrowRewardResult, typeof(global::SyleDor.Msg_LC_GetMorrowRewardResult), new Messaging.MessageHandler(this.HandleGetMorrowRewardResult));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.NotifyMorrowReward, new Messaging.MessageHandler(this.HandleNotifyMorrowReward));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.SyncRecentLoginState, typeof(global::SyleDor.Msg_LC_SyncRecentLoginState), new Messaging.MessageHandler(this.I2mRo8JwII));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.GetLoginLotteryResult, typeof(global::SyleDor.Msg_LC_GetLoginLotteryResult), new Messaging.MessageHandler(this.DaHRZyJr6K));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.RequestSyncTimeResult, typeof(global::SyleDor.Msg_LC_RequestSyncTimeResult), new Messaging.MessageHandler(this.yjNR8yX8K3));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.RequestBuyPromotionItemResult, typeof(global::SyleDor.Msg_LC_BuyPromotionItemResult), new Messaging.MessageHandler(this.iRORVnP9Xb));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.PromotionShopChanged, typeof(global::SyleDor.Msg_LC_PromotionShopChanged), new Messaging.MessageHandler(this.jSpRTwE0tD));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.SyncBuyedPromotionItemCount, typeof(global::SyleDor.Msg_LC_SyncBuyedPromotionItemCount), new Messaging.MessageHandler(this.CABR77lgeB));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.AFKRewardExp, typeof(global::SyleDor.Msg_LC_AFKRewardExp), new Messaging.MessageHandler(this.SL9RlhJuKc));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.AFKRewardChest, typeof(global::SyleDor.Msg_LC_AFKMpveChest), new Messaging.MessageHandler(this.rovRvcqDYn));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.GetAFKMpveChestResult, typeof(global::SyleDor.Msg_LC_GetAFKMpveChestResult), new Messaging.MessageHandler(this.L8BRD5v7QM));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.GetAFKEXpResult, typeof(global::SyleDor.Msg_LC_GetAFKExpResult), new Messaging.MessageHandler(this.v0XR33tQiC));
			this.RegisterMsgHandler(global::MitaTec.JsonMessageID.SyncEveryDayFirstPaymentInfo, typeof(global::SyleDor.Msg_LC_TodayFirstPaymentInfoMsg), new Messaging.MessageHandler(this.uh9ROVYI9T));
		}
		/// <summary>
		/// Sends the guid twice, once in the JSON under the shared key and once as m_Guid in the
		/// typed payload. The reply is processed by HandleSignInAndGetRewardResult.
		/// </summary>
		private void RequestSignInAndGetReward()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.SignInAndGetReward);
				// Every request in this file writes its guid under this same looked-up key.
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				global::SyleDor.Msg_CL_SignInAndGetReward msg_CL_SignInAndGetReward = new global::SyleDor.Msg_CL_SignInAndGetReward();
				msg_CL_SignInAndGetReward.m_Guid = this.m_Guid;
				msg.ProtoData = msg_CL_SignInAndGetReward;
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				// Every request uses the same log format and passes the exception message and
				// stack trace as its arguments. Failures are logged and never rethrown to the
				// event that triggered the request.
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// Sends only the guid, with no typed payload. Its reply marks today's weekly reward in
		/// HandleWeeklyLoginRewardResult.
		/// </summary>
		private void RequestWeeklyLoginReward()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.WeeklyLoginReward);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// The index goes into the payload as m_Index. The reply echoes m_Index back, and
		/// HandleGetOnlineTimeRewardResult records that echoed index in
		/// OnLineDurationRewardedIndex.
		/// </summary>
		private void RequestGetOnlineTimeReward(int index)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.GetOnlineTimeReward);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				global::SyleDor.Msg_CL_GetOnlineTimeReward msg_CL_GetOnlineTimeReward = new global::SyleDor.Msg_CL_GetOnlineTimeReward();
				msg_CL_GetOnlineTimeReward.m_Index = index;
				msg.ProtoData = msg_CL_GetOnlineTimeReward;
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// Sends only the guid. HandleGetMorrowRewardResult clears the morrow flags when the
		/// reply's result code is 0.
		/// </summary>
		private void RequestGetMorrowReward()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.GetMorrowReward);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// Sends only the guid. Its reply is routed to the handler registered for
		/// GetLoginLotteryResult.
		/// </summary>
		private void RequestGetLoginLottery()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.GetLoginLottery);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// Sends only the guid, with no payload. Its reply is routed to the handler registered for
		/// RequestSyncTimeResult.
		/// </summary>
		private void RequestSyncTime()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.RequestSyncTime);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// The item id is passed unchanged as m_ItemId, and the reply goes to the handler
		/// registered for RequestBuyPromotionItemResult.
		/// </summary>
		private void RequestBuyPromotionItem(int itemId)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.RequestBuyPromotionItem);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				global::SyleDor.Msg_CL_BuyPromotionItem msg_CL_BuyPromotionItem = new global::SyleDor.Msg_CL_BuyPromotionItem();
				msg_CL_BuyPromotionItem.m_ItemId = itemId;
				msg.ProtoData = msg_CL_BuyPromotionItem;
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// Sends only the guid, and the reply goes to the handler registered for GetAFKEXpResult.
		/// </summary>
		private void RequestGetAFKExp()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.GetAFKExp);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// Both arguments are copied into the payload, type as m_Type and diff as m_diff, in the
		/// order the subscribed event supplies them.
		/// </summary>
		private void RequestGetAFKMpveChest(int type, int diff)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.GetAFKMpveChest);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), this.m_Guid);
				global::SyleDor.Msg_CL_GetAFKMpveChest msg_CL_GetAFKMpveChest = new global::SyleDor.Msg_CL_GetAFKMpveChest();
				msg_CL_GetAFKMpveChest.m_Type = type;
				msg_CL_GetAFKMpveChest.m_diff = diff;
				msg.ProtoData = msg_CL_GetAFKMpveChest;
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// This is the only request here that takes its header guid from Instance.Guid
		/// instead of m_Guid.
		/// </summary>
		private void RequestExchangeGift(string giftCode)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(global::MitaTec.JsonMessageID.ExchangeGift);
				global::JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3776), Instance.Guid);
				global::SyleDor.Msg_CL_ExchangeGift msg_CL_ExchangeGift = new global::SyleDor.Msg_CL_ExchangeGift();
				// The gift code is placed in the payload unchanged. The result, gift name and item
				// list come back in HandleExchangeGiftResult.
				msg_CL_ExchangeGift.m_GiftCode = giftCode;
				msg.ProtoData = msg_CL_ExchangeGift;
				this.SendNodeMessage(msg);
			}
			catch (System.Exception exception)
			{
				global::MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3792), new object[]
				{
					exception.Message,
					exception.StackTrace
				});
			}
		}
		/// <summary>
		/// A reply of another type is dropped with no event. When the result code is 0 and a role
		/// exists, one sign-in moves from the remaining count to the monthly count. For example,
		/// RestSignInCount 2 and SignInCountCurMonth 10 become 1 and 11. The result code is
		/// published on success and on failure alike.
		/// </summary>
		private void HandleSignInAndGetRewardResult(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::SyleDor.Msg_LC_SignInAndGetRewardResult msg_LC_SignInAndGetRewardResult = msg.ProtoData as global::SyleDor.Msg_LC_SignInAndGetRewardResult;
			if (msg_LC_SignInAndGetRewardResult != null)
			{
				if (msg_LC_SignInAndGetRewardResult.m_ResultCode == 0)
				{
					global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
					if (currentRole != null)
					{
						// These local changes are an immediate estimate. HandleSyncSignInCount
						// later replaces both counters with server values.
						currentRole.RestSignInCount--;
						currentRole.SignInCountCurMonth++;
					}
				}
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3830), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					msg_LC_SignInAndGetRewardResult.m_ResultCode
				});
			}
		}
		/// <summary>
		/// Overwrites both counters with the server's values rather than adjusting them. The
		/// refresh event is published only when a role exists, so nothing is announced before a
		/// role is loaded.
		/// </summary>
		private void HandleSyncSignInCount(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::SyleDor.Msg_LC_SyncSignInCount msg_LC_SyncSignInCount = msg.ProtoData as global::SyleDor.Msg_LC_SyncSignInCount;
			if (msg_LC_SyncSignInCount != null)
			{
				global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null)
				{
					currentRole.RestSignInCount = msg_LC_SyncSignInCount.m_RestSignInCountCurDay;
					currentRole.SignInCountCurMonth = msg_LC_SyncSignInCount.m_SignInCountCurMonth;
					global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3874), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[0]);
				}
			}
		}
		/// <summary>
		/// On result code 0, marks the login reward as claimed and records today's index from
		/// WeeklyLoginConfigProvider. The result code is then published whether or not the role
		/// exists.
		/// </summary>
		private void HandleWeeklyLoginRewardResult(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::SyleDor.Msg_LC_WeeklyLoginRewardResult msg_LC_WeeklyLoginRewardResult = msg.ProtoData as global::SyleDor.Msg_LC_WeeklyLoginRewardResult;
			if (msg_LC_WeeklyLoginRewardResult != null)
			{
				if (msg_LC_WeeklyLoginRewardResult.m_ResultCode == 0)
				{
					global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
					if (currentRole != null)
					{
						currentRole.IsGetLoginReward = true;
						int todayIndex = global::MitaTec.WeeklyLoginConfigProvider.Instance.GetTodayIndex();
						// The Contains check keeps WeeklyLoginRewardRecord free of duplicates when
						// a success reply for the same day arrives more than once.
						if (!currentRole.WeeklyLoginRewardRecord.Contains(todayIndex))
						{
							currentRole.WeeklyLoginRewardRecord.Add(todayIndex);
						}
					}
				}
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3914), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					msg_LC_WeeklyLoginRewardResult.m_ResultCode
				});
			}
			else
			{
				// When ProtoData is missing or of another type, the same event is still published
				// with the fixed code 8. This way the UI waiting on the result always receives an
				// answer.
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3914), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					8
				});
			}
		}
		/// <summary>
		/// Only clears IsGetLoginReward, so a new claim becomes possible. WeeklyLoginRewardRecord
		/// is not touched, and nothing happens when the message carries no JSON.
		/// </summary>
		private void HandleResetWeeklyLoginRewardData(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::LitJson.JsonData jsonData = msg.Json;
			if (jsonData != null)
			{
				global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
				if (currentRole != null)
				{
					currentRole.IsGetLoginReward = false;
				}
			}
		}
		/// <summary>
		/// On result code 0, each index is recorded only once. The first success for an index also
		/// adopts the server's m_OnlineTime as DailyOnLineDuration and restarts
		/// OnlineDurationStartTime at local now, so further local time is counted from the reply. A
		/// repeated index changes nothing.
		/// </summary>
		private void HandleGetOnlineTimeRewardResult(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::SyleDor.Msg_LC_GetOnlineTimeRewardResult msg_LC_GetOnlineTimeRewardResult = msg.ProtoData as global::SyleDor.Msg_LC_GetOnlineTimeRewardResult;
			global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
			if (msg_LC_GetOnlineTimeRewardResult != null)
			{
				if (msg_LC_GetOnlineTimeRewardResult.m_ResultCode == 0)
				{
					if (!currentRole.OnLineDurationRewardedIndex.Contains(msg_LC_GetOnlineTimeRewardResult.m_Index))
					{
						currentRole.OnLineDurationRewardedIndex.Add(msg_LC_GetOnlineTimeRewardResult.m_Index);
						currentRole.DailyOnLineDuration = msg_LC_GetOnlineTimeRewardResult.m_OnlineTime;
						currentRole.OnlineDurationStartTime = System.DateTime.Now;
					}
				}
				// Uses the same looked-up name that subscribes RequestGetOnlineTimeReward, but
				// publishes it as a graphics event under the reply group. The arguments are the
				// result code, the local day of week as an int (Sunday 0 through Saturday 6), and
				// the echoed index.
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3490), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
				{
					msg_LC_GetOnlineTimeRewardResult.m_ResultCode,
					(int)System.DateTime.Now.DayOfWeek,
					msg_LC_GetOnlineTimeRewardResult.m_Index
				});
				// A second, argument-less event follows every decoded reply. It is the same event
				// HandleResetOnlineTimeRewardData publishes, so one listener can refresh the
				// online-time view after either message.
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3958), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[0]);
			}
		}
		/// <summary>
		/// Needs both a role and a decoded payload. It activates the morrow reward, asks for its
		/// UI, and stores the server's m_RemainTime as LeftSecond with TimerStartTime set to local
		/// now. This pairs the server's countdown with a local clock reading. The morrow events use
		/// a different group name from the other rewards.
		/// </summary>
		private void HandleMorrowRewardActive(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::SyleDor.Msg_LC_MorrowRewardActive msg_LC_MorrowRewardActive = msg.ProtoData as global::SyleDor.Msg_LC_MorrowRewardActive;
			global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
			if (currentRole != null && msg_LC_MorrowRewardActive != null)
			{
				currentRole.MorrowRewardInfo.ActiveRewardId = msg_LC_MorrowRewardActive.m_ActiveIndex;
				currentRole.MorrowRewardInfo.IsActive = true;
				currentRole.MorrowRewardInfo.NeedShowUI = true;
				currentRole.MorrowRewardInfo.LeftSecond = msg_LC_MorrowRewardActive.m_RemainTime;
				currentRole.MorrowRewardInfo.TimerStartTime = System.DateTime.Now;
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3994), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4042), new object[0]);
			}
		}
		/// <summary>
		/// Reads nothing from the message. It only flags that the morrow reward can now be
		/// collected and notifies the UI, and does nothing when there is no role.
		/// </summary>
		private void HandleNotifyMorrowReward(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
			if (currentRole != null)
			{
				currentRole.MorrowRewardInfo.CanGetReward = true;
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4058), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4042), new object[0]);
			}
		}
		/// <summary>
		/// On result code 0, clears both CanGetReward and IsActive so the morrow reward cannot be
		/// claimed again. The result is published for any code, but only when both the role and the
		/// payload are present.
		/// </summary>
		private void HandleGetMorrowRewardResult(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::SyleDor.Msg_LC_GetMorrowRewardResult msg_LC_GetMorrowRewardResult = msg.ProtoData as global::SyleDor.Msg_LC_GetMorrowRewardResult;
			global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
			if (currentRole != null && msg_LC_GetMorrowRewardResult != null)
			{
				if (msg_LC_GetMorrowRewardResult.m_ResultCode == 0)
				{
					currentRole.MorrowRewardInfo.CanGetReward = false;
					currentRole.MorrowRewardInfo.IsActive = false;
				}
				global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4108), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4042), new object[]
				{
					msg_LC_GetMorrowRewardResult.m_ResultCode
				});
			}
		}
		/// <summary>
		/// Daily reset: zeroes the accumulated duration, forgets every rewarded index, and restarts
		/// the local start time. Unlike most handlers here, it publishes its refresh event even
		/// when no role is loaded.
		/// </summary>
		private void HandleResetOnlineTimeRewardData(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::MitaTec.RoleInfo currentRole = global::MitaTec.LobbyClient.Instance.CurrentRole;
			if (currentRole != null)
			{
				currentRole.DailyOnLineDuration = 0;
				currentRole.OnLineDurationRewardedIndex.Clear();
				currentRole.OnlineDurationStartTime = System.DateTime.Now;
			}
			global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3958), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[0]);
		}
		/// <summary>
		/// Casts the numeric m_Result to GeneralOperationResult and flattens the gift items into
		/// two parallel lists. The item id at position i pairs with the count at the same position.
		/// Null items are skipped in both lists together, so the lists always have equal length:
		/// items A(5,1), null, B(7,3) give ids [5,7] and numbers [1,3].
		/// </summary>
		private void HandleExchangeGiftResult(LobbyMessaging.LobbyJsonMessage msg)
		{
			global::SyleDor.Msg_LC_ExchangeGiftResult msg_LC_ExchangeGiftResult = msg.ProtoData as global::SyleDor.Msg_LC_ExchangeGiftResult;
			if (msg_LC_ExchangeGiftResult == null)
			{
				return;
			}
			global::MitaTec.GeneralOperationResult result = (global::MitaTec.GeneralOperationResult)(msg_LC_ExchangeGiftResult.m_Result);
			string giftName = msg_LC_ExchangeGiftResult.m_GiftName;
			string giftDesc = msg_LC_ExchangeGiftResult.m_GiftDesc;
			System.Collections.Generic.List<int> itemIds = new System.Collections.Generic.List<int>();
			System.Collections.Generic.List<int> itemNumbers = new System.Collections.Generic.List<int>();
			System.Collections.Generic.List<global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo> giftItems = msg_LC_ExchangeGiftResult.m_GiftItems;
			foreach (global::SyleDor.Msg_LC_ExchangeGiftResult.GiftItemInfo giftItem in giftItems)
			{
				if (giftItem != null)
				{
					itemIds.Add(giftItem.m_ItemId);
					itemNumbers.Add(giftItem.m_ItemNumber);
				}
			}
			// Arguments are published in a fixed order: result, gift name, description, item ids,
			// item counts. Listeners read them by position, so that order must be kept.
			global::MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(4164), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[]
			{
				result,
				giftName,
				giftDesc,
				itemIds,
				itemNumbers
			});
		}
    }
}
