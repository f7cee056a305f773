/*
 * A component holding one main texture, which stays null until it is assigned.
 */
using UnityEngine;

namespace XOpt
{
    public class XOCp_MaterialRoot : MonoBehaviour
    {
        public Texture2D maintxt = null;
    }
}
