/*
 * Holds one row of lottery rule settings and moves it between three forms: display texts, prices,
 * free-draw settings, four per-hero order values and many per-hero lists of Int32 rewards.
 * CollectDataFromDBC fills the public fields from a DBC_Row by column name. AddToBinary turns each
 * field into an Int32 slot through DBCUtil.SetValue, packs the slots into a 280-byte record and
 * adds it to a BinaryTable. CollectDataFromBinary reverses that by copying a record back into the
 * slot struct and resolving each slot through DBCUtil against the same table. The per-hero
 * selector methods only read fields, so a Collect method must run first; otherwise they see unset
 * fields, which are null lists and zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace MitaTec
{
    // 抽奖规则配置表
    public sealed class LotteryRuleConfig : IData2
    {
        // ------------------------------------------
        // 公共访问属性
        // ------------------------------------------
        // Id
        public System.Int32 Id;
        // 抽奖说明文本描述
        public System.String Describe;
        // 抽奖说明的子描述
        public System.String SubDes;
        // 抽奖说明的预览 ICON
        public System.String Icon;
        // 抽奖预览背景图片
        public System.String Bg;
        // 抽奖说明的标题
        public System.String Title;
        // ICON 下面的文本内容
        public System.String IconDes;
        // 抽到稀有奖励的公告内容
        public System.String Dic;
        // 聊天框的公告内容
        public System.String ChatDic;
        // 每週每次可刷新時間（小時）
        public System.Int32 ResetTime;
        // vip限制
        public System.Int32 VipLevel;
        // item纹理Sheet的第几个
        public System.Int32 ItemIndex;
        // 随机奖励权重
        public System.Collections.Generic.List<System.Int32> RandomWeight;
        // 单次抽奖的文本
        public System.String OneDes;
        // 免费抽奖次数
        public System.Int32 OneFreeNum;
        // 免费抽奖的 CD（s）
        public System.Int32 OneFreeCD;
        // 游戏币抽奖的价格
        public System.Int32 OneMoneyCost;
        // 钻石单抽
        public System.Int32 OneDiamondCost;
        // 多次抽奖的文本信息
        public System.String TenDes;
        // 多次抽奖的价格
        public System.Int32 TenMoneyCost;
        // 钻石多抽
        public System.Int32 TenDiamondCost;
        // 首次祝福触发标志
        public System.Boolean IsProvideGift;
        // 祝福邮件的标题
        public System.String GiftMailTitle;
        // 祝福邮件的内容
        public System.String GiftMailContext;
        // 战士抽奖权重
        public System.Int32 WarriorTenOrder;
        // 法师抽奖权重
        public System.Int32 MageTenOrder;
        // 萌妹子抽奖权重
        public System.Int32 RogueTenOrder;
        // KIMO娘抽奖权重
        public System.Int32 GunnerTenOrder;
        // 战士首次抽奖奖励
        public System.Collections.Generic.List<System.Int32> WarriorFirstReward;
        // 法师首次抽奖奖励
        public System.Collections.Generic.List<System.Int32> MageFirstReward;
        // 萌妹子首次抽奖奖励
        public System.Collections.Generic.List<System.Int32> RogueFirstReward;
        // KIMO娘首次抽奖奖励
        public System.Collections.Generic.List<System.Int32> GunnerFirstReward;
        // 战士免费抽奖
        public System.Collections.Generic.List<System.Int32> WarriorFreeReward;
        // 萌妹子免费抽奖
        public System.Collections.Generic.List<System.Int32> RogueFreeReward;
        // 法师免费抽奖
        public System.Collections.Generic.List<System.Int32> MageFreeReward;
        // KIMO娘免费抽奖
        public System.Collections.Generic.List<System.Int32> GunnerFreeReward;
        // 战士付费奖励
        public System.Collections.Generic.List<System.Int32> WarriorCostReward;
        // 萌妹子付费奖励
        public System.Collections.Generic.List<System.Int32> RogueCostReward;
        // 法师付费奖励
        public System.Collections.Generic.List<System.Int32> MageCostReward;
        // KIMO娘付费奖励
        public System.Collections.Generic.List<System.Int32> GunnerCostReward;
        // 战士十连抽奖励
        public System.Collections.Generic.List<System.Int32> WarriorTenReward;
        // 萌妹子十连抽奖励
        public System.Collections.Generic.List<System.Int32> RogueTenReward;
        // 法师十连抽
        public System.Collections.Generic.List<System.Int32> MageTenReward;
        // KIMO娘十连抽
        public System.Collections.Generic.List<System.Int32> GunnerTenReward;
        // 战士储备奖励
        public System.Collections.Generic.List<System.Int32> WarriorStandbyReward;
        // 萌妹子储备奖励
        public System.Collections.Generic.List<System.Int32> RogueStandbyReward;
        // 法师储备奖励
        public System.Collections.Generic.List<System.Int32> MageStandbyReward;
        // KIMO娘储备奖励
        public System.Collections.Generic.List<System.Int32> GunnerStandbyReward;
        // 战士额外奖励
        public System.Collections.Generic.List<System.Int32> WarriorExtraReward;
        // 萌妹子额外奖励
        public System.Collections.Generic.List<System.Int32> RogueExtraReward;
        // 法师额外奖励
        public System.Collections.Generic.List<System.Int32> MageExtraReward;
        // KIMO娘额外奖励
        public System.Collections.Generic.List<System.Int32> GunnerExtraReward;
        // 战士随机奖励
        public System.Collections.Generic.List<System.Int32> WarriorRandomReward;
        // 萌妹子随机奖励
        public System.Collections.Generic.List<System.Int32> RogueRandomReward;
        // 法师随机奖励
        public System.Collections.Generic.List<System.Int32> MageRandomReward;
        // KIMO娘随机奖励
        public System.Collections.Generic.List<System.Int32> GunnerRandomReward;
        // 战士祝福奖励
        public System.Collections.Generic.List<System.Int32> WarriorGiftReward;
        // 萌妹子祝福奖励
        public System.Collections.Generic.List<System.Int32> RogueGiftReward;
        // 法师祝福奖励
        public System.Collections.Generic.List<System.Int32> MageGiftReward;
        // KIMO娘祝福奖励
        public System.Collections.Generic.List<System.Int32> GunnerGiftReward;
        // 战士金币库奖励预览
        public System.Collections.Generic.List<System.Int32> WarriorGoldPreviewReward;
        // 萌妹子金币库奖励预览
        public System.Collections.Generic.List<System.Int32> RogueGoldPreviewReward;
        // 法师金币库奖励预览
        public System.Collections.Generic.List<System.Int32> MageGoldPreviewReward;
        // KIMO娘金币库奖励预览
        public System.Collections.Generic.List<System.Int32> GunnerGoldPreviewReward;
        // 战士钻石库奖励预览
        public System.Collections.Generic.List<System.Int32> WarriorDiamondPreviewReward;
        // 萌妹子钻石库奖励预览
        public System.Collections.Generic.List<System.Int32> RogueDiamondPreviewReward;
        // 法师钻石库奖励预览
        public System.Collections.Generic.List<System.Int32> MageDiamondPreviewReward;
        // 战士VIP库奖励预览
        public System.Collections.Generic.List<System.Int32> WarriorVipPreviewReward;
        // 萌妹子VIP库奖励预览
        public System.Collections.Generic.List<System.Int32> RogueVipPreviewReward;
        // 法师VIP库奖励预览
        public System.Collections.Generic.List<System.Int32> MageVipPreviewReward;
        // ------------------------------------------
        // 公共函数
        // ------------------------------------------
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Column names are string literals that match the field names, so renaming a field
            // does not rename the column it is read from. The third argument of each call is the
            // fallback handed to DBCUtil: 0 for numbers, "" for strings, false for the flag and
            // null for lists.
            Id = DBCUtil.ExtractNumeric<System.Int32>(node, "Id", 0);
            // Every text column (Describe through ChatDic, OneDes, TenDes and the mail texts) uses
            // "" as its fallback, so these fields get a string value from DBCUtil rather than the
            // field's unset null.
            Describe = DBCUtil.ExtractString(node, "Describe", "");
            SubDes = DBCUtil.ExtractString(node, "SubDes", "");
            Icon = DBCUtil.ExtractString(node, "Icon", "");
            Bg = DBCUtil.ExtractString(node, "Bg", "");
            Title = DBCUtil.ExtractString(node, "Title", "");
            IconDes = DBCUtil.ExtractString(node, "IconDes", "");
            Dic = DBCUtil.ExtractString(node, "Dic", "");
            ChatDic = DBCUtil.ExtractString(node, "ChatDic", "");
            // The numeric columns are read as Int32 through the generic ExtractNumeric, while the
            // binary path reads the same fields with ExtractInt. Changing a field's type therefore
            // means changing both readers, the struct slot and AddToBinary.
            ResetTime = DBCUtil.ExtractNumeric<System.Int32>(node, "ResetTime", 0);
            VipLevel = DBCUtil.ExtractNumeric<System.Int32>(node, "VipLevel", 0);
            // ItemIndex is stored unchanged. Nothing in this class checks it against a range, so
            // any limit has to be enforced where it is used.
            ItemIndex = DBCUtil.ExtractNumeric<System.Int32>(node, "ItemIndex", 0);

            // 随机奖励权重
            RandomWeight = DBCUtil.ExtractNumericList<System.Int32>(node, "RandomWeight", null);

            // The single-draw settings (text, free count, free cooldown, money and diamond price)
            // are independent reads. Their order here does not matter because no assignment
            // depends on another field.
            OneDes = DBCUtil.ExtractString(node, "OneDes", "");
            OneFreeNum = DBCUtil.ExtractNumeric<System.Int32>(node, "OneFreeNum", 0);
            OneFreeCD = DBCUtil.ExtractNumeric<System.Int32>(node, "OneFreeCD", 0);
            OneMoneyCost = DBCUtil.ExtractNumeric<System.Int32>(node, "OneMoneyCost", 0);
            // A price of 0 is also the fallback, so a zero here cannot tell an explicit zero cost
            // apart from a value DBCUtil fell back on.
            OneDiamondCost = DBCUtil.ExtractNumeric<System.Int32>(node, "OneDiamondCost", 0);
            TenDes = DBCUtil.ExtractString(node, "TenDes", "");
            TenMoneyCost = DBCUtil.ExtractNumeric<System.Int32>(node, "TenMoneyCost", 0);
            TenDiamondCost = DBCUtil.ExtractNumeric<System.Int32>(node, "TenDiamondCost", 0);
            // The flag is the only Boolean column. It goes through ExtractBool here, but in the
            // binary record it still occupies an ordinary Int32 slot like every other field.
            IsProvideGift = DBCUtil.ExtractBool(node, "IsProvideGift", false);
            GiftMailTitle = DBCUtil.ExtractString(node, "GiftMailTitle", "");
            GiftMailContext = DBCUtil.ExtractString(node, "GiftMailContext", "");
            // These four order values are what TenOrder(HeroId) returns, with Gunner standing for
            // CATEGORY_KIMO. Their fallback of 0 is the same value TenOrder gives for an unknown
            // hero.
            WarriorTenOrder = DBCUtil.ExtractNumeric<System.Int32>(node, "WarriorTenOrder", 0);
            MageTenOrder = DBCUtil.ExtractNumeric<System.Int32>(node, "MageTenOrder", 0);
            RogueTenOrder = DBCUtil.ExtractNumeric<System.Int32>(node, "RogueTenOrder", 0);
            // The list columns that follow are all read with a null fallback. Whatever DBCUtil
            // yields for them reaches callers unchanged through FirstReward and the other
            // selectors.
            GunnerTenOrder = DBCUtil.ExtractNumeric<System.Int32>(node, "GunnerTenOrder", 0);

            // 战士首次抽奖
            WarriorFirstReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorFirstReward", null);

            // 法师首次抽奖
            MageFirstReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageFirstReward", null);

            // 萌妹子首次抽奖
            RogueFirstReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueFirstReward", null);

            // KIMO酱首次抽奖
            GunnerFirstReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerFirstReward", null);

            // 战士的免费抽奖
            WarriorFreeReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorFreeReward", null);

            // 萌妹子的免费抽奖
            RogueFreeReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueFreeReward", null);

            // 法师的免费抽奖
            MageFreeReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageFreeReward", null);

            // KIMO娘的免费抽奖
            GunnerFreeReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerFreeReward", null);

            // 战士付费奖励
            WarriorCostReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorCostReward", null);

            // 萌妹子付费奖励
            RogueCostReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueCostReward", null);

            // 法师付费奖励
            MageCostReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageCostReward", null);

            // KIMO娘付费奖励
            GunnerCostReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerCostReward", null);

            // 战士十连抽
            WarriorTenReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorTenReward", null);

            // 萌妹子十连抽
            RogueTenReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueTenReward", null);

            // 法师的十连抽
            MageTenReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageTenReward", null);

            // KIMO娘十连抽
            GunnerTenReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerTenReward", null);

            // 战士储备奖励
            WarriorStandbyReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorStandbyReward", null);

            // 萌妹子储备奖励
            RogueStandbyReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueStandbyReward", null);

            // 法师的储备奖励
            MageStandbyReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageStandbyReward", null);

            // KIMO娘的储备奖励
            GunnerStandbyReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerStandbyReward", null);

            // 战士额外奖励
            WarriorExtraReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorExtraReward", null);

            // 萌妹子额外奖励
            RogueExtraReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueExtraReward", null);

            // 法师额外奖励
            MageExtraReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageExtraReward", null);

            // KIMO娘额外奖励
            GunnerExtraReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerExtraReward", null);

            // 战士随机奖励
            WarriorRandomReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorRandomReward", null);

            // 萌妹子随机奖励
            RogueRandomReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueRandomReward", null);

            // 法师随机奖励
            MageRandomReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageRandomReward", null);

            // KIMO娘随机奖励
            GunnerRandomReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerRandomReward", null);

            // 战士祝福奖励
            WarriorGiftReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorGiftReward", null);

            // 萌妹子祝福奖励
            RogueGiftReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueGiftReward", null);

            // 法师祝福奖励
            MageGiftReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageGiftReward", null);

            // KIMO娘祝福奖励
            GunnerGiftReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerGiftReward", null);

            // 战士金币库奖励预览
            WarriorGoldPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorGoldPreviewReward", null);

            // 萌妹子金币库奖励预览
            RogueGoldPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueGoldPreviewReward", null);

            // 法师金币库奖励预览
            MageGoldPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageGoldPreviewReward", null);

            // KIMO娘金币库奖励预览
            GunnerGoldPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "GunnerGoldPreviewReward", null);

            // 战士钻石库奖励预览
            WarriorDiamondPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorDiamondPreviewReward", null);

            // 萌妹子钻石库奖励预览
            RogueDiamondPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueDiamondPreviewReward", null);

            // 法师钻石库奖励预览
            MageDiamondPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageDiamondPreviewReward", null);

            // 战士VIP库奖励预览
            WarriorVipPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "WarriorVipPreviewReward", null);

            // 萌妹子VIP库奖励预览
            RogueVipPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "RogueVipPreviewReward", null);

            // 法师VIP库奖励预览
            MageVipPreviewReward = DBCUtil.ExtractNumericList<System.Int32>(node, "MageVipPreviewReward", null);

            // Returns true on every path. The result says nothing about whether individual columns
            // were present or parsed.
            return true;
        }

        /// <summary>
        /// Sequential layout places the fields in declaration order. All 70 fields are 4-byte
        /// Int32, so there is no padding and the struct is 280 bytes: Id is at offset 0,
        /// RandomWeight is the 13th field at offset 48, and IsProvideGift is the 22nd at offset 84.
        /// Reordering, inserting or removing a field shifts every later offset, so records written
        /// with the old order no longer map onto the new one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct _table_data_define_
        {
            // Id
            public Int32 Id;
            // 抽奖说明文本描述
            public Int32 Describe;
            // 抽奖说明的子描述
            public Int32 SubDes;
            // 抽奖说明的预览 ICON
            public Int32 Icon;
            // 抽奖预览背景图片
            public Int32 Bg;
            // 抽奖说明的标题
            public Int32 Title;
            // ICON 下面的文本内容
            public Int32 IconDes;
            // 抽到稀有奖励的公告内容
            public Int32 Dic;
            // 聊天框的公告内容
            public Int32 ChatDic;
            // 每週每次可刷新時間（小時）
            public Int32 ResetTime;
            // vip限制
            public Int32 VipLevel;
            // item纹理Sheet的第几个
            public Int32 ItemIndex;
            // 随机奖励权重
            public Int32 RandomWeight;
            // 单次抽奖的文本
            public Int32 OneDes;
            // 免费抽奖次数
            public Int32 OneFreeNum;
            // 免费抽奖的 CD（s）
            public Int32 OneFreeCD;
            // 游戏币抽奖的价格
            public Int32 OneMoneyCost;
            // 钻石单抽
            public Int32 OneDiamondCost;
            // 多次抽奖的文本信息
            public Int32 TenDes;
            // 多次抽奖的价格
            public Int32 TenMoneyCost;
            // 钻石多抽
            public Int32 TenDiamondCost;
            // 首次祝福触发标志
            public Int32 IsProvideGift;
            // 祝福邮件的标题
            public Int32 GiftMailTitle;
            // 祝福邮件的内容
            public Int32 GiftMailContext;
            // 战士抽奖权重
            public Int32 WarriorTenOrder;
            // 法师抽奖权重
            public Int32 MageTenOrder;
            // 萌妹子抽奖权重
            public Int32 RogueTenOrder;
            // KIMO娘抽奖权重
            public Int32 GunnerTenOrder;
            // 战士首次抽奖奖励
            public Int32 WarriorFirstReward;
            // 法师首次抽奖奖励
            public Int32 MageFirstReward;
            // 萌妹子首次抽奖奖励
            public Int32 RogueFirstReward;
            // KIMO娘首次抽奖奖励
            public Int32 GunnerFirstReward;
            // 战士免费抽奖
            public Int32 WarriorFreeReward;
            // 萌妹子免费抽奖
            public Int32 RogueFreeReward;
            // 法师免费抽奖
            public Int32 MageFreeReward;
            // KIMO娘免费抽奖
            public Int32 GunnerFreeReward;
            // 战士付费奖励
            public Int32 WarriorCostReward;
            // 萌妹子付费奖励
            public Int32 RogueCostReward;
            // 法师付费奖励
            public Int32 MageCostReward;
            // KIMO娘付费奖励
            public Int32 GunnerCostReward;
            // 战士十连抽奖励
            public Int32 WarriorTenReward;
            // 萌妹子十连抽奖励
            public Int32 RogueTenReward;
            // 法师十连抽
            public Int32 MageTenReward;
            // KIMO娘十连抽
            public Int32 GunnerTenReward;
            // 战士储备奖励
            public Int32 WarriorStandbyReward;
            // 萌妹子储备奖励
            public Int32 RogueStandbyReward;
            // 法师储备奖励
            public Int32 MageStandbyReward;
            // KIMO娘储备奖励
            public Int32 GunnerStandbyReward;
            // 战士额外奖励
            public Int32 WarriorExtraReward;
            // 萌妹子额外奖励
            public Int32 RogueExtraReward;
            // 法师额外奖励
            public Int32 MageExtraReward;
            // KIMO娘额外奖励
            public Int32 GunnerExtraReward;
            // 战士随机奖励
            public Int32 WarriorRandomReward;
            // 萌妹子随机奖励
            public Int32 RogueRandomReward;
            // 法师随机奖励
            public Int32 MageRandomReward;
            // KIMO娘随机奖励
            public Int32 GunnerRandomReward;
            // 战士祝福奖励
            public Int32 WarriorGiftReward;
            // 萌妹子祝福奖励
            public Int32 RogueGiftReward;
            // 法师祝福奖励
            public Int32 MageGiftReward;
            // KIMO娘祝福奖励
            public Int32 GunnerGiftReward;
            // 战士金币库奖励预览
            public Int32 WarriorGoldPreviewReward;
            // 萌妹子金币库奖励预览
            public Int32 RogueGoldPreviewReward;
            // 法师金币库奖励预览
            public Int32 MageGoldPreviewReward;
            // KIMO娘金币库奖励预览
            public Int32 GunnerGoldPreviewReward;
            // 战士钻石库奖励预览
            public Int32 WarriorDiamondPreviewReward;
            // 萌妹子钻石库奖励预览
            public Int32 RogueDiamondPreviewReward;
            // 法师钻石库奖励预览
            public Int32 MageDiamondPreviewReward;
            // 战士VIP库奖励预览
            public Int32 WarriorVipPreviewReward;
            // 萌妹子VIP库奖励预览
            public Int32 RogueVipPreviewReward;
            // 法师VIP库奖励预览
            public Int32 MageVipPreviewReward;
        }

        /// <summary>
        /// Returns a by-value copy of the slot struct for the record at index. It uses no instance
        /// state, so the caller's fields are untouched until CollectDataFromBinary assigns them.
        /// </summary>
        private _table_data_define_ _table_data_map(BinaryTable table, Int32 index)
        {
            // The index must be a valid position in table.Records. The record is expected to be a
            // block written by _table_data_unmap, at least 280 bytes long.
            byte[] _data_array = table.Records[index];

            // Pointer casts and dereferences need an unsafe context, so the project must be
            // compiled with unsafe code enabled.
            unsafe
            {
                // Pinning keeps the garbage collector from moving the array while its address is
                // used as a raw pointer.
                fixed (byte* ptr = _data_array)
                {
                    // Dereferencing copies the first 280 bytes into a struct value in the
                    // machine's native byte order. Because the value is returned by copy, it stays
                    // valid after the pin is released.
                    return *(_table_data_define_*)ptr;
                }
            }
        }

        /// <summary>
        /// The inverse of _table_data_map: it writes a filled slot struct into a new byte array
        /// laid out exactly as that method reads it.
        /// </summary>
        private unsafe static byte[] _table_data_unmap(_table_data_define_ data)
        {
            // sizeof of the struct is 280 bytes (70 Int32 fields), so each record has the same
            // fixed length.
            byte[] _data_array = new byte[sizeof(_table_data_define_)];
            // The new array is pinned so the pointer written through stays valid during the copy.
            fixed (byte* ptr = _data_array)
            {
                // Assigning through the cast pointer copies all 70 slots into the array in one
                // step, in declaration order.
                _table_data_define_* _data_buffer = (_table_data_define_*)ptr;
                *_data_buffer = data;
                // Returning inside the fixed block is fine because only the pin ends there. The
                // array is an ordinary managed object that the caller then owns.
                return _data_array;
            }
        }

        /// <summary>
        /// Fills this object from the binary record at index. Each struct slot is passed back to
        /// DBCUtil together with the table, and DBCUtil turns it into the field's value.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Each field read below takes its slot from this one copy, so the raw record is read
            // only once.
            var _temp = _table_data_map(table, index);
            // ExtractInt reads the slot written for Id by DBCUtil.SetValue in AddToBinary. Reading
            // a slot with a different Extract method than its SetValue overload would misread it.
            Id = DBCUtil.ExtractInt(table, _temp.Id, 0);
            // String slots are resolved through the table with "" as the fallback, matching the
            // DBC path.
            Describe = DBCUtil.ExtractString(table, _temp.Describe, "");
            SubDes = DBCUtil.ExtractString(table, _temp.SubDes, "");
            Icon = DBCUtil.ExtractString(table, _temp.Icon, "");
            Bg = DBCUtil.ExtractString(table, _temp.Bg, "");
            Title = DBCUtil.ExtractString(table, _temp.Title, "");
            IconDes = DBCUtil.ExtractString(table, _temp.IconDes, "");
            Dic = DBCUtil.ExtractString(table, _temp.Dic, "");
            ChatDic = DBCUtil.ExtractString(table, _temp.ChatDic, "");
            ResetTime = DBCUtil.ExtractInt(table, _temp.ResetTime, 0);
            VipLevel = DBCUtil.ExtractInt(table, _temp.VipLevel, 0);
            // ItemIndex, VipLevel and ResetTime use the same 0 fallback here as in
            // CollectDataFromDBC, so both loading paths agree when a value is absent.
            ItemIndex = DBCUtil.ExtractInt(table, _temp.ItemIndex, 0);

            // 随机奖励权重
            RandomWeight = DBCUtil.ExtractIntList(table, _temp.RandomWeight, null);

            // The numeric single-draw fields resolve with fallback 0 and the text fields with "",
            // mirroring CollectDataFromDBC.
            OneDes = DBCUtil.ExtractString(table, _temp.OneDes, "");
            OneFreeNum = DBCUtil.ExtractInt(table, _temp.OneFreeNum, 0);
            OneFreeCD = DBCUtil.ExtractInt(table, _temp.OneFreeCD, 0);
            OneMoneyCost = DBCUtil.ExtractInt(table, _temp.OneMoneyCost, 0);
            OneDiamondCost = DBCUtil.ExtractInt(table, _temp.OneDiamondCost, 0);
            TenDes = DBCUtil.ExtractString(table, _temp.TenDes, "");
            TenMoneyCost = DBCUtil.ExtractInt(table, _temp.TenMoneyCost, 0);
            TenDiamondCost = DBCUtil.ExtractInt(table, _temp.TenDiamondCost, 0);
            // The Boolean comes out of its Int32 slot through ExtractBool, pairing with the bool
            // overload of SetValue used when the record was written.
            IsProvideGift = DBCUtil.ExtractBool(table, _temp.IsProvideGift, false);
            GiftMailTitle = DBCUtil.ExtractString(table, _temp.GiftMailTitle, "");
            GiftMailContext = DBCUtil.ExtractString(table, _temp.GiftMailContext, "");
            // The four order slots are read back here. Their fallbacks match the DBC path, so
            // TenOrder behaves the same whichever Collect method filled the object.
            WarriorTenOrder = DBCUtil.ExtractInt(table, _temp.WarriorTenOrder, 0);
            MageTenOrder = DBCUtil.ExtractInt(table, _temp.MageTenOrder, 0);
            RogueTenOrder = DBCUtil.ExtractInt(table, _temp.RogueTenOrder, 0);
            // The list slots after this line use ExtractIntList with a null fallback, paired with
            // the List overload of SetValue in AddToBinary.
            GunnerTenOrder = DBCUtil.ExtractInt(table, _temp.GunnerTenOrder, 0);

            // 战士首次抽奖
            WarriorFirstReward = DBCUtil.ExtractIntList(table, _temp.WarriorFirstReward, null);

            // 法师首次抽奖
            MageFirstReward = DBCUtil.ExtractIntList(table, _temp.MageFirstReward, null);

            // 萌妹子首次抽奖
            RogueFirstReward = DBCUtil.ExtractIntList(table, _temp.RogueFirstReward, null);

            // KIMO酱首次抽奖
            GunnerFirstReward = DBCUtil.ExtractIntList(table, _temp.GunnerFirstReward, null);

            // 战士的免费抽奖
            WarriorFreeReward = DBCUtil.ExtractIntList(table, _temp.WarriorFreeReward, null);

            // 萌妹子的免费抽奖
            RogueFreeReward = DBCUtil.ExtractIntList(table, _temp.RogueFreeReward, null);

            // 法师的免费抽奖
            MageFreeReward = DBCUtil.ExtractIntList(table, _temp.MageFreeReward, null);

            // KIMO娘的免费抽奖
            GunnerFreeReward = DBCUtil.ExtractIntList(table, _temp.GunnerFreeReward, null);

            // 战士付费奖励
            WarriorCostReward = DBCUtil.ExtractIntList(table, _temp.WarriorCostReward, null);

            // 萌妹子付费奖励
            RogueCostReward = DBCUtil.ExtractIntList(table, _temp.RogueCostReward, null);

            // 法师付费奖励
            MageCostReward = DBCUtil.ExtractIntList(table, _temp.MageCostReward, null);

            // KIMO娘付费奖励
            GunnerCostReward = DBCUtil.ExtractIntList(table, _temp.GunnerCostReward, null);

            // 战士十连抽
            WarriorTenReward = DBCUtil.ExtractIntList(table, _temp.WarriorTenReward, null);

            // 萌妹子十连抽
            RogueTenReward = DBCUtil.ExtractIntList(table, _temp.RogueTenReward, null);

            // 法师的十连抽
            MageTenReward = DBCUtil.ExtractIntList(table, _temp.MageTenReward, null);

            // KIMO娘十连抽
            GunnerTenReward = DBCUtil.ExtractIntList(table, _temp.GunnerTenReward, null);

            // 战士储备奖励
            WarriorStandbyReward = DBCUtil.ExtractIntList(table, _temp.WarriorStandbyReward, null);

            // 萌妹子储备奖励
            RogueStandbyReward = DBCUtil.ExtractIntList(table, _temp.RogueStandbyReward, null);

            // 法师的储备奖励
            MageStandbyReward = DBCUtil.ExtractIntList(table, _temp.MageStandbyReward, null);

            // KIMO娘的储备奖励
            GunnerStandbyReward = DBCUtil.ExtractIntList(table, _temp.GunnerStandbyReward, null);

            // 战士额外奖励
            WarriorExtraReward = DBCUtil.ExtractIntList(table, _temp.WarriorExtraReward, null);

            // 萌妹子额外奖励
            RogueExtraReward = DBCUtil.ExtractIntList(table, _temp.RogueExtraReward, null);

            // 法师额外奖励
            MageExtraReward = DBCUtil.ExtractIntList(table, _temp.MageExtraReward, null);

            // KIMO娘额外奖励
            GunnerExtraReward = DBCUtil.ExtractIntList(table, _temp.GunnerExtraReward, null);

            // 战士随机奖励
            WarriorRandomReward = DBCUtil.ExtractIntList(table, _temp.WarriorRandomReward, null);

            // 萌妹子随机奖励
            RogueRandomReward = DBCUtil.ExtractIntList(table, _temp.RogueRandomReward, null);

            // 法师随机奖励
            MageRandomReward = DBCUtil.ExtractIntList(table, _temp.MageRandomReward, null);

            // KIMO娘随机奖励
            GunnerRandomReward = DBCUtil.ExtractIntList(table, _temp.GunnerRandomReward, null);

            // 战士祝福奖励
            WarriorGiftReward = DBCUtil.ExtractIntList(table, _temp.WarriorGiftReward, null);

            // 萌妹子祝福奖励
            RogueGiftReward = DBCUtil.ExtractIntList(table, _temp.RogueGiftReward, null);

            // 法师祝福奖励
            MageGiftReward = DBCUtil.ExtractIntList(table, _temp.MageGiftReward, null);

            // KIMO娘祝福奖励
            GunnerGiftReward = DBCUtil.ExtractIntList(table, _temp.GunnerGiftReward, null);

            // 战士金币库奖励预览
            WarriorGoldPreviewReward = DBCUtil.ExtractIntList(table, _temp.WarriorGoldPreviewReward, null);

            // 萌妹子金币库奖励预览
            RogueGoldPreviewReward = DBCUtil.ExtractIntList(table, _temp.RogueGoldPreviewReward, null);

            // 法师金币库奖励预览
            MageGoldPreviewReward = DBCUtil.ExtractIntList(table, _temp.MageGoldPreviewReward, null);

            // KIMO娘金币库奖励预览
            GunnerGoldPreviewReward = DBCUtil.ExtractIntList(table, _temp.GunnerGoldPreviewReward, null);

            // 战士钻石库奖励预览
            WarriorDiamondPreviewReward = DBCUtil.ExtractIntList(table, _temp.WarriorDiamondPreviewReward, null);

            // 萌妹子钻石库奖励预览
            RogueDiamondPreviewReward = DBCUtil.ExtractIntList(table, _temp.RogueDiamondPreviewReward, null);

            // 法师钻石库奖励预览
            MageDiamondPreviewReward = DBCUtil.ExtractIntList(table, _temp.MageDiamondPreviewReward, null);

            // 战士VIP库奖励预览
            WarriorVipPreviewReward = DBCUtil.ExtractIntList(table, _temp.WarriorVipPreviewReward, null);

            // 萌妹子VIP库奖励预览
            RogueVipPreviewReward = DBCUtil.ExtractIntList(table, _temp.RogueVipPreviewReward, null);

            // 法师VIP库奖励预览
            MageVipPreviewReward = DBCUtil.ExtractIntList(table, _temp.MageVipPreviewReward, null);

            // Returns true on every path, like CollectDataFromDBC. The index and the record are
            // not validated beyond what the mapping and DBCUtil do.
            return true;
        }


        /// <summary>
        /// Writes the current field values into table as one new record. Adding a field means
        /// adding it to the public fields, CollectDataFromDBC, the slot struct,
        /// CollectDataFromBinary and this initializer.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            // Object initializer members run in the order written, so the SetValue calls reach the
            // table in that order. Each call gets the table, the value and the same fallback the
            // Collect methods use, and returns the Int32 stored in the matching slot. The slot
            // names tie each value to its struct field, so the order here does not have to match
            // the struct's order.
            var _temp = new _table_data_define_
            {
                Id = DBCUtil.SetValue(table, Id, 0),
                Describe = DBCUtil.SetValue(table, Describe, ""),
                SubDes = DBCUtil.SetValue(table, SubDes, ""),
                Icon = DBCUtil.SetValue(table, Icon, ""),
                Bg = DBCUtil.SetValue(table, Bg, ""),
                Title = DBCUtil.SetValue(table, Title, ""),
                IconDes = DBCUtil.SetValue(table, IconDes, ""),
                Dic = DBCUtil.SetValue(table, Dic, ""),
                ChatDic = DBCUtil.SetValue(table, ChatDic, ""),
                ResetTime = DBCUtil.SetValue(table, ResetTime, 0),
                VipLevel = DBCUtil.SetValue(table, VipLevel, 0),
                ItemIndex = DBCUtil.SetValue(table, ItemIndex, 0),
                RandomWeight = DBCUtil.SetValue(table, RandomWeight, null),
                OneDes = DBCUtil.SetValue(table, OneDes, ""),
                OneFreeNum = DBCUtil.SetValue(table, OneFreeNum, 0),
                OneFreeCD = DBCUtil.SetValue(table, OneFreeCD, 0),
                OneMoneyCost = DBCUtil.SetValue(table, OneMoneyCost, 0),
                OneDiamondCost = DBCUtil.SetValue(table, OneDiamondCost, 0),
                TenDes = DBCUtil.SetValue(table, TenDes, ""),
                TenMoneyCost = DBCUtil.SetValue(table, TenMoneyCost, 0),
                TenDiamondCost = DBCUtil.SetValue(table, TenDiamondCost, 0),
                IsProvideGift = DBCUtil.SetValue(table, IsProvideGift, false),
                GiftMailTitle = DBCUtil.SetValue(table, GiftMailTitle, ""),
                GiftMailContext = DBCUtil.SetValue(table, GiftMailContext, ""),
                WarriorTenOrder = DBCUtil.SetValue(table, WarriorTenOrder, 0),
                MageTenOrder = DBCUtil.SetValue(table, MageTenOrder, 0),
                RogueTenOrder = DBCUtil.SetValue(table, RogueTenOrder, 0),
                GunnerTenOrder = DBCUtil.SetValue(table, GunnerTenOrder, 0),
                WarriorFirstReward = DBCUtil.SetValue(table, WarriorFirstReward, null),
                MageFirstReward = DBCUtil.SetValue(table, MageFirstReward, null),
                RogueFirstReward = DBCUtil.SetValue(table, RogueFirstReward, null),
                GunnerFirstReward = DBCUtil.SetValue(table, GunnerFirstReward, null),
                WarriorFreeReward = DBCUtil.SetValue(table, WarriorFreeReward, null),
                RogueFreeReward = DBCUtil.SetValue(table, RogueFreeReward, null),
                MageFreeReward = DBCUtil.SetValue(table, MageFreeReward, null),
                GunnerFreeReward = DBCUtil.SetValue(table, GunnerFreeReward, null),
                WarriorCostReward = DBCUtil.SetValue(table, WarriorCostReward, null),
                RogueCostReward = DBCUtil.SetValue(table, RogueCostReward, null),
                MageCostReward = DBCUtil.SetValue(table, MageCostReward, null),
                GunnerCostReward = DBCUtil.SetValue(table, GunnerCostReward, null),
                WarriorTenReward = DBCUtil.SetValue(table, WarriorTenReward, null),
                RogueTenReward = DBCUtil.SetValue(table, RogueTenReward, null),
                MageTenReward = DBCUtil.SetValue(table, MageTenReward, null),
                GunnerTenReward = DBCUtil.SetValue(table, GunnerTenReward, null),
                WarriorStandbyReward = DBCUtil.SetValue(table, WarriorStandbyReward, null),
                RogueStandbyReward = DBCUtil.SetValue(table, RogueStandbyReward, null),
                MageStandbyReward = DBCUtil.SetValue(table, MageStandbyReward, null),
                GunnerStandbyReward = DBCUtil.SetValue(table, GunnerStandbyReward, null),
                WarriorExtraReward = DBCUtil.SetValue(table, WarriorExtraReward, null),
                RogueExtraReward = DBCUtil.SetValue(table, RogueExtraReward, null),
                MageExtraReward = DBCUtil.SetValue(table, MageExtraReward, null),
                GunnerExtraReward = DBCUtil.SetValue(table, GunnerExtraReward, null),
                WarriorRandomReward = DBCUtil.SetValue(table, WarriorRandomReward, null),
                RogueRandomReward = DBCUtil.SetValue(table, RogueRandomReward, null),
                MageRandomReward = DBCUtil.SetValue(table, MageRandomReward, null),
                GunnerRandomReward = DBCUtil.SetValue(table, GunnerRandomReward, null),
                WarriorGiftReward = DBCUtil.SetValue(table, WarriorGiftReward, null),
                RogueGiftReward = DBCUtil.SetValue(table, RogueGiftReward, null),
                MageGiftReward = DBCUtil.SetValue(table, MageGiftReward, null),
                GunnerGiftReward = DBCUtil.SetValue(table, GunnerGiftReward, null),
                WarriorGoldPreviewReward = DBCUtil.SetValue(table, WarriorGoldPreviewReward, null),
                RogueGoldPreviewReward = DBCUtil.SetValue(table, RogueGoldPreviewReward, null),
                MageGoldPreviewReward = DBCUtil.SetValue(table, MageGoldPreviewReward, null),
                GunnerGoldPreviewReward = DBCUtil.SetValue(table, GunnerGoldPreviewReward, null),
                WarriorDiamondPreviewReward = DBCUtil.SetValue(table, WarriorDiamondPreviewReward, null),
                RogueDiamondPreviewReward = DBCUtil.SetValue(table, RogueDiamondPreviewReward, null),
                MageDiamondPreviewReward = DBCUtil.SetValue(table, MageDiamondPreviewReward, null),
                WarriorVipPreviewReward = DBCUtil.SetValue(table, WarriorVipPreviewReward, null),
                RogueVipPreviewReward = DBCUtil.SetValue(table, RogueVipPreviewReward, null),
                MageVipPreviewReward = DBCUtil.SetValue(table, MageVipPreviewReward, null),
            };

            // The struct is flattened into a fresh 280-byte array laid out as _table_data_map
            // expects to read it.
            byte[] _data = _table_data_unmap(_temp);
            // The record's position in table.Records is the index a later CollectDataFromBinary
            // call must receive to read this row back.
            table.Records.Add(_data);
        }

        /// <summary>
        /// Returns the Id filled by either Collect method, or 0 if neither has run.
        /// </summary>
        public Int32 GetId()
        {
            return Id;
        }

        /// <summary>
        /// Picks one of the four order values by hero category. HeroId is compared with the integer
        /// values of the HeroCategory members, so callers pass the category number, not an enum
        /// value.
        /// </summary>
        public System.Int32 TenOrder(System.Int32 HeroId)
        {
            // A switch over constant enum casts. Each case compares exactly one category value,
            // and no case falls through.
            switch (HeroId)
            {
                // For example, a HeroId equal to (int)CATEGORY_WARRIOR returns WarriorTenOrder,
                // whichever Collect method set it.
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorTenOrder;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageTenOrder;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueTenOrder;
                // CATEGORY_KIMO maps to the Gunner-named field. The same pairing holds in every
                // selector below.
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerTenOrder;
                // Any other number, including negative ones, gives 0, the same value a hero whose
                // order is unset or configured as 0 would give.
                default: return 0;
            }
        }

        // 获取和英雄匹配的首次抽奖奖励
        public System.Collections.Generic.List<System.Int32> FirstReward(System.Int32 HeroId)
        {
            // Returns the list object stored in this config, not a copy. A caller that adds to or
            // clears the result changes the config for every later caller.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorFirstReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageFirstReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueFirstReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerFirstReward;
                // An unknown HeroId gets a new empty list on each call, so callers can iterate it
                // without a null check and changes to it affect nothing.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }

        // 获取和英雄匹配的免费抽奖奖励
        public System.Collections.Generic.List<System.Int32> FreeReward(System.Int32 HeroId)
        {
            // Same selection as FirstReward, over the free-draw lists. A matched hero may still
            // give null if the list column yielded no list.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorFreeReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageFreeReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueFreeReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerFreeReward;
                // Unmatched categories get a fresh empty list rather than null.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }

        // 获取和英雄匹配的付费抽奖奖励
        public System.Collections.Generic.List<System.Int32> CostReward(System.Int32 HeroId)
        {
            // Selects the paid-draw list for the hero category and returns the stored reference,
            // so changing the result changes the config.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorCostReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageCostReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueCostReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerCostReward;
                // Fresh empty list for any category outside the four cases.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }

        // 获取和英雄匹配的十连抽奖奖励
        public System.Collections.Generic.List<System.Int32> TenReward(System.Int32 HeroId)
        {
            // Selects the ten-draw list by hero category. The matching order value comes from
            // TenOrder with the same HeroId.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorTenReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageTenReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueTenReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerTenReward;
                // Unknown categories give an empty list, unlike a configured hero whose list is
                // null.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }

        // 获取和英雄匹配的储备奖励
        public System.Collections.Generic.List<System.Int32> StandbyReward(System.Int32 HeroId)
        {
            // Selects the standby list by hero category, returning the stored list itself.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorStandbyReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageStandbyReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueStandbyReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerStandbyReward;
                // Fresh empty list when HeroId matches none of the four categories.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }

        // 获取和英雄匹配的额外奖励
        public System.Collections.Generic.List<System.Int32> ExtraReward(System.Int32 HeroId)
        {
            // Selects the extra-reward list by hero category. The returned reference is shared
            // with this config.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorExtraReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageExtraReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueExtraReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerExtraReward;
                // Unmatched categories get a new empty list on each call.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }

        // 获取和英雄匹配的随机奖励
        public System.Collections.Generic.List<System.Int32> RandomReward(System.Int32 HeroId)
        {
            // Selects the per-hero random list. The shared RandomWeight list is a separate field
            // and is not chosen by hero here.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorRandomReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageRandomReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueRandomReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerRandomReward;
                // Fresh empty list for categories outside the four cases.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }

        // 获取和英雄匹配的祝福奖励
        public System.Collections.Generic.List<System.Int32> GiftReward(System.Int32 HeroId)
        {
            // Selects the gift list by hero category, returning the stored reference as the other
            // selectors do.
            switch (HeroId)
            {
                case (int)MitaTec.HeroCategory.CATEGORY_WARRIOR: return WarriorGiftReward;
                case (int)MitaTec.HeroCategory.CATEGORY_MAGE: return MageGiftReward;
                case (int)MitaTec.HeroCategory.CATEGORY_ROGUE: return RogueGiftReward;
                case (int)MitaTec.HeroCategory.CATEGORY_KIMO: return GunnerGiftReward;
                // Any other HeroId gives a new empty list, so callers only have to guard against
                // null for the four matched categories.
                default: return new System.Collections.Generic.List<System.Int32>();
            }
        }
    }
}
