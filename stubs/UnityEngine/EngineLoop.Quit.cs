// Stand-in for the Unity engine's player loop: quitting (Application.Quit) as the host sees it.
namespace UnityEngine
{
    public static partial class EngineLoop
    {
        private static bool s_QuitRequested;

        // Set once Application.Quit was called; the host stops running frames.
        public static bool QuitRequested
        {
            get { return s_QuitRequested; }
        }

        internal static void RequestQuit()
        {
            if (s_QuitRequested)
                return;
            s_QuitRequested = true;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Destroyed)
                    Messages.Call(mb, "OnApplicationQuit", null, 0);
            }
        }
    }
}
