/*
 * Applies the lobby server's replies and notices about fashion items, elite resets, vitality,
 * fighting score, story messages, GM commands and invite data to the current client state, and
 * sends the fashion requests that lead to those replies. Most handlers cast the message's
 * ProtoData to the expected type, update the lobby-side RoleInfo from LobbyClient, mirror fashion
 * changes into the world-side UserInfo, refresh the player's model, then publish a GfxSystem event
 * for the UI. A fashion request goes out through one of the SendMsg_CL_* methods, and the matching
 * OnMessage_LC_*Result handler applies its outcome when the reply comes back. The world-side user
 * info receives its own FashionDataInfo instances rather than the role's objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MitaTec;
using SyleDor;
namespace LobbyNetwork
{
internal sealed partial class LobbyNetworkSystem
{
    /// <summary>
    /// Handles the reply to an elite-count purchase. Role state changes only when the result code
    /// is 0, but the BuyEliteCountResult event carries the result code for every reply, so the UI
    /// also hears about failures.
    /// </summary>
    void OnMessage_LC_BuyEliteCountResult(LobbyMessaging.LobbyJsonMessage a)
    {
        Msg_LC_BuyEliteCountResult msg = a.ProtoData as Msg_LC_BuyEliteCountResult;
        if (msg != null)
        {
            // A nonzero result code leaves the role untouched and goes straight to the event
            // below.
            if (msg.m_ResultCode == 0)
            {
                RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
                if (role_info != null)
                {
                    // Gold is set from the message's diamond count and GoldCash from its cash
                    // field, so both balances take the server's values rather than being adjusted
                    // locally.
                    role_info.Gold = msg.m_DiamondCount;
                    role_info.GoldCash = msg.m_GoldCash;
                    role_info.ResetElite(msg.m_EliteId);
                    role_info.AddResetEliteCount(msg.m_EliteId);
                }
            }
            // Published whether or not a role was present, as long as the message cast succeeded.
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.BuyEliteCountResult, 
                new object[]{
                                msg.m_ResultCode
                });
        }
    }

    /// <summary>
    /// Handles a fashion purchase reply. On success it updates the role's balances, records the
    /// item as bought, dresses it into the slot chosen by RoleInfo, mirrors it to the local
    /// UserInfo and refreshes the model. It then publishes a Buy*Result event chosen by that slot.
    /// </summary>
    void OnMessage_LC_BuyFashionResult(LobbyMessaging.LobbyJsonMessage e)
    {
        // Without local user info or its equipment state the whole reply is dropped and no UI
        // event is sent.
        UserInfo selfInfo = WorldSystem.Instance.GetLocalUserInfo();
        if (null == selfInfo || null == selfInfo.GetEquipmentStateInfo())
        {
            return;
        }
        Msg_LC_BuyFashionResult msg = e.ProtoData as Msg_LC_BuyFashionResult;
        if (null == msg)
        {
            return;
        }

        // These stay at 0 and Invalid unless the purchase succeeded and a role exists. For
        // example, a reply with m_Result 1 leaves eFashionIndex Invalid, so the else branch below
        // publishes BuyClothResult with time type 0.
        int nTimeType = 0;
        FashionInfo.EnumFashionIndex eFashionIndex = FashionInfo.EnumFashionIndex.E_Fashion_Invalid;
        // Only a zero result changes any state.
        if (msg.m_Result == 0)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
                role_info.Money = msg.m_Money;
                role_info.Gold = msg.m_Diamond;
                role_info.GoldCash = msg.m_GoldCash;
                {
                    // Reuses the existing record when the item was bought before, so a repurchase
                    // updates its deadline instead of creating a second entry.
                    FashionDataInfo fInfo = role_info.GetBuyedFashion(msg.m_ItemID);
                    if (null == fInfo)
                    {
                        fInfo = new FashionDataInfo();
                        fInfo.ItemID = msg.m_ItemID;
                    }
                    // A time type of 4 marks the item as permanent. Any other value leaves
                    // UseForever false and relies on DeadlineSeconds.
                    fInfo.UseForever = msg.m_TimeType == 4;
                    fInfo.DeadlineSeconds = msg.m_DeadlineSeconds;
                    role_info.AddBuyedFashion(fInfo);
                    // Passing Invalid lets RoleInfo choose the slot. The returned index drives the
                    // model refresh and which UI event is sent.
                    eFashionIndex = role_info.SetDressedFashion(fInfo, FashionInfo.EnumFashionIndex.E_Fashion_Invalid);
                    if (FashionInfo.EnumFashionIndex.E_Fashion_Invalid == eFashionIndex)
                    {
                        LogSystem.Error("error fashion type for {0}", msg.m_ItemID);
                        return;
                    }

                    // The world-side user info is given a separate copy, so later changes to the
                    // role's record do not reach the dressed item directly.
                    FashionDataInfo fInfoCopy = new FashionDataInfo();
                    if (null == fInfoCopy)
                    {
                        return;
                    }
                    fInfoCopy.CopyFrom(fInfo);
                    selfInfo.SetDressedFashion(fInfoCopy, eFashionIndex, true, false);

                    // A clothing change goes through the world system's full fashion reset. Other
                    // slots only ask the user's view to rebuild its model.
                    if (eFashionIndex == FashionInfo.EnumFashionIndex.E_Fashion_Cloth)
                    {
                        MitaTec.WorldSystem.Instance.ResetPlayerFashion();
                    }
                    else
                    {
                        UserView sl = GfxEntities.GfxEntityManager.GetInstance().GetUserView(selfInfo.GetId());
                        if (null != sl)
                        {
                            sl.ForceRefillUserModel();
                        }
                    }
                }
                // 应答时间类型
                nTimeType = msg.m_TimeType;
            }
        }

        // 同步Ui层
        if (FashionInfo.EnumFashionIndex.E_Fashion_Cloth == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.BuyClothResult,
                new object[]{
                                msg.m_ItemID, // 物Id
                                msg.m_Result, // 应答结果
                                nTimeType     // 应答时间类型
                });
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Head == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.BuyHeadResult,
                new object[]{
                                msg.m_ItemID, // 物id
                                msg.m_Result, // 应答结果
                                nTimeType     // 应答时间类型
                });
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Weapon == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.BuyWeaponResult,
                new object[]{
                                msg.m_ItemID, //物id
                                msg.m_Result, // 应答结果
                                nTimeType     // 应答时间类型
                });
        }
        else
        {
            // Reached for an Invalid index, which covers failed purchases, a missing role and
            // unrecognised slots. All of these report through BuyClothResult.
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.BuyClothResult,
                new object[]{
                                msg.m_ItemID, // 物id
                                msg.m_Result, // 应答结果
                                nTimeType     // 应答时间类型
                });
        }
    }

    /// <summary>
    /// Handles the reply to a request to wear an owned fashion item. It follows the same pattern as
    /// the purchase handler, but it does not add items or change balances, and it publishes
    /// Use*Result events with the item id and result.
    /// </summary>
    void OnMessage_LC_MountFashionResult(LobbyMessaging.LobbyJsonMessage e)
    {
        UserInfo selfInfo = WorldSystem.Instance.GetLocalUserInfo();
        if (null == selfInfo || null == selfInfo.GetEquipmentStateInfo())
        {
            return;
        }
        Msg_LC_MountFashionResult msg = e.ProtoData as Msg_LC_MountFashionResult;
        if (null == msg)
        {
            return;
        }

        // Stays Invalid on failure, so a failed reply is reported through UseClothResult by the
        // final else branch.
        FashionInfo.EnumFashionIndex eFashionIndex = FashionInfo.EnumFashionIndex.E_Fashion_Invalid;

        if (msg.m_Result == 0)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
                // The item must already be in the role's bought list. If it is not, the handler
                // returns without publishing any event.
                FashionDataInfo fInfo = role_info.GetBuyedFashion(msg.m_FashionID); // 时装数据
                if (null == fInfo)
                {
                    return;
                }
                // Returns without a UI event when RoleInfo cannot map the item to a slot, after
                // logging the id.
                eFashionIndex = role_info.SetDressedFashion(fInfo, FashionInfo.EnumFashionIndex.E_Fashion_Invalid);
                if (FashionInfo.EnumFashionIndex.E_Fashion_Invalid == eFashionIndex)
                {
                    LogSystem.Error("error fashion type for {0}", msg.m_FashionID);
                    return;
                }

                // Copies the three fields by hand so the user info holds its own instance.
                FashionDataInfo fInfoCopy = new FashionDataInfo();
                fInfoCopy.ItemID = fInfo.ItemID;
                fInfoCopy.UseForever = fInfo.UseForever;
                fInfoCopy.DeadlineSeconds = fInfo.DeadlineSeconds;
                selfInfo.SetDressedFashion(fInfoCopy, eFashionIndex, true, false);

                // When the equipment state's show/hide flag for the slot is set and the slot is
                // clothing, the model is first reset by hero id and then the fashion is reset.
                // Clothing without the flag skips the model reset.
                if (selfInfo.GetEquipmentStateInfo().GetDressFashionShowHide(eFashionIndex)
                    && FashionInfo.EnumFashionIndex.E_Fashion_Cloth == eFashionIndex)
                {
                    // 根据角色id设置模型
                    selfInfo.SetUserModelByPlayerID(selfInfo.GetHeroID());

                    MitaTec.WorldSystem.Instance.ResetPlayerFashion();
                }
                else
                {
                    // Other slots go through the view's model refill, and nothing happens if the
                    // view does not exist yet.
                    if (FashionInfo.EnumFashionIndex.E_Fashion_Cloth == eFashionIndex)
                    {
                        MitaTec.WorldSystem.Instance.ResetPlayerFashion();
                    }
                    else
                    {
                        UserView sl = GfxEntities.GfxEntityManager.GetInstance().GetUserView(selfInfo.GetId());
                        if (null != sl)
                        {
                            sl.ForceRefillUserModel();
                        }
                    }
                }
            }
        }

        // 参数1: 物品id
        // 参数2: 应答结果
        if (FashionInfo.EnumFashionIndex.E_Fashion_Cloth == eFashionIndex)
        {
            // Event arguments are the fashion id followed by the result code.
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.UseClothResult,
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Head == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.UseHeadResult,
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Weapon == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.UseWeaponResult, 
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
        else
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.UseClothResult,
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
    }

    /// <summary>
    /// Handles the reply to taking off a fashion item. On success it clears the slot in both the
    /// role and the user info, restores the appearance and publishes an Off*Result event. As with
    /// the other handlers, a failure or an Invalid slot falls through to OffClothResult.
    /// </summary>
    void OnMessage_LC_UnmountFashionResult(LobbyMessaging.LobbyJsonMessage e)
    {
        UserInfo selfInfo = WorldSystem.Instance.GetLocalUserInfo();
        if (null == selfInfo || null == selfInfo.GetEquipmentStateInfo())
        {
            return;
        }
        Msg_LC_UnmountFashionResult msg = e.ProtoData as Msg_LC_UnmountFashionResult;
        if (null == msg)
        {
            return;
        }

        FashionInfo.EnumFashionIndex eFashionIndex = FashionInfo.EnumFashionIndex.E_Fashion_Invalid;

        if (msg.m_Result == 0)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;

                // The slot comes from the item id itself, not from what is dressed, because the
                // item is about to be cleared.
                eFashionIndex = role_info.GetEnumFashionIndexById(msg.m_FashionID);
                if (FashionInfo.EnumFashionIndex.E_Fashion_Invalid == eFashionIndex)
                {
                    LogSystem.Error("error fashion type for {0}", msg.m_FashionID);
                    return;
                }

                // The dressed item's id is read before the slot is cleared below, so the head
                // branch can still restore from it. For example, a dressed head item with ItemID
                // 3005 leads to SetActorOldResourcePath(3005). If the slot is empty, 0 is passed.
                int oldResId = 0;
                FashionDataInfo dataInfo = role_info.FashionDressedByEnumIdx(eFashionIndex);
                if (null != dataInfo)
                {
                    oldResId = dataInfo.ItemID;
                }
                // The role and the user info are cleared in the same order that the mount handler
                // sets them.
                role_info.SetDressedFashion(null, eFashionIndex);
                selfInfo.SetDressedFashion(null, eFashionIndex, true, false);

                // Clothing uses the full fashion reset. The head slot restores the previous
                // resource by item id, and any other slot resets the actor to the hero's default
                // resources.
                if (eFashionIndex == FashionInfo.EnumFashionIndex.E_Fashion_Cloth)
                {
                    MitaTec.WorldSystem.Instance.ResetPlayerFashion();
                }
                else
                {
                    UserView sl = GfxEntities.GfxEntityManager.GetInstance().GetUserView(selfInfo.GetId());
                    if (null != sl)
                    {
                        if (FashionInfo.EnumFashionIndex.E_Fashion_Head == eFashionIndex)
                        {
                            // 设置老的资源
                            sl.SetActorOldResourcePath(oldResId);
                        }
                        else
                        {
                            sl.SetActorResetResourcePath(selfInfo.GetHeroID());
                        }
                    }
                }
            }
        }

        // 参数1: 时装id
        // 参数2: 应答结果
        if (FashionInfo.EnumFashionIndex.E_Fashion_Cloth == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.OffClothResult,
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Head == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.OffHeadResult,
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
        else if (FashionInfo.EnumFashionIndex.E_Fashion_Weapon == eFashionIndex)
        {
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.OffWeaponResult,
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
        else
        {
            // Also reached when the reply failed, in which case nothing above changed state.
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.OffClothResult,
                new object[]{
                                msg.m_FashionID,
                                msg.m_Result
                });
        }
    }

    void OnMessage_LC_NoticeFashionOverdueSoon(LobbyMessaging.LobbyJsonMessage e)
    {
        UserInfo selfInfo = WorldSystem.Instance.GetLocalUserInfo();
        if (null == selfInfo || null == selfInfo.GetEquipmentStateInfo())
        {
            return;
        }
        Msg_LC_NoticeFashionOverdueSoon msg = e.ProtoData as Msg_LC_NoticeFashionOverdueSoon;
        if (null == msg)
        {
            return;
        }
    }

    /// <summary>
    /// Handles the server's notice that a fashion item has expired. The item is removed from the
    /// role, the matching slot on the local user is cleared and the appearance restored, and a
    /// FashionOverdue event is sent with the item id. Unlike the result handlers, this does not
    /// require the local user info up front.
    /// </summary>
    void OnMessage_LC_NoticeFashionOverdue(LobbyMessaging.LobbyJsonMessage e)
    {
        Msg_LC_NoticeFashionOverdue msg = e.ProtoData as Msg_LC_NoticeFashionOverdue;
        if (null == msg)
        {
            return;
        }

        RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == role_info)
        {
            return;
        }
        // The bought record is looked up only to confirm the role owns the item. An unknown id
        // ends the handler with no event.
        FashionDataInfo fInfo = role_info.GetBuyedFashion(msg.m_ItemID); // 时装数据
        if (null == fInfo)
        {
            return;
        }

        FashionInfo.EnumFashionIndex eFashionIndex = FashionInfo.EnumFashionIndex.E_Fashion_Invalid;
        eFashionIndex = role_info.GetEnumFashionIndexById(msg.m_ItemID);
        if (FashionInfo.EnumFashionIndex.E_Fashion_Invalid == eFashionIndex)
        {
            LogSystem.Error("error fashion type for {0}", msg.m_ItemID);
            return;
        }

        int oldResId = 0;
        FashionDataInfo dataInfo = role_info.FashionDressedByEnumIdx(eFashionIndex);
        if (null != dataInfo)
        {
            oldResId = dataInfo.ItemID;
        }
        // The item is removed from the role after its dressed id has been read above, so the head
        // restore below can still use it.
        role_info.RemoveFashion(msg.m_ItemID);

        UserInfo selfInfo = WorldSystem.Instance.GetLocalUserInfo();
        // The visual update is skipped when no local user info is loaded, but the role change
        // above has already been applied and the event below is still published.
        if (null != selfInfo && null != selfInfo.GetEquipmentStateInfo())
        {
            selfInfo.SetDressedFashion(null, eFashionIndex, true, false);

            if (eFashionIndex == FashionInfo.EnumFashionIndex.E_Fashion_Cloth)
            {
                MitaTec.WorldSystem.Instance.ResetPlayerFashion();
            }
            else
            {
                UserView sl = GfxEntities.GfxEntityManager.GetInstance().GetUserView(selfInfo.GetId());
                if (null != sl)
                {
                    if (FashionInfo.EnumFashionIndex.E_Fashion_Head == eFashionIndex)
                    {
                        // 设置老的资源
                        sl.SetActorOldResourcePath(oldResId);
                    }
                    else
                    {
                        sl.SetActorResetResourcePath(selfInfo.GetHeroID());
                    }
                }
            }
        }

        GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.FashionOverdue,
            new object[]{
                            msg.m_ItemID
            });
    }

    /// <summary>
    /// 购买时装
    /// </summary>
    /// <param name="nId">
    /// A <see cref="System.Int32"/>
    /// </param>
    void SendMsg_CL_BuyFashion(int nId, int nTimeType)
    {
        // Builds a BuyFashion lobby message with the player's guid in the JSON part and the item
        // id and time type in the proto part, then sends it through SendNodeMessage. Any exception
        // is logged with its stack trace and swallowed, so callers get no failure signal. The
        // reply arrives in OnMessage_LC_BuyFashionResult.
        try
        {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.BuyFashion);

            JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, "guid", m_Guid);
            Msg_CL_BuyFashion msgDef = new Msg_CL_BuyFashion();
            msgDef.m_ItemID = nId;    // id
            msgDef.m_TimeType = nTimeType;  // 类型
            msg.ProtoData = msgDef;

            SendNodeMessage(msg);
        }
        catch (System.Exception ex)
        {
            LogSystem.Error("SendMsg_CL_BuyFashion exception for [{0}][{1}]", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 时装显示开关
    /// </summary>
    void SendMsg_CL_SetFashionShow(int nPart, bool bIsHide)
    {
        // Requests that a fashion slot be shown or hidden. Only part values 0 to 2 are applied
        // when the reply comes back in OnMessage_LC_SetFashionShowResult.
        try
        {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.SetFashionShow);

            JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, "guid", m_Guid);
            Msg_CL_SetFashionShow msgDef = new Msg_CL_SetFashionShow();
            msgDef.m_FashionPartType = nPart;
            msgDef.m_IsHide = bIsHide;              // 是否隐藏对应部件
            msg.ProtoData = msgDef;

            SendNodeMessage(msg);
        }
        catch (System.Exception ex)
        {
            LogSystem.Error("SendMsg_CL_SetFashionShow exception for [{0}][{1}]", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Stores the elapsed time on the current role. Does nothing when no role is selected.
    /// </summary>
    void UpdatePassedTime(float passedTime)
    {
        RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null != role_info)
        {
            role_info.PassedTime = passedTime;
        }
    }

    /// <summary>
    /// 请求使用时装
    /// </summary>
    /// <param name="nFashionId">
    /// A <see cref="System.Int32"/>
    /// </param>
    void SendMsg_CL_MountFashion(int nFashionId)
    {
        // Sends a DressFashion request for an item the player already owns. The reply is handled
        // by OnMessage_LC_MountFashionResult, which rejects ids missing from the role's bought
        // list.
        try
        {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.DressFashion);

            JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, "guid", m_Guid);
            Msg_CL_MountFashion msgDef = new Msg_CL_MountFashion();
            msgDef.m_FashionID = nFashionId;    // 时装编号
            msg.ProtoData = msgDef;

            SendNodeMessage(msg);
        }
        catch (System.Exception ex)
        {
            LogSystem.Error("SendMsg_CL_MountFashion exception for [{0}][{1}]", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 请求脱下时装
    /// </summary>
    /// <param name="nFashionId"></param>
    void SendMsg_CL_UnmountFashion(int nFashionId)
    {
        // Sends an UnmountFashion request. The reply is handled by
        // OnMessage_LC_UnmountFashionResult, and exceptions are logged rather than thrown.
        try
        {
            LobbyMessaging.LobbyJsonMessage msg = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UnmountFashion);

            JsonDataExtensions.JsonDataExtensions2.SetULong(msg.Json, "guid", m_Guid);
            Msg_CL_UnmountFashion msgDef = new Msg_CL_UnmountFashion();
            msgDef.m_FashionID = nFashionId;    // 脱掉的时装编号
            msg.ProtoData = msgDef;

            SendNodeMessage(msg);
        }
        catch (System.Exception ex)
        {
            LogSystem.Error("SendMsg_CL_UnmountFashion exception for [{0}][{1}]", ex.Message, ex.StackTrace);
        }
    }

    //=================================================================================
    // 体力消息

    void OnMessage_LC_SyncVitality(LobbyMessaging.LobbyJsonMessage e)
    {
        // Replaces the role's vitality with the server's value and tells the UI. It is not applied
        // as a delta.
        Msg_LC_SyncVitality msg = e.ProtoData as Msg_LC_SyncVitality;
        if (null == msg)
        {
            return;
        }

        RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == role_info)
        {
            return;
        }

        // 更新体力
        role_info.Vitality = msg.m_Vitality;

        // The event carries the new vitality value, which is the same value just stored on the
        // role.
        GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.UpdateVitality,
            new object[]{
                            msg.m_Vitality
            });
    }

    /// <summary>
    /// Handles the reply to a show/hide request for one fashion part. On success with a part from 0
    /// to 2, it updates the flag on both the role and the user info and then refreshes the look for
    /// that part. It then publishes FashionShowResult with the part and the result code.
    /// </summary>
    void OnMessage_LC_SetFashionShowResult(LobbyMessaging.LobbyJsonMessage e)
    {
        UserInfo selfInfo = WorldSystem.Instance.GetLocalUserInfo();
        if (null == selfInfo || null == selfInfo.GetEquipmentStateInfo())
        {
            return;
        }
        Msg_LC_SetFashionShowResult msg = e.ProtoData as Msg_LC_SetFashionShowResult;
        if (null == msg)
        {
            return;
        }

        // A failed result skips every state change but still publishes the event with the failure
        // code.
        if (msg.m_Result == 0)
        {
            if (MitaTec.LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role_info = MitaTec.LobbyClient.Instance.CurrentRole;
                if (null == role_info)
                {
                    return;
                }

                // The part number is cast straight to the slot enum, so only 0, 1 and 2 are
                // accepted. A part such as 3 returns here without publishing any event.
                if (msg.m_FashionPartType > -1 && msg.m_FashionPartType < 3)
                {
                    role_info.SetDressedFashionShowHide(msg.m_IsHide, (FashionInfo.EnumFashionIndex)msg.m_FashionPartType);
                    selfInfo.SetDressedFashionShowHide((FashionInfo.EnumFashionIndex)msg.m_FashionPartType, msg.m_IsHide);

                    // Part 2 takes the full player fashion reset. Parts 0 and 1 work on the user's
                    // view and do nothing if it does not exist.
                    if (2 == msg.m_FashionPartType)
                    {
                        MitaTec.WorldSystem.Instance.ResetPlayerFashion();
                    }
                    else
                    {
                        UserView sl = GfxEntities.GfxEntityManager.GetInstance().GetUserView(selfInfo.GetId());
                        if (null != sl)
                        {
                            // For part 0, hiding restores the old resource of the dressed item
                            // when one with a nonzero id is dressed, and otherwise refills the
                            // model. Showing refills only when such an item is dressed.
                            if (0 == msg.m_FashionPartType)
                            {
                                if (msg.m_IsHide)
                                {
                                    FashionDataInfo dataInfo = selfInfo.GetEquipmentStateInfo().DressedFashionInfo((FashionInfo.EnumFashionIndex)msg.m_FashionPartType);
                                    if (null != dataInfo && 0 != dataInfo.ItemID) // 取老资源
                                    {
                                        sl.SetActorOldResourcePath(dataInfo.ItemID);
                                    }
                                    else // 取新资源
                                    {
                                        sl.ForceRefillUserModel();
                                    }
                                }
                                else
                                {
                                    FashionDataInfo dataInfo = selfInfo.GetEquipmentStateInfo().DressedFashionInfo((FashionInfo.EnumFashionIndex)msg.m_FashionPartType);
                                    if (null != dataInfo && 0 != dataInfo.ItemID) // 取新资源
                                    {
                                        sl.ForceRefillUserModel();
                                    }
                                }
                            }
                            else
                            {
                                // For part 1, hiding resets the actor to the hero's default
                                // resources and showing refills the model from the current
                                // equipment.
                                if (msg.m_IsHide)
                                {
                                    sl.SetActorResetResourcePath(selfInfo.GetHeroID());
                                }
                                else
                                {
                                    sl.ForceRefillUserModel();
                                }
                            }
                        }
                    }
                }
                else
                {
                    return;
                }
            }
        }

        GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.FashionShowResult,
            new object[]{
                            msg.m_FashionPartType,
                            msg.m_Result
            });
    }

    void OnMessage_LC_SyncHomeNotice(LobbyMessaging.LobbyJsonMessage e)
    {
        Msg_LC_SyncHomeNotice msg = e.ProtoData as Msg_LC_SyncHomeNotice;
        if (null == msg)
        {
            return;
        }

        GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.UpdateHomeNotice,
            new object[]{
                            msg.m_Content
            });
    }

    /// <summary>
    /// Updates the role's fighting score when the server sends a new score for this player. The
    /// ChangeFightingScore event is published only in a pure client scene, but the score is stored
    /// in every scene.
    /// </summary>
    void OnMessage_LC_SyncFightingScore(LobbyMessaging.LobbyJsonMessage e)
    {
        Msg_LC_SyncFightingScore msg = e.ProtoData as Msg_LC_SyncFightingScore;
        if (null == msg)
        {
            return;
        }

        RoleInfo role_info = LobbyClient.Instance.CurrentRole;
        if (null == role_info)
        {
            return;
        }

        int newScore = msg.Score;
        // Applies only to this client's own guid and only when the score actually changed. Scores
        // for other guids, and scores equal to the stored one by IsSameFloat, are ignored.
        if (msg.Guid == this.m_Guid && !MitaTec.Geometry.IsSameFloat(role_info.FightingScore, newScore))
        {
            // The event is published before the assignment below so that it carries the old score
            // first. For example, with 1200 stored and 1350 received, the event gets (1200, 1350)
            // and the role then holds 1350.
            if( WorldSystem.Instance.IsPureClientScene() )
            {
                // 发布战力值变动的表现事件
                GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.ChangeFightingScore,
                    new object[]{
                                    role_info.FightingScore, // 之前战力值
                                    newScore // 新战力值
                    });         
            }

            role_info.FightingScore = newScore;
        }
    }

    /// <summary>
    /// 打开继续挑战界面
    /// </summary>
    /// <param name="a"></param>
    void OnMessage_LC_ItemsGiveBack(LobbyMessaging.LobbyJsonMessage a)
    {
        // Turns the returned item list into two parallel arrays for the OpenContinueUi event.
        // Index i in both arrays describes the same item. An empty list still publishes two empty
        // arrays, while a missing list publishes nothing.
        Msg_LC_ItemsGiveBack msg = a.ProtoData as Msg_LC_ItemsGiveBack;
        if (null == msg || null == msg.m_Items)
        {
            return;
        }

        List<int> listIds = new List<int>();
        List<int> listNums = new List<int>();
        for (int i = 0; i < msg.m_Items.Count; ++i)
        {
            listIds.Add(msg.m_Items[i].m_Id);
            listNums.Add(msg.m_Items[i].m_Num);
        }
        GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.OpenContinueUi,
            new object[]{
                            listIds.ToArray(), // 物品id列表
                            listNums.ToArray() // 对应数量
            });
    }

    /// <summary>
    /// 操作主城消息字符串
    /// </summary>
    /// <param name="a">
    /// A <see cref="NetClientEvent"/>
    /// </param>
    void OnMessage_LC_StoryMessage(LobbyMessaging.LobbyJsonMessage a)
    {
        // Rebuilds the story message's typed arguments from their string form and injects them
        // into the story system by message id. Argument order is kept as it arrives.
        Msg_CLC_StoryMessage msg = a.ProtoData as Msg_CLC_StoryMessage;
        if (null != msg)
        {
            try
            {
                // 获取消息id
                string messageString = msg.m_MsgId;

                // 获取消息参数
                System.Collections.ArrayList argList = new System.Collections.ArrayList();
                for (int i = 0; i < msg.m_Args.Count; ++i)
                {
                    // A type of 0 adds null, 1 parses an int, 2 parses a float, and any other type
                    // keeps the raw string. A value that fails to parse, such as "abc" with type
                    // 1, throws into the catch below, so the message is logged and never injected.
                    switch (msg.m_Args[i].val_type)
                    {
                    case 0:
                        argList.Add(null);
                        break;
                    case 1:
                        argList.Add(int.Parse(msg.m_Args[i].str_val));
                        break;
                    case 2:
                        argList.Add(float.Parse(msg.m_Args[i].str_val));
                        break;
                    default:
                        argList.Add(msg.m_Args[i].str_val);
                        break;
                    }
                }
                object[] strArgs = argList.ToArray();
                StorySystem.DriveStory.Instance().InjectGFxMessage(messageString, strArgs);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("[StoryMessage] exception [{0}][{1}]", ex.Message, ex.StackTrace);
            }
        }
    }

    //=================================================================================
    // gm命令

    void OnMessage_LC_GmCode(LobbyMessaging.LobbyJsonMessage e)
    {
        // Passes the GM command text unchanged to the world system. Nothing happens when the cast
        // fails.
        Msg_LC_GmCode msg = e.ProtoData as Msg_LC_GmCode;
        if (null != msg)
        {
            WorldSystem.Instance.HandleGmCommand(msg.m_Content);
        }
    }

    //=================================================================================
    // 回流邀请信息

    void OnMessage_LC_InviteInfoAfterRoleEnter(LobbyMessaging.LobbyJsonMessage e)
    {
        // Copies the invite summary into the role's invite info, marks it as loaded and then
        // notifies the UI.
        Msg_LC_InviteInfoAfterRoleEnter msg = e.ProtoData as Msg_LC_InviteInfoAfterRoleEnter;

        RoleInfo role_info = LobbyClient.Instance.CurrentRole;
        if (null != role_info)
        {
            role_info.MyInviteInfo.InviteCode = msg.m_InviteCode;
            role_info.MyInviteInfo.InviteeCount = msg.m_InviteeCount;
            role_info.MyInviteInfo.IsInvited = msg.m_IsInvited;
            role_info.MyInviteInfo.OverLv30Count = msg.m_OverLv30Count;
            role_info.MyInviteInfo.OverLv50Count = msg.m_OverLv50Count;

            // The received-rewards list is cleared before it is refilled, so it always reflects
            // the latest message. A missing reward list leaves it empty.
            role_info.MyInviteInfo.listRewardsHaveReceived.Clear();
            if (null != msg.m_RewardsHaveRecived)
            {
                int nCount = msg.m_RewardsHaveRecived.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    role_info.MyInviteInfo.listRewardsHaveReceived.Add(msg.m_RewardsHaveRecived[i]);
                }
            }
            // The loading flag is set before both events are published, so any handler that checks
            // IsLoadingFinish sees the new data.
            role_info.MyInviteInfo.IsLoadingFinish = true;
            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.InviteInfo_InitData);

            GfxSystem.PublishGfxEvent(GfxModuleID.System, (int)GfxSystemEvent.NewNoticeOrNot);
        }
    }
}
}
