// Stand-in for the FingerGestures plug-in (FingerEvent): the base of the finger events a gesture sends.
using UnityEngine;

public class FingerEvent
{
    public string Name;
    public GameObject Selection;

    Vector2 m_Position = Vector2.zero;

    public virtual Vector2 Position
    {
        get { return m_Position; }
        set { m_Position = value; }
    }
}
