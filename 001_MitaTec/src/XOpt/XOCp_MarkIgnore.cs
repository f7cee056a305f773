/*
 * A component with no members, which can mark a GameObject just by being attached.
 */
using UnityEngine;

namespace XOpt
{
    public class XOCp_MarkIgnore : MonoBehaviour
    {
    }
}
