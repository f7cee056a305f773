/*
 * Helpers for GameObjects, where Path builds a slash-separated hierarchy path.
 */
using UnityEngine;

namespace XOpt
{
    public class XOUtil
    {

        public static string Path(GameObject obj)
        {
            string fullPath = "/" + obj.name;
            // Climbs the parents until it reaches the root. For example, C under B under root A
            // gives /A/B/C, and A on its own gives /A.
            while (obj.transform.parent != null)
            {
                obj = obj.transform.parent.gameObject;
                fullPath = "/" + obj.name + fullPath;
            }
            return fullPath;
        }
        public static void Display(GameObject obj,bool tog)
        {
        }

    }
}
