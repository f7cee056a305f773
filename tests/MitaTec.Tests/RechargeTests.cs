using System;
using System.Collections.Generic;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// The shop windows from their prefabs under Data/Resources/UI, with the tables from Data/ and a role as the
    /// lobby leaves it; each test ends with no exception in the log.
    /// </summary>
    [Collection("Engine")]
    public class RechargeTests : IDisposable
    {
        private readonly List<string> m_Logs = new List<string>();
        private readonly LogSystemOutputDelegation m_OldOutput;

        public RechargeTests()
        {
            TestData.NewProcess();
            m_OldOutput = LogSystem.OnOutput;
            LogSystem.OnOutput = (type, msg) => { lock (m_Logs) m_Logs.Add(msg); };
            Debug.LogWritten += OnDebugLog;
        }

        public void Dispose()
        {
            Debug.LogWritten -= OnDebugLog;
            LogSystem.OnOutput = m_OldOutput;
            TestData.NewProcess();
        }

        private void OnDebugLog(string text, string stack, LogType type)
        {
            lock (m_Logs) m_Logs.Add(text);
        }

        private void AssertNoException()
        {
            lock (m_Logs)
                Assert.DoesNotContain(m_Logs, l => l.Contains("Exception") || l.StartsWith("[Error]"));
        }

        private static RoleInfo StartRole()
        {
            RoleInfo role = new RoleInfo();
            role.Nickname = "Buyer";
            role.Level = 25;
            SceneWindowTests.StartWorld(role);
            return role;
        }

        /// <summary>
        /// The window as a user opens it: in the city, a click on its button (MainCityBtnsPanel's
        /// panel/Entrance-Recharge), which opens it on the first-pay tab while the role has not taken that reward.
        /// </summary>
        private static GameObject OpenFromCity()
        {
            Assert.True(SceneWindowTests.EnterScene(WorldSystem.Instance, 1));
            SceneWindowTests.ClickInCity("Entrance-Recharge");
            return UIManager.Instance.GetWindowGoByName("Recharge");
        }

        private static string Text(GameObject ui, string path)
        {
            return ui.transform.Find(path).GetComponent<UILabel>().text;
        }

        private static bool Shown(GameObject ui, string path)
        {
            return ui.transform.Find(path).gameObject.activeInHierarchy;
        }

        /// <summary>
        /// The recharge tab asks the platform for its goods, lists them as cells (UI/Recharge/2Recharge_Zuan_Cell),
        /// and a click on a cell buys that good: the payment goes through the Android wrapper to the platform
        /// stand-in, which answers unpaid; the answer reaches the connector's payment-failed handler.
        /// </summary>
        [Fact]
        public void ClickOnARechargeCellBuysTheGoodAndGetsTheUnpaidAnswer()
        {
            StartRole();
            PlatformSdk.Install();
            Application.platform = RuntimePlatform.Android;
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<PRIBEVIAConnector>();
                EngineLoop.RunFrame(0.02f);

                GameObject ui = OpenFromCity();
                SceneWindowTests.Click(ui, "Buttons/1Recharge");
                Assert.True(Shown(ui, "RechargePanel"));

                RechargePanel panel = ui.GetComponentInChildren<RechargePanel>();
                RechargeItem[] cells = panel.grid.GetComponentsInChildren<RechargeItem>();
                Assert.Equal(Recharge.yueKaList.Count, cells.Length);
                Assert.NotEmpty(cells);
                RechargeItem cell = cells[0];

                UICamera.Notify(cell.gameObject, "OnClick", null);
                EngineLoop.RunFrame(0.02f);

                string registerId = cell.m_paymentConfig.RegisterId;
                lock (PlatformSdk.Calls)
                    Assert.Contains(PlatformSdk.Calls, c => c.StartsWith("buyItem ") && c.Contains(registerId));
                lock (m_Logs)
                    Assert.Contains(m_Logs, l => l.StartsWith("OnpaymentFailedOrderInfo") && l.Contains("unpaid") && l.Contains(registerId));
                Assert.False(RechargePanel.m_canBuy);
                AssertNoException();
            }
            finally
            {
                RechargePanel.m_canBuy = true;
                Recharge.yueKaList.Clear();
                PlatformSdk.Uninstall();
            }
        }

        /// <summary>
        /// From the city the window opens on the first-pay tab, which shows the first-pay reward of the role's
        /// hero from Data/Config/FirstPayRewardConfig.txt as item icons, and offers to recharge first: its button
        /// (wired in the prefab) shows the recharge tab.
        /// </summary>
        [Fact]
        public void FirstPayPanelShowsItsRewardItems()
        {
            RoleInfo role = StartRole();
            GameObject ui = OpenFromCity();

            Assert.True(Shown(ui, "FirstPayPanel"));
            Assert.False(Shown(ui, "RechargePanel"));
            Assert.True(Shown(ui, "Buttons/3FirstRecharge/chose"));
            Assert.Equal("Buyer", Text(ui, "FirstPayPanel/PlayerName"));
            FirstPayRewardConfig reward = FirstPayRewardConfigProvider.Instance.GetFirstPayRewardConfig((int)FirstPayRewardType.ONCE);
            List<string> shown = new List<string>();
            foreach (Transform child in ui.transform.Find("FirstPayPanel"))
            {
                if (child.name.StartsWith("ItemBottom"))
                    shown.Add(child.Find("Num").GetComponent<UILabel>().text);
            }
            Assert.Equal(reward.ItemNumList(role.HeroId).ConvertAll(n => n.ToString()), shown);
            Assert.Equal(3, shown.Count);
            Assert.Equal(Dict.Get("StrDictionary_String_478"), Text(ui, "FirstPayPanel/BtnRecharge/Label"));
            // Before any purchase its button leads to the recharge tab.
            SceneWindowTests.Click(ui, "FirstPayPanel/BtnRecharge");
            Assert.True(Shown(ui, "RechargePanel"));
            Assert.False(Shown(ui, "FirstPayPanel"));
            AssertNoException();
        }

        /// <summary>
        /// The VIP tab shows the role's level, the next level and the diamonds still needed for it from
        /// Data/Data/vip.bin (the row of the next level), one tab per level above 0, the next level selected
        /// with its rewards for the role's hero.
        /// </summary>
        [Fact]
        public void VipTabShowsTheRolesLevelAndTheNextLevelsNeed()
        {
            RoleInfo role = StartRole();
            role.Vip = 1;
            role.PaymentRebate.PurchasedDiamonds = 120;
            GameObject ui = OpenFromCity();
            SceneWindowTests.Click(ui, "Buttons/2VIP");

            Assert.True(Shown(ui, "VipPanel"));
            Assert.False(Shown(ui, "FirstPayPanel"));
            int need = VipConfigProvider.Instance.GetVipConfig(2).m_DiamondsRequired;
            Assert.Equal("1", Text(ui, "VipPanel/CurLevel"));
            Assert.Equal("2", Text(ui, "VipPanel/NextLevelArea/NextLevel"));
            Assert.Equal((need - 120).ToString(), Text(ui, "VipPanel/NextLevelArea/NeedDiamond"));
            Assert.Equal("120/" + need, Text(ui, "VipPanel/VipExp"));
            Assert.Equal(VipConfigProvider.Instance.GetVipConfigCount() - 1, ui.transform.Find("VipPanel/ScrollView/Grid").childCount);
            Assert.Equal("2", Text(ui, "VipPanel/Right/VipLevel"));
            VipConfig next = VipConfigProvider.Instance.GetVipConfig(2);
            Assert.Equal(next.m_ItemNum_2.ToString(), Text(ui, "VipPanel/Right/Award1/Num"));
            Assert.Equal(next.m_ItemCount == 3, Shown(ui, "VipPanel/Right/Award2"));
            AssertNoException();
        }

        /// <summary>
        /// On a VIP level the role has not reached, the tab's button leads to the recharge tab and stays a
        /// recharge button: nothing was claimed, so it is neither marked claimed nor disabled.
        /// </summary>
        [Fact]
        public void VipButtonOnALevelNotReachedLeadsToRechargeAndStaysUsable()
        {
            RoleInfo role = StartRole();
            role.Vip = 1;
            GameObject ui = OpenFromCity();
            SceneWindowTests.Click(ui, "Buttons/2VIP");
            Assert.Equal(Dict.Get("StrDictionary_String_478"), Text(ui, "VipPanel/Right/BtnRecharge/Label"));

            SceneWindowTests.Click(ui, "VipPanel/Right/BtnRecharge");

            Assert.True(Shown(ui, "RechargePanel"));
            Assert.Equal(Dict.Get("StrDictionary_String_478"), Text(ui, "VipPanel/Right/BtnRecharge/Label"));
            Assert.True(ui.transform.Find("VipPanel/Right/BtnRecharge").GetComponent<BoxCollider>().enabled);
            AssertNoException();
        }

        /// <summary>
        /// The recharge tab shows, like the VIP tab, the diamonds still needed for the next level from that
        /// level's row of Data/Data/vip.bin.
        /// </summary>
        [Fact]
        public void RechargeTabShowsTheNextLevelsNeed()
        {
            RoleInfo role = StartRole();
            role.Vip = 1;
            role.PaymentRebate.PurchasedDiamonds = 120;
            GameObject ui = OpenFromCity();
            SceneWindowTests.Click(ui, "Buttons/1Recharge");

            Assert.True(Shown(ui, "RechargePanel"));
            int need = VipConfigProvider.Instance.GetVipConfig(2).m_DiamondsRequired;
            Assert.Equal("2", Text(ui, "RechargePanel/NextLevelArea/NextLevel"));
            Assert.Equal((need - 120).ToString(), Text(ui, "RechargePanel/NextLevelArea/NeedDiamond"));
            Assert.Equal("120/" + need, Text(ui, "RechargePanel/VipExp"));
            AssertNoException();
        }

        /// <summary>
        /// The growth tab shows its panel: the fund's rewards from Data/Config/GrowthFundConfig.txt in level
        /// order, none available to a role without the fund, and the button to buy it.
        /// </summary>
        [Fact]
        public void GrowthTabShowsItsPanelWithTheFundRewards()
        {
            StartRole();
            GameObject ui = OpenFromCity();
            SceneWindowTests.Click(ui, "Buttons/5grow");

            Assert.True(Shown(ui, "GrowthFundPanel"));
            Assert.False(Shown(ui, "FirstPayPanel"));
            Assert.True(Shown(ui, "Buttons/5grow/chose"));
            Assert.False(Shown(ui, "Buttons/3FirstRecharge/chose"));
            List<GrowthFundConfig> configs = GrowthFundConfigProvider.Instance.GetSortedConfig();
            for (int i = 0; i < 4; ++i)
            {
                Assert.Equal(configs[i].ItemNum.ToString(), Text(ui, "GrowthFundPanel/Items/Item" + i + "/Num"));
                Assert.False(Shown(ui, "GrowthFundPanel/Items/Item" + i + "/Available"));
            }
            Assert.True(Shown(ui, "GrowthFundPanel/BtnBuy"));
            AssertNoException();
        }

        /// <summary>
        /// With rebates announced to the role (as the lobby's role entry hands them over), the activity tab shows
        /// the group's button and, for the selected group, each rebate's rewards (UI/Recharge/PaymentRebateSlot).
        /// </summary>
        [Fact]
        public void ActivityTabShowsTheAnnouncedRebates()
        {
            RoleInfo role = StartRole();
            List<PaymentRebateConfig> rebates = PaymentRebateConfigProvider.Instance.PaymentRebateConfigMgr.GetData();
            role.PaymentRebate.Add(rebates[0], 0);
            role.PaymentRebate.Add(rebates[1], 0);
            GameObject ui = OpenFromCity();
            SceneWindowTests.Click(ui, "Buttons/4activity");

            Assert.True(Shown(ui, "ActivityRechargePanel/Normal"));
            Assert.Equal(1, ui.transform.Find("ActivityRechargePanel/Grid").childCount);
            Assert.Equal(rebates[0].Describe, Text(ui, "ActivityRechargePanel/Normal/Title"));
            PaymentRebateSlot[] slots = ui.transform.Find("ActivityRechargePanel/Normal/ScrollView/List").GetComponentsInChildren<PaymentRebateSlot>();
            Assert.Equal(2, slots.Length);
            // The first rebate's diamonds, gold and item, each in its own icon.
            Assert.Equal(rebates[0].Diamond.ToString(), slots[0].items[0].GetComponentInChildren<UILabel>().text);
            Assert.Equal(rebates[0].Gold.ToString(), slots[0].items[1].GetComponentInChildren<UILabel>().text);
            Assert.Equal(rebates[0].ItemNumList[0].ToString(), slots[0].items[2].GetComponentInChildren<UILabel>().text);
            AssertNoException();
        }

        /// <summary>
        /// A rebate of another group announced between two of one group: the two still share their group's button
        /// and list, and the other one has a button of its own.
        /// </summary>
        [Fact]
        public void ActivityTabKeepsAGroupsRebatesTogetherWhenAnotherGroupComesBetween()
        {
            RoleInfo role = StartRole();
            List<PaymentRebateConfig> rebates = PaymentRebateConfigProvider.Instance.PaymentRebateConfigMgr.GetData();
            PaymentRebateConfig other = new PaymentRebateConfig();
            other.Id = 3;
            other.Group = rebates[0].Group + 1;
            other.Describe = "PaymentRebate_Group_2";
            other.AnnounceTime = rebates[0].AnnounceTime;
            other.StartTime = rebates[0].StartTime;
            other.EndTime = rebates[0].EndTime;
            other.ItemIdList = new List<int>();
            other.ItemNumList = new List<int>();
            role.PaymentRebate.Add(rebates[0], 0);
            role.PaymentRebate.Add(other, 0);
            role.PaymentRebate.Add(rebates[1], 0);
            GameObject ui = OpenFromCity();
            SceneWindowTests.Click(ui, "Buttons/4activity");

            Assert.Equal(2, ui.transform.Find("ActivityRechargePanel/Grid").childCount);
            Assert.Equal(rebates[0].Describe, Text(ui, "ActivityRechargePanel/Normal/Title"));
            Assert.Equal(2, ui.transform.Find("ActivityRechargePanel/Normal/ScrollView/List").GetComponentsInChildren<PaymentRebateSlot>().Length);
            AssertNoException();
        }

        private static GameObject OpenByName(string window)
        {
            UIManager.Instance.ShowWindowByName(window);
            EngineLoop.RunFrame(0.02f);
            return UIManager.Instance.GetWindowGoByName(window);
        }

        /// <summary>
        /// VipMedal (no opener in the tree) shows the role's medal beside the next one from
        /// Data/Datas/VipMedalConfig, and with VIP above the medal offers to activate the next for its cost.
        /// </summary>
        [Fact]
        public void VipMedalShowsTheNextMedalAndItsCost()
        {
            RoleInfo role = StartRole();
            role.Vip = 2;
            role.VipMedalId = 1;
            GameObject ui = OpenByName("VipMedal");

            Assert.False(Shown(ui, "OneMedal"));
            Assert.Equal(VipMedalConfigProvider.Instance.GetVipMedalConfig(1).m_Icon, ui.transform.Find("TwoMedal/Low/Icon").GetComponent<UISprite>().spriteName);
            Assert.Equal(VipMedalConfigProvider.Instance.GetVipMedalConfig(2).m_Icon, ui.transform.Find("TwoMedal/High/Icon").GetComponent<UISprite>().spriteName);
            Assert.True(Shown(ui, "Cost"));
            Assert.Equal(VipMedalConfigProvider.Instance.GetVipMedalConfig(2).m_Cost.ToString(), Text(ui, "Cost/Label"));
            Assert.Equal(Dict.Get("Str_Id_3501"), Text(ui, "BtnAction/Label"));
            AssertNoException();
        }

        /// <summary>
        /// LuckDraw (no opener in the tree) shows the wheel's prizes from Data/Config/LoginLotteryItemConfig.txt
        /// and the draws left: earned by the role's login days (Data/Config/LoginLotteryConfig.txt) less those used.
        /// </summary>
        [Fact]
        public void LuckDrawShowsThePrizesAndTheDrawsLeft()
        {
            RoleInfo role = StartRole();
            role.SumLoginDayCount = 4;
            role.UsedLoginDrawLotteryCount = 1;
            GameObject ui = OpenByName("LuckDraw");

            int earned = LoginLotteryConfigProvider.Instance.GetTotalDrawLoginLotteryCount(4);
            Assert.Equal(2, earned);
            Assert.Equal("1/2", Text(ui, "LeftNums"));
            for (int i = 1; i <= LuckDraw.awardNum; ++i)
                Assert.Equal(LoginLotteryItemConfigProvider.Instance.GetLoginLotteryItemConfig(i).ItemCount.ToString(), Text(ui, "Awards/Award" + i + "/Num"));
            Assert.True(Shown(ui, "Days/Day1/HasGet"));
            Assert.False(Shown(ui, "Days/Day2/HasGet"));
            AssertNoException();
        }

        /// <summary>
        /// Lottery (no opener in the tree) lists one entry per draw the role has (UI/Lottery/LotteryItem), told
        /// by the lottery rule table; an entry's preview opens LotteryPreview with the draw's prizes for the
        /// role's hero, seven to a row (UI/Lottery/LotteryPreviewItem).
        /// </summary>
        [Fact]
        public void LotteryListsTheRolesDrawsAndPreviewsTheirPrizes()
        {
            RoleInfo role = StartRole();
            LotteryData never = new LotteryData();
            never.LastDrawTime = new DateTime(1970, 1, 1);
            role.Lottery.Add(1, never);
            GameObject ui = OpenByName("Lottery");

            UILotteryItem[] items = ui.GetComponentsInChildren<UILotteryItem>();
            Assert.Single(items);
            LotteryRuleConfig rule = LotteryRuleConfigProvider.Instance.GetLotteryRuleConfig(1);
            Assert.Equal(rule.Describe, items[0].lblBoxTitle.text);
            Assert.Equal(Dict.Get("StrDictionary_String_883") + rule.OneFreeNum + "/" + rule.OneFreeNum, items[0].lblStatusDes.text);
            Assert.Equal(rule.OneDiamondCost.ToString(), items[0].lblOneCost.text);

            SceneWindowTests.Click(items[0].gameObject, "BtnPreview");
            GameObject preview = UIManager.Instance.GetWindowGoByName("LotteryPreview");
            UILotteryPreviewItem[] rows = preview.GetComponentsInChildren<UILotteryPreviewItem>();
            Assert.Equal(2, rows.Length);
            Assert.Equal(rule.WarriorGoldPreviewReward.Count, preview.GetComponentsInChildren<UILotteryPreviewSlot>().Length);
            AssertNoException();
        }
    }
}
