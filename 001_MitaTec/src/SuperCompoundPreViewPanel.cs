/*
 * Wraps the preview list. InitData asks CanCombine for the recipe that matches the selected ids,
 * counts and slot count, then fills and redraws m_view with that recipe's result ids. When no
 * recipe matches, the view is left as it was.
 */
using MitaTec;
using System.Collections.Generic;
using UnityEngine;


public class SuperCompoundPreViewPanel : UIBase
{
    public SuperCompoundPreView m_view;

    public void InitData(Dictionary<int, int> dic, int notNullIdiNums)
    {
        int nums = 0;
        ItemCombineConfig icc;
        ItemCombineConfigProvider.Instance.CanCombine(dic, notNullIdiNums,
            out icc, out nums);
        if (null == icc)
        {
            return;
        }

        m_view.GetViewData(icc.m_ItemIdList);
        m_view.RefreshView();
    }

    public void OnClose()
    {
        UIManager.Instance.HideWindowByName("SuperCompoundPre");
    }

}
