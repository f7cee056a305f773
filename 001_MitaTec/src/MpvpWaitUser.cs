/*
 * Fills one waiting-room slot with a player's name, level, hero portrait and connection state.
 * Init marks the slot occupied, stores the player's guid and updates the labels. It then passes
 * the portrait to SetHero and the status labels to SetConnect. SetConnect can also be called alone
 * later as the connection changes. Labels or sprites that are not assigned are skipped.
 */
using UnityEngine;
using MitaTec;

public class MpvpWaitUser : UIBase {
    
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UISprite m_HeadSprite;

    public GameObject m_ConnectingLabelObj;
    public GameObject m_ConnectedLabelObj;

    private ulong m_UserGuid = 0;
    private string m_Name;
    private int m_Level;
    private int m_HeroId;

    private bool m_IsConnected = false;

    /// <summary>
    /// Set by Init and writable from outside; nothing in this class clears it.
    /// </summary>
    private bool m_IsHaveUser = false;

    public ulong UserGuid { get { return m_UserGuid; } }
    public bool IsHaveUser {
        get { return m_IsHaveUser; }
        set { m_IsHaveUser = value; }
    }

    protected override void AwakeImpl() {
    }


    public void Init(ulong guid, string name, int level, int heroid, bool isconnect) {
        m_IsHaveUser = true;
        m_UserGuid = guid;
        m_Name = name;
        m_Level = level;

        if (m_NameLabel != null) {
            m_NameLabel.text = name;
        }

        if (m_LevelLabel != null) {
            m_LevelLabel.text = string.Format("{0}", level);
        }

        SetHero(heroid);
        SetConnect(isconnect);
    }
    /// <summary>
    /// Shows one of the two status objects: the connected one when isconnect is true, the
    /// connecting one otherwise.
    /// </summary>
    public void SetConnect(bool isconnect) {
        m_IsConnected = isconnect;
        NGUITools.SetActive(m_ConnectedLabelObj, m_IsConnected);
        NGUITools.SetActive(m_ConnectingLabelObj, !m_IsConnected);
    }

    private void SetHero(int heroid) {
        m_HeroId = heroid;

        // The Berserker portrait is the default, so a hero id that matches none of the three cases
        // still gets a sprite name.
        string headname = "kuang-zhan-shi-tou-xiang2";
        switch ((HeroIdEnum)heroid) {
            case HeroIdEnum.Berserker:
                headname = "kuang-zhan-shi-tou-xiang2";
                break;
            case HeroIdEnum.Pusher:
                headname = "ci-ke-tou-xiang2";
                break;
            case HeroIdEnum.Rager:
                headname = "fa_shi_tou_xiang2";
                break;
        }

        if (m_HeadSprite != null) {
            m_HeadSprite.spriteName = headname;
        }
    }
}
