// Stand-in for the game's lobby server: each role's bag, the gems in its equipment sockets and its talent card slots.
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        // the client's RoleInfo.c_MaxEquipmentNum and GemDataInfo.c_MaxSlotNum
        private const int c_EquipmentNum = 12;
        private const int c_SlotNum = 3;
        // ItemConfig's CompoundItemId: three of an item make one of this
        private const int c_CompoundCount = 3;
        // the client's EquipSlot.SLOT_MAX
        private const int c_TalentSlotNum = 4;

        private sealed partial class Role
        {
            // talent slot -> card
            public readonly Dictionary<int, Item> Talents = new Dictionary<int, Item>();
        }

        private void ServeItems()
        {
            Serve(JsonMessageID.RequestGems, RequestGems);
            Serve(JsonMessageID.InlayGem, InlayGem);
            Serve(JsonMessageID.EraseGem, EraseGem);
            Serve(JsonMessageID.CompoundGem, CompoundGem);
            Serve(JsonMessageID.RequestItemUse, ItemUse);
            Serve(JsonMessageID.EquipTalent, EquipTalent);
            Serve(JsonMessageID.UnequipTalent, UnequipTalent);
            Serve(JsonMessageID.AddTalentExperience, AddTalentExperience);
        }

        private IEnumerable<string> RequestGems(Session session, Role role, Frame frame)
        {
            yield return Send(JsonMessageID.RequestGems, Obj(), GemsOf(role));
        }

        /// <summary>The gem leaves the bag (one of its stack) for the socket; a gem already there goes back to the bag.</summary>
        private IEnumerable<string> InlayGem(Session session, Role role, Frame frame)
        {
            Msg_CL_InlayGem msg = frame.Read<Msg_CL_InlayGem>() ?? new Msg_CL_InlayGem();
            var result = new Msg_LC_InlayGem { ItemGuid = msg.ItemGuid, EquipPos = msg.EquipPos, SlotPos = msg.SlotPos, OperateResult = (int)GemOperationResult.Failure_NoneGem };
            Item gem = role.Bag.Find(i => i.Guid == msg.ItemGuid);
            if (gem != null && IsSocket(msg.EquipPos, msg.SlotPos))
            {
                Item old;
                if (role.Gems.TryGetValue(Socket(msg.EquipPos, msg.SlotPos), out old))
                    role.Bag.Add(old);
                role.Gems[Socket(msg.EquipPos, msg.SlotPos)] = new Item { Guid = m_NextGuid++, ItemId = gem.ItemId, Num = 1, Level = gem.Level };
                TakeOne(role, gem);
                result.OperateResult = (int)GemOperationResult.Succeed_Inlay;
            }
            yield return Send(JsonMessageID.InlayGem, Obj(), result);
        }

        /// <summary>Erasing destroys the socket's gem.</summary>
        private IEnumerable<string> EraseGem(Session session, Role role, Frame frame)
        {
            Msg_CL_EraseGem msg = frame.Read<Msg_CL_EraseGem>() ?? new Msg_CL_EraseGem();
            bool erased = IsSocket(msg.EquipPos, msg.SlotPos) && role.Gems.Remove(Socket(msg.EquipPos, msg.SlotPos));
            int result = (int)(erased ? GemOperationResult.Succeed_Erase : GemOperationResult.Failure_NoneGem);
            yield return Send(JsonMessageID.EraseGem, Obj(), new Msg_LC_EraseGem { EquipPos = msg.EquipPos, SlotPos = msg.SlotPos, OperateResult = result });
        }

        /// <summary>Every three of a bag item that compounds (ItemConfig's CompoundItemId) become one of the next; the whole bag goes back.</summary>
        private IEnumerable<string> CompoundGem(Session session, Role role, Frame frame)
        {
            bool compounded = false;
            foreach (KeyValuePair<int, ItemRow> row in ItemTable())
            {
                int next = row.Value.CompoundItemId;
                if (next <= 0)
                    continue;
                int count = 0;
                foreach (Item item in role.Bag)
                    if (item.ItemId == row.Key) count += item.Num;
                for (; count >= c_CompoundCount; count -= c_CompoundCount)
                {
                    for (int i = 0; i < c_CompoundCount; i++)
                        TakeOne(role, role.Bag.Find(item => item.ItemId == row.Key));
                    role.Bag.Add(new Item { Guid = m_NextGuid++, ItemId = next, Num = 1, Level = 1 });
                    compounded = true;
                }
            }
            var result = new Msg_LC_CompoundGem { OperateResult = (int)(compounded ? GemOperationResult.Succeed_Compound : GemOperationResult.Failure_NoneGem) };
            foreach (Item item in role.Bag)
                result.m_BagItems.Add(item.ToMsg(GameConst.CreateTimeFormat));
            yield return Send(JsonMessageID.CompoundGem, Obj(), result);
        }

        /// <summary>
        /// One of the item is used up. What an item gives when used lies in tables this stand-in does not have
        /// (gift contents), so the use gives nothing back.
        /// </summary>
        private IEnumerable<string> ItemUse(Session session, Role role, Frame frame)
        {
            Msg_CL_ItemUseRequest msg = frame.Read<Msg_CL_ItemUseRequest>() ?? new Msg_CL_ItemUseRequest();
            Item item = role.Bag.Find(i => i.Guid == msg.m_ItemGuid);
            var result = new Msg_LC_ItemUseResult { m_ResultCode = (int)(item != null ? GeneralOperationResult.GOR_Succeeded : GeneralOperationResult.GOR_ERROR) };
            // the client reads m_nums beside m_ItemGuids, one count for each
            result.m_ItemGuids.Add(msg.m_ItemGuid);
            result.m_nums.Add(item != null ? 1 : 0);
            if (item != null)
                TakeOne(role, item);
            yield return Send(JsonMessageID.RequestItemUseResult, Obj(), result);
        }

        /// <summary>A card of the bag goes into the first free talent slot (refused when all are taken).</summary>
        private IEnumerable<string> EquipTalent(Session session, Role role, Frame frame)
        {
            Msg_CL_EquipTalentCard msg = frame.Read<Msg_CL_EquipTalentCard>() ?? new Msg_CL_EquipTalentCard();
            Item card = role.Bag.Find(i => i.Guid == msg.ItemGuid);
            int slot = 0;
            while (slot < c_TalentSlotNum && role.Talents.ContainsKey(slot))
                slot++;
            var result = new Msg_LC_EquipTalentCardResult { OldItemGuid = msg.ItemGuid, Slot = slot, Result = (int)GeneralOperationResult.GOR_ERROR };
            if (card != null && slot < c_TalentSlotNum)
            {
                var equipped = new Item { Guid = m_NextGuid++, ItemId = card.ItemId, Num = 1, Level = card.Level };
                role.Talents[slot] = equipped;
                TakeOne(role, card);
                result.ItemGuid = equipped.Guid;
                result.Result = (int)GeneralOperationResult.GOR_Succeeded;
            }
            yield return Send(JsonMessageID.EquipTalentResult, Obj(), result);
        }

        /// <summary>The slot's card goes back to the bag.</summary>
        private IEnumerable<string> UnequipTalent(Session session, Role role, Frame frame)
        {
            Msg_CLC_UnequipTalentCard msg = frame.Read<Msg_CLC_UnequipTalentCard>() ?? new Msg_CLC_UnequipTalentCard();
            Item card;
            bool done = role.Talents.TryGetValue(msg.Slot, out card);
            if (done)
            {
                role.Talents.Remove(msg.Slot);
                role.Bag.Add(card);
            }
            yield return Send(JsonMessageID.UnequipTalent, Obj(), new Msg_CLC_UnequipTalentCard { Slot = msg.Slot, Result = (int)(done ? GeneralOperationResult.GOR_Succeeded : GeneralOperationResult.GOR_ERROR) });
        }

        /// <summary>The bag items given up feed the slot's card with their ItemConfig ExperienceProvide, each stack whole.</summary>
        private IEnumerable<string> AddTalentExperience(Session session, Role role, Frame frame)
        {
            Msg_CL_AddTalentExperience msg = frame.Read<Msg_CL_AddTalentExperience>() ?? new Msg_CL_AddTalentExperience();
            Item card;
            var result = new Msg_LC_AddTalentExperienceResult { Slot = msg.Slot, Result = (int)GeneralOperationResult.GOR_ERROR };
            if (role.Talents.TryGetValue(msg.Slot, out card))
            {
                foreach (ulong guid in msg.ItemGuid)
                {
                    Item item = role.Bag.Find(i => i.Guid == guid);
                    ItemRow row;
                    if (item == null || !ItemTable().TryGetValue(item.ItemId, out row))
                        continue;
                    card.Experience += row.ExperienceProvide * item.Num;
                    role.Bag.Remove(item);
                    result.ItemLefts.Add(new ItemLeftMsg { ItemGuid = guid, ItemNum = 0 });
                }
                result.Result = (int)GeneralOperationResult.GOR_Succeeded;
                result.Experience = card.Experience;
            }
            yield return Send(JsonMessageID.AddTalentExperienceResult, Obj(), result);
        }

        private static bool IsSocket(int equipPos, int slotPos)
        {
            return equipPos >= 0 && equipPos < c_EquipmentNum && slotPos >= 0 && slotPos < c_SlotNum;
        }

        private static int Socket(int equipPos, int slotPos)
        {
            return equipPos * c_SlotNum + slotPos;
        }

        private static void TakeOne(Role role, Item item)
        {
            if (--item.Num <= 0)
                role.Bag.Remove(item);
        }

        private static Msg_LC_SyncGems GemsOf(Role role)
        {
            var gems = new Msg_LC_SyncGems();
            for (int pos = 0; pos < c_EquipmentNum; pos++)
            {
                var data = new Msg_LC_SyncGems.GemData();
                for (int slot = 0; slot < c_SlotNum; slot++)
                {
                    Item gem;
                    data.Slots.Add(role.Gems.TryGetValue(Socket(pos, slot), out gem) ? gem.ToMsg(GameConst.CreateTimeFormat) : new ItemDataMsg());
                }
                gems.Gems.Add(data);
            }
            return gems;
        }
    }
}
