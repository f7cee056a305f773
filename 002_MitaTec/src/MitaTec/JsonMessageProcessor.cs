/*
 * Client-side lobby message handling for fashion compounding, VIP medals, magic inlay and
 * compound, item combining, bag sync, equipment refining and PvP record notices, as one part of
 * the partial LobbyNetworkSystem class. Request methods build a LobbyJsonMessage with a message
 * id, write a SequenceId into its Json, attach a typed payload as ProtoData and pass it to
 * SendNodeMessage; any exception is logged, not rethrown. Handle methods cast ProtoData to the
 * expected reply type and return silently on a mismatch. They then update the shared RoleInfo from
 * LobbyClient.Instance.CurrentRole and, where needed, the local UserInfo from
 * WorldSystem.Instance. Most handlers end by publishing a Gfx event for the UI, several only when
 * IsPureClientScene is true, and bag updates replace the whole role item list with the server's
 * list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using SyleDor;

using MitaTec;

namespace LobbyNetwork
{
    ////////////////////////////////////////////////////////
	/// <summary>
	/// JsonMessage客户端消息处理器
	/// </summary>
    internal sealed partial class LobbyNetworkSystem
	{
        /// <summary>
        /// Applies a fashion compound reply. Only on result code 0 with a current role does it
        /// consume the source fashions, record the produced fashion, dress it into the slot chosen
        /// by RoleInfo.SetDressedFashion, refresh the model and publish a slot-specific success
        /// event. The generic result event at the end is published for every result code, failures
        /// included, unless one of the early returns was taken.
        /// </summary>
        internal void HandleItemCompoundResult(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_ItemCompoundResult msg = message.ProtoData as Msg_LC_ItemCompoundResult;
            if (msg == null)
                return;

            UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
            // Both the local user and its equipment state must exist. Otherwise the handler
            // returns before any state change or event, so the UI receives no result at all.
            if (userInfo == null || userInfo.GetEquipmentStateInfo() == null)
                return;

            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role != null && msg.m_ResultCode == 0)
            {
                // The diamond compound cost is taken from the reply only on success.
                role.DiamondFashionCompoundCost = msg.m_DiamondFashionCompoundCost;
                //消耗材料
                if (msg.m_Source1 != 0)
                {
                    // A source id of 0 means that material slot was unused, so only nonzero ids
                    // are removed from the role's owned fashions.
                    role.RemoveFashion(msg.m_Source1);
                }
                if (msg.m_Source2 != 0)
                {
                    role.RemoveFashion(msg.m_Source2);
                }

                // 取得拥有的合成物可能存在
                FashionDataInfo buyedFashion = role.GetBuyedFashion(msg.m_ItemID);

                // If the role does not yet own the produced fashion, a fresh record holding only
                // its ItemID is built. Otherwise the existing record is reused, and its time
                // fields are overwritten below.
                if (buyedFashion == null)
                {
                    buyedFashion = new FashionDataInfo();
                    buyedFashion.ItemID = msg.m_ItemID;
                }

                //设置时间，替换已存在合成物数据
                buyedFashion.UseForever = msg.m_IsForever;
                // Permanent fashions store a DeadlineSeconds of 0, and timed ones take m_validtime
                // from the reply. For example, m_IsForever false with m_validtime 3600 leaves
                // UseForever false and DeadlineSeconds 3600, and those values are also sent in the
                // success event.
                if (buyedFashion.UseForever)
                {
                    buyedFashion.DeadlineSeconds = 0;
                }
                else
                {
                    buyedFashion.DeadlineSeconds = msg.m_validtime;
                }
                // AddBuyedFashion is called for both a newly built record and a reused one.
                role.AddBuyedFashion(buyedFashion);


                FashionInfo.EnumFashionIndex nIndex = FashionInfo.EnumFashionIndex.E_Fashion_Invalid;


                // E_Fashion_Invalid is passed as the index, and the returned value is the slot the
                // fashion was dressed into. An Invalid return means the fashion has no slot, so
                // the handler logs it and returns before any refresh or result event.
                nIndex = role.SetDressedFashion(buyedFashion, FashionInfo.EnumFashionIndex.E_Fashion_Invalid);
                if (nIndex == FashionInfo.EnumFashionIndex.E_Fashion_Invalid) {
                    // 合成项作为时装没有合法的存储位置,报错
                    LogSystem.Error("Fashion {0} is in valid", msg.m_ItemID);
                    return;
                }

                // The local UserInfo gets its own FashionDataInfo instance, filled from the role's
                // record by CopyFrom, rather than the role's object itself.
                FashionDataInfo dressedFashion = new FashionDataInfo();
                if(dressedFashion == null)
                    return;
                dressedFashion.CopyFrom(buyedFashion);
                userInfo.SetDressedFashion(dressedFashion, nIndex , true , false);
                // A cloth slot resets the whole player fashion through WorldSystem. Any other slot
                // asks the user's view to rebuild its model, and only when a view exists for this
                // user id.
                if (nIndex == FashionInfo.EnumFashionIndex.E_Fashion_Cloth){
                    WorldSystem.Instance.ResetPlayerFashion();
                }
				else
				{
					UserView roleController = GfxEntities.GfxEntityManager.GetInstance().GetUserView(userInfo.GetId());
					if(roleController != null)
					{
						roleController.ForceRefillUserModel();
					}
				}

                // Only the Cloth, Mount and Weapon slots publish a success event carrying the item
                // id, forever flag and deadline. Any other valid slot gets no slot-specific event,
                // only the generic one below.
                if (FashionInfo.EnumFashionIndex.E_Fashion_Cloth == nIndex)
                {
                    GfxForLogicThread.PublishGfxEvent(
                       GfxEventTypes.GfxEvent_CompoundFashionClothSuccess,
                       EventChannel.EventChannel_GfxMessage,
                       msg.m_ItemID,
                       buyedFashion.UseForever,
                       buyedFashion.DeadlineSeconds
                       );
                }
                else if (FashionInfo.EnumFashionIndex.E_Fashion_Mount == nIndex)
                {
                    GfxForLogicThread.PublishGfxEvent(
                       GfxEventTypes.GfxEvent_CompoundFashionMountSuccess,
                       EventChannel.EventChannel_GfxMessage,
                       msg.m_ItemID,
                       buyedFashion.UseForever,
                       buyedFashion.DeadlineSeconds
                       );
                }
                else if (FashionInfo.EnumFashionIndex.E_Fashion_Weapon == nIndex)
                {
                    GfxForLogicThread.PublishGfxEvent(
                        GfxEventTypes.GfxEvent_CompoundFashionWeaponSuccess,
                        EventChannel.EventChannel_GfxMessage,
                        msg.m_ItemID,
                        buyedFashion.UseForever,
                        buyedFashion.DeadlineSeconds
                        );
                }
            }

            // The UI receives the raw result code here whether the compound succeeded or failed.
            GfxForLogicThread.PublishGfxEvent(
                GfxEventTypes.GfxEvent_CompoundFashionResult,
                EventChannel.EventChannel_GfxMessage,
                msg.m_ResultCode
                );
		}

        //SyncVipMedal通知客户端当前的徽章Id
        internal void HandleSyncVipMedal(LobbyMessaging.LobbyJsonMessage message)
        {
            // Applies a VIP medal sync. Role currency and medal fields are always overwritten from
            // the reply, while the local user's medal is changed only when Result is Succeed.
            Msg_LC_SyncVipMedal msg = message.ProtoData as Msg_LC_SyncVipMedal;
            if (msg == null)
            {
                return;
            }

            // The local user and its medal state are required up front, because the success branch
            // below calls into both without checking again.
            if ((WorldSystem.Instance.GetLocalUserInfo() == null) || (WorldSystem.Instance.GetLocalUserInfo().GetMedalStateInfo() == null))
            {
                return;
            }

            int diamond = msg.Diamond;
            int money = msg.GoldCash;
            int medalId = msg.VipMedalId;
            bool isShowHint = msg.IsShowHint;

            // 处理消息
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role != null)
            {
                // The reply's Diamond value is stored in role.Gold and its GoldCash in
                // role.GoldCash. This happens whatever Result says, as long as a role exists.
                role.Gold = diamond;
                role.GoldCash = money;
                role.VipMedalId = medalId;
                role.IsShowMedalHint = isShowHint;
            }

            // The integer result is cast to VipMedalOpResult. The same value goes to the UI event,
            // so non-success codes still reach the UI.
            VipMedalOpResult result = (VipMedalOpResult)msg.Result;
            if (VipMedalOpResult.Succeed == result)
            {
                WorldSystem.Instance.GetLocalUserInfo().SetVipMedalId(medalId);
                WorldSystem.Instance.GetLocalUserInfo().GetMedalStateInfo().SetMedalData(medalId, true);
            }

            // 后续都是UI消息
            GfxForLogicThread.PublishGfxEvent(
                GfxEventTypes.GfxEvent_VipMedalResult,
                EventChannel.EventChannel_GfxMessage,
                result
                );
        }

        /// <summary>
        /// Asks the server to inlay the item identified by guid into the magic equipment position
        /// nEquipPos. The reply is applied by HandleInlayMagic.
        /// </summary>
        internal void RequestInlayMagic(int nEquipPos, ulong guid)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.InlayMagic);
                // Every request sets SequenceId before sending; here and in most requests it comes
                // from m_Guid.
                JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", m_Guid);
                {
                    SyleDor.Msg_CL_InlayMagic msg = new SyleDor.Msg_CL_InlayMagic();
                    if (msg == null)
                        return;
                    msg.EquipPos = nEquipPos;
                    msg.ItemGuid = guid;
                    loginMessage.ProtoData = msg;
                    SendNodeMessage(loginMessage);
                }
            }
            catch(Exception e)
            {
                //错误处理
                LogSystem.Error("InlayMagic send failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Applies an inlay reply. The role, the local user and its equipment state must all exist,
        /// otherwise nothing happens and no event is sent.
        /// </summary>
        private void HandleInlayMagic(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_InlayMagic msg = message.ProtoData as Msg_LC_InlayMagic;
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            if (WorldSystem.Instance.GetLocalUserInfo() == null )
                return;
            if (WorldSystem.Instance.GetLocalUserInfo().GetEquipmentStateInfo() == null)
                return;

            int nEquipPos = msg.EquipPos;                                                       //操作的魔法装备位
            UInt64 magicID = msg.MagicGuid;                                                     //操作的魔法
            MagicOperationResult result = (MagicOperationResult)msg.OperateResult;              //操作结果

            // Local state changes only for Succeed_Inlay. Every other result is passed straight to
            // the UI.
            if (result == MagicOperationResult.Succeed_Inlay)
            {
                //成功了本地修改信息
                RoleInfo role = LobbyClient.Instance.CurrentRole;

                ItemDataInfo srcItem = null;
                ItemDataInfo srcItemData = role.GetItemData(magicID);

                if (srcItemData != null)
                {
                    // A new ItemDataInfo is built from the bag item's RandomProperty, with its
                    // level, star, strength, trade and create-time fields copied and IsUnlock
                    // forced to true. This new instance goes into the magic slot, while the bag
                    // record itself is reduced.
                    srcItem = new ItemDataInfo(srcItemData.RandomProperty);

                    srcItem.ItemId = srcItemData.ItemId;
                    srcItem.Level = srcItemData.Level;
                    srcItem.IsUnlock = true;
                    srcItem.EnhanceStarLevel = srcItemData.EnhanceStarLevel;
                    srcItem.StrengthLevel = srcItemData.StrengthLevel;
                    srcItem.IsCanTrade = srcItemData.IsCanTrade;
                    srcItem.CreateTime = srcItemData.CreateTime;
                }

                if (srcItem != null)
                {
                    // The bag record is reduced first, and then the same new item is set both in
                    // the role's magic data and in the local user's equipment state.
                    role.ReduceItemData(srcItemData);
                    role.SetMagicData(nEquipPos, srcItem);
                    WorldSystem.Instance.GetLocalUserInfo().GetEquipmentStateInfo().SetMagic(nEquipPos, srcItem, true);
                }
                else //没有镶嵌上道具，因此重刷
                {
                    // If the server reports success but the magic guid is not in the role's items,
                    // the result sent to the UI becomes Failure_NoneMagic.
                    result = MagicOperationResult.Failure_NoneMagic;
                }
            }

            // The UI event is published only in a pure client scene, so in other scenes the state
            // may change with no event.
            if (WorldSystem.Instance.IsPureClientScene())
            {
                GfxForLogicThread.PublishGfxEvent(
                    GfxEventTypes.GfxEvent_MagicInWash,
                    EventChannel.EventChannel_GfxMessage,
                    result
                    );
            }
        }




        /// <summary>
        /// Asks the server to compound the two magic items identified by itemGuid1 and itemGuid2.
        /// The reply is applied by HandleCompoundMagic.
        /// </summary>
        internal void RequestCompoundMagic(ulong itemGuid1, ulong itemGuid2)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.CompoundMagic);
                JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", m_Guid);
                {
                    SyleDor.Msg_CL_CompoundMagic msg = new SyleDor.Msg_CL_CompoundMagic();
                    if (msg == null)
                        return;
                    msg.MagicFirst = itemGuid1;
                    msg.MagicSecond = itemGuid2;
                    loginMessage.ProtoData = msg;
                    SendNodeMessage(loginMessage);
                }
            }
            catch(Exception e)
            {
                //错误处理
                LogSystem.Error("Msg_CL_CompoundMagic send failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Applies a magic compound reply. Only Succeed_Compound changes local state, by updating
        /// money and replacing the bag.
        /// </summary>
        private void HandleCompoundMagic(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_CompoundMagic msg = message.ProtoData as Msg_LC_CompoundMagic;
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            int      compMagicId = msg.CompMagicId;       //操作的魔法
            
            MagicOperationResult result = (MagicOperationResult)msg.OperateResult;      //操作结果

            // On success, role money is overwritten from the reply before the bag is rebuilt.
            if (result == MagicOperationResult.Succeed_Compound)
            {
                //成功了本地修改信息
                RoleInfo role = LobbyClient.Instance.CurrentRole;

                role.Money = msg.Money;
                if (role.Items != null && msg.m_BagItems != null)
                {
                    // The bag is replaced only when the reply carries at least one item, so an
                    // empty list leaves the existing bag untouched. HandleSyncBag and
                    // HandleItemCombineResult clear the bag even when the list is empty.
                    if( msg.m_BagItems.Count > 0 )
                    {
                        role.Items.Clear();
                        int count = msg.m_BagItems.Count;
                        for (int i = 0; i < count; i++)
                        {
                            ItemDataInfo bagItem = new ItemDataInfo(0);

                            bagItem.ItemGuid = msg.m_BagItems[i].Guid;
                            bagItem.ItemId = msg.m_BagItems[i].ItemId;
                            bagItem.Level = msg.m_BagItems[i].Level;
                            bagItem.Experience = msg.m_BagItems[i].Experience;
                            bagItem.ItemNum = msg.m_BagItems[i].Num;
                            bagItem.RandomProperty = msg.m_BagItems[i].AppendProperty;
                            bagItem.EnhanceStarLevel = msg.m_BagItems[i].EnhanceStarLevel;
                            bagItem.StrengthLevel = msg.m_BagItems[i].StrengthLevel;
                            bagItem.IsCanTrade = msg.m_BagItems[i].IsCanTrade;
                            // CreateTime must match GameConst.CreateTimeFormat exactly, parsed
                            // with the current culture. A string that does not match throws
                            // FormatException out of the handler, after Items has already been
                            // cleared and partly refilled.
                            bagItem.CreateTime = DateTime.ParseExact(msg.m_BagItems[i].CreateTime, GameConst.CreateTimeFormat, null);

                            role.Items.Add(bagItem);
                        }
                    }
                }
            }

            // The event carries the compounded magic id and the result, and is sent only in a pure
            // client scene.
            if ( WorldSystem.Instance.IsPureClientScene() )
            {
                GfxForLogicThread.PublishGfxEvent(
                    GfxEventTypes.GfxEvent_MagicCompoundUpdate,
                    EventChannel.EventChannel_GfxMessage,
                    compMagicId,
                    result
                    );
            }
		}

        /// <summary>
        /// Clears the VIP medal hint. The local IsShowMedalHint flag is set to false before the
        /// message is sent, without waiting for any reply. With no current role, nothing is sent.
        /// </summary>
        internal void RequestEraseVipMedalHint()
        {
            try
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if(role == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.EraseVipMedalHint);
                if (loginMessage != null)
                {
                    role.IsShowMedalHint = false;

                    JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", m_Guid);
                    // The message carries only the SequenceId and has no payload.
                    SendNodeMessage(loginMessage);

                    // The hint-erased UI event fires right after sending, and only in a pure
                    // client scene.
                    if (WorldSystem.Instance.IsPureClientScene())
                    {
                        GfxForLogicThread.PublishGfxEvent(
                            GfxEventTypes.GfxEvent_VipMedalHintErased,
                            EventChannel.EventChannel_GfxMessage
                            );
                    }
                }
            }
            catch (Exception e)
            {
                LogSystem.Error("EraseVipMedalHint failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Sends a home notice request whose payload has empty content.
        /// </summary>
        internal void RequestSyncHomeNotice()
        {            
            try
            {
                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.SyncHomeNotice);
                if (loginMessage != null)
                {
                    JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", m_Guid);
                    SyleDor.Msg_LC_SyncHomeNotice msg = new SyleDor.Msg_LC_SyncHomeNotice();
                    if (msg == null)
                        return;
                    msg.m_Content = "";
                    loginMessage.ProtoData = msg;
                    SendNodeMessage(loginMessage);
                }
            }
            catch (Exception e)
            {
                //错误处理
                LogSystem.Error("SyncHomeNotice send failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Sends the guids of the items to combine, together with combineTime. The list is appended
        /// into the payload's ItemGuidList, and any exception while building or sending is logged.
        /// </summary>
        private void RequestItemCombine(List<ulong> itemGuidList, int combineTime)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ItemCombine);
				if (loginMessage != null)
				{
                    JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", m_Guid);
					SyleDor.Msg_LC_ItemCombine msg = new SyleDor.Msg_LC_ItemCombine();
					msg.ItemGuidList.AddRange(itemGuidList);
                    msg.CombineTime = combineTime;
					loginMessage.ProtoData = msg;
					SendNodeMessage(loginMessage);
				}
			}
			catch( Exception e )
			{
				//错误处理
				LogSystem.Error("ItemCombine send failed: {0}\n{1}",e.Message, e.StackTrace);
			}
		}

        /// <summary>
        /// Replaces the role's bag with the server's full item list. A null or empty list leaves
        /// the bag empty, and if role.Items is null nothing changes.
        /// </summary>
        private void HandleSyncBag(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_SyncBag msg = message.ProtoData as Msg_LC_SyncBag;
            if (msg == null)
            {
                return;
            }

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            RoleInfo role = LobbyClient.Instance.CurrentRole;

            if (role.Items != null)
            {
                // Clearing comes before the null check on m_BagItems, so a sync carrying no items
                // empties the bag.
                role.Items.Clear();
                if ((msg.m_BagItems != null) && (msg.m_BagItems.Count > 0))
                {
                    int count = msg.m_BagItems.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ItemDataInfo bagItem = new ItemDataInfo(0);

                        bagItem.ItemGuid = msg.m_BagItems[i].Guid;
                        bagItem.ItemId = msg.m_BagItems[i].ItemId;
                        bagItem.Level = msg.m_BagItems[i].Level;
                        bagItem.Experience = msg.m_BagItems[i].Experience;
                        bagItem.ItemNum = msg.m_BagItems[i].Num;
                        bagItem.RandomProperty = msg.m_BagItems[i].AppendProperty;
                        bagItem.EnhanceStarLevel = msg.m_BagItems[i].EnhanceStarLevel;
                        bagItem.StrengthLevel = msg.m_BagItems[i].StrengthLevel;
                        bagItem.IsCanTrade = msg.m_BagItems[i].IsCanTrade;
                        // Each item's CreateTime is parsed with the same exact format as the other
                        // bag rebuilds, and a mismatch throws out of this handler.
                        bagItem.CreateTime = DateTime.ParseExact(msg.m_BagItems[i].CreateTime, GameConst.CreateTimeFormat, null);

                        role.Items.Add(bagItem);
                    }
                }
            }
        }

        /// <summary>
        /// Applies an item combine reply. On ResultCode 0, money and the whole bag are replaced
        /// from the reply. The UI event is published for every result code and in every scene,
        /// unlike the magic and refine handlers.
        /// </summary>
        private void HandleItemCombineResult(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_ItemCombineResult msg = message.ProtoData as Msg_LC_ItemCombineResult;
            if (msg != null)
            {
                // Unlike the other handlers, this one does not check role for null before using it
                // on success.
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (msg.ResultCode == 0)
                {
                    role.Money = msg.Money;
                    role.Items.Clear();
                    // The new bag is exactly msg.Items, so an empty list leaves the bag empty.
                    for (int i = 0; i < msg.Items.Count; i++)
                    {
                        ItemDataInfo bagItem = new ItemDataInfo(0);
                        ItemDataMsg itemMsg = msg.Items[i];

                        bagItem.ItemGuid = itemMsg.Guid;
                        bagItem.ItemId = itemMsg.ItemId;
                        bagItem.Level = itemMsg.Level;
                        bagItem.Experience = itemMsg.Experience;
                        bagItem.ItemNum = itemMsg.Num;
                        bagItem.RandomProperty = itemMsg.AppendProperty;
                        bagItem.EnhanceStarLevel = itemMsg.EnhanceStarLevel;
                        bagItem.StrengthLevel = itemMsg.StrengthLevel;
                        bagItem.IsCanTrade = itemMsg.IsCanTrade;
                        bagItem.CreateTime = DateTime.ParseExact(itemMsg.CreateTime, GameConst.CreateTimeFormat, null);

                        role.Items.Add(bagItem);
                    }
                }

                // The event carries the result code, the resulting item guid and its count.
                GfxForLogicThread.PublishGfxEvent(
                    GfxEventTypes.GfxEvent_ItemCombineResult,
                    EventChannel.EventChannel_GfxMessage,
                    msg.ResultCode,
                    msg.ItemGuid,
                    msg.ItemNum
                    );
            }
        }

        /// <summary>
        /// Asks the server to refine the equipment at nEquipPos. The reply is applied by
        /// HandleRefineEquip.
        /// </summary>
        internal void RequestRefineEquip(int nEquipPos)
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RefineEquip);
                if (loginMessage != null)
                {
                    JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", m_Guid);
                    {
                        SyleDor.Msg_CL_RefineEquip msg = new SyleDor.Msg_CL_RefineEquip();
                        if (msg == null)
                            return;
                        msg.EquipPos = nEquipPos;
                        loginMessage.ProtoData = msg;
                        SendNodeMessage(loginMessage);
                    }
                }
            }
            catch (Exception e)
            {
                //错误处理
                LogSystem.Error("RefineEquip send failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Applies a refine reply. Both Succeed and Succeed_LevelUp replace the bag and the
        /// per-position refine data. Only Succeed_LevelUp also updates the local user's refine id
        /// and the refine state of that position.
        /// </summary>
        private void HandleRefineEquip(LobbyMessaging.LobbyJsonMessage message)
        {
            Msg_LC_RefineEquip msg = message.ProtoData as Msg_LC_RefineEquip;
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;


            int nEquipPos = msg.EquipPos;                   //操作的装备位
            RefineOperationResult result = (RefineOperationResult)msg.ResultCode;  //操作结果

            if ( (result == RefineOperationResult.Succeed) ||
                (result == RefineOperationResult.Succeed_LevelUp) )
            {
                // 成功了本地修改信息
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (role.Items != null)
                {
                    // The bag is cleared before the item list is checked, so a successful reply
                    // with no items leaves the bag empty.
                    role.Items.Clear();
                    if ((msg.Items != null) && (msg.Items.Count > 0))
                    {
                        int count = msg.Items.Count;
                        for (int i = 0; i < count; i++)
                        {
                            ItemDataInfo bagItem = new ItemDataInfo(0);

                            bagItem.ItemGuid = msg.Items[i].Guid;
                            bagItem.ItemId = msg.Items[i].ItemId;
                            bagItem.Level = msg.Items[i].Level;
                            bagItem.Experience = msg.Items[i].Experience;
                            bagItem.ItemNum = msg.Items[i].Num;
                            bagItem.RandomProperty = msg.Items[i].AppendProperty;
                            bagItem.EnhanceStarLevel = msg.Items[i].EnhanceStarLevel;
                            bagItem.StrengthLevel = msg.Items[i].StrengthLevel;
                            bagItem.IsCanTrade = msg.Items[i].IsCanTrade;
                            bagItem.CreateTime = DateTime.ParseExact(msg.Items[i].CreateTime, GameConst.CreateTimeFormat, null);

                            role.Items.Add(bagItem);
                        }
                    }
                }

                // Refine entries are stored by their list index, and that index is the same key
                // GetRefineData reads by equipment position below. Positions beyond the list keep
                // their old values.
                if ((msg.Refine != null) && (msg.Refine.Count > 0))
                {
                    int count = msg.Refine.Count;
                    for (int i = 0; i < count; i++)
                    {
                        RefineInfo refine = new RefineInfo();
                        refine.Level = msg.Refine[i].Level;
                        refine.Exp = msg.Refine[i].Exp;
                        role.SetRefineData(i, refine);
                    }
                }

                // On a level up, the user's refine id becomes the minimum refine level across the
                // role. Then the refreshed data for the refined position is pushed into the
                // equipment state, and only when the local user and its equipment state exist.
                if (RefineOperationResult.Succeed_LevelUp == result)
                {
                    if( WorldSystem.Instance.GetLocalUserInfo() != null && WorldSystem.Instance.GetLocalUserInfo().GetEquipmentStateInfo() != null)
                    {
                        int refineId = role.GetMinRefineLevel();
                        WorldSystem.Instance.GetLocalUserInfo().SetRefineId(refineId);
                        //重新转换数据，并且保存最新拷贝
                        RefineInfo refineInfo = role.GetRefineData(nEquipPos);
                        WorldSystem.Instance.GetLocalUserInfo().GetEquipmentStateInfo().SetRefine(nEquipPos, refineInfo, true);
                    }
                }
            }

            // The UI event with the position and result is sent for every result code, but only in
            // a pure client scene.
            if (WorldSystem.Instance.IsPureClientScene())
            {
                GfxForLogicThread.PublishGfxEvent(
                    GfxEventTypes.GfxEvent_RefineEquipResult,
                    EventChannel.EventChannel_GfxMessage,
                    nEquipPos,
                    result
                    );
            }

        }

        /// <summary>
        /// Requests the current refine data. The message carries only the SequenceId, with no
        /// payload.
        /// </summary>
        internal void RequestRefineInfo()
        {
            try
            {
                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestRefineInfo);
                {
                    JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", m_Guid);
                    SendNodeMessage(loginMessage);
                }
            }
            catch (Exception e)
            {
                //错误处理
                LogSystem.Error("Msg_CL_RequestRefineInfo send failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// 服务器的精炼基本信息处理
        /// </summary>
        /// <param name="message"></param>
        private void HandleSyncRefineInfo(LobbyMessaging.LobbyJsonMessage message)
        {
            // Overwrites the role's refine data by index from the server list. A null or empty
            // list changes nothing, and no UI event is published.
            SyleDor.Msg_LC_SyncRefineInfo msg = message.ProtoData as SyleDor.Msg_LC_SyncRefineInfo;
            if (msg == null)
                return;

            if (LobbyClient.Instance.CurrentRole == null)
                return;

            RoleInfo role = LobbyClient.Instance.CurrentRole;


            if ((msg.Refine != null) && (msg.Refine.Count > 0))
            {
                int count = msg.Refine.Count;
                for (int i = 0; i < count; i++)
                {
                    RefineInfo refine = new RefineInfo();
                    refine.Level = msg.Refine[i].Level;
                    refine.Exp = msg.Refine[i].Exp;
                    role.SetRefineData(i, refine);
                }
            }
        }

        /// <summary>
        /// Asks the server whether there are new PvP records. Nothing is sent unless both the local
        /// user and the current role exist, and the payload has no fields set.
        /// </summary>
        private void ApplyNewRecordListToServer()
        {
            try
            {
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null)
                {
                    return;
                }

                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (role == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.RequestHasNewPpvpRecord);
                // The PvP record requests use the current user's guid as SequenceId instead of
                // m_Guid.
                JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", Guid);
                SyleDor.Msg_CL_RequestHasNewPpvpRecord msg = new SyleDor.Msg_CL_RequestHasNewPpvpRecord();
                loginMessage.ProtoData = msg;
                SendNodeMessage(loginMessage);
            }
            catch (Exception e)
            {
                //错误处理
                LogSystem.Error("Msg_CL_RequestHasNewPpvpRecord send failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Marks PvP records as read on the server. It uses the same local user and role guards and
        /// the same Guid-based SequenceId as the new-record request.
        /// </summary>
        private void ApplyReadRecordToServer()
        {
            try
            {
                UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
                if (userInfo == null)
                {
                    return;
                }

                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (role == null)
                {
                    return;
                }

                LobbyMessaging.LobbyJsonMessage loginMessage = new LobbyMessaging.LobbyJsonMessage(MitaTec.JsonMessageID.ReadPpvpRecord);
                JsonDataExtensions.JsonDataExtensions2.SetULong(loginMessage.Json, "SequenceId", Guid);
                SyleDor.Msg_CL_ReadPpvpRecord msg = new SyleDor.Msg_CL_ReadPpvpRecord();
                loginMessage.ProtoData = msg;
                SendNodeMessage(loginMessage);
            }
            catch (Exception e)
            {
                //错误处理
                LogSystem.Error("Msg_CL_ReadPpvpRecord send failed: {0}\n{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Forwards the server's HasNewRecord flag as a red-dot refresh. This event goes on
        /// EventChannel.Message rather than the EventChannel_GfxMessage channel used elsewhere
        /// here, and it is published in every scene.
        /// </summary>
        private void HandleHasNewPpvpRecord(LobbyMessaging.LobbyJsonMessage message)
        {
            SyleDor.Msg_LC_HasNewPpvpRecord msg = message.ProtoData as SyleDor.Msg_LC_HasNewPpvpRecord;
            if (msg != null)
            {
                MitaTec.GfxForLogicThread.PublishGfxEvent(MitaTec.GfxEventTypes.GfxEvent_RefreshRecordReddot,
                    MitaTec.EventChannel.Message,
                    msg.HasNewRecord
                    );
            }
        }
    }
}
