/*
 * A component holding an origin object, that object's instance id and a show flag.
 */
using UnityEngine;

namespace XOpt
{
    public class XOCp_MarkIntermediate : MonoBehaviour
    {
        public GameObject goOrigin = null;
        public int OriginInstID = XOGloble.INVALID_ID;
        public bool bShowOrigin = true;
    }
}
