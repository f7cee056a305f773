using System;
using System.Collections.Generic;
using System.IO;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class RechargeTests
    {

        /// <summary>
        /// The recharge window (Data/Resources/UI/Recharge.prefab) asks the platform for its goods, lists them
        /// as cells (UI/Recharge/2Recharge_Zuan_Cell), and a click on a cell buys that good: the payment goes
        /// through the Android wrapper to the platform stand-in, which answers unpaid; the answer reaches the
        /// connector's payment-failed handler, and the panel's purchase handler (ge_buyGoods_result) never runs.
        /// </summary>
        [Fact]
        public void ClickOnARechargeCellBuysTheGoodAndGetsTheUnpaidAnswer()
        {
            EngineLoop.Reset();
            HomePath.CurHomePath = TestData.Folder();
            PaymentConfigProvider.Instance.LoadForClient();
            PlatformSdk.Install();
            Application.platform = RuntimePlatform.Android;
            var logs = new List<string>();
            LogSystemOutputDelegation oldOutput = LogSystem.OnOutput;
            LogSystem.OnOutput = (type, msg) => { lock (logs) logs.Add(msg); };
            int results = 0;
            object handle = LogicForGfxThread.EventForGfx.Subscribe("ge_buyGoods_result", "ui", () => ++results);
            RoleInfo oldRole = LobbyClient.Instance.CurrentRole;
            LobbyClient.Instance.CurrentRole = new RoleInfo();
            try
            {
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<PRIBEVIAConnector>();
                EngineLoop.RunFrame(0.02f);

                UIManager.Instance.ShowWindowByName("Recharge");
                EngineLoop.RunFrame(0.02f);

                RechargePanel panel = UIManager.Instance.GetWindowGoByName("Recharge").GetComponentInChildren<RechargePanel>();
                RechargeItem[] cells = panel.grid.GetComponentsInChildren<RechargeItem>();
                Assert.Equal(Recharge.yueKaList.Count, cells.Length);
                Assert.NotEmpty(cells);
                RechargeItem cell = cells[0];

                UICamera.Notify(cell.gameObject, "OnClick", null);
                EngineLoop.RunFrame(0.02f);

                string registerId = cell.m_paymentConfig.RegisterId;
                lock (PlatformSdk.Calls)
                    Assert.Contains(PlatformSdk.Calls, c => c.StartsWith("buyItem ") && c.Contains(registerId));
                lock (logs)
                    Assert.Contains(logs, l => l.StartsWith("OnpaymentFailedOrderInfo") && l.Contains("unpaid") && l.Contains(registerId));
                Assert.Equal(0, results);
                Assert.False(RechargePanel.m_canBuy);
                lock (logs)
                    Assert.DoesNotContain(logs, l => l.StartsWith("[Error]"));
            }
            finally
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(handle);
                UIManager.Instance.UnLoadAllWindow();
                RechargePanel.m_canBuy = true;
                Recharge.yueKaList.Clear();
                LobbyClient.Instance.CurrentRole = oldRole;
                LogSystem.OnOutput = oldOutput;
                PlatformSdk.Uninstall();
                EngineLoop.Reset();
            }
        }
    }
}
