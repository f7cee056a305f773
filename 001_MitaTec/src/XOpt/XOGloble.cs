/*
 * Shared static state for XOpt: an invalid id of -1, three root objects and a resource holder, all
 * of which start null. It also defines a class that pairs an origin object with an intermediate
 * one.
 */
using UnityEngine;

namespace XOpt
{
    public class OriginItermedia
    {
        public GameObject origin = null;
        public GameObject Iterm = null;
    }

    public class XOGloble
    {
        public static int INVALID_ID = -1;

        public static GameObject Root = null;
        public static GameObject IterM = null;
        public static GameObject Output = null;

        public static GameObject ResourceHolder = null;
    }
}
