using System.Collections.Generic;
using System.Reflection;
using MitaTec;
using SyleDor;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class BattleScreenTests
    {
        /// <summary>
        /// From the start in the city, entering PvE scene 1101 opens its WindowInfo windows: the battle HUD
        /// FightUI (a click on a skill button starts that button's cooldown mask) and the hidden stage result
        /// CommVictoryScene, which the lobby's stage-clear result shows with the role's gold and the drops.
        /// </summary>
        [Fact]
        public void PveSceneShowsTheBattleHudAndTheLobbysStageClearShowsTheResult()
        {
            var exceptions = new List<string>();
            System.Action<string, string, LogType> listener = (text, stack, type) => { if (type == LogType.Exception) lock (exceptions) exceptions.Add(text); };
            Debug.LogWritten += listener;
            try
            {
                LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
                {
                    Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                    Assert.True(WorldSystem.Instance.ChangeScene(1101, true));
                    Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("FightUI"), 5000));
                    Assert.False(UIManager.Instance.IsWindowVisible("CommVictoryScene"));

                    SkillBar bar = UIManager.Instance.GetWindowGoByName("FightUI").GetComponent<SkillBar>();
                    UISprite cd = bar.skillButtons[0].transform.Find("CD").GetComponent<UISprite>();
                    Assert.Equal(0f, cd.fillAmount);
                    UICamera.Notify(bar.skillButtons[0], "OnClick", null);
                    Assert.Equal(1f, cd.fillAmount);

                    RoleInfo role = LobbyClient.Instance.CurrentRole;
                    var result = new Msg_LC_StageClearResult { m_SceneId = 1101, m_SceneStarNum = 2, m_Gold = 70 };
                    result.m_Teammate.Add(new Msg_LC_StageClearResult.Teammate { m_Nick = role.Nickname, m_ResId = role.HeroId, m_Money = 70 });
                    result.m_RewardItemIdList.Add(FirstItemId());
                    result.m_RewardItemNumList.Add(3);
                    var message = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.StageClearResult);
                    message.ProtoData = result;
                    MethodInfo pack = typeof(Messaging2.MessageRouter).GetMethod("PackMessage", BindingFlags.NonPublic | BindingFlags.Static);
                    Messaging2.MessageRouter.DispatchMessage((string)pack.Invoke(null, new object[] { message }));
                    Assert.True(LobbyTests.Frames(() => UIManager.Instance.IsWindowVisible("CommVictoryScene"), 5000));

                    UICommVictoryScene victory = UIManager.Instance.GetWindowGoByName("CommVictoryScene").GetComponent<UICommVictoryScene>();
                    Assert.Equal("70", victory.lblMoney.text);
                    Assert.Equal(2, role.GetSceneInfo(1101));
                    MailAward drop = victory.gridDrops.GetComponentInChildren<MailAward>();
                    Assert.Equal("3", drop.GetComponentInChildren<UILabel>().text);
                });
            }
            finally
            {
                UIManager.Instance.UnLoadAllWindow();
                Debug.LogWritten -= listener;
            }
            lock (exceptions)
                Assert.Empty(exceptions);
        }

        private static int FirstItemId()
        {
            foreach (KeyValuePair<int, object> row in ItemConfigProvider.Instance.ItemConfigMgr.GetData())
            {
                return row.Key;
            }
            return 0;
        }
    }
}
