/*
 * Sends lobby requests and applies lobby replies for invites, invite rewards, growth fund and
 * chapter awards, fashion awards, recharge and mail-space notices, renaming, field entry, item use
 * and item compounding. Each request method builds a LobbyJsonMessage for one JsonMessageID,
 * writes the role guid into its Json under a fixed key, attaches a typed payload as ProtoData,
 * passes it to SendNodeMessage, and logs any exception instead of throwing. Each handler casts
 * ProtoData to the reply type it expects and updates the shared
 * MitaTec.LobbyClient.Instance.CurrentRole, and in some cases also the local world UserInfo. Most
 * handlers then call GfxForLogicThread.PublishGfxEvent so listeners can refresh from the updated
 * role data.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace LobbyNetwork
{
	internal sealed partial class LobbyNetworkSystem
	{
		// 收到邀请请求结果
		private void HandleRequestInviteResult(LobbyMessaging.LobbyJsonMessage arg)
		{
			SyleDor.Msg_LC_RequestInviteResult rev = (arg.ProtoData as SyleDor.Msg_LC_RequestInviteResult);
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// State changes only when a role and its invite info exist and the result code is 0. A
			// nonzero code leaves the role untouched, but both events below still fire and carry
			// that code to listeners.
			if (null != role && null != role.MyInviteInfo && rev.m_ResultCode == 0)
			{
				// Marks the role as having already used an invite code.
				role.MyInviteInfo.IsInvited = true;
				// The Contains check stops duplicate entries if the same result arrives twice. For
				// example, reward id 3 stays listed once.
				if (!role.MyInviteInfo.listRewardsHaveReceived.Contains(rev.m_RewardID))
				{
					role.MyInviteInfo.listRewardsHaveReceived.Add(rev.m_RewardID);
				}
			}
			// The first event carries the result code and reward id so a listener can show success
			// or failure. The second event has no arguments and is the same pair published by the
			// other two invite handlers, so one listener can refresh after any invite change.
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20184 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{rev.m_ResultCode, rev.m_RewardID});
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20118 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20160 ));
		}

		// 领取奖励后的回调
		private void HandleRequestInviteRewardResult(LobbyMessaging.LobbyJsonMessage arg)
		{
			SyleDor.Msg_LC_RequestInviteRewardResult rev = (arg.ProtoData as SyleDor.Msg_LC_RequestInviteRewardResult);
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// Unlike the invite result above, only the role and a result code of 0 are checked
			// before the reward id is appended.
			if (null != role && rev.m_ResultCode == 0)
			{
				// The duplicate check keeps each received reward id in the list at most once.
				if (!role.MyInviteInfo.listRewardsHaveReceived.Contains(rev.m_RewardId))
				{
					role.MyInviteInfo.listRewardsHaveReceived.Add(rev.m_RewardId);
				}
			}
			// This event fires for every result, including failures, with the code and reward id
			// as arguments.
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20220 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{rev.m_ResultCode, rev.m_RewardId});
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20118 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20160 ));
		}

		// 收到更新的数量
		private void HandleUpdateInviteInfo(LobbyMessaging.LobbyJsonMessage arg)
		{
			SyleDor.Msg_LC_UpdateInviteInfo rev = (arg.ProtoData as SyleDor.Msg_LC_UpdateInviteInfo);
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// The three counts are replaced with the server's values, not added to. The two events
			// are published only when the replacement actually happened.
			if (null != rev && null != role && null != role.MyInviteInfo)
			{
				role.MyInviteInfo.InviteeCount = rev.m_InviteeCount;
				role.MyInviteInfo.OverLv30Count = rev.m_OverLv30Count;
				role.MyInviteInfo.OverLv50Count = rev.m_OverLv50Count;
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20082 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ));
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20118 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20160 ));
			}
		}

		// 请求邀请码
		private void RequestInvite(System.String inviteCode)
		{
			try
			{
				// Every request method in this part follows this sequence: build the message for
				// its id, set the guid field, attach the typed payload, then send.
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestInvite);

				// The guid comes from this.m_Guid here. The growth fund and chapter award requests
				// read Instance.Guid instead.
				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_RequestInvite msg = new SyleDor.Msg_CL_RequestInvite();
				msg.m_InviteCode = inviteCode;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				// Exceptions are logged with message and stack trace and not rethrown, so a caller
				// cannot tell from the call itself whether the send happened.
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 请求领取奖励
		private void RequestInviteReward(System.Int32 rewardId)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestInviteReward);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_RequestInviteReward msg = new SyleDor.Msg_CL_RequestInviteReward();
				// The reward id is the only field of the payload that is set.
				msg.m_RewardId = rewardId;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 成长基金领取奖励
		private void CollectGrowthFund(System.Int32 levelIndex)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.CollectGrowthFund);

				// This request reads Instance.Guid for the guid field, not this.m_Guid.
				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), Instance.Guid);
				// The same message type is used for this request and for the reply read in
				// HandleCollectGrowthFund.
				SyleDor.Msg_CLC_CollectGrowthFund msg = new SyleDor.Msg_CLC_CollectGrowthFund();
				msg.LevelIndex = levelIndex;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 成长基金领取结果
		private void HandleCollectGrowthFund(LobbyMessaging.LobbyJsonMessage arg)
		{
			// If the payload is not this type, the handler returns before touching the role or
			// publishing anything.
			SyleDor.Msg_CLC_CollectGrowthFund rev = (arg.ProtoData as SyleDor.Msg_CLC_CollectGrowthFund);
			if (null == rev)
			{
				return;
			}
			// The result is written through LogSystem.Error on every reply, success included,
			// appended to a fixed prefix.
			MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20270 ) + rev.Result);
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (null != role)
			{
				// Both values are overwritten with server totals, not adjusted by deltas. Note
				// that role.Gold is set from the reply's Diamond field.
				role.GrowthFundInfo.GrowthFundValue = rev.GrowthFundValue;
				role.Gold = rev.Diamond;
			}

			/// 更新钱，钻石信息
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 14620 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 14668 )});
			// Level index and result are forwarded even when no role exists and nothing was
			// stored, so the UI always learns the outcome.
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20344 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 1870 ), new System.Object[]{rev.LevelIndex,rev.Result});
		}

		// 领取章节奖励
		private void CollectChapterAward(System.Int32 chapter,System.Int32 orderId)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.CollectChapterAward);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), Instance.Guid);
				SyleDor.Msg_CLC_CollectChapterAward msg = new SyleDor.Msg_CLC_CollectChapterAward();
				msg.Chapter = chapter;
				// Chapter and order id are the only fields set; the reply echoes both back along
				// with a result.
				msg.OrderId = orderId;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 领取章节奖励结果
		private void HandleCollectChapterAward(LobbyMessaging.LobbyJsonMessage arg)
		{
			SyleDor.Msg_CLC_CollectChapterAward rev = (arg.ProtoData as SyleDor.Msg_CLC_CollectChapterAward);
			if (null == rev)
			{
				return;
			}
			// As in the growth fund reply, the result is logged through LogSystem.Error on every
			// reply.
			MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20398 ) + rev.Result);
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if (null != role)
			{
				// The chapter's sign is set from the server's AwardSign value rather than by
				// marking one order locally. For example, a reply for chapter 2 applies whatever
				// sign the server sent for chapter 2.
				role.ChapterAwards.SetChapterAwardSign(rev.Chapter, rev.AwardSign);
			}
			// Chapter, order id and result go to listeners whether or not a role was present.
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20478 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 1870 ), new System.Object[]{rev.Chapter,rev.OrderId,rev.Result});
		}

		// 处理时装购买返回消息
		private void HandleAwardFashionResult(LobbyMessaging.LobbyJsonMessage arg)
		{
			// Both the local world user and its equipment state must exist. Otherwise the award is
			// ignored entirely, including the role-side update below.
			MitaTec.UserInfo us = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
			if (null == us || null == us.GetEquipmentStateInfo())
			{
				return;
			}

			SyleDor.Msg_LC_AwardFashionResult rev = (arg.ProtoData as SyleDor.Msg_LC_AwardFashionResult);
			if(null == rev)
			{
				return;
			}

			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			// If the role already owns this item, that record is reused, so a renewal updates its
			// forever flag and deadline. Otherwise a fresh record holding only the item id is
			// created.
			MitaTec.FashionDataInfo fashion_data = role.GetBuyedFashion(rev.m_ItemID);
			if(null == fashion_data)
			{
				fashion_data = new MitaTec.FashionDataInfo();
				fashion_data.ItemID = rev.m_ItemID;
			}
			fashion_data.UseForever = rev.m_IsForever;
			fashion_data.DeadlineSeconds = rev.m_DeadlineSeconds;

			// The record goes to AddBuyedFashion whether it was reused or newly created.
			role.AddBuyedFashion(fashion_data);
			MitaTec.FashionInfo.EnumFashionIndex dress_index = MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Invalid;
			// E_Fashion_Invalid is passed as the slot argument, and the return value is taken as
			// the slot the fashion was dressed into.
			dress_index = role.SetDressedFashion(fashion_data, MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Invalid);
			// If no valid slot comes back, the item id is logged and the handler stops. The role
			// keeps the added record, but the world user and listeners are not updated.
			if(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Invalid == dress_index)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 19124 ), rev.m_ItemID);
				return;
			}

			MitaTec.FashionDataInfo us_fashion_data = new MitaTec.FashionDataInfo();
			if(null == us_fashion_data)
			{
				return;
			}
			// The world user receives a separate FashionDataInfo filled by CopyFrom, not the
			// role's own object.
			us_fashion_data.CopyFrom(fashion_data);
			us.SetDressedFashion(us_fashion_data, dress_index, true, false);

			// 服装信息变更的特殊处理
			if(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Cloth == dress_index)
			{
				// A change in the cloth slot is applied through WorldSystem.ResetPlayerFashion.
				// Any other slot instead goes through the lookup in the else branch.
				MitaTec.WorldSystem.Instance.ResetPlayerFashion();
			}
			else
			{
				// 外观改变了，同步
				VZe9cP94ngmZmEEZjpr.zSbtpF95G0IwwnYCLov client = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(us.GetId());
				// The lookup uses the local user's id. GAGVSFoNVp is called only when an object is
				// found for that id.
				if(null != client)
				{
					client.GAGVSFoNVp();
				}
			}

			// 通知Gfx系统
			if(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Cloth == dress_index)
			{
				// Cloth, head and weapon each have their own event, all carrying item id, use days
				// and forever flag. Any other slot value publishes nothing.
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20538 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{rev.m_ItemID, rev.m_UseDays, rev.m_IsForever});
			}
			else if(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Head == dress_index)
			{
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20594 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{rev.m_ItemID, rev.m_UseDays, rev.m_IsForever});
			}
			else if(MitaTec.FashionInfo.EnumFashionIndex.E_Fashion_Weapon == dress_index)
			{
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 19296 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{rev.m_ItemID, rev.m_UseDays, rev.m_IsForever});
			}
		}

		// 收到账户平台购买物品后的玩家充值处理
		private void HandleRechargeNotify(LobbyMessaging.LobbyJsonMessage arg)
		{
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if(null != role)
			{
				// Every recharge notice clears ConsumeGoodCount; the message payload is never
				// read.
				role.PaymentRebate.ConsumeGoodCount.Clear();
			}
		}

		internal void HandleLobbyRefresh(LobbyMessaging.LobbyJsonMessage arg)
		{
			// In a pure client scene the refresh does nothing. Otherwise every lobby refresh
			// triggers an arena info query.
			if (MitaTec.WorldSystem.Instance.IsPureClientScene())
				return;

			this.RequestQueryArenaInfo();
		}

		// 收到邮件空间不足的消息
		private void HandleLackOfSpace(LobbyMessaging.LobbyJsonMessage arg)
		{
			SyleDor.Msg_LC_LackOfSpace rev = (arg.ProtoData as SyleDor.Msg_LC_LackOfSpace);
			if(null == rev)
			{
				return;
			}

			// The mail is removed locally only on success. The event below always reports the
			// success flag, type, received count, free count and mail guid.
			if(rev.m_Succeed)
			{
				// 领取成功，将邮件中对应于物品或者金钱删除
				MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
				if(null != role)
				{
					role.RemoveMailByGuid(rev.m_MailGuid);
				}
			}

			// 通知Gfx系统
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20648 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{rev.m_Succeed, rev.m_Type, rev.m_ReceiveNum, rev.m_FreeNum, rev.m_MailGuid});
		}

		// 收到请求改变玩家名结果的消息
		private void HandleRequestChangeNameResult(LobbyMessaging.LobbyJsonMessage arg)
		{
			SyleDor.Msg_LC_RequestChangeNameResult rev = arg.ProtoData as SyleDor.Msg_LC_RequestChangeNameResult;
			// Name, rename card and world nickname change only when the result code is 0. The
			// result event further down is published for every result code.
			if(null != rev && 0 == rev.m_ResultCode)
			{
				// 改名成功，需要同步角色名
				MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
				// The lobby role's name is updated first. The world user's nickname gets the same
				// name a few lines later.
				role.Nickname = rev.m_Name;

				// 背包里消耗一个改名卡物品
				int card_id = MitaTec.ItemConfigProvider.Instance.GetRenameCardId();
				role.ReduceItemData(card_id, 0, 1);

				// 设置同样的名字到世界
				MitaTec.UserInfo aUser = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
				if(null != aUser)
				{
					aUser.SetNickName(rev.m_Name);
				}
			}

			// 将结果通知客户端
			MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20684 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{rev.m_ResultCode});
		}

		// 请求改名
		internal void RequestChangeName(System.String name)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestChangeName);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_RequestChangeName msg = new SyleDor.Msg_CL_RequestChangeName();
				msg.m_Name = name;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 发送消息
		internal void PushDelayData()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.PushDelayData);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_PushDelayData delayData = new SyleDor.Msg_CL_PushDelayData();
				long averageRoundtrip = 0;
				// When running with a room server, the room roundtrip average is sent; otherwise
				// the lobby roundtrip average is sent.
				if (MitaTec.WorldSystem.Instance.IsRunWithRoomServer())
				{
					averageRoundtrip = MitaTec.TimeUtility.AverageRoundtripTime;
				}
				else
				{
					averageRoundtrip = MitaTec.TimeUtility.LobbyAverageRoundtripTime;
				}
				// The chosen average is the only value carried by this message.
				delayData.m_RoundtripTime = averageRoundtrip;
				data.ProtoData = delayData;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 请求进入野外或者更换线路
		internal void EnterField(System.Int32 sceneId, System.Int32 roomId)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.EnterField);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_EnterField msg = new SyleDor.Msg_CL_EnterField();
				// Scene and room ids are sent unchanged. ChangeFieldRoom below sends the same two
				// fields under a different message id.
				msg.m_SceneId = sceneId;
				msg.m_RoomId = roomId;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 请求进入野外或者更换线路
		internal void ChangeFieldRoom(System.Int32 sceneId, System.Int32 roomId)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ChangeFieldRoom);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_ChangeFieldRoom msg = new SyleDor.Msg_CL_ChangeFieldRoom();
				msg.m_SceneId = sceneId;
				msg.m_RoomId = roomId;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 发送物品使用消息
		internal void RequestItemUse(System.UInt64 itemGuid)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestItemUse);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_ItemUseRequest msg = new SyleDor.Msg_CL_ItemUseRequest();
				if(null == msg)
				{
					return;
				}
				msg.m_ItemGuid = itemGuid;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}

		// 处理道具使用
		internal void HandleItemUseResult(LobbyMessaging.LobbyJsonMessage arg)
		{
			// Both the lobby role and the local world user are required; if either is missing, the
			// reply is dropped silently.
			MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if(null == role)
			{
				return;
			}

			MitaTec.UserInfo aUser = MitaTec.WorldSystem.Instance.GetLocalUserInfo();
			if(null == aUser)
			{
				return;
			}

			SyleDor.Msg_LC_ItemUseResult rev = (arg.ProtoData as SyleDor.Msg_LC_ItemUseResult);
			if (null != rev)
			{
				int vip_level = rev.m_arg;
				// Only the first guid is used to look up the config that decides how the item is
				// applied. All guids in the reply are later departed and reported.
				System.UInt64 item_guid = rev.m_ItemGuids[0];
				System.Collections.Generic.List<SyleDor.ItemInfo_UseItem> pReward = rev.m_Items;

				MitaTec.ItemDataInfo item_data = role.GetItemData(item_guid);
				// aConfig starts as a default ItemConfig. If the guid is no longer in the bag, the
				// default config's m_UseLogicId drives the branches below. Only an item whose own
				// ItemConfig is null stops the handler.
				MitaTec.ItemConfig aConfig = new MitaTec.ItemConfig();
				if (null != item_data)
				{
					aConfig = item_data.ItemConfig;
				}
				if(null == aConfig)
				{
					return;
				}
				// These two parallel lists collect the granted item ids and counts, index by
				// index, for the final event.
				System.Collections.Generic.List<System.Int32> ItemIDArray = new System.Collections.Generic.List<System.Int32>();
				System.Collections.Generic.List<System.Int32> ItemNumArray = new System.Collections.Generic.List<System.Int32>();
				
				MitaTec.GeneralOperationResult code = (MitaTec.GeneralOperationResult)rev.m_ResultCode;
				// Changes to the role are applied only for GOR_Succeeded. Other codes still reach
				// the final event with empty reward lists.
				if(MitaTec.GeneralOperationResult.GOR_Succeeded == code)
				{
					int itemID = 0;
					int itemNum = 0;
					int itemRandomProperty = 0;
					System.UInt64 itemGuid = 0;

					// 开启礼包
					if(aConfig.m_UseLogicId == (int)SyleDor.GiftType.GT_NewComerBag || aConfig.m_UseLogicId == (int)SyleDor.GiftType.GT_Bag)
					{
						// Every reward entry is recorded in the id and count lists, even one with
						// no config or a fashion item, but only entries with a config are granted.
						for(int i = 0; i < pReward.Count; i++)
						{
							ItemIDArray.Add(pReward[i].ItemID);
							ItemNumArray.Add(pReward[i].Num);

							itemID = pReward[i].ItemID;
							itemNum = pReward[i].Num;
							itemRandomProperty = pReward[i].RandomProperty;
							itemGuid = pReward[i].ItemGuid;

							MitaTec.ItemConfig tempConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(pReward[i].ItemID);
							// Gold adds to Money, diamond adds to Gold, vigor adds to Vigor, and
							// the growth fund item activates the fund. Stamina and vitality items
							// are skipped, and remaining non-fashion items go into the bag with
							// their guid and random property.
							if(null != tempConfig)
							{
								// 金钱、金券等需要特殊处理
								if(MitaTec.ItemConfigProvider.Instance.GetGoldId() == itemID)
								{
									// 加金钱了
									role.Money += itemNum;
								}
								else if(MitaTec.ItemConfigProvider.Instance.GetDiamondId() == itemID)
								{
									// 加金券了
									role.Gold += itemNum;
								}
								else if(MitaTec.ItemConfigProvider.Instance.GetMonthCardId() == itemID)
								{
									MitaTec.MonthCardConfigProvider.Instance.GetDuration();
									// The month card grants its per-card diamond reward times the
									// count into GoldCash. For example, a reward of 300 with 2
									// cards adds 600.
									int DiamondCount = MitaTec.MonthCardConfigProvider.Instance.GetRewardDiamond() * itemNum;
									role.GoldCash += DiamondCount;
								}
								else if(MitaTec.ItemConfigProvider.Instance.GetStaminaId() == itemID)
								{
									// 体力不做处理
								}
								else if(MitaTec.ItemConfigProvider.Instance.GetGrowthFundId() == itemID)
								{
									role.GrowthFundInfo.Active();
									// After activating the fund, the same event the growth fund
									// reply uses is published, so money and diamond views refresh.
									MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 14620 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 2520 ), new System.Object[]{vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 14668 )});
								}
								else if(MitaTec.ItemConfigProvider.Instance.GetVigorId() == itemID)
								{
									// 道具变为玩家的历练值
									role.Vigor += itemNum;
								}
								else if(MitaTec.ItemConfigProvider.Instance.GetVitalityId() == itemID)
								{
									// 活力不做处理
								}
								else if(!MitaTec.ItemConfigProvider.Instance.IsFashion(itemID))
								{
									// 其余非时装道具进入背包
									this.__Logic_AddItemToBag(role, itemGuid, itemID, itemNum, itemRandomProperty, 0);
								}
							}
						}
					}
					else if(aConfig.m_UseLogicId == (int)SyleDor.GiftType.GT_VipCard)
					{
						// A VIP card sets the role's Vip level to the reply's m_arg value, which
						// is also passed to the final event.
						role.Vip = vip_level;
					}
					
					// 将使用过的物品从玩家背包中删除
					for(int i = 0; i < rev.m_ItemGuids.Count; i++)
					{
						// Each used guid is departed with the count at the same index in m_nums,
						// after any rewards have been applied.
						role.DepartItemData(rev.m_ItemGuids[i], rev.m_nums[i]);
					}
				}
				
				// Builds the remaining bag count for each guid, in m_ItemGuids order, using 0 when
				// the item is no longer in the bag. For example, using 1 of 3 potions reports 2,
				// and using the last one reports 0.
				System.Collections.Generic.List<System.Int32> itemNumInBag = new System.Collections.Generic.List<System.Int32>();
				MitaTec.ItemDataInfo dataInfo = new MitaTec.ItemDataInfo(0);
				for(int i = 0; i < rev.m_ItemGuids.Count; i++)
				{
					dataInfo = role.GetItemData (rev.m_ItemGuids [i]);
					if(null != dataInfo)
					{
						itemNumInBag.Add (dataInfo.ItemNum);
					}
					else
					{
						itemNumInBag.Add (0);
					}
				}
				// Listeners receive result code, used guids, remaining counts, granted ids and
				// counts, VIP level and the config's use logic id.
				MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 20738 ), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 12694 ), new System.Object[]{code, rev.m_ItemGuids, itemNumInBag, ItemIDArray, ItemNumArray, vip_level, aConfig.m_UseLogicId});
			}
		}

		// 发送物品合成消息
		internal void RequestItemCompound(System.Int32 source1, System.Int32 source2)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage data = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestItemCompound);

				JsonDataExtensions.JsonDataExtensions2.SetULong(data.Json, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3776 ), this.m_Guid);
				SyleDor.Msg_CL_ItemCompoundRequest msg = new SyleDor.Msg_CL_ItemCompoundRequest();
				if(null == msg)
				{
					return;
				}
				// The two source values are sent exactly as given; this part of the code neither
				// checks nor orders them.
				msg.m_Source1 = source1;
				msg.m_Source2 = source2;
				data.ProtoData = msg;
				SendNodeMessage(data);
			}
			catch (System.Exception e)
			{
				MitaTec.LogSystem.Error(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3( 3792 ), e.Message, e.StackTrace);
			}
		}
	}	// !LobbyNetworkSystem
}
