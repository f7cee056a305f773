using System;
using System.IO;
using vTa6KjtcVqQpg83Cmor;
using Xunit;

namespace MitaTec.Tests
{
    [Collection("Engine")]
    public class RequestTests
    {
        // In the city, the interface's mount-skill event (its token, group 1870) reaches the lobby client's handler,
        // which sends MountSkill under the role's guid: the lobby stand-in receives it.
        [Fact]
        public void MountSkillEventSendsMountSkillToTheLobby()
        {
            TextWriter oldOut = Console.Out;
            var log = new StringWriter();
            TextWriter output = TextWriter.Synchronized(log);
            Console.SetOut(output);
            try
            {
                LobbyTests.RunStart(LobbyServer.Server.ClientVersion, (server, lobby) =>
                {
                    Assert.True(LobbyTests.Frames(LobbyTests.InCity, 20000));
                    LogicForGfxThread.PublishLogicEvent(COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2058), COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), 0, 101, SlotPosition.SP_B);
                    string received = "<- MountSkill {\"#3776\":" + lobby.Guid + "}";
                    Assert.True(LobbyTests.Frames(() => { lock (output) return log.ToString().Contains(received); }, 5000));
                });
            }
            finally
            {
                Console.SetOut(oldOut);
            }
        }
    }
}
