using MitaTec;
using SyleDor;

namespace TWQ16i9wPYnTp6KEr1x
{
    /// <summary>
    /// The room-server link under the names the scene code calls it by; the work is NetworkSystem's.
    /// </summary>
    public sealed class NetworkSystemProxy
    {
        public static NetworkSystemProxy GetInstance()
        {
            return s_Instance;
        }

        /// <summary>
        /// Whether the link to the room server is up (the room accepted the shake-hands).
        /// </summary>
        public bool IsConnected()
        {
            return NetworkSystem.Instance.IsConnected();
        }

        public void SendMessage(MessageDefine id, object msg)
        {
            NetworkSystem.Instance.SendMessage(id, msg);
        }

        /// <summary>
        /// A battle the lobby started (PkModeChange): the key, the room server's ip and port, the camp and the scene.
        /// </summary>
        public void Connect(uint mode, string param, int np, int gId, int sceneId)
        {
            NetworkSystem.Instance.Connect(param, np, mode, gId, sceneId);
        }

        /// <summary>
        /// ey73WiZrOm, WOX3ghDEvN and hsR3oIphXB: no caller reaches them and nothing shows which room
        /// message they send.
        /// </summary>
        public void ey73WiZrOm()
        {
            LogSystem.Warn("room link ey73WiZrOm: no room message known");
        }

        public void WOX3ghDEvN(bool flag)
        {
            LogSystem.Warn("room link WOX3ghDEvN({0}): no room message known", flag);
        }

        public void hsR3oIphXB(bool flag)
        {
            LogSystem.Warn("room link hsR3oIphXB({0}): no room message known", flag);
        }

        public void SyncMoveStart(float moveDir)
        {
            NetworkSystem.Instance.SyncMoveStart(moveDir);
        }

        public void SyncFace(float faceDir)
        {
            NetworkSystem.Instance.SyncFace(faceDir);
        }

        public void SyncMoveStop()
        {
            NetworkSystem.Instance.SyncMoveStop();
        }

        public void SyncMoveToPos(ScriptRuntime.Vector3 pos)
        {
            NetworkSystem.Instance.SyncMoveToPos(pos);
        }

        public void SyncMoveToAttack(int targetId, float attackRange)
        {
            NetworkSystem.Instance.SyncMoveToAttack(targetId, attackRange);
        }

        private static NetworkSystemProxy s_Instance = new NetworkSystemProxy();
    }
}
