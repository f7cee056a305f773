/*
 * Shows one boss in a stage introduction: its localised name, its portrait and its remaining HP,
 * derived from the configured maximum HP at the NPC's level and a remaining percentage.
 */
using UnityEngine;
using MitaTec;

public class UICorpsSceneIntroMonster : UIBase
{
    public UILabel lblName;
    public UILabel lblProgress;
    public UISprite spHead;
    public UIProgressBar progress;

    internal void UpdateView(int npcId, int hpPercent)
    {
        NpcConfig npcCfg = NpcConfigProvider.Instance.GetNpcConfig(npcId);
        if (npcCfg != null)
        {
            if (lblName != null)
            {
                lblName.text = Dict.Get(npcCfg.m_Name);
            }

            if (spHead != null)
            {
                spHead.spriteName = npcCfg.m_Portrait;
            }

            float hpMax = npcCfg.m_AttrData.GetAddHpMax(0.0f, npcCfg.m_Level);
            // For example, a maximum of 50000 at 40 percent gives 20000, shown as "2w/5w".
            float leftHpMax = hpMax * hpPercent / 100f;
            if (lblProgress != null)
            {
                lblProgress.text = FormatHp(leftHpMax) +"/"+ FormatHp(hpMax);
            }

            if (progress != null)
            {
                progress.value = hpPercent / 100f;
            }
        }
    }

    private string FormatHp(float hp)
    {
        string result = hp.ToString();
        // From 10000 up, the value is shown in units of ten thousand, rounded up, so 25000 becomes
        // "3w"; smaller values use the float's default text.
        if (hp >= 10000)
        {
            result = Mathf.Ceil(hp / 10000) + "w";
        }
        return result;
    }
}
