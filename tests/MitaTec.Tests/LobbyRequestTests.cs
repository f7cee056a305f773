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
            LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
            {
                Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                // the city entered again, forced, for its windows (a test before may have left the world there)
                Assert.True(SceneWindowTests.EnterScene(WorldSystem.Instance, 1));
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                // the Friend button's LevelLock row
                role.Level = 3;
                using (var inviter = RequestTests.OtherClient.Enter(server.Port, "inviter", "inviter"))
                {
                    Msg_LC_InviteInfoAfterRoleEnter code = null;
                    Assert.True(LobbyTests.Frames(() => (code = inviter.Received<Msg_LC_InviteInfoAfterRoleEnter>(JsonMessageID.InviteInfoAfterRoleEnter)) != null, 5000));
                    try
                    {
                        Click(UIManager.Instance.GetWindowGoByName("MainCityBtnsPanel"), "panel/Entrance-Friend");
                        GameObject ui = UIManager.Instance.GetWindowGoByName("Friend");
                        Click(ui, "Tabs/Invite");
                        ui.transform.Find("InvitePanel/Input").GetComponent<UIInput>().value = code.m_InviteCode;
                        Click(ui, "InvitePanel/InputBtn");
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
            });
        }

        private static void Click(GameObject ui, string path)
        {
            UICamera.Notify(ui.transform.Find(path).gameObject, "OnClick", null);
            EngineLoop.RunFrame(0.02f);
        }
    }
}
