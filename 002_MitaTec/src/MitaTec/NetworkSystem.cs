// The room-server (battle) client. The room server is a game server that is not rebuilt here and the
// lobby stand-in hosts no rooms, so this client never connects: sends are dropped with a log line, the
// state is "not connected", and only the lobby's message sequence and the battle flags are kept.
using System;
using SyleDor;

namespace MitaTec
{
    internal sealed class NetworkSystem
    {
        internal static NetworkSystem Instance
        {
            get { return s_Instance; }
        }
        internal static NetworkSystem GetInstance()
        {
            return s_Instance;
        }

        /// <summary>Connection state; 0 is never connected (no room server here).</summary>
        internal int GetConnectState()
        {
            return m_ConnectState;
        }
        internal int GetTargetSceneId()
        {
            return m_TargetSceneId;
        }
        internal void StartGame()
        {
            LogSystem.Warn("NetworkSystem.StartGame: no room server, the game is not started");
        }
        internal void SendMessage(MessageDefine id, object msg)
        {
            LogSystem.Warn("NetworkSystem.SendMessage({0}): not connected, dropped", id);
        }
        internal void SendQuitRoom(string reason)
        {
            LogSystem.Warn("NetworkSystem.SendQuitRoom({0}): not connected", reason);
        }
        internal void QuitBattle(bool isForce)
        {
            m_IsTeamEnd = false;
            m_ConnectState = 0;
        }
        internal void Close()
        {
            m_ConnectState = 0;
        }
        internal void SyncAiState()
        {
        }
        internal void SyncGfxStateFlag(CharacterInfo character)
        {
        }
        internal void SyncNpcDeadFlag(int npcId)
        {
        }
        internal bool IsTeamEnd()
        {
            return m_IsTeamEnd;
        }
        internal void SetTeamEnd(bool isEnd)
        {
            m_IsTeamEnd = isEnd;
        }
        /// <summary>Sequence number stamped on each lobby request.</summary>
        internal int GetNewMsgSeq()
        {
            return System.Threading.Interlocked.Increment(ref m_MsgSeq);
        }
        internal void OnBattleEnd(bool succeed)
        {
            m_IsTeamEnd = false;
        }
        internal void OnReturnToCity()
        {
            m_TargetSceneId = 0;
        }

        private int m_ConnectState = 0;
        private int m_TargetSceneId = 0;
        private bool m_IsTeamEnd = false;
        private int m_MsgSeq = 0;
        private static NetworkSystem s_Instance = new NetworkSystem();
    }
}
