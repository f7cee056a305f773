/*
 * Fills the lottery preview window. For a given rule type, it picks the preview reward list that
 * matches the current role's hero and splits it into rows of seven item ids for the scroll view.
 * InitLotteryPreview builds these rows first and then asks the scroll view to create its items.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UILotteryPreview : MonoBehaviour
{
    public UILotteryScrollview lotteryScrollview;

    const int c_PreviewDataCol = 7;

    RoleInfo m_RoleInfo;

    // Use this for initialization
    void Start()
    {
        m_RoleInfo = LobbyClient.Instance.CurrentRole;
    }

    // Update is called once per frame
    void Update()
    {
    }

    internal void InitLotteryPreview(int ruleType)
    {
        BuildDataList(ruleType);
        if (null != lotteryScrollview)
        {
            lotteryScrollview.InitItemList();
        }  
    }

    private void BuildDataList(int ruleType)
    {
        if (null == lotteryScrollview)
        {
            return;
        }
        // The rows are cleared first, so an unknown hero or a missing config leaves the view
        // empty.
        lotteryScrollview.m_itemDataList.Clear();

        List<int> lPreviewItems = GetPreviewItems(ruleType);
        if (null != lPreviewItems && lPreviewItems.Count > 0)
        {
            // Each row holds up to c_PreviewDataCol ids; 16 items give row 0 (ids 0–6), row 1
            // (7–13) and row 2 (14–15).
            for (int i = 0; i < lPreviewItems.Count; i += c_PreviewDataCol)
            {
                LotteryPreviewData tempPreviewData = new LotteryPreviewData();
                // The row index sets the display order that UILotteryScrollview.CompareCard sorts
                // by.
                tempPreviewData.SetIndex(i / 7);
                for (int j = i; j < i + c_PreviewDataCol && j < lPreviewItems.Count; j++)
                {
                    tempPreviewData.AddItem(lPreviewItems[j]);
                }
                lotteryScrollview.m_itemDataList.Add(tempPreviewData);
            }
        }
    }

    List<int> GetPreviewItems(int ruleType)
    {
        RoleInfo tRoleInfo = LobbyClient.Instance.CurrentRole;
        LotteryRuleConfig config = LotteryRuleConfigProvider.Instance.GetLotteryRuleConfig(ruleType);
        if (null != tRoleInfo && null != config)
        {
            // Hero ids 1 to 3 each choose a list; any other hero returns null.
            switch (tRoleInfo.HeroId)
            {
                case 1:
                    return config.WarriorGoldPreviewReward;
                case 2:
                    return config.RogueGoldPreviewReward;
                case 3:
                    return config.MageGoldPreviewReward;
            }
        }
        return null;
    }

    public void OnCloseBtnClick()
    {
        UIManager.Instance.HideWindowByName("LotteryPreview");
    }
}

/// <summary>
/// One preview row: up to seven item ids plus the row's position.
/// </summary>
internal class LotteryPreviewData
{
    public List<int> items = new List<int>();
    internal int index = -1;

    internal void AddItem(int itemId)
    {
        items.Add(itemId);
    }

    internal void SetIndex(int value)
    {
        index = value;
    }
}
