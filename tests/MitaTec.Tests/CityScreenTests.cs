using System.Collections.Generic;
using System.IO;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// The city's other screens (settings, partners, titles, marketplace, a player's profile), each opened as
    /// the city button or the lobby message opens it, with its view from Data/Resources/UI.
    /// </summary>
    [Collection("Engine")]
    public class CityScreenTests
    {
        /// <summary>
        /// In the city, a click on one of its buttons (MainCityBtnsPanel's panel/NAME), caught for errors.
        /// </summary>
        private static void ClickInCity(string button)
        {
            WithoutErrors(() => SceneWindowTests.ClickInCity(button));
        }

        /// <summary>
        /// Runs a job with the log caught and checks that nothing was logged as an error or a caught exception.
        /// </summary>
        private static void WithoutErrors(System.Action job)
        {
            var errors = new List<string>();
            LogSystemOutputDelegation old = LogSystem.OnOutput;
            LogSystem.OnOutput = (type, msg) => { if (type == Log_Type.LT_Error || msg.Contains("[Error]")) lock (errors) errors.Add(msg); };
            // The screens' base class logs a caught exception through the engine's log.
            Application.LogCallback engine = (msg, stack, type) => { if (type != LogType.Log || msg.StartsWith("Exception")) lock (errors) errors.Add(msg); };
            Application.logMessageReceived += engine;
            try
            {
                job();
            }
            finally
            {
                LogSystem.OnOutput = old;
                Application.logMessageReceived -= engine;
            }
            Assert.Empty(errors);
        }

        /// <summary>
        /// Settings (Data/Resources/UI/Setting.prefab), opened by the city's settings button: a click on the music
        /// toggle turns music off and keeps it in the preferences; the next start reads it back, and the window
        /// opened again shows it off.
        /// </summary>
        [Fact]
        public void ASettingToggledInTheSettingsWindowIsReadBackOnTheNextStart()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mitatec-setting-" + System.Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = dir;
            string dataPath = Application.dataPath;
            Application.dataPath = TestData.Folder();
            GlobalVariables gv = GlobalVariables.Instance;
            try
            {
                SceneWindowTests.WithWorld(new RoleInfo(), world =>
                {
                    Assert.True(SceneWindowTests.EnterScene(world, 1));
                    Assert.True(gv.IsMusicOpen);
                    ClickInCity("Entrance-Setting");
                    UISettings settings = UIManager.Instance.GetWindowGoByName("Setting").GetComponent<UISettings>();
                    Assert.True(settings.tgMusic.value);

                    UICamera.Notify(settings.tgMusic.gameObject, "OnClick", null);
                    Assert.False(gv.IsMusicOpen);
                    UIManager.Instance.UnLoadAllWindow();

                    // The next start: the program's defaults, then GameLogic reads the preferences back.
                    gv.IsMusicOpen = true;
                    EngineLoop.Reset();
                    GameObject root = new GameObject("GfxGameRoot");
                    root.AddComponent<GameLogic>();
                    EngineLoop.RunFrame(0.02f);
                    Assert.False(gv.IsMusicOpen);
                    UIManager.Instance.ShowWindowByName("Setting");
                    EngineLoop.RunFrame(0.02f);
                    Assert.False(UIManager.Instance.GetWindowGoByName("Setting").GetComponent<UISettings>().tgMusic.value);
                });
            }
            finally
            {
                PlayerPrefs.DeleteAll();
                gv.IsMusicOpen = true;
                Application.dataPath = dataPath;
                Application.persistentDataPath = null;
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// Titles (Data/Resources/UI/PlayerTitle.prefab): the titles role entry gives the stand-in's new role (each of
        /// Config/TitleContentConfig.txt, owned) listed as cells (UI/PlayerTitle/TitleItem) named from the table, the
        /// first owned one selected and shown with its wear button.
        /// </summary>
        [Fact]
        public void TheTitleWindowListsTheRolesTitlesFromTheTable()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                WithoutErrors(() =>
                {
                    UIManager.Instance.ShowWindowByName("PlayerTitle");
                    EngineLoop.RunFrame(0.02f);
                });
                UITitleSystem window = UIManager.Instance.GetWindowGoByName("PlayerTitle").GetComponent<UITitleSystem>();
                UITitleItem[] cells = window.gridTitleList.GetComponentsInChildren<UITitleItem>();
                Assert.Equal(new[] { "Newcomer", "Adventurer", "Champion" }, System.Array.ConvertAll(cells, c => c.lblTitleName.text));
                Assert.Equal(1, window.GetCurrentSelectTitle());
                Assert.Equal("Newcomer", window.lblTitleName.text);
                Assert.Equal(Dict.Get("StrDictionary_String_1092"), window.lblUseBtn.text);
            });
        }

        /// <summary>
        /// Partners (Data/Resources/UI/Partner.prefab), opened by the city's partner button (level 5): the portraits
        /// show the partners role entry gives the stand-in's new role (each of Table/ClientPartnerConfig, level 1), the
        /// first shown in the detail with the equipment of its level's row for the role's hero; a click on the second
        /// portrait shows that one.
        /// </summary>
        [Fact]
        public void ThePartnerWindowListsTheRolesPartnersAndShowsTheChosenOne()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                ClickInCity("Entrance-Partner");
                GameObject window = UIManager.Instance.GetWindowGoByName("Partner");
                UIPartnerPortrait[] portraits = window.GetComponentsInChildren<UIPartnerPortrait>();
                Assert.Equal(new[] { 1, 2, -1, -1 }, System.Array.ConvertAll(portraits, p => p.GetPartnerId()));
                Assert.Equal("Portrait_Partner_2", portraits[1].spPortrait.spriteName);
                UIPartnerInfo info = window.GetComponentInChildren<UIPartnerInfo>();
                Assert.Equal("Partner", info.lblPartnerName.text);
                Assert.Equal(new[] { 101, 102, 103 }, System.Array.ConvertAll(info.GetComponentsInChildren<UIPartnerEquipSlot>(), e => e.GetItemId()));

                UICamera.Notify(portraits[1].gameObject, "OnClick", null);
                Assert.Equal("Archer", info.lblPartnerName.text);
                Assert.True(portraits[1].goSelectedFlag.activeSelf);
                Assert.False(portraits[0].goSelectedFlag.activeSelf);
            }, 5);
        }

        /// <summary>
        /// The marketplace (Data/Resources/UI/SaleBuy.prefab), opened by the city's sale button (level 22),
        /// shows its buy tab: the catalog from Config/SaleBuyCatalog.bin with its top entries shown and the
        /// children folded; the sale tab's click shows the sale panel instead.
        /// </summary>
        [Fact]
        public void TheMarketplaceOpensOnItsBuyTabWithTheCatalogFromTheTable()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                ClickInCity("Entrance-Sale");
                UISaleBuyPanel window = UIManager.Instance.GetWindowGoByName("SaleBuy").GetComponent<UISaleBuyPanel>();
                Assert.True(window.uiBuyPanel.gameObject.activeInHierarchy);
                Assert.False(window.uiSalePanel.gameObject.activeInHierarchy);
                UIBuyCatalogItem[] shown = window.uiBuyPanel.gridCatalog.GetComponentsInChildren<UIBuyCatalogItem>();
                Assert.Equal(new[] { "Equipment", "Gems" }, System.Array.ConvertAll(shown, c => c.lblName.text));

                WithoutErrors(() =>
                {
                    UICamera.Notify(window.transform.Find("Tabs/Sale").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                });
                Assert.True(window.uiSalePanel.gameObject.activeInHierarchy);
                Assert.False(window.uiBuyPanel.gameObject.activeInHierarchy);
            }, 22);
        }

        /// <summary>
        /// From the start in the city at the trial's level (6), a click on Entrance-Trial walks the city player
        /// (DFMUtils.StartCityPlayerMove), whose ge_way_finding shows WayFinding (UIWayFinding); the window hides
        /// itself after its maxAliveTime.
        /// </summary>
        [Fact]
        public void TheTrialWalkShowsWayFindingWhichHidesItselfLater()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                ClickInCity("Entrance-Trial");
                Assert.True(UIManager.Instance.IsWindowVisible("WayFinding"));
                UIWayFinding window = UIManager.Instance.GetWindowGoByName("WayFinding").GetComponent<UIWayFinding>();
                EngineLoop.RunFrame(0.02f);
                EngineLoop.RunFrame(window.maxAliveTime);
                Assert.False(UIManager.Instance.IsWindowVisible("WayFinding"));
            }, 6);
        }

        /// <summary>
        /// The screen tips (Data/Resources/UI/ScreenTip.prefab, loaded hidden with the city's windows): at the lobby
        /// stand-in's level 1 the friend button is locked (LevelLock: 3), and its click shows the lock's text on the
        /// tip window.
        /// </summary>
        [Fact]
        public void ALockedCityButtonsClickShowsTheLocksTextOnTheTipWindow()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                ClickInCity("Entrance-Friend");
                Assert.True(UIManager.Instance.IsWindowVisible("ScreenTip"));
                Assert.Equal(string.Format(Dict.Get("StrDictionary_String_387"), 3), SceneWindowTests.ScreenTip());
            });
        }

        /// <summary>
        /// Another player's profile (Data/Resources/UI/PlayerInfoView.prefab): in the city, the lobby's player
        /// detail (SyncPlayerDetail) reaches the lobby client as a frame off the socket does; the profile window
        /// opens filled with the player's name, level, score, worn equipment and partner.
        /// </summary>
        [Fact]
        public void TheProfileWindowOpensFilledFromAPlayerDetailMessage()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                var detail = new SyleDor.Msg_LC_SyncPlayerDetail { m_Nick = "other", m_HeroId = 1, m_Level = 12, m_Score = 3456, m_Gems = new SyleDor.Msg_LC_SyncGems(), m_Magics = new SyleDor.Msg_LC_SyncMagics() };
                detail.EquipInfo.Add(new SyleDor.ItemDataMsg { ItemId = 10001, Level = 3, Num = 1, CreateTime = "2026-01-01 08:00:00" });
                detail.Partners.Add(new SyleDor.PartnerDataMsg { Id = 2, SkillStage = 1, AdditionLevel = 1 });
                WithoutErrors(() =>
                {
                    Messaging2.MessageRouter.DispatchMessage(LobbyServer.Frame.Pack(JsonMessageID.SyncPlayerDetail, new LitJson.JsonData(), detail));
                    Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("PlayerInfoView"), 2000));
                });
                UIPlayerInfoPanel panel = UIManager.Instance.GetWindowGoByName("PlayerInfoView").GetComponent<UIPlayerInfoPanel>();
                Assert.Equal("other", panel.scriptEquip.lblName.text);
                Assert.Equal("Lv.12", panel.scriptEquip.lblLv.text);
                Assert.Equal("3456", panel.scriptEquip.lblScore.text);
                Assert.NotEmpty(panel.scriptEquip.goEquipContainer.transform.Find("0").GetComponent<UISprite>().spriteName);
                Assert.Empty(panel.scriptEquip.goEquipContainer.transform.Find("1").GetComponent<UISprite>().spriteName ?? "");
                Assert.EndsWith("Archer", panel.scriptPartner.lblPartnerName.text);
            });
        }

        /// <summary>
        /// The profile's talent tab for a player whose first talent slot is empty: a click on the second card's
        /// toggle shows that slot's card (20001) in the detail view, not the next filled one (20002).
        /// </summary>
        [Fact]
        public void TheProfilesTalentToggleShowsTheCardOfItsOwnSlot()
        {
            LobbyTests.StartInCity((server, lobby) =>
            {
                var detail = new SyleDor.Msg_LC_SyncPlayerDetail { m_Nick = "other", m_HeroId = 1, m_Level = 12, m_Gems = new SyleDor.Msg_LC_SyncGems(), m_Magics = new SyleDor.Msg_LC_SyncMagics() };
                detail.Talents.Add(new SyleDor.TalentDataMsg { Slot = 0 });
                detail.Talents.Add(new SyleDor.TalentDataMsg { Slot = 1, ItemGuid = 2, ItemId = 20001, Level = 1 });
                detail.Talents.Add(new SyleDor.TalentDataMsg { Slot = 2, ItemGuid = 3, ItemId = 20002, Level = 1 });
                Messaging2.MessageRouter.DispatchMessage(LobbyServer.Frame.Pack(JsonMessageID.SyncPlayerDetail, new LitJson.JsonData(), detail));
                Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("PlayerInfoView"), 2000));
                GameObject window = UIManager.Instance.GetWindowGoByName("PlayerInfoView");
                WithoutErrors(() =>
                {
                    UICamera.Notify(window.transform.Find("Tabs/Talent").gameObject, "OnClick", null);
                    UICamera.Notify(window.transform.Find("Talent/Has/Cards/1").gameObject, "OnClick", null);
                    EngineLoop.RunFrame(0.02f);
                });
                UIPlayerInfoTalent talent = window.GetComponent<UIPlayerInfoPanel>().scriptTalent;
                Assert.Equal("Red Gem", talent.scriptTalentInfo.m_name.text);
            });
        }

        /// <summary>
        /// The appearance window's weapon card (UI/Appearance/ItemWeapons, made and filled as UIWeaponScript makes it)
        /// for a weapon fashion (70001, worn part 22) the role bought and wears shows as worn.
        /// </summary>
        [Fact]
        public void AWeaponCardOfTheWornWeaponFashionShowsAsWorn()
        {
            RoleInfo role = new RoleInfo();
            TestData.StartWorld(role);
            try
            {
                FashionDataInfo weapon = new FashionDataInfo { ItemID = 70001, UseForever = true };
                role.AddBuyedFashion(weapon);
                role.SetDressedFashion(weapon, FashionInfo.EnumFashionIndex.E_Fashion_Invalid);
                GameObject card = NGUITools.AddChild(new GameObject("Grid"), ResourceSystem.GetSharedResource("UI/Appearance/ItemWeapons") as GameObject);
                UIWeaponCardSlot slot = card.GetComponent<UIWeaponCardSlot>();
                Assert.True(slot.Init(70001, card));
                Assert.True(slot.m_spDressed.activeSelf);
                Assert.True(slot.m_bIsDressed);
            }
            finally
            {
                LobbyClient.Instance.CurrentRole = null;
            }
        }
    }
}
