/*
 * Fills a grid with one preview entry per refine level from 1 to 5, each set up by
 * UIRefinePreviewChild. It then scrolls the grid to the level after the role's lowest refine
 * level. Centering is deferred through a coroutine, so it runs only after ten end-of-frame waits.
 * The close button hides the same window the refine panel opens.
 */
using UnityEngine;
using System.Collections;
using MitaTec;
using System.Collections.Generic;

public class UIRefinePreview : MonoBehaviour
{
    private const int c_RefineLevelMax = 5;

    public UIGrid parent;
    public GameObject child;

    RoleInfo m_RoleInfo;

	void Start () 
    {
        Init();

        // m_RoleInfo is assigned only after Init, which reads the role through UIRefineHelper
        // instead.
        m_RoleInfo = LobbyClient.Instance.CurrentRole;
	}

    void Init()
    {
        int minRefineLevel = UIRefineHelper.GetRoleMinRefineLevel();

        if (null == parent || null == child)
        {
            return;
        }

        for (int level = 1; level <= c_RefineLevelMax; level++)
        {
            GameObject childTemp = NGUITools.AddChild(parent.gameObject, child);

            if (null != childTemp)
            {
                childTemp.name = level.ToString();

                UIRefinePreviewChild childScript = childTemp.GetComponent<UIRefinePreviewChild>();

                if (null != childScript)
                {
                    childScript.Init(level);
                }
            }
        }

        parent.Reposition();

        // Entries are named by level so that Find can locate them; a min level of 2 targets "3", 5
        // stays on "5", and 0 targets "1".
        string targetNodeName = minRefineLevel == c_RefineLevelMax 
                                                ? minRefineLevel.ToString() 
                                                : (minRefineLevel + 1).ToString();

        Transform targetNode = parent.transform.Find(targetNodeName);

        UICenterOnChild centerMgr = parent.GetComponent<UICenterOnChild>();

        if (null != centerMgr && null != targetNode)
        {
            StartCoroutine(DelayCenterChild(centerMgr, targetNode));
        }
    }

    IEnumerator DelayCenterChild(UICenterOnChild centerMgr, Transform target)
    {
        for (int index = 0; index < 10; index++)
        {
            yield return new WaitForEndOfFrame();
        }

        centerMgr.CenterOn(target);
    }

    public void OnCloseBtnClick()
    {
        string window = "RefinePreview";

        UIManager.Instance.HideWindowByName(window);
    }
}
