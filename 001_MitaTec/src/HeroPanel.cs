using UnityEngine;

/// <summary>
/// The fight window's ("FightUI") parts, shown or hidden as a whole: the hero head, hp bar, exit
/// button, partner, skill bar and auto-fight button.
/// </summary>
public class HeroPanel : UIBase
{
    public GameObject goHero;
    public GameObject goHp;
    public GameObject goExit;
    public GameObject goPartner;
    public GameObject goSkill;
    public GameObject goAutoFight;

    public void SetActive(bool active)
    {
        NGUIUtils.SetGameObjectVisible(goHero, active);
    }

    public void SetHpActive(bool active)
    {
        NGUIUtils.SetGameObjectVisible(goHp, active);
    }

    public void SetExitActive(bool active)
    {
        NGUIUtils.SetGameObjectVisible(goExit, active);
    }

    public void SetPartnerActive(bool active)
    {
        NGUIUtils.SetGameObjectVisible(goPartner, active);
    }

    public void SetSkillActive(bool active)
    {
        NGUIUtils.SetGameObjectVisible(goSkill, active);
    }

    public void SetAutoFightActive(bool active)
    {
        NGUIUtils.SetGameObjectVisible(goAutoFight, active);
    }
}
