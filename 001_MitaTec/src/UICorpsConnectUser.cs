/*
 * Shows one player slot on the matchmaking screen: name, level, hero portrait, and either a ready
 * marker or a loading marker depending on the ready flag. UICorpsConnect calls Init on each
 * refresh, so this slot is redrawn about once per second while the wait screen is open.
 */
using UnityEngine;
using MitaTec;

public class UICorpsConnectUser : UIBase
{
    public GameObject m_Loading;
    public GameObject m_Ready;
    public UILabel m_UserName;
    public UILabel m_Level;
    public UISprite m_Photo;

    public void Init(string name, int level, int heroId, bool isReady)
    {
        m_UserName.text = name;
        m_Level.text = level.ToString();
        // SetActive is called only when a marker's state differs, so repeated refreshes leave
        // unchanged markers alone.
        if (isReady)
        {
            if (!m_Ready.activeSelf)
            {
                m_Ready.SetActive(true);
            }
            if (m_Loading.activeSelf)
            {
                m_Loading.SetActive(false);
            }
        }
        else
        {
            if (m_Ready.activeSelf)
            {
                m_Ready.SetActive(false);
            }
            if (!m_Loading.activeSelf)
            {
                m_Loading.SetActive(true);
            }
        }
        m_Photo.spriteName = GetHeroPhoto(heroId);
    }
    /// <summary>
    /// Unknown hero ids keep the starting sprite, which is the same one ID_Warrior uses.
    /// </summary>
    private string GetHeroPhoto(int heroid)
    {
        string sprite_str = "kuang-zhan-shi-tou-xiang2";
        switch((HeroIdEnum)heroid)
        {
            case HeroIdEnum.ID_Warrior:
                sprite_str = "kuang-zhan-shi-tou-xiang2";
                break;
            case HeroIdEnum.ID_Ranger:
                sprite_str = "ci-ke-tou-xiang2";
                break;
            case HeroIdEnum.ID_Mage:
                sprite_str = "fa_shi_tou_xiang2";
                break;
            case HeroIdEnum.ID_Gunner:
                sprite_str = "qs_ke_tou_xiang2";
                break;
            default:
                break;
        }

        return sprite_str;
    }
}
