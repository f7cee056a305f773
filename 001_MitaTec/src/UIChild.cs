/*
 * Unity component storing an integer id and a name, both set through public fields and read back
 * through internal getters.
 */
using UnityEngine;

public class UIChild : MonoBehaviour {

    public int childId;
    public string childName;

    public UIChild() {    }

    internal int GetId()
    {
        return childId;
    }

    internal string GetName()
    {
        return childName;
    }
}
