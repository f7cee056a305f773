using System;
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
            RoleInfo role = new RoleInfo();
            WithWorld(role, world =>
            {
                Assert.True(world.ChangeScene(1, true));
                GfxForLogicThread.TickGfx();
                Assert.True(UIManager.Instance.IsWindowVisible("MainCityBtnsPanel"));
                // With its windows in, the scene counts as entered on the logic side.
                LogicForGfxThread.TickLogic();
                Assert.True(world.GetRunningSceneLogicData().IsSuccessEnter());
                Assert.True(RunUntilEntered(world));
                GameObject tip = UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel").transform.Find("panel/Entrance-Bag/Entrance-New").gameObject;
                Assert.False(tip.activeSelf);

                while (!role.IsBagFull())
                {
                    role.Items.Add(new ItemDataInfo());
                }
                UISystemTip.CheckBagFull(false);
                Assert.True(tip.activeSelf);
            });
        }

        /// <summary>
        /// At role level 1 a city button whose LevelLock row is open opens its window with its class
        /// (Entrance-Recharge: Recharge); one whose row is above the role's level (Entrance-Partner, 5)
        /// shows its lock and the lock tip instead; a window with no prefab (Mail) opens nothing. Entrance-Shop
        /// re-points the Store that the city's rows load hidden (Store.ChangeStore), which shows it.
        /// </summary>
        [Fact]
        public void ACityButtonOpensItsWindowAndALockedOneShowsItsTip()
        {
            WithWorld(new RoleInfo(), world =>
            {
                Assert.True(EnterScene(world, 1));
                Transform panel = UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel").transform.Find("panel");

                UICamera.Notify(panel.Find("Entrance-Recharge").gameObject, "OnClick", null);
                Assert.True(UIManager.Instance.IsWindowVisible("Recharge"));
                Assert.NotNull(UIManager.Instance.GetWindowGoByName("Recharge").GetComponent<Recharge>());

                Assert.True(panel.Find("Entrance-Partner/lock").gameObject.activeSelf);
                UICamera.Notify(panel.Find("Entrance-Partner").gameObject, "OnClick", null);
                Assert.Equal(string.Format(Dict.Get("StrDictionary_String_387"), 5), ScreenTip());
                Assert.Null(UIManager.Instance.GetWindowGoByName("Partner"));

                UICamera.Notify(panel.Find("Entrance-Mail").gameObject, "OnClick", null);
                Assert.Null(UIManager.Instance.GetWindowGoByName("Mail"));

                Assert.False(UIManager.Instance.IsWindowVisible("Store"));
                Assert.NotNull(UIManager.Instance.GetWindowGoByName("Store"));
                UICamera.Notify(panel.Find("Entrance-Shop").gameObject, "OnClick", null);
                Assert.True(UIManager.Instance.IsWindowVisible("Store"));
            });
        }

        /// <summary>
        /// The panel's open button runs MainCityBtnsPanel.openAndClose through the onClick list its
        /// prefab wires, in the window's copy; a drag to the right closes the panel again.
        /// </summary>
        [Fact]
        public void TheOpenButtonsPrefabWiredClickOpensThePanelInTheWindowsCopy()
        {
            WithWorld(new RoleInfo(), world =>
            {
                Assert.True(EnterScene(world, 1));
                MainCityBtnsPanel panel = UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel").transform.Find("panel").GetComponent<MainCityBtnsPanel>();

                UICamera.Notify(panel.btnOpen, "OnClick", null);
                Assert.True(panel.isOpen);
                Assert.Equal("guanbi1", panel.bc1.spriteName);
                UICamera.Notify(panel.btnOpen, "OnDrag", new Vector2(20, 0));
                Assert.False(panel.isOpen);
            });
        }

        /// <summary>
        /// Leaving the city for a PvE scene unloads the city's windows (their screens unsubscribe through
        /// ge_ui_unsubscribe) once the PvE scene is ready, and loads the PvE scene's rows of WindowInfo.
        /// </summary>
        [Fact]
        public void LeavingTheCityForABattleUnloadsTheCityWindows()
        {
            WithWorld(new RoleInfo(), world =>
            {
                Assert.True(EnterScene(world, 1));
                Assert.True(UIManager.Instance.IsWindowVisible("MainCityBtnsPanel"));
                Assert.True(EnterScene(world, 1101));
                Assert.Null(UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel"));
            });
        }

        /// <summary>
        /// The confirm dialog, loaded hidden with the city's windows, keeps the questions asked before one is
        /// answered: it shows the first, a replaceable question takes the place of the kept one of its replaceid,
        /// and a click hands the button's number (in the order the buttons show) to its question's callback, then
        /// shows the next question or hides.
        /// </summary>
        [Fact]
        public void TheDialogAnswersItsQuestionsInTurnAndAReplaceableOneReplacesTheKeptOne()
        {
            System.Collections.Generic.List<string> answers = new System.Collections.Generic.List<string>();
            WithWorld(new RoleInfo(), world =>
            {
                Assert.True(EnterScene(world, 1));
                DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, b => answers.Add("two " + b), "StrDictionary_String_18");
                DFMUtils.Instance.ShowReplaceableDialog((int)ReplaceDialogId.kItemAlert, UIDialogType.Type_OneConfirmButton, b => answers.Add("old " + b), "StrDictionary_String_107");
                DFMUtils.Instance.ShowReplaceableDialog((int)ReplaceDialogId.kItemAlert, UIDialogType.Type_OneConfirmButton, b => answers.Add("new " + b), "StrDictionary_String_107");
                GameObject dialog = UIManager.Instance.GetWindowGoByName("Dialog");
                Assert.True(dialog.activeSelf);
                Assert.False(dialog.transform.Find("Button0").gameObject.activeSelf);
                Click(dialog, "Button2");           // the two-button question's cancel
                Click(dialog, "Button0");           // the replaceable question's one button
                Assert.Equal(new[] { "two 2", "new 1" }, answers);
                Assert.False(dialog.activeSelf);
            });
        }

        // The world as the start leaves it, with the role logged in and UIManager listening; the windows are
        // unloaded after.
        internal static void WithWorld(RoleInfo role, Action<WorldSystem> body)
        {
            WorldSystem world = StartWorld(role);
            try
            {
                body(world);
            }
            finally
            {
                TestData.NewProcess();
            }
        }

        // The world as the start leaves it, with the role logged in and UIManager listening for the scenes.
        internal static WorldSystem StartWorld(RoleInfo role)
        {
            WorldSystem world = TestData.StartWorld(role);
            UIManager.Instance.Init();
            return world;
        }

        // In the city, a click on one of its buttons (MainCityBtnsPanel's panel/NAME), then a frame.
        internal static void ClickInCity(string button)
        {
            Click(UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel"), "panel/" + button);
        }

        // A click on the window's child at the path, then a frame.
        internal static void Click(GameObject ui, string path)
        {
            UICamera.Notify(ui.transform.Find(path).gameObject, "OnClick", null);
            EngineLoop.RunFrame(0.02f);
        }

        // The text on the screen-tip window, which the scene's windows load hidden.
        internal static string ScreenTip()
        {
            return UIManager.Instance.GetWindowGoByName("ScreenTip").GetComponent<UIScreenTipPanel>().m_ScreenTip.lblTip.text;
        }

        // Enters the scene as the start does: the logic's change, then world passes (at most one per 40 ms)
        // with both sides ticked until the scene is entered and started (its after-load pass made the player).
        internal static bool EnterScene(WorldSystem world, int sceneId)
        {
            return world.ChangeScene(sceneId, true) && RunUntilEntered(world);
        }

        private static bool RunUntilEntered(WorldSystem world)
        {
            for (int i = 0; i < 100; ++i)
            {
                GfxForLogicThread.TickGfx();
                LogicForGfxThread.TickLogic();
                if (world.GetRunningSceneLogicData().IsSuccessEnter() && world.GetRunningSceneLogicData().IsStarted())
                {
                    return true;
                }
                System.Threading.Thread.Sleep(45);
                world.Update();
                EngineLoop.RunFrame(0.045f);       // the start's level load, when GameLogic runs
            }
            return false;
        }
    }
}
