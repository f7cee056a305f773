/*
 * Provides one shared CoroutineProxy component, found or added on the scene object named
 * "GfxGameRoot" the first time Instance is read, then cached.
 */
using UnityEngine;



namespace MitaTec
{
    public class CoroutineProxy : MonoBehaviour
    {

        static private CoroutineProxy s_Instance;

        static public CoroutineProxy Instance
        {
            get
            {
                // Unity's == also treats a destroyed component as null, so a destroyed proxy is
                // looked up again here.
                if (s_Instance == null)
                {
                    // With no object of that name, nothing is cached and Instance returns null;
                    // the next read searches again.
                    GameObject rootGo = GameObject.Find("GfxGameRoot");
                    if (rootGo != null)
                    {
                        s_Instance = rootGo.GetComponent<CoroutineProxy>();
                        if (s_Instance == null)
                        {
                            s_Instance = rootGo.AddComponent<CoroutineProxy>();
                        }
                    }
                }

                return s_Instance;
            }
        }
    }
}
