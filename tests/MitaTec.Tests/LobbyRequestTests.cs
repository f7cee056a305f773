using SyleDor;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// Screens' requests from the start against the lobby stand-in: a window opened by its city button, its button
    /// clicked, the stand-in's answer seen on the role or another account.
    /// </summary>
    [Collection("Engine")]
    public class LobbyRequestTests
    {
        // The Friend window's invite tab: the code of the other account's role, entered and sent (ge_request_invite),
        // makes the role invited, and its inviter hears its first invitee.
        [Fact]
        public void AnotherRolesInviteCodeFromTheFriendWindowMakesTheRoleInvited()
        {
            // at the Friend button's LevelLock row
            LobbyTests.StartInCity((server, lobby) =>
            {
                // the city entered again, forced, for its windows (a test before may have left the world there)
                Assert.True(SceneWindowTests.EnterScene(WorldSystem.Instance, 1));
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                using (var inviter = RequestTests.OtherClient.Enter(server.Port, "inviter", "inviter"))
                {
                    Msg_LC_InviteInfoAfterRoleEnter code = null;
                    Assert.True(LobbyTests.Frames(() => (code = inviter.Received<Msg_LC_InviteInfoAfterRoleEnter>(JsonMessageID.InviteInfoAfterRoleEnter)) != null, 5000));
                    try
                    {
                        SceneWindowTests.ClickInCity("Entrance-Friend");
                        GameObject ui = UIManager.Instance.GetWindowGoByName("Friend");
                        SceneWindowTests.Click(ui, "Tabs/Invite");
                        ui.transform.Find("InvitePanel/Input").GetComponent<UIInput>().value = code.m_InviteCode;
                        SceneWindowTests.Click(ui, "InvitePanel/InputBtn");
                        Assert.True(LobbyTests.Frames(() => role.MyInviteInfo.IsInvited, 5000));
                        Msg_LC_UpdateInviteInfo counts = null;
                        Assert.True(LobbyTests.Frames(() => (counts = inviter.Received<Msg_LC_UpdateInviteInfo>(JsonMessageID.UpdateInviteInfo)) != null, 5000));
                        Assert.Equal(1, counts.m_InviteeCount);
                    }
                    finally
                    {
                        UIManager.Instance.UnLoadAllWindow();
                    }
                }
            }, 3);
        }

        // The trial hub's partner challenge shows the three partners the stand-in drew for the role at its entry; its
        // refresh (refresh_partner_combat), sent by a role the client takes to hold the coins, is refused by the
        // stand-in, whose role holds none, with the coins-short tip.
        [Fact]
        public void PartnerChallengeShowsTheRolesPartnersAndARefreshWithoutCoinsIsRefused()
        {
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                Assert.True(SceneWindowTests.EnterScene(WorldSystem.Instance, 1));
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                try
                {
                    Assert.True(LobbyTests.Frames(() => role.PartnerCombat.Partners.Count == 3, 5000));
                    DFMUtils.Instance.OpenTrial();
                    SceneWindowTests.Click(UIManager.Instance.GetWindowGoByName("Trial"), "Entries/Partner");
                    GameObject ui = UIManager.Instance.GetWindowGoByName("TrialIntro_Partner");
                    Assert.True(UIManager.Instance.IsWindowVisible("TrialIntro_Partner"));
                    int partner = PartnerCombatConfigProvider.Instance.GetPartnerCombatConfig(role.PartnerCombat.Partners[2]).PartnerId;
                    Assert.Equal(Dict.Get(PartnerConfigProvider.Instance.GetPartnerConfig(partner).Name), ui.transform.Find("m_Names2").GetComponent<UILabel>().text);

                    role.Money = int.Parse(ui.transform.Find("m_RefreshGold").GetComponent<UILabel>().text);
                    SceneWindowTests.Click(ui, "Refresh");
                    Assert.True(LobbyTests.Frames(() => SceneWindowTests.ScreenTip() == Dict.Get("StrDictionary_String_106"), 5000));
                }
                finally
                {
                    UIManager.Instance.UnLoadAllWindow();
                }
            });
        }

        // The corps battle window, opened as the corps military center opens it, asks for the battle's state
        // (request_sync_corps_battle_info); the stand-in's answer, from the weekly windows of the corps battle table,
        // leaves the one panel of that state shown.
        [Fact]
        public void CorpsBattleWindowShowsThePanelOfTheBattlesStateNow()
        {
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                Assert.True(SceneWindowTests.EnterScene(WorldSystem.Instance, 1));
                try
                {
                    UIManager.Instance.ShowWindowByName("CorpsBattle");
                    UICorpsBattleCenter battle = UIManager.Instance.GetWindowGoByName("CorpsBattle").GetComponent<UICorpsBattleCenter>();
                    CorpsBattleState state = CorpsBattleConfigProvider.Instance.GetState(System.DateTime.Now);
                    bool[] expected = { state == CorpsBattleState.Prepare, state == CorpsBattleState.Fighting, state == CorpsBattleState.Over };
                    Assert.True(LobbyTests.Frames(() => !battle.m_PrepareUI.activeSelf || !battle.m_BattleUI.activeSelf || !battle.m_EndUI.activeSelf, 5000));
                    Assert.Equal(expected, new[] { battle.m_PrepareUI.activeSelf, battle.m_BattleUI.activeSelf, battle.m_EndUI.activeSelf });
                }
                finally
                {
                    UIManager.Instance.UnLoadAllWindow();
                }
            });
        }
    }
}
