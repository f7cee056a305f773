/*
 * Shows or hides the matching object through SetState, and does nothing when no object is
 * assigned.
 */
using UnityEngine;
using MitaTec;

public class MatchStateChange : UIBase
{
    public GameObject matching;

    protected override void StartImpl()
    {
       
    }

    protected override void UpdateImpl()
    {
      
    }

    public void SetState(bool isShow)
    {
        if (matching != null)
        {           
            NGUITools.SetActive(matching, isShow);
        }
    }
}
