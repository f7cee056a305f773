/*
 * Holds a camp id and an endure flag set through SetEndure.
 */
using UnityEngine;

public class CharacterCamp : MonoBehaviour
{
    [HideInInspector]
    public bool m_IsEndure;

    public int m_CampId;

    public void SetEndure(bool isEndure)
    {
        m_IsEndure = isEndure;
    }
}
