// Stand-in for the NGUI plug-in (UIDragDropRoot): the object dragged items are moved under while dragged.
using UnityEngine;

public class UIDragDropRoot : MonoBehaviour
{
    public static Transform root;

    void OnEnable() { root = transform; }

    void OnDisable() { if (root == transform) root = null; }
}
