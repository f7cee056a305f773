/*
 * Builds a fixed corps-battle info panel when the window starts. Three labels get dictionary text
 * passed through DFMUtils line-break handling. Three reward tiers with config ids 1, 2 and 3
 * become rows in the extra grid, and every kill-count reward config becomes a row in the main
 * grid. Each row is an instance of the m_RewardItem prefab made by AddRewardItem, and the grids
 * are laid out only after all rows exist.
 */
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UICorpsBattleIntro : UIBase
{
    public UILabel m_Title;
    public UILabel m_InfoExtro;
    public UILabel m_Intro;
    public UILabel m_RewardIntro;
    public GameObject m_RewardItem;
    public UIGrid m_RewardItemGrid;
    public UIGrid m_RewardItemExtraGrid;

    protected override void StartImpl()
    {
        m_Title.text = DFMUtils.Instance.GetChangeLineTex(Dict.Get("Str_Id_1742"));
        m_Intro.text = DFMUtils.Instance.GetChangeLineTex(Dict.Get("Str_Id_1743"));
        m_RewardIntro.text = DFMUtils.Instance.GetChangeLineTex(Dict.Get("Str_Id_1744"));

        CorpsBattleRewardConfig temp = CorpsBattleRewardConfigProvider.Instance.GetCorpsBattleRewardConfig(1);
        AddRewardItem(m_RewardItemExtraGrid, Dict.Get("Str_Id_1745"), temp.m_Diamond, temp.m_ItemNum, temp.m_Gold);
        temp = CorpsBattleRewardConfigProvider.Instance.GetCorpsBattleRewardConfig(2);
        AddRewardItem(m_RewardItemExtraGrid, Dict.Get("Str_Id_1746"), temp.m_Diamond, temp.m_ItemNum, temp.m_Gold);
        temp = CorpsBattleRewardConfigProvider.Instance.GetCorpsBattleRewardConfig(3);
        AddRewardItem(m_RewardItemExtraGrid, Dict.Get("Str_Id_1747"), temp.m_Diamond, temp.m_ItemNum, temp.m_Gold);

        List<CorpsBattleKillRewardConfig> killRewards = CorpsBattleKillRewardConfigProvider.Instance.CorpsBattleKillRewardConfigMgr.GetData();

        foreach (CorpsBattleKillRewardConfig killRe in killRewards)
        {
            // The row label is the dictionary prefix followed by the kill range, so a config with
            // start 10 and end 19 shows the prefix and then "10-19".
            string text = string.Format("{0}{1}-{2}", Dict.Get("Str_Id_1748"), killRe.m_KillCountStart, killRe.m_KillCountEnd);
            AddRewardItem(m_RewardItemGrid, text, killRe.m_Diamond, killRe.m_ItemNum, killRe.m_Gold);
        }

        // Both grids are repositioned here once their rows have been added.
        m_RewardItemExtraGrid.Reposition();
        m_RewardItemGrid.Reposition();
    }

    public void OnCloseButtonClicked()
    {
        UIManager.Instance.HideWindowByName("CorpsBattleIntro");
    }

    private void AddRewardItem(UIGrid grid, string text, int diamond, int item, int gold)
    {
        // Instantiates the row prefab under the grid. If no instance comes back, or it has no
        // UIcorpsBattleRewardItem component, that row is left uninitialised instead of throwing.
        GameObject obj = NGUITools.AddChild(grid.gameObject, m_RewardItem);
        if (null != obj)
        {
            UIcorpsBattleRewardItem item2 = obj.GetComponent<UIcorpsBattleRewardItem>();
            if (null != item2)
            {
                item2.Init(text, diamond, item, gold);
            }
        }
    }
}
