/*
 * Shows one battle reward entry: intro text plus diamond, item and gold amounts, with the gold
 * part hidden when there is no gold.
 */
using UnityEngine;

public class UIcorpsBattleRewardItem : UIBase {
    
    public UILabel m_Intro;
    public GameObject m_DiamondObj;
    public GameObject m_ItemObj;
    public GameObject m_GoldObj;
    public UILabel m_DiamondNum;
    public UILabel m_ItemNum;
    public UILabel m_GoldNum;

    public void Init(string intro, int diamondNum, int itemNum, int goldNum)
    {
        m_Intro.text = intro;
        m_DiamondNum.text = diamondNum.ToString();
        m_ItemNum.text = itemNum.ToString();
        m_GoldNum.text = goldNum.ToString();
        // Only gold is hidden for zero or negative amounts, and nothing here shows it again, so a
        // reused entry stays without gold even after a later positive call.
        if (goldNum<=0)
        {
            this.m_GoldNum.gameObject.SetActive(false);
            this.m_GoldObj.SetActive(false);
        }
    }
}
