using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class SceneWindowTests
    {
        /// <summary>
        /// Entering the city (scene 1) opens the windows Data/Config/WindowInfo.txt names for it once the
        /// gfx side hears the scene is ready: MainCityBtnsPanel, whose screen shows the bag's new-tip
        /// when UISystemTip finds the bag full.
        /// </summary>
        [Fact]
        public void TheCityScenesWindowOpensWhenTheSceneIsReadyAndItsScreenRuns()
        {
            EngineLoop.Reset();
            RoleInfo role = new RoleInfo();
            WorldSystem world = TestData.StartWorld(role);
            UIManager.Instance.Init();
            try
            {
                Assert.True(world.ChangeScene(1, true));
                GfxForLogicThread.TickGfx();
                Assert.True(UIManager.Instance.IsWindowVisible("MainCityBtnsPanel"));
                // With its windows in, the scene counts as entered on the logic side.
                LogicForGfxThread.TickLogic();
                Assert.True(world.GetRunningSceneLogicData().IsSuccessEnter());
                GameObject tip = UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel").transform.Find("Entrance-Bag/Entrance-New").gameObject;
                Assert.False(tip.activeSelf);

                while (!role.IsBagFull())
                {
                    role.Items.Add(new ItemDataInfo());
                }
                UISystemTip.CheckBagFull(false);
                Assert.True(tip.activeSelf);
            }
            finally
            {
                UIManager.Instance.UnLoadAllWindow();
                LobbyClient.Instance.CurrentRole = null;
            }
        }
    }
}
