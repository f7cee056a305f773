/*
 * Shows the corps-battle result screen. AwakeImpl subscribes Init to the
 * "ge_corps_battle_stage_clear" UI event. When that event fires, Init restores normal time scale,
 * opens the window, fills one friend or enemy panel per combatant with name, HP text, HP bar and
 * hero sprite, and shows the win or loss effect. UpdateImpl then counts down c_MaxWaitTime seconds
 * from the last Init and, when time runs out, returns to the main city in the same way as the
 * return button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MitaTec;

public class UICorpsBattleVictory : UIBase
{
    private const float c_MaxWaitTime = 15f;     // 最大等待时间
    public List<GameObject> m_FriendInfo;
    public List<GameObject> m_EnemyInfo;
    public List<UILabel> m_FriendName;
    public List<UILabel> m_EnemyName;
    public List<UILabel> m_FriendState;
    public List<UILabel> m_EnemyState;
    public List<UIProgressBar> m_FriendHpBar;
    public List<UIProgressBar> m_EnemyHpBar;
    public List<UILabel> m_FriendHp;
    public List<UILabel> m_EnemyHp;
    public List<UISprite> m_FriendPhoto;
    public List<UISprite> m_EnemyPhoto;
    public GameObject m_WinEffect;
    public GameObject m_LossEffect;
    public UILabel m_AutoExitTip;           // 自动退出提示

    /// <summary>
    /// Base time for the auto-exit countdown. It is set in AwakeImpl and reset in Init, so the 15
    /// seconds run from the moment the results are filled in.
    /// </summary>
    private float m_StartTime = 0;  // 开始时间

    // 初始化
    protected override void AwakeImpl()
    {
        if (null != this.m_EventList)
            this.m_EventList.Clear();

        object obj = null;

        // The eight lists arrive in Init's order: names, current HP, maximum HP and hero ids, each
        // given as a friend list followed by an enemy list.
        obj = LogicForGfxThread.EventForGfx.Subscribe<List<string>, List<string>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>>("ge_corps_battle_stage_clear", "ui",
            Init);
        this.m_EventList.Add(obj);
        m_StartTime = Time.time;
    }

    // 释放
    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    public void Init(List<string> friendName, List<string> enemyName, List<int> friendCurHp, List<int> enemyCurHp,
        List<int> friendMaxHp, List<int> enemyMaxHp, List<int> friendHeroId, List<int> enemyHeroId)
    {
        Time.timeScale = 1.0f;
        UIManager.Instance.ShowWindowByName("CorpsBattleVictory");

        // If a side's name list and HP lists differ in length, Init returns here. The window has
        // already been shown by then, and its panels keep their earlier state.
        int friendCount = friendName.Count;
        if (friendCount != friendCurHp.Count || friendCount != friendMaxHp.Count)
            return;
        int enemyCount = enemyName.Count;
        if (enemyCount != enemyCurHp.Count || enemyCount != enemyMaxHp.Count)
            return;

        // All panels and both effects are hidden first. When a side has fewer combatants than
        // panels, the leftover slots stay hidden.
        foreach (GameObject info in m_FriendInfo)
        {
            info.SetActive(false);
        }
        foreach (GameObject info in m_EnemyInfo)
        {
            info.SetActive(false);
        }
        m_WinEffect.SetActive(false);
        m_LossEffect.SetActive(false);

        for (int i = 0; i < friendCount; ++i)
        {
            m_FriendInfo[i].SetActive(true);
            m_FriendName[i].text = friendName[i];
            m_FriendHp[i].text = friendCurHp[i].ToString();
            // The bar fill is current HP divided by maximum HP, so 300 of 1200 gives 0.25.
            m_FriendHpBar[i].value = (float)friendCurHp[i] / (float)friendMaxHp[i];
            // Any positive HP gets the blue status text, and zero or below gets the red one. The
            // enemy loop uses the same rule.
            if (friendCurHp[i] > 0)
            {
                m_FriendState[i].color = Color.blue;
                m_FriendState[i].text = Dict.Get("Str_Id_1754");
            }
            else
            {
                m_FriendState[i].color = Color.red;
                m_FriendState[i].text = Dict.Get("Str_Id_1753");
            }

            m_FriendPhoto[i].spriteName = GetHeroPhoto(friendHeroId[i]);
        }

        for (int i = 0; i < enemyCount; ++i)
        {
            m_EnemyInfo[i].SetActive(true);
            m_EnemyName[i].text = enemyName[i];
            m_EnemyHp[i].text = enemyCurHp[i].ToString();
            m_EnemyHpBar[i].value = (float)enemyCurHp[i] / (float)enemyMaxHp[i];
            if (enemyCurHp[i] > 0)
            {
                m_EnemyState[i].color = Color.blue;
                m_EnemyState[i].text = Dict.Get("Str_Id_1754");
            }
            else
            {
                m_EnemyState[i].color = Color.red;
                m_EnemyState[i].text = Dict.Get("Str_Id_1753");
            }

            m_EnemyPhoto[i].spriteName = GetHeroPhoto(enemyHeroId[i]);
        }

        if (IsWin(friendCurHp))  // 胜利界面
        {
            m_WinEffect.SetActive(true);
        }
        else // 失败界面
        {
            m_LossEffect.SetActive(true);
        }
        m_StartTime = Time.time;
    }

    protected override void UpdateImpl()
    {
        if (Time.time - m_StartTime > c_MaxWaitTime)
        {
            OnReturnCityButtonClicked();
        }
        else
        {
            // Seconds left are truncated: 3.7 s after the start leaves 11.3, which shows as 11.
            int elapse = (int)(m_StartTime + c_MaxWaitTime - Time.time);
            m_AutoExitTip.text = string.Format(Dict.Get("Str_Id_2310"), elapse);
        }
    }

    /// <summary>
    /// Returns true as soon as any friendly HP is above zero. An empty list, or one where every
    /// fighter is at zero or below, counts as a loss.
    /// </summary>
    private bool IsWin(List<int> hps)
    {
        bool isWin = false;
        foreach (int hp in hps)
        {
            if (hp > 0)
            {
                isWin = true;
                break;
            }
        }
        return isWin;
    }

    public void OnReturnCityButtonClicked()
    {
        LogicForGfxThread.PublishLogicEvent("ge_return_maincity", "lobby");

        UIManager.Instance.HideWindowByName("CorpsBattleVictory");
    }

    /// <summary>
    /// Unknown ids fall through the switch and keep the starting sprite, which is the same one
    /// ID_Warrior uses.
    /// </summary>
    private string GetHeroPhoto(int heroid)
    {
        string sprite_str = "jianshi";
        switch ((HeroIdEnum)heroid)
        {
            case HeroIdEnum.ID_Warrior:
                sprite_str = "jianshi";
                break;
            case HeroIdEnum.ID_Ranger:
                sprite_str = "cike";
                break;
            case HeroIdEnum.ID_Mage:
                sprite_str = "fashi";
                break;
            case HeroIdEnum.ID_Gunner:
                sprite_str = "qiangshou";
                break;
            default:
                break;
        }

        return sprite_str;
    }
}
