using MitaTec;
using SyleDor;

namespace TWQ16i9wPYnTp6KEr1x
{
    /// <summary>
    /// The room-server link under the names the scene code calls it by; the work is NetworkSystem's.
    /// The room server is not rebuilt, so the link is never connected and what it would send is
    /// dropped.
    /// </summary>
    public sealed class WQ1dkj9DFOnokrHpENY
    {
        public static WQ1dkj9DFOnokrHpENY pq13ncKUEW()
        {
            return s_Instance;
        }

        /// <summary>
        /// Whether the link to the room server is up (NetworkSystem's connect state).
        /// </summary>
        public bool YpaDRyDNHh()
        {
            return NetworkSystem.Instance.GetConnectState() > 0;
        }

        public void OlM3TKBHi7(MessageDefine id, object msg)
        {
            NetworkSystem.Instance.SendMessage(id, msg);
        }

        /// <summary>
        /// The requests below go to the room server only; without a link they are dropped.
        /// </summary>
        public void r1S3cTt5oL(uint mode, string param, int np, int gId, int sceneId)
        {
            Drop("r1S3cTt5oL");
        }

        public void ey73WiZrOm()
        {
            Drop("ey73WiZrOm");
        }

        public void WOX3ghDEvN(bool flag)
        {
            Drop("WOX3ghDEvN");
        }

        public void hsR3oIphXB(bool flag)
        {
            Drop("hsR3oIphXB");
        }

        public void tIf33aKnQT(float moveDir)
        {
            Drop("tIf33aKnQT");
        }

        public void pAp3vn8607(float faceDir)
        {
            Drop("pAp3vn8607");
        }

        public void xgt3DSARw0()
        {
            Drop("xgt3DSARw0");
        }

        public void Mf03HBu2IJ(ScriptRuntime.Vector3 pos)
        {
            Drop("Mf03HBu2IJ");
        }

        public void vUf3wxyxqu(int targetId, float attackRange)
        {
            Drop("vUf3wxyxqu");
        }

        private static void Drop(string request)
        {
            LogSystem.Warn("room link {0}: not connected, dropped", request);
        }

        private static WQ1dkj9DFOnokrHpENY s_Instance = new WQ1dkj9DFOnokrHpENY();
    }
}
