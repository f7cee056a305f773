/*
 * Two separate numberings: ItemCategory puts kEquipment at 1 and kTalentCard at 2, while
 * ItemShowType puts them at 2 and 3, so never cast one enum to the other.
 */
namespace MitaTec
{
    public enum ItemCategory
    {
        kUnknown = 0,
        kEquipment = 1,//装备
        kTalentCard = 2,//天赋卡牌
    }

    public enum ItemShowType
    {
        kEquipmentPart = 1, // 装备部位
        kEquipment = 2,     // 装备
        kTalentCard = 3,    // 天赋卡牌
        kTalentMaterial = 4,    //天赋卡材料
        kTalentWanNeng = 5,     //天赋卡万能卡片
        kPartnerMaterial = 6,   //伙伴突破材料
        kPartner = 7,           // 伙伴
        KMagicStone = 8,            //魔石
        // 天赋卡界面的叫法：天赋卡，卡魂（没有阶段属性、只显示描述的材料卡）
        TALENT = kTalentCard,
        /// <summary>
        /// Aliases repeat values, so a switch cannot list an alias beside its original.
        /// </summary>
        SOUL = kTalentMaterial,
        // 物品提示里显示穿戴等级的两类装备
        EverRockSuit = kEquipmentPart,
        SaintEquipment = kEquipment,
    }

}
