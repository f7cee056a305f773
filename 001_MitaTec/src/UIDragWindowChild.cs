/*
 * Holds an integer child id, -1 unless set, returned by GetId.
 */
using UnityEngine;

public class UIDragWindowChild : MonoBehaviour
{
	public int childId = -1;
	
	void Start ()
	{
	}

    void Update()
    {
    }

	internal int GetId()
	{
		return this.childId;
	}
}
