/*
 * Each test resets the engine loop and builds GameObjects that carry a screen. It runs engine
 * frames, drives the screen with a click or a published logic event, and checks the result: an
 * event published on LogicForGfxThread.EventForGfx, a moved or hidden object, tweened positions or
 * label texts. Subscriptions are removed in finally blocks, so a failing step leaves no handler on
 * the shared event channel for later tests. The last test also unloads all windows. The Engine
 * collection keeps these tests from running in parallel with the other tests of that collection.
 */
using System.Collections.Generic;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    // Screens on the NGUI stand-in: a click is sent to an object as NGUI's UICamera sends it,
    // UICamera.Notify(go, "OnClick", null), and reaches the screen's handler through UIButton or
    // UIEventListener.
    [Collection("Engine")]
    public class NGUITests
    {
        /// <summary>
        /// Builds a slot whose child named id carries a UILabel with the slot's id, which the
        /// screen reports on a click: the slot "1024" publishes its id and the slot "0" publishes
        /// nothing.
        /// </summary>
        private static GameObject NewChaosSlot(string id, out ChaosAssit screen)
        {
            GameObject go = new GameObject("own");
            GameObject idObj = new GameObject("id");
            idObj.transform.parent = go.transform;
            idObj.AddComponent<UILabel>().text = id;
            screen = go.AddComponent<ChaosAssit>();
            return go;
        }

        [Fact]
        public void ClickOnAButtonRunsTheScreensHandler()
        {
            EngineLoop.Reset();
            ChaosAssit screen;
            GameObject go = NewChaosSlot("1024", out screen);
            UIButton button = go.AddComponent<UIButton>();
            // As the window's prefab wires it in the inspector: the button's onClick names the screen's method.
            EventDelegate.Add(button.onClick, new EventDelegate(screen, "OnClickOwn"));
            // One frame runs before the click, as in the other tests, so the components' start-up
            // has run.
            EngineLoop.RunFrame(0.02f);

            List<string> published = new List<string>();
            // The handler collects each id published on ge_chaos_click_own, and the returned
            // handle is kept for Unsubscribe.
            object handle = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_chaos_click_own", "ui", id => published.Add(id));
            try
            {
                UICamera.Notify(go, "OnClick", null);
            }
            finally
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(handle);
            }
            Assert.Equal(new[] { "1024" }, published);
        }

        [Fact]
        public void ClickOnAChoiceThroughItsListenerPicksItAndClosesThePopup()
        {
            EngineLoop.Reset();
            GameObject popup = new GameObject("SmartChoice");
            // In Unity a component added to an inactive object gets Awake only when the object is
            // activated, so the popup is activated only after selectState and the three buttons
            // are in place.
            popup.SetActive(false);
            TheSmartChoice screen = popup.AddComponent<TheSmartChoice>();
            screen.selectState = new GameObject("select");
            screen.selectState.transform.parent = popup.transform;
            for (int i = 0; i < 3; ++i)
            {
                screen.buttons[i] = new GameObject("choice" + i);
                screen.buttons[i].transform.parent = popup.transform;
                // The buttons sit at x 0, 100 and 200, so picking buttons[2] must move selectState
                // to x 200.
                screen.buttons[i].transform.localPosition = new Vector3(100f * i, 0f, 0f);
            }
            popup.SetActive(true);
            EngineLoop.RunFrame(0.02f);   // Start hangs OnButtonClick on each button's UIEventListener

            GameObject chosen = null;
            // The chosen button arrives as the event's argument.
            object handle = LogicForGfxThread.EventForGfx.Subscribe<GameObject>("click_smart_choice", "talentcard", go => chosen = go);
            try
            {
                UICamera.Notify(screen.buttons[2], "OnClick", null);
            }
            finally
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(handle);
            }
            Assert.Same(screen.buttons[2], chosen);
            Assert.Equal(new Vector3(200f, 0f, 0f), screen.selectState.transform.localPosition);
            Assert.False(popup.activeSelf);
        }

        [Fact]
        public void EmptyChaosSlotPublishesNothingWhenClicked()
        {
            EngineLoop.Reset();
            ChaosAssit screen;
            GameObject go = NewChaosSlot("0", out screen);
            // Here the listener's onClick calls the handler directly, which is the UIEventListener
            // path rather than the UIButton path.
            UIEventListener.Get(go).onClick = clicked => screen.OnClickOwn();
            EngineLoop.RunFrame(0.02f);

            int published = 0;
            object handle = LogicForGfxThread.EventForGfx.Subscribe<string>("ge_chaos_click_own", "ui", id => ++published);
            try
            {
                UICamera.Notify(go, "OnClick", null);
            }
            finally
            {
                LogicForGfxThread.EventForGfx.Unsubscribe(handle);
            }
            Assert.Equal(0, published);
        }

        [Fact]
        public void GridSlidesNewCellsIntoTheirCellsOverFrames()
        {
            EngineLoop.Reset();
            GameObject gridObj = new GameObject("Grid");
            MUIGrid grid = gridObj.AddComponent<MUIGrid>();
            // Two cells per line, each 100 wide and 50 high: cell0 ends at (0, 0), cell1 at (100,
            // 0), and cell2 wraps to the second row at (0, -50).
            grid.maxPerLine = 2;
            grid.cellWidth = 100f;
            grid.cellHeight = 50f;
            grid.addCellTweenInfo = new AddCellTween { isAddTween = true, durationForUpwards = 0.5f };
            grid.addAlphaScaleTweenInfo = new AddAlphaScaleTween();
            Transform[] cells = new Transform[3];
            for (int i = 0; i < cells.Length; ++i)
            {
                cells[i] = new GameObject("cell" + i).transform;
                cells[i].parent = gridObj.transform;
            }

            EngineLoop.RunFrame(0.02f);   // Start lays the grid out: each cell starts one cellGap further out per column
            // After the first frame cell1 is still beyond its final x of 100, so its tween has a
            // distance to slide.
            Assert.True(cells[1].localPosition.x > 100f);

            // Runs up to 100 frames of 0.05 s, 5 s in all and well past the 0.5 s tween, until all
            // three TweenPositions are disabled.
            EngineLoop.RunFramesUntil(() => !cells[0].GetComponent<TweenPosition>().enabled && !cells[1].GetComponent<TweenPosition>().enabled
                && !cells[2].GetComponent<TweenPosition>().enabled, 100, 0.05f);
            Assert.Equal(new Vector3(0f, 0f, 0f), cells[0].localPosition);
            Assert.Equal(new Vector3(100f, 0f, 0f), cells[1].localPosition);
            Assert.Equal(new Vector3(0f, -50f, 0f), cells[2].localPosition);
        }

        [Fact]
        public void WindowOpenedByNameCountsDownWhenTheLogicSaysThePlayerDied()
        {
            EngineLoop.Reset();
            // Scene events that other tests left queued first (a scene change unloads the windows).
            GfxForLogicThread.TickGfx();
            // The window's prefab is Data/Resources/UI/MpvpDeadWait.prefab: its screen and two labels.
            GameObject window = UIManager.Instance.LoadWindowByName("MpvpDeadWait", null);
            Assert.NotNull(window);
            // Loading the window does not show it; it becomes visible only after the death event.
            Assert.False(UIManager.Instance.IsWindowVisible("MpvpDeadWait"));
            MpvpDeadWait screen = window.GetComponent<MpvpDeadWait>();
            try
            {
                // 3000 is the countdown in milliseconds and 2 is the revives left: after one frame
                // of 1 s the countdown label reads 00:02.
                GfxForLogicThread.PublishGfxEvent("mpvp_user_dead", "mpvp", 3000, 2);
                // Delivers the queued event to the window before its visibility is checked.
                GfxForLogicThread.TickGfx();
                Assert.True(UIManager.Instance.IsWindowVisible("MpvpDeadWait"));
                Assert.Equal("2", screen.m_LeftReviveTimesLabel.text);

                EngineLoop.RunFrame(1.0f);
                Assert.Equal("00:02", screen.m_CountDownLabel.text);
            }
            finally
            {
                // Unloads every window even when an assertion fails, so the next test starts
                // without this window.
                UIManager.Instance.UnLoadAllWindow();
            }
        }
    }
}
