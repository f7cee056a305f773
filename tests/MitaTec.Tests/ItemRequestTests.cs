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

        // The lobby's answer to an unmount of the worn weapon (UnmountEquipmentResult, which the stand-in does not serve,
        // handed to the router as the lobby frames it): the weapon leaves its slot and comes back to the bag under its
        // own guid, so the bag finds it by that guid.
        [Fact]
        public void UnmountedWeaponComesBackToTheBagUnderItsGuid()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                EquipmentStateInfo equipments = WorldSystem.Instance.GetLocalUserInfo().GetEquipmentStateInfo();
                ItemDataInfo weapon = equipments.GetEquipmentData(0);
                Assert.Null(role.GetItemData(weapon.ItemGuid));
                var answer = new SyleDor.Msg_LC_UnmountEquipmentResult { m_EquipPos = 0, m_Result = (int)GeneralOperationResult.LC_Succeed };
                Messaging2.MessageRouter.DispatchMessage(LobbyServer.Frame.Pack(JsonMessageID.UnmountEquipmentResult, new LitJson.JsonData(), answer));

                Assert.Null(equipments.GetEquipmentData(0));
                ItemDataInfo back = role.GetItemData(weapon.ItemGuid);
                Assert.NotNull(back);
                Assert.Equal(weapon.ItemId, back.ItemId);
            });
        }
    }
}
