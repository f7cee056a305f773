/*
 * Drives the settings window. It loads saved options from GlobalVariables into NGUI toggles and a
 * slider, writes each later change back to GlobalVariables and PlayerPrefs, and shows account and
 * support buttons picked by channel name and mask checks. StartImpl must run first, because it
 * sets every control from the stored values. The handlers then skip the change calls this setup
 * causes, using the isFirst flags and the indexFirst counters. A single manual change clears the
 * chosen preset through UpdatePattern(-1), while the four preset buttons fill all controls, from
 * fixed values or from a MobilesSettings table row, and then mark their own preset. SwitchID opens
 * a confirm dialog whose answer goes to SwitchIDButtonWhich.
 */
using System;
using MitaTec;
using System.Collections.Generic;
using UnityEngine;

public class UISettings : UIBase
{

    public UIToggle tgMusic;
    public UIToggle tgSoundEffect;
    public UIToggle tgScreenLight;
    public UIToggle tgDamageNum;
    public UIToggle tgHeadMsg;
    public UIToggle tgSkillEffect;
    public UIToggle tgShieldTransParent;
    public UIToggle tgFog;

    /// <summary>
    /// Three-entry level groups hold one toggle per level. The handlers store level i + 1 for
    /// checked toggle i, and StartImpl reads a stored level n back as toggle n - 1.
    /// </summary>
    public UIToggle[] tgSceneDetails = new UIToggle[3];

    public UIToggle[] tgTransParents = new UIToggle[3];

    public UIToggle[] tgFrame = new UIToggle[3];

    public UIToggle[] tgDisPlayLv = new UIToggle[3];        // 显示等级,低：0，中：1，高：2

    public UISlider sliderPlayerNum;

    public UIToggle tgNewbieGuid;


    public UnityEngine.Transform transDynamicBtnDock;
    public UnityEngine.GameObject objSwitchId;
    public UnityEngine.GameObject objUserCenter;
    public UnityEngine.GameObject objCallCenter;
    public UnityEngine.GameObject objWebSiteLink;
    public UnityEngine.GameObject objBBSLink;

    /// <summary>
    /// One marker per preset, at the indices 0 to 3 that the Low, Mid, High and Superb buttons pass
    /// to UpdatePattern. m_CurrentPattern holds -1 while no preset applies.
    /// </summary>
    public UISprite[] patternChosens = new UISprite[4];
    private GlobalVariables.SettingPattern m_CurrentPattern = (GlobalVariables.SettingPattern)(-1);

    /// <summary>
    /// Each indexFirst level counter counts calls to one group's handler. The handler acts only
    /// once the count passes the group size, so the calls made while the group is being set up are
    /// ignored.
    /// </summary>
    private int indexFirstSceneDetailLv = 0;

    private int indexFirstTransParentLv = 0;

    private int indexFirstFrameLv = 0;

    /// <summary>
    /// Number of SetPlayerNum calls still to ignore; StartImpl sets it to 1 or 2.
    /// </summary>
    private int indexFirstPlayerNum = 0;

    private int indexFirstDisPlayLv = 0;

    private bool isSwitchId = false;
    /// <summary>
    /// Each isFirst flag makes its handler ignore one first call. That way the value StartImpl
    /// loads is neither saved again nor treated as a manual change that clears the preset.
    /// </summary>
    private bool isFirstMusic = true;
    private bool isFirstSoundEffect = true;
    private bool isFirstScreenLight = true;
    private bool isFirstDamageNum = true;
    private bool isFirstHeadMsg = true;
    private bool isFirstSkillEffect = true;
    private bool isFirstShieldTransParent = true;
    private bool isFirstFog = true;
    private bool isFirstNewbieGuid = true;


    /// <summary>
    /// Only unsubscribes. An exception is logged and does not escape OnDestroyImpl.
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }


    /// <summary>
    /// Fills every control from GlobalVariables, marks the stored preset and lays out the dynamic
    /// buttons. An exception is logged and ends the setup at that point, leaving the remaining
    /// controls and buttons unset.
    /// </summary>
    protected override void StartImpl()
    {
        try
        {
            // 初始化
            tgMusic.value = GlobalVariables.Instance.IsMusicOpen;
            tgSoundEffect.value = GlobalVariables.Instance.IsSoundEffectOpen;
            tgScreenLight.value = GlobalVariables.Instance.IsScreenLightOpen;
            tgDamageNum.value = GlobalVariables.Instance.IsDamageNumOpen;
            tgHeadMsg.value = GlobalVariables.Instance.IsHeadMsgOpen;
            tgSkillEffect.value = GlobalVariables.Instance.IsSkillEffectOpen;
            tgShieldTransParent.value = GlobalVariables.Instance.IsShieldTransParentOpen;
            tgFog.value = GlobalVariables.Instance.IsFogOpen;
            tgNewbieGuid.value = GlobalVariables.Instance.IsNewBieGuidOpen;

            // Levels are stored 1-based, so a stored level of 2 checks tgSceneDetails[1].
            tgSceneDetails[(byte)GlobalVariables.Instance.SceneDetailLv - 1].value = true;

            tgTransParents[(byte)GlobalVariables.Instance.TransParentsLv - 1].value = true;

            tgFrame[(byte)GlobalVariables.Instance.FrameLv - 1].value = true;

            tgDisPlayLv[(byte)GlobalVariables.Instance.DisPlayLv - 1].value = true;

            // If the slider already holds the saved value, one SetPlayerNum call is skipped;
            // otherwise the assignment below changes it, and one more call is expected, so two are
            // skipped. Example: saved 0.5 with the slider at 0.3 gives 2.
            if (GlobalVariables.Instance.PlayerNumPercent == sliderPlayerNum.value)
            {
                indexFirstPlayerNum = 1;
            }
            else
            {
                indexFirstPlayerNum = 2;
            }
            sliderPlayerNum.value = GlobalVariables.Instance.PlayerNumPercent;
            tgNewbieGuid.value = GlobalVariables.Instance.IsNewBieGuidOpen;

            // Shows only the marker whose index equals the stored pattern; a stored -1 hides them
            // all.
            m_CurrentPattern = GlobalVariables.Instance.Pattern;
            for (int i = 0; i < patternChosens.Length; ++i)
            {
                NGUITools.SetActive(patternChosens[i].gameObject, i == (int)m_CurrentPattern);
            }

            // Buttons are collected in layout order: user center, call center, website, forum,
            // switch id. Each one is added only if it is assigned and its checks pass.
            List<UnityEngine.GameObject> dynamicBtn = new List<UnityEngine.GameObject>(10);
            if (objUserCenter != null)
            {
                if (GameConfig.s_ChannelName == "pp" || GameConfig.s_ChannelName == "ky" || GameConfig.s_ChannelName == "i4")
                {
                    dynamicBtn.Add(objUserCenter);
                }
            }
            if (objCallCenter != null)
            {
                // The call center button needs a listed channel name, a name starting with
                // "media", or IsChannelRalvilor. In addition, CheckMaskUi for ConsultationCenter
                // must return false.
                if (GameConfig.s_ChannelName == "orange" ||
               GameConfig.s_ChannelName == "orangedev" ||
               GameConfig.s_ChannelName == "orangebeta" ||
               GameConfig.s_ChannelName == "ogappstore" ||
               GameConfig.s_ChannelName == "ogappstoredev" ||
               GameConfig.s_ChannelName == "ogappstore64" ||
               GameConfig.s_ChannelName == "ogappstoredev64" ||
               GameConfig.s_ChannelName == "chengyou" ||
               GameConfig.s_ChannelName == "commonmedia" ||
               GameConfig.s_ChannelName == "sogoumedia" ||
               GameConfig.s_ChannelName == "applemedia" ||
               GameConfig.s_ChannelName == "xxmedia" ||
               GameConfig.s_ChannelName == "baidumedia" ||
               GameConfig.s_ChannelName == "i4" ||
               GameConfig.s_ChannelName == "chengyoubeta" ||
               GameConfig.s_ChannelName.StartsWith("media") ||
               GameConfig.IsChannelRalvilor()
               )
                {
                    if (!DFMUtils.Instance.CheckMaskUi(UIMaskType.ConsultationCenter))
                    {
                        dynamicBtn.Add(objCallCenter);
                    }
                }
            }
            if (objWebSiteLink != null)
            {
                // Unlike the call center check, the website and forum buttons are added when
                // CheckMaskUi for GongLue returns true.
                if (DFMUtils.Instance.CheckMaskUi(UIMaskType.GongLue))
                {
                    dynamicBtn.Add(objWebSiteLink);
                }
            }
            if (objBBSLink != null)
            {
                if (DFMUtils.Instance.CheckMaskUi(UIMaskType.GongLue))
                {
                    dynamicBtn.Add(objBBSLink);
                }
            }
            if (objSwitchId != null)
            {
                // The switch-id button is added whenever it is assigned, so it always takes the
                // last slot.
                dynamicBtn.Add(objSwitchId);
            }
            LayoutDynamicBtn(dynamicBtn);
            dynamicBtn.Clear();
            dynamicBtn = null;
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    //点击 退出
    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("Setting");
    }

    /// <summary>
    /// Shared shape of the single-option handlers: skip the first call, clear the preset, store the
    /// value in GlobalVariables and in PlayerPrefs as 1 or 0, then apply any side effect. Here the
    /// side effect is an event that starts or stops the background music.
    /// </summary>
    public void SetMusic()
    {
        if (isFirstMusic == true)
        {
            isFirstMusic = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsMusicOpen = tgMusic.value;
        PlayerPrefs.SetInt("IsMusicOpen", tgMusic.value ? 1 : 0);

        if (tgMusic.value)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_play_backgroud_music", "music");
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("ge_stop_backgroud_music", "music");
        }
    }

    public void SetSoundEffect()
    {
        if (isFirstSoundEffect == true)
        {
            isFirstSoundEffect = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsSoundEffectOpen = tgSoundEffect.value;
        PlayerPrefs.SetInt("IsSoundEffectOpen", tgSoundEffect.value ? 1 : 0);
    }

    /// <summary>
    /// When on, the device screen is kept from sleeping; when off, the system sleep timeout applies
    /// again.
    /// </summary>
    public void SetScreenLight()
    {
        if (isFirstScreenLight == true)
        {
            isFirstScreenLight = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsScreenLightOpen = tgScreenLight.value;
        PlayerPrefs.SetInt("IsScreenLightOpen", tgScreenLight.value ? 1 : 0);

        if (tgScreenLight.value)
        {
            UnityEngine.Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }
        else
        {
            UnityEngine.Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }
    }

    public void SetDamageNum()
    {
        if (isFirstDamageNum == true)
        {
            isFirstDamageNum = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsDamageNumOpen = tgDamageNum.value;
        PlayerPrefs.SetInt("IsDamageNumOpen", tgDamageNum.value ? 1 : 0);
    }

    public void SetHeadMsg()
    {
        if (isFirstHeadMsg == true)
        {
            isFirstHeadMsg = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsHeadMsgOpen = tgHeadMsg.value;
        PlayerPrefs.SetInt("IsHeadMsgOpen", tgHeadMsg.value ? 1 : 0);
        // Listeners get the new value as an event argument.
        LogicForGfxThread.EventForGfx.Publish("ge_setting_show_nick_name", "setting", tgHeadMsg.value);
    }

    public void SetSkillEffect()
    {
        if (isFirstSkillEffect == true)
        {
            isFirstSkillEffect = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsSkillEffectOpen = tgSkillEffect.value;
        PlayerPrefs.SetInt("IsSkillEffectOpen", tgSkillEffect.value ? 1 : 0);
        // Kept in UIDataCache as well, like the fog setting below.
        UIDataCache.Instance.isSettingEffectOpen = tgSkillEffect.value;
    }

    /// <summary>
    /// Acts from the fourth call on, when the counter passes tgSceneDetails.Length (3). The level
    /// saved is i + 1 for the highest-index checked toggle, so only [1] checked gives 2. If no
    /// toggle is checked, nothing is saved.
    /// </summary>
    public void SetSceneDetail()
    {
        indexFirstSceneDetailLv = ++indexFirstSceneDetailLv;/*点击 激活 的 toggle*/
        if (indexFirstSceneDetailLv > tgSceneDetails.Length/*为满足 该循环结构*/)
        {
            UpdatePattern(-1);
            byte lv = 0;
            for (byte i = 0; i < tgSceneDetails.Length; ++i)
            {
                if (tgSceneDetails[i].value == true)
                {
                    lv = (byte)(i + 1);
                }
            }
            if (lv > 0)
            {
                GlobalVariables.Instance.SceneDetailLv = (GlobalVariables.SettingLevel)lv;
                PlayerPrefs.SetInt("SceneDetailLv", lv);
            }
        }
    }

    public void SetShieldTransParent()
    {
        if (isFirstShieldTransParent == true)
        {
            isFirstShieldTransParent = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsShieldTransParentOpen = tgShieldTransParent.value;
        PlayerPrefs.SetInt("IsShieldTransParentOpen", tgShieldTransParent.value ? 1 : 0);
    }

    public void SetFog()
    {
        if (isFirstFog == true)
        {
            isFirstFog = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsFogOpen = tgFog.value;
        PlayerPrefs.SetInt("IsFogOpen", tgFog.value ? 1 : 0);
        UIDataCache.Instance.isSettingFogOpen = tgFog.value;
    }

    /// <summary>
    /// Same skipping and level rule as SetSceneDetail, stored under TransParentsLv.
    /// </summary>
    public void SetTransParentLv()
    {
        indexFirstTransParentLv = ++indexFirstTransParentLv;
        if (indexFirstTransParentLv > tgTransParents.Length)
        {
            UpdatePattern(-1);
            byte lv = 0;
            for (byte i = 0; i < tgTransParents.Length; ++i)
            {
                if (tgTransParents[i].value == true)
                {
                    lv = (byte)(i + 1);
                }
            }
            GlobalVariables.Instance.TransParentsLv = (GlobalVariables.SettingLevel)lv;
            PlayerPrefs.SetInt("TransParentsLv", lv);
        }
    }

    /// <summary>
    /// Same rule again, for the tgFrame group stored as FrameLv.
    /// </summary>
    public void SetFrameLv()
    {
        indexFirstFrameLv = ++indexFirstFrameLv;
        if (indexFirstFrameLv > tgFrame.Length)
        {
            UpdatePattern(-1);
            byte lv = 0;
            for (byte i = 0; i < tgFrame.Length; ++i)
            {
                if (tgFrame[i].value == true)
                {
                    lv = (byte)(i + 1);
                }
            }
            GlobalVariables.Instance.FrameLv = (GlobalVariables.SettingLevel)lv;
            PlayerPrefs.SetInt("FrameLv", lv);
        }
    }

    /// <summary>
    /// Skips as many calls as StartImpl set in indexFirstPlayerNum. It then saves the slider value
    /// as a float and notifies through PublishLogicEvent rather than EventForGfx.
    /// </summary>
    public void SetPlayerNum()
    {
        if (indexFirstPlayerNum > 0)
        {
            indexFirstPlayerNum--;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.PlayerNumPercent = sliderPlayerNum.value;
        PlayerPrefs.SetFloat("PlayerNumPercent", sliderPlayerNum.value);
        LogicForGfxThread.PublishLogicEvent("ge_setting_update_player_num", "setting");
    }

    /// <summary>
    /// Uses a fixed limit of 3 rather than the array length, so it too acts from the fourth call.
    /// The level i + 1 is cast to SettingDisPlayLv.
    /// </summary>
    public void SetDisPlayLv()
    {
        indexFirstDisPlayLv = ++indexFirstDisPlayLv;
        if (indexFirstDisPlayLv > 3)
        {
            UpdatePattern(-1);
            byte lv = 0;
            for (byte i = 0; i < tgDisPlayLv.Length; ++i)
            {
                if (tgDisPlayLv[i].value == true)
                {
                    lv = (byte)(i + 1);
                }
            }
            GlobalVariables.Instance.DisPlayLv = (GlobalVariables.SettingDisPlayLv)lv;
            PlayerPrefs.SetInt("DisPlayLv", lv);
        }
    }

    public void SetNewBieGuid()
    {
        if (isFirstNewbieGuid == true)
        {
            isFirstNewbieGuid = false;
            return;
        }
        UpdatePattern(-1);
        GlobalVariables.Instance.IsNewBieGuidOpen = tgNewbieGuid.value;
        PlayerPrefs.SetInt("IsNewBieGuidOpen", tgNewbieGuid.value ? 1 : 0);
    }

    /// <summary>
    /// The Low preset fills the controls directly instead of from the table: every on/off option
    /// off, each level group on its first toggle, and the slider at 0. The display-level group is
    /// left as it is. Clicking it while Low is already active does nothing.
    /// </summary>
    public void OnClickLowPower()
    {
        if (m_CurrentPattern != GlobalVariables.SettingPattern.Low)
        {
            tgMusic.value = false;
            tgSoundEffect.value = false;
            tgScreenLight.value = false;
            tgDamageNum.value = false;
            tgHeadMsg.value = false;
            tgSkillEffect.value = false;
            tgShieldTransParent.value = false;
            tgFog.value = false;
            tgSceneDetails[0].value = true;
            tgTransParents[0].value = true;
            tgFrame[0].value = true;
            sliderPlayerNum.value = 0f;
            tgNewbieGuid.value = false;
            // Set after the controls. If changing them runs their handlers, those clear the preset
            // through UpdatePattern(-1), and this restores marker 0 and the stored pattern.
            UpdatePattern(0);
            m_CurrentPattern = GlobalVariables.SettingPattern.Low;
            GlobalVariables.Instance.Pattern = GlobalVariables.SettingPattern.Low;
            PlayerPrefs.SetInt("Pattern", (int)GlobalVariables.SettingPattern.Low);
        }
    }

    /// <summary>
    /// The Mid, High and Superb presets differ only in the table row SetValues reads and in the
    /// marker index (1, 2, 3). Clicking the preset already active does nothing.
    /// </summary>
    public void OnClickAffluent()
    {
        if (m_CurrentPattern != GlobalVariables.SettingPattern.Mid)
        {
            SetValues(GlobalVariables.SettingPattern.Mid);
            UpdatePattern(1);
            m_CurrentPattern = GlobalVariables.SettingPattern.Mid;
            GlobalVariables.Instance.Pattern = GlobalVariables.SettingPattern.Mid;
            PlayerPrefs.SetInt("Pattern", (int)GlobalVariables.SettingPattern.Mid);
        }
    }

    public void OnClickNormal()
    {
        if (m_CurrentPattern != GlobalVariables.SettingPattern.High)
        {
            SetValues(GlobalVariables.SettingPattern.High);
            UpdatePattern(2);
            m_CurrentPattern = GlobalVariables.SettingPattern.High;
            GlobalVariables.Instance.Pattern = GlobalVariables.SettingPattern.High;
            PlayerPrefs.SetInt("Pattern", (int)GlobalVariables.SettingPattern.High);
        }
    }

    public void OnClickHigh()
    {
        if (m_CurrentPattern != GlobalVariables.SettingPattern.Superb)
        {
            SetValues(GlobalVariables.SettingPattern.Superb);
            UpdatePattern(3);
            m_CurrentPattern = GlobalVariables.SettingPattern.Superb;
            GlobalVariables.Instance.Pattern = GlobalVariables.SettingPattern.Superb;
            PlayerPrefs.SetInt("Pattern", (int)GlobalVariables.SettingPattern.Superb);
        }
    }

    /// <summary>
    /// Finds the MobilesSettings row whose m_Pattern equals the preset and copies it into the
    /// controls. If several rows match, the last one wins. If none matches, nothing changes. Any
    /// preset other than Mid, High or Superb searches for -1.
    /// </summary>
    private void SetValues(GlobalVariables.SettingPattern settingPattern)
    {
        int pattern = -1;
        switch (settingPattern)
        {
            case GlobalVariables.SettingPattern.Mid:
                pattern = (int)MitaTec.GlobalVariables.SettingPattern.Mid;
                break;
            case GlobalVariables.SettingPattern.High:
                pattern = (int)MitaTec.GlobalVariables.SettingPattern.High;
                break;
            case GlobalVariables.SettingPattern.Superb:
                pattern = (int)MitaTec.GlobalVariables.SettingPattern.Superb;
                break;
        }
        List<MobilesSettings> mobilesSettings = MitaTec.MobilesSettingsProvider.Instance.MobilesSettingsMgr.GetData();
        MitaTec.MobilesSettings mobilesSettingsRow = null;
        if (mobilesSettings != null)
        {
            for (int i = 0; i < mobilesSettings.Count; ++i)
            {
                if (mobilesSettings[i].m_Pattern == pattern)
                {
                    mobilesSettingsRow = mobilesSettings[i];
                }
            }
        }

        if (mobilesSettingsRow != null)
        {
            tgMusic.value = mobilesSettingsRow.m_Music;
            tgSoundEffect.value = mobilesSettingsRow.m_SoundEffect;
            tgScreenLight.value = mobilesSettingsRow.m_ScreenLight;
            tgDamageNum.value = mobilesSettingsRow.m_DamageNum;
            tgHeadMsg.value = mobilesSettingsRow.m_HeadMsg;
            tgSkillEffect.value = mobilesSettingsRow.m_SkillEffect;
            tgShieldTransParent.value = mobilesSettingsRow.m_ShieldTransParent;
            tgFog.value = mobilesSettingsRow.m_Fog;
            // Table levels 1, 2 and 3 map to Low, Mid and High, and any other value falls back to
            // Mid. The TransParents levels below use the same mapping.
            GlobalVariables.SettingLevel sceneDetail = GlobalVariables.SettingLevel.Mid;
            switch (mobilesSettingsRow.m_SceneDetail)
            {
                case 1:
                    sceneDetail = GlobalVariables.SettingLevel.Low;
                    break;
                case 2:
                    sceneDetail = GlobalVariables.SettingLevel.Mid;
                    break;
                case 3:
                    sceneDetail = GlobalVariables.SettingLevel.High;
                    break;
                default:
                    sceneDetail = GlobalVariables.SettingLevel.Mid;
                    break;
            }
            tgSceneDetails[(byte)sceneDetail - 1].value = true;

            GlobalVariables.SettingLevel transParentsLv = GlobalVariables.SettingLevel.Mid;
            switch (mobilesSettingsRow.m_TransParentsLv)
            {
                case 1:
                    transParentsLv = GlobalVariables.SettingLevel.Low;
                    break;
                case 2:
                    transParentsLv = GlobalVariables.SettingLevel.Mid;
                    break;
                case 3:
                    transParentsLv = GlobalVariables.SettingLevel.High;
                    break;
                default:
                    transParentsLv = GlobalVariables.SettingLevel.Mid;
                    break;
            }
            tgTransParents[(byte)transParentsLv - 1].value = true;

            GlobalVariables.SettingLevel frameLv = GlobalVariables.SettingLevel.High;
            // Frame levels accept 1 to 4, and 4 uses the highest toggle, High. Any other value falls
            // back to High.
            switch (mobilesSettingsRow.m_FrameLv)
            {
                case 1:
                    frameLv = GlobalVariables.SettingLevel.Low;
                    break;
                case 2:
                    frameLv = GlobalVariables.SettingLevel.Mid;
                    break;
                case 3:
                    frameLv = GlobalVariables.SettingLevel.High;
                    break;
                case 4:
                    frameLv = GlobalVariables.SettingLevel.High;
                    break;
                default:
                    frameLv = GlobalVariables.SettingLevel.High;
                    break;
            }
            tgFrame[(byte)frameLv - 1].value = true;

            // Display levels map 1 to Low, 2 to Mid and 3 to Superb, with Superb also the
            // fallback. The toggle index is that value minus one.
            GlobalVariables.SettingDisPlayLv disPlayLv = GlobalVariables.SettingDisPlayLv.Superb;
            switch (mobilesSettingsRow.m_DisPlayLv)
            {
                case 1:
                    disPlayLv = GlobalVariables.SettingDisPlayLv.Low;
                    break;
                case 2:
                    disPlayLv = GlobalVariables.SettingDisPlayLv.Mid;
                    break;
                case 3:
                    disPlayLv = GlobalVariables.SettingDisPlayLv.Superb;
                    break;
                default:
                    disPlayLv = GlobalVariables.SettingDisPlayLv.Superb;
                    break;
            }
            tgDisPlayLv[(byte)disPlayLv - 1].value = true;

            sliderPlayerNum.value = mobilesSettingsRow.m_PlayerNumPercent;
            tgNewbieGuid.value = mobilesSettingsRow.m_NewBieGuid;
        }
    }

    /// <summary>
    /// A negative index hides every marker and resets the preset to -1 in the field, in
    /// GlobalVariables and in PlayerPrefs. That reset runs inside the loop, so it happens only when
    /// patternChosens has entries. An index from 0 to 3 shows that marker alone.
    /// </summary>
    private void UpdatePattern(int index)
    {
        for (int i = 0; i < patternChosens.Length; ++i)
        {
            if (index < 0)
            {
                NGUITools.SetActive(patternChosens[i].gameObject, false);
                m_CurrentPattern = (GlobalVariables.SettingPattern)(-1);
                GlobalVariables.Instance.Pattern = (GlobalVariables.SettingPattern)(-1);
                PlayerPrefs.SetInt("Pattern", (-1));
            }
            else
            {
                NGUITools.SetActive(patternChosens[i].gameObject, i == index);
            }
        }
    }

    //切换id
    public void SwitchID()
    {
        isSwitchId = true;
        // Clears the stored notice text, then asks for confirmation. The dialog reports the
        // pressed button to SwitchIDButtonWhich.
        MitaTec.GameConfigLoader.s_NoticeContent = string.Empty;
        MyAction<int> btnWhichPressed = SwitchIDButtonWhich;
        string _strContent = Dict.Get("StrDictionary_String_18");
        string _trueButtonCaption = Dict.Get("StrDictionary_String_5");
        string _falseButtonCaption = Dict.Get("StrDictionary_String_10");
        LogicForGfxThread.EventForGfx.Publish("ge_show_dialog",
           "ui", _strContent, null, _trueButtonCaption, _falseButtonCaption, btnWhichPressed, false);
    }
    //这是切换角色？
    public void SwitchRole()
    {
        SwitchID();
        isSwitchId = false;
    }
    /// <summary>
    /// Only button 1 acts. It zeroes the current role's fighting score and clears the home-notice
    /// flag, and game logic restarts before the account change is started.
    /// </summary>
    private void SwitchIDButtonWhich(int which)
    {
        if (which == 1)
        {

            RoleInfo ri = LobbyClient.Instance.CurrentRole;
            if (ri != null)
            {
                ri.FightingScore = 0;
            }

            UIDataCache.Instance.hasReceiveHomeNotice = false;

            GameLogic.RestartLocgic();
            PRIBEVIAConnector.doChangeAccount();
        }
    }

    /// <summary>
    /// Spreads the buttons evenly from x = -277 to x = 277 under transDynamicBtnDock. itemWidth is
    /// 554 / (count - 1) with integer division, so three buttons sit at -277, 0 and 277, and four
    /// at -277, -93, 91 and 275. Max(..., 1) keeps the divisor at least 1. A single button is
    /// centered, and an empty list does nothing.
    /// </summary>
    private void LayoutDynamicBtn(List<UnityEngine.GameObject> list)
    {
        int offsetX = 277;/*菜单区域 sprite的shadow 左右各有 6 像素偏离背景*/
        int totalWidth = offsetX * 2;
        int itemWidth = totalWidth / UnityEngine.Mathf.Max(list.Count - 1, 1);
        for (int _i = 0; _i < list.Count; _i++)
        {
            NGUITools.SetActive(list[_i], true);
            UnityEngine.Transform item = list[_i].transform;
            item.parent = transDynamicBtnDock;
            if (list.Count == 1)
            {
                item.localPosition = UnityEngine.Vector3.zero;
            }
            else
            {
                item.localPosition = new UnityEngine.Vector3(UnityEngine.Mathf.RoundToInt((-offsetX + itemWidth * _i)), 0, 0);
            }
        }
    }

    public void EnterUserCenter()
    {
        PRIBEVIAConnector.EnterUserCenter();
    }
    public void ShowCallCenter()
    {
        PRIBEVIAConnector.ShowCallCenter();

    }

    public void OnChangeNicknameBtnClick()
    {
        UIManager.Instance.ShowWindowByName("ChangeNickname");
    }

    /// <summary>
    /// The channel name's prefix picks which of two web pages opens. OnBBSBtnClick below picks
    /// between two forum pages the same way.
    /// </summary>
    public void OnWebSiteBtnClick()
    {
        if (MitaTec.GameConfig.s_ChannelName.StartsWith("flyfish"))
        {
            UnityEngine.Application.OpenURL("http://www.channel-portal.example/html/kuaida/");
        }
        else
        {
            UnityEngine.Application.OpenURL("http://no1.publisher-portal.example/play");
        }

    }

    public void OnBBSBtnClick()
    {
        if (MitaTec.GameConfig.s_ChannelName.StartsWith("flyfish"))
        {
            UnityEngine.Application.OpenURL("http://bbs.channel-portal.example/forum.php");
        }
        else
        {
            UnityEngine.Application.OpenURL("http://acg.gamer.com.tw/acgDetail.php?s=77543");
        }

    }

}
