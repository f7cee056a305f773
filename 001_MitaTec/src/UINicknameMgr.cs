/*
 * Added to a character's renderer by UINicknamePanel; Unity's visibility callbacks show the
 * nickname object when the renderer becomes visible and hide it when it becomes invisible.
 */
using UnityEngine;
using MitaTec;

public class UINicknameMgr : MonoBehaviour 
{
	private GameObject m_NicknameObj;
	
	void OnBecameVisible ()
    {
        // Showing also requires both the cache flag and the global head-message switch; hiding has
        // no conditions.
        if (null != m_NicknameObj && UIDataCache.Instance.canNicknameSetVisible && GlobalVariables.Instance.IsHeadMsgOpen)
        {
            NGUITools.SetActive(m_NicknameObj, true);
        }
    }

    void OnBecameInvisible()
    {
        if (null != m_NicknameObj)
        {
            NGUITools.SetActive(m_NicknameObj, false);
        }
    }

    public void SetNicknameObj(GameObject go)
    {
        m_NicknameObj = go;
    }
}
