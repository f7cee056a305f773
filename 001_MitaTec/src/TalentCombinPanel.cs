/*
 * Prepares and submits a talent card combination. `InitPanel` takes a combinable card and reads
 * the recipe of the item it compounds into. It then collects matching cards from the current
 * role's bag, sorts them, and takes enough units to reach the recipe's part count. `InitIcon`
 * draws one slot per unit taken. `m_cards` and `curCard` are shared by these steps and by
 * `BtnCombin`, so `InitPanel` must run first. `BtnCombin` sends each chosen stack's guid with the
 * count taken from it.
 */
using MitaTec;
using System.Collections.Generic;
using UnityEngine;

public class TalentCombinPanel : UIBase
{
    /// <summary>
    /// `InitIcon` writes one slot per unit taken, so the total of `combinNum` across `m_cards` must
    /// not exceed these five slots.
    /// </summary>
    private const int partNums = 5;
    public GameObject gainItem;
    public GameObject[] partItems = new GameObject[partNums];
    private List<TalentCardCombinSort> m_cards = new List<TalentCardCombinSort>();
    private TalentCardCombinSort curCard;
    /// <summary>
    /// Bag cards whose property rank equals this value are never offered as materials.
    /// </summary>
    public static int maxLevel = 7;

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void InitPanel(TalentCardCombinSort cardSort)
    {
        //如果这个天赋卡可以合成，初始化整个界面
        if (!cardSort.canCombin) return;
        // The list is cleared only after the `canCombin` check, so passing a card that cannot
        // combine leaves the previous selection in place.
        m_cards.Clear();
        curCard = cardSort;
        ItemConfig item_config = cardSort.m_card.Item.ItemConfig;
        // Only the first entry of `m_CompoundItemId` is used as the target item.
        int gain_item_id = item_config.m_CompoundItemId[0];

        //设置要合成的天赋卡
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, gainItem, gain_item_id, -1);
        
        //获取合成天赋卡配方
        ItemCompoundConfig item_compound_config = ItemCompoundConfigProvider.Instance.GetItemCompoundConfig(gain_item_id);
        // Returning here leaves the target icon drawn but `m_cards` empty.
        if (item_compound_config == null) return;

        int part_id = item_compound_config.m_PartId;
        int replace_item_id = item_compound_config.m_ReplaceItemId;
        int part_num = item_compound_config.m_PartNum;
        //搜索背包
        List<TalentCardCombinSort> list_class = new List<TalentCardCombinSort>();
        // The chosen card always fills the first slot with a count of 1, which is why the search
        // below asks for `part_num - 1` more cards.
        cardSort.combinNum = 1;
        m_cards.Add(cardSort);

        RoleInfo role_info = LobbyClient.Instance.CurrentRole;
        if (role_info == null) return;
        for (int i = 0; i < role_info.Items.Count; i++)
        {
            ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(role_info.Items[i].ItemId);
            //相同道具只有一个天赋卡时作为原材料需要跳过
            if (cardSort.m_card.Item.ItemGuid == role_info.Items[i].ItemGuid && cardSort.m_card.Item.ItemNum <= 1) continue;
            if (config == null) continue;
            if (config.m_PropertyRank == maxLevel) continue;
            if (config.m_ShowType == (int)ItemType.T_Item_TalentCard || config.m_ShowType == (int)ItemType.T_Item_UpgradeTalentCard)
            {
                TalentCard talent_card = new TalentCard((TalentType)config.m_TalentType);
                talent_card.Init(role_info.Items[i]);
                // A card qualifies only if its item id equals the recipe's part id or its
                // replacement id.
                if (talent_card.Item.ItemId != part_id && talent_card.Item.ItemId != replace_item_id) continue;
                TalentCardCombinSort sort = new TalentCardCombinSort();
                sort.m_card = talent_card;
                list_class.Add(sort);
            }
        }

        list_class.Sort(CompareCard);
        // Example: `part_num` 5 asks for 4 more. If the chosen card's own stack has `ItemNum` 3,
        // it yields 2 and leaves 2 needed. A next stack of 5 then gives only 2 and the loop stops.
        // If the bag holds too few cards, `num` stays above zero and fewer slots are filled.
        SearchNeedCard(list_class, part_num - 1);
        InitIcon();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitIcon()
    {
        // `k` runs across all cards, so each unit of `combinNum` takes the next slot. In the
        // example above, slots 0 to 4 are filled.
        int k = 0;
        for (int i = 0;i < m_cards.Count;i++)
		{
            for (int j = 0; j < m_cards[i].combinNum;j++ )
            {
                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Talent_card, partItems[k], m_cards[i].m_card.Item.ItemId, -1);
                k++;
            }
		}
    }

    /// <summary>
    /// 排序规则就是1有经验值的，2没有经验值的
    /// </summary>
    private int CompareCard(TalentCardCombinSort card1, TalentCardCombinSort card2)
    {
        // Lower `m_ShowType` comes first. Within the same show type, higher `Experience` comes
        // first, so a card with `Experience` 30 sorts before one with 0.
        if (card1.m_card.Item.ItemConfig.m_ShowType > card2.m_card.Item.ItemConfig.m_ShowType) return 1;
        if (card1.m_card.Item.ItemConfig.m_ShowType < card2.m_card.Item.ItemConfig.m_ShowType) return -1;
        if (card1.m_card.Item.Experience > card2.m_card.Item.Experience) return -1;
        if (card1.m_card.Item.Experience < card2.m_card.Item.Experience) return 1;
        return 0;
    }

    /// <summary>
    /// 搜索需要的卡牌
    /// </summary>
    /// <param name="cardList">背包中可放置天赋卡的列表</param>
    /// <param name="num">需要的天赋卡数量</param>
    private void SearchNeedCard(List<TalentCardCombinSort> cardList,int num)
    {
        int num1 = 0;
        for (int i = 0;i < cardList.Count;i++)
        {
            if (num <= 0) break;
            //如果GUID相同，需要减去一个（上面已经做过判断）
            if (cardList[i].m_card.Item.ItemGuid == curCard.m_card.Item.ItemGuid) num1 = cardList[i].m_card.Item.ItemNum - 1;
            else num1 = cardList[i].m_card.Item.ItemNum;

            // A whole stack is taken while it still fits. Otherwise only the remaining `num` is
            // taken from it.
            if (num - num1 >= 0)
            {
                cardList[i].combinNum = num1;
                num -= cardList[i].combinNum;
                m_cards.Add(cardList[i]);
            }
            else
            {
                cardList[i].combinNum = num;
                num = 0;
                m_cards.Add(cardList[i]);
            }
        }
    }

    //关闭面板
    public void ClosePanel()
    {
        UIManager.Instance.HideWindowByName("TalentCardCombin");
        // Unlike `BtnCombin`, closing also publishes "ge_compound_talentcard_can" on the
        // "compound" channel.
        LogicForGfxThread.EventForGfx.Publish("ge_compound_talentcard_can", "compound");
    }

    //合成按钮
    public void BtnCombin()
    {
        RoleInfo role_info = LobbyClient.Instance.CurrentRole;
        if (role_info == null) return;
        //检测背包空间是否足够
        if (!role_info.IsItemBagEnough(1)) 
        {
            // The string "1" is the number of free bag slots required, passed to the tip.
            DFMUtils.Instance.SendScreeTipCenter("StrDictionary_String_1082", 1.ToString());
            return; 
        }
        // The two lists are parallel: index i of each describes the same stack, with its guid and
        // the count taken from it.
        List<ulong> guidList = new List<ulong>();
        List<int> num = new List<int>();
        for (int i = 0; i < m_cards.Count; i++)
        {
            guidList.Add(m_cards[i].m_card.Item.ItemGuid);
            num.Add(m_cards[i].combinNum);
        }
        // The panel is hidden right after publishing, without waiting for any reply.
        LogicForGfxThread.PublishLogicEvent("compound_talentcard", "lobby", guidList, num);
        UIManager.Instance.HideWindowByName("TalentCardCombin");
    }
}
