using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// The item and shop screens' requests from the start against the lobby stand-in: a window opened as the program
    /// opens it, its button clicked, the stand-in's answer seen on the screen or the role.
    /// </summary>
    [Collection("Engine")]
    public class ItemRequestTests
    {
        // The growth tab's first reward clicked (collect_growth_fund) by a role of its level that the client takes to
        // hold a fund: the stand-in's role bought none (a payment, which the stand-ins never take), and its answer
        // tells the role so.
        [Fact]
        public void GrowthFundClaimWithoutAFundBoughtIsRefused()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                role.GrowthFundInfo.Active();
                try
                {
                    SceneWindowTests.ClickInCity("Entrance-Recharge");
                    GameObject ui = UIManager.Instance.GetWindowGoByName("Recharge");
                    SceneWindowTests.Click(ui, "Buttons/5grow");
                    Assert.True(ui.transform.Find("GrowthFundPanel/Items/Item0/Available").gameObject.activeSelf);
                    SceneWindowTests.Click(ui, "GrowthFundPanel/Items/Item0");
                    Assert.True(LobbyTests.Frames(() => !role.GrowthFundInfo.IsHaveGrowthFund(), 5000));
                }
                finally
                {
                    UIManager.Instance.UnLoadAllWindow();
                }
            }, 10);
        }
    }
}
