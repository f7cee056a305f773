/*
 * Controls the corps military center window. The battle sign notice is shown only while local time
 * falls in the corps battle prepare or battle period, checked on start and again after a
 * reconnect. The buttons close the center or open the PVE and battle windows by name.
 */
using UnityEngine;


public class UICorpsMilitaryCenter : UIBase
{
    public GameObject m_CorpsMilitaryCenter;
    public GameObject m_CorpsBattleSignNotice;

    protected override void StartImpl()
    {
        Init();
    }
    
    internal override void RefreshAfterReconnect()
    {
        Init();
    }

    void Init()
    {
        SetGameObjectVisible(m_CorpsBattleSignNotice, MitaTec.CorpsBattleConfigProvider.Instance.IsInPrepareTime(System.DateTime.Now)
            || MitaTec.CorpsBattleConfigProvider.Instance.IsInBattleTime(System.DateTime.Now));
    }

    /// <summary>
    /// Both branches amount to NGUITools.SetActive(go, visible).
    /// </summary>
    void SetGameObjectVisible(GameObject go, bool visible)
    {
        if (visible )
        {
            NGUITools.SetActive(go, true);
        }
        else
        {
            NGUITools.SetActive(go, false);
        }
    }

    public void OnCloseButtonClick()
    {
        if (null != m_CorpsMilitaryCenter)
        {
            m_CorpsMilitaryCenter.SetActive(false);
        }
    }

    public void OnCorpsPveButtonClick()
    {
        UIManager.Instance.ShowWindowByName("CorpsPveCenter");
    }

    public void OnCorpsBattleButtonClick()
    {
        UIManager.Instance.ShowWindowByName("CorpsBattle");
    }
}
