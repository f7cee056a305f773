using UnityEngine;
using MitaTec;

/// <summary>
/// One player of the gold dungeon's result: the gold the player got counts up from 0 over the
/// given time.
/// </summary>
public class UIJinBiPlayerItem : MonoBehaviour
{
    public UILabel lblGold;

    public void InitData(Teammate teammate)
    {
        m_Gold = null != teammate ? teammate.Money : 0;
        m_Duration = 0;
        SetGold(0);
    }

    public void PlayGoldChange(float duration)
    {
        m_Duration = duration;
        m_Elapsed = 0;
        if (m_Duration <= 0)
        {
            SetGold(m_Gold);
        }
    }

    void Update()
    {
        if (m_Duration <= 0 || m_Elapsed >= m_Duration)
        {
            return;
        }
        m_Elapsed += Time.deltaTime;
        SetGold(m_Elapsed >= m_Duration ? m_Gold : (int)(m_Gold * m_Elapsed / m_Duration));
    }

    private void SetGold(int gold)
    {
        if (null != lblGold)
        {
            lblGold.text = gold.ToString();
        }
    }

    private int m_Gold = 0;
    private float m_Duration = 0;
    private float m_Elapsed = 0;
}
