/*
 * Drives an NGUI window that introduces one multiplayer PvE trial scene, chosen through
 * SetIntroType. SetIntroType sets sceneEnum and sceneId, shows that mode's panel, and fills in the
 * difficulty buttons, drop preview, challenge count and reward boxes from the role's MpveAward
 * entry for sceneId. Clicks publish logic events to the lobby, such as match, start, box award and
 * extra box purchase. AwakeImpl subscribes to the replies, and its handlers update isMatching, the
 * box row and the award window. currentHard is the shared selection: difficulty clicks change it,
 * match and start requests send it, and UpdateBoxState uses it to decide which box row is live.
 * UpdateImpl advances a match timer while isMatching is shown.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using MitaTec;
using MitaTec.Network;

public class TrialIntro : UIBase
{
    /// <summary>
    /// Sentinel cast from -1, used as SetIntroType's default argument and as matchHard's reset
    /// value to mean that no difficulty was given; no switch over SceneDifficulty in this class has
    /// a case for it.
    /// </summary>
    private const SceneDifficulty NoDifficulty = (SceneDifficulty)(-1);

    public GameObject trialJinBi;

    public GameObject trialShiLian;

    public GameObject trialDefensive;

    public GameObject trialSiege;

    /// <summary>
    /// Written by UpdateTimes as remaining over ceiling; for example a ceiling of 5 with 2 dares
    /// used shows "3/5".
    /// </summary>
    public UILabel lblTimes;  //挑战次数

    /// <summary>
    /// Active for every intro type except JinBi, which shows goDecorateBoxes in its place.
    /// </summary>
    public GameObject goBoxes; //包含五个

    public GameObject goDecorateBoxes;

    public UIButton btnMatch;  //匹配按钮

    public UIButton btnStart; //开始按钮

    public GameObject matchTimeUI;

    public UILabel matchTime;

    public UILabel matchNote;  //正在匹配

    /// <summary>
    /// Shown by UpdateTimes only for the MatchJS1Boss, MatchDF and MatchMOBA scenes, after at least
    /// one dare and one award entry exist; its children "LabelBox", "Yse" and "No" are looked up by
    /// name.
    /// </summary>
    public GameObject ExtraDiamondBox; //额外奖励宝箱

    /// <summary>
    /// UpdateBoxState hides this box every time and shows it again only when the second-to-last
    /// award entry is still uncollected; its child "6" receives OnClickLastBox in Init.
    /// </summary>
    public GameObject goLastBox;  //第六箱

    public UILabel lblLastBox;

    public UIGrid gridDrop;

    public GameObject prefabDrop;

    public GameObject goHardBtns;

    public Transform transBtnHard1;

    public Transform transBtnHard2;

    public Transform transBtnHard3;

    /// <summary>
    /// Shown for ShiLian, Defensive and Siege, hidden for JinBi; OnClickReBox opens the reset
    /// window for the current sceneEnum.
    /// </summary>
    public GameObject goReBox;  //重置宝箱

    /// <summary>
    /// Set from UIDataCache in SetIntroType, set true on match result 0 and cleared on result 12;
    /// it drives the match button label, the timer and whether the difficulty buttons accept
    /// clicks.
    /// </summary>
    [HideInInspector]
    public bool isMatching = false;

    /// <summary>
    /// Order matters because ChangeBoxView maps the 1-based box index i to boxGoList[i - 1]; each
    /// entry needs children named "1lock", "2unlock", "3Yse" and "4No", or the Find calls throw.
    /// </summary>
    public List<GameObject> boxGoList = new List<GameObject>();

    /// <summary>
    /// Chosen in SetIntroType; it selects the award config tables, the extra box slot and the rule
    /// and reset windows' content.
    /// </summary>
    MatchSceneEnum sceneEnum;

    /// <summary>
    /// Integer form of sceneEnum; it keys role.MpveAward, is sent with every lobby request and
    /// filters OnMatchResult.
    /// </summary>
    int sceneId;

    /// <summary>
    /// The difficulty whose drops, box sprites and box row are shown, and the difficulty sent with
    /// match and start requests.
    /// </summary>
    SceneDifficulty currentHard;

    /// <summary>
    /// Only written by SetIntroType; later it only gates the UpdateBoxState call there.
    /// </summary>
    TrialIntroType m_type;

    /// <summary>
    /// 预计匹配难度
    /// </summary>
    SceneDifficulty matchHard = NoDifficulty;

    /// <summary>
    /// Written by UpdateHardBtns; UpdateButtonState re-enables the Hard button's collider only when
    /// this is true, so ending a match cannot unlock a button the level check locked.
    /// </summary>
    bool hasUnlockHard2 = false;

    bool hasUnlockHard3 = false;

    /// <summary>
    /// Mirrors whether matchTimeUI is shown, so UpdataMatchTimeUI only counts while it is visible.
    /// </summary>
    bool isShowMatchTimeUI;

    /// <summary>
    /// Seconds accumulated by UpdataMatchTimeUI; SetMatchTimeUIActive resets it to 0 on every show
    /// or hide.
    /// </summary>
    float time;

    /// <summary>
    /// Filled from the dictionary per intro type and passed as the title to the TaskAward window
    /// for both box awards and extra box purchases.
    /// </summary>
    string m_TitleName = string.Empty;

    /// <summary>
    /// Each subscription handle that comes back non-null goes into m_EventList; the same
    /// UnSubscribe handler is registered for "ge_ui_unsubscribe" and also called from
    /// OnDestroyImpl.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            object obj = null;

            //取消订阅
            obj = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", new MyAction(UnSubscribe));
            if (obj != null)
            {
                m_EventList.Add(obj);
            }

            //匹配结果
            obj = LogicForGfxThread.EventForGfx.Subscribe<string, int, int, SceneDifficulty>("ge_mpve_match_result",
                                                                                   "group", OnMatchResult);
            if (obj != null)
            {
                m_EventList.Add(obj);
            }

            //宝箱返回
            obj = LogicForGfxThread.EventForGfx.Subscribe<int, int, int, List<int>, List<int>, MpveAwardResult>("ge_mpve_award", "mpve", OnAwardResult);
            if (obj != null)
            {
                m_EventList.Add(obj);
            }

            //额外宝箱返回
            obj = LogicForGfxThread.EventForGfx.Subscribe<int, List<int>, List<int>, int>("ge_diamondextrabuybox", "ui", GetDiamondExtraBuyBox);
            if (obj != null)
            {
                m_EventList.Add(obj);
            }

            // Runs inside the same try, so a missing child such as goLastBox's "6" is logged
            // instead of stopping AwakeImpl.
            Init();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Runs once from AwakeImpl; it adds the click handlers with +=, so a second call would attach
    /// each handler twice.
    /// </summary>
    void Init()
    {
        // 给所有宝箱加上点击事件
        if (boxGoList != null)
        {
            for (int i = 0; i < boxGoList.Count; i++)
            {
                UIEventListener.Get(boxGoList[i]).onClick += OnClickBox;
            }
        }

        if (goLastBox != null)
        {
            // Find("6") returning null makes .gameObject throw, and AwakeImpl's catch logs that
            // exception.
            UIEventListener.Get(goLastBox.transform.Find("6").gameObject).onClick += OnClickLastBox;
        }
    }

    /// <summary>
    /// The extra box handler is removed only under the same three-scene condition that SetIntroType
    /// uses to attach it.
    /// </summary>
    protected override void OnDestroyImpl()
    {
        try
        {
            UnSubscribe();

            // MatchJS1Boss, MatchDF and MatchMOBA are the scenes that GetExtraDiamondBox maps to a
            // purchase slot.
            if (sceneEnum == MatchSceneEnum.MatchJS1Boss || sceneEnum == MatchSceneEnum.MatchDF || sceneEnum == MatchSceneEnum.MatchMOBA)
            {
                if (ExtraDiamondBox != null)
                {
                    UIEventListener.Get(ExtraDiamondBox).onClick -= extraDiamondBoxClick;
                }
            }
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Hides all four mode panels every time the window is enabled, so a caller must call
    /// SetIntroType afterwards to show one; if any of the four references is missing, nothing is
    /// hidden.
    /// </summary>
    protected override void OnEnableImpl()
    {
        try
        {
            // Same null guard as SetIntroType, so either both methods act or neither does.
            if (trialJinBi == null || trialShiLian == null || trialDefensive == null || trialSiege == null)
            {
                return;
            }

            NGUITools.SetActive(trialJinBi, false);

            NGUITools.SetActive(trialShiLian, false);

            NGUITools.SetActive(trialDefensive, false);

            NGUITools.SetActive(trialSiege, false);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// Main entry point: it returns early for TrialIntroType.None or missing panel references,
    /// which leaves every field at its previous value; otherwise it picks the scene, sets
    /// currentHard from sd or from the saved award history, and then refreshes the buttons, boxes,
    /// drops, times and extra box handler in that order.
    /// </summary>
    public void SetIntroType(TrialIntroType type, SceneDifficulty sd = NoDifficulty)
    {
        if (trialJinBi == null || trialShiLian == null || trialDefensive == null || trialSiege == null || type == TrialIntroType.None)
        {
            return;
        }

        m_type = type;

        // Resets the shared layout before the switch; the JinBi case then overrides goBoxes and
        // goDecorateBoxes.
        NGUITools.SetActive(goBoxes, true);

        NGUITools.SetActive(goDecorateBoxes, false);

        NGUITools.SetActive(goHardBtns, false);

        switch (m_type)
        {
            // JinBi shows no difficulty buttons and does not call UpdateHardBtns, so goHardBtns
            // stays hidden from the reset above.
            case TrialIntroType.JinBi:
                if (goReBox != null)
                {
                    NGUITools.SetActive(goReBox, false);
                }

                NGUITools.SetActive(goBoxes, false);

                NGUITools.SetActive(goDecorateBoxes, true);

                NGUITools.SetActive(trialJinBi, true);

                sceneEnum = MatchSceneEnum.MatchN2SC;

                m_TitleName = Dict.Get("StrDictionary_String_447");
                break;

            // The three difficulty-based modes differ only in their panel, their LevelLockEnum
            // pair inside UpdateHardBtns, their scene and their title key.
            case TrialIntroType.ShiLian:
                if (goReBox != null)
                {
                    NGUITools.SetActive(goReBox, true);
                }

                NGUITools.SetActive(trialShiLian, true);

                UpdateHardBtns(TrialIntroType.ShiLian);

                sceneEnum = MatchSceneEnum.MatchJS1Boss;

                m_TitleName = Dict.Get("StrDictionary_String_439");
                break;

            case TrialIntroType.Defensive:
                if (goReBox != null)
                {
                    NGUITools.SetActive(goReBox, true);
                }

                NGUITools.SetActive(trialDefensive, true);

                UpdateHardBtns(TrialIntroType.Defensive);

                sceneEnum = MatchSceneEnum.MatchDF;

                m_TitleName = Dict.Get("StrDictionary_String_644");
                break;
            case TrialIntroType.Siege:
                if (goReBox != null)
                {
                    NGUITools.SetActive(goReBox, true);
                }

                NGUITools.SetActive(trialSiege, true);

                UpdateHardBtns(TrialIntroType.Siege);

                sceneEnum = MatchSceneEnum.MatchMOBA;

                m_TitleName = Dict.Get("StrDictionary_String_646");
                break;
        }

        // Must follow the switch, because every later step and every lookup reads sceneId.
        sceneId = (int)sceneEnum;

        // A difficulty passed by the caller becomes both the selection and the match difficulty,
        // and UpdateHardBtnsEnable then applies it through the matching OnClickHard method.
        if (sd != NoDifficulty)
        {
            currentHard = sd;

            matchHard = sd;

            UpdateHardBtnsEnable();
        }
        else
        {
            // 已解锁宝箱的最高难度就是在此场景中已经点击的最高难度
            MpveAwardInfo mpveInfo = null;
            // CurrentRole is used without a null check here, unlike in UpdateTimes and
            // UpdateBoxState.
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            role.MpveAward.TryGetValue(sceneId, out mpveInfo);
            if (mpveInfo != null)
            {
                var awardIndices = mpveInfo.AwardIndex;

                // AwardIndex and SceneDifficulty are read as parallel lists; with 3 award entries,
                // SceneDifficulty[2] becomes currentHard.
                int highestIdx = awardIndices.Count;
                if (highestIdx > 0)
                {
                    // With zero entries this step is skipped, so currentHard keeps whatever value
                    // it had before.
                    SceneDifficulty sceneDifficufy = mpveInfo.SceneDifficulty[highestIdx - 1];

                    currentHard = sceneDifficufy;
                }

                // Only the toggle value is set here; drops and boxes are refreshed further down
                // with currentHard.
                switch (currentHard)
                {
                    case SceneDifficulty.Normal:
                        if (transBtnHard1 != null)
                        {
                            UIToggle toggle = transBtnHard1.GetComponent<UIToggle>();

                            if (toggle != null)
                            {
                                toggle.value = true;
                            }
                        }
                        break;

                    case SceneDifficulty.Hard:
                        if (transBtnHard2 != null)
                        {
                            UIToggle toggle = transBtnHard2.GetComponent<UIToggle>();

                            if (toggle != null)
                            {
                                toggle.value = true;
                            }
                        }
                        break;

                    case SceneDifficulty.Much:
                        if (transBtnHard3 != null)
                        {
                            UIToggle toggle = transBtnHard3.GetComponent<UIToggle>();

                            if (toggle != null)
                            {
                                toggle.value = true;
                            }
                        }
                        break;
                }
            }
        }

        // Restores the matching state when the cached waiting scene is this one, for example after
        // the window is closed and reopened during matchmaking.
        isMatching = UIDataCache.Instance.WaitMatchSceneId() == sceneId ? true : false;

        UpdateButtonState();

        // JinBi hides goBoxes, so its box states are not computed.
        if (m_type != TrialIntroType.JinBi)
        {
            UpdateBoxState();
        }

        // All three refreshes use currentHard as it stands after both branches above.
        UpdateBoxSprite(currentHard);

        UpdateDrops(currentHard);

        UpdateTimes();

        // The handler is removed and added again on each SetIntroType call, so at most one is
        // attached, and only for modes with the extra box.
        if (ExtraDiamondBox != null)
        {
            UIEventListener.Get(ExtraDiamondBox).onClick -= extraDiamondBoxClick;
        }
        if (sceneEnum == MatchSceneEnum.MatchJS1Boss || sceneEnum == MatchSceneEnum.MatchDF || sceneEnum == MatchSceneEnum.MatchMOBA)
        {
            if (ExtraDiamondBox != null)
            {
                UIEventListener.Get(ExtraDiamondBox).onClick += extraDiamondBoxClick;
            }
        }
    }

    /// <summary>
    /// For each real difficulty, the OnClickHard method is called while its toggle is still off, so
    /// its guard lets the drops, sprites and boxes refresh; only then is the toggle switched on.
    /// NoDifficulty matches no case and changes nothing.
    /// </summary>
    private void UpdateHardBtnsEnable()
    {
        switch (matchHard)
        {
            case SceneDifficulty.Normal:
                OnClickHard1();

                if (transBtnHard1 != null)
                {
                    UIToggle toggle = transBtnHard1.GetComponent<UIToggle>();

                    if (toggle != null)
                    {
                        toggle.value = true;
                    }
                }
                break;

            case SceneDifficulty.Hard:
                OnClickHard2();

                if (transBtnHard2 != null)
                {
                    UIToggle toggle = transBtnHard2.GetComponent<UIToggle>();

                    if (toggle != null)
                    {
                        toggle.value = true;
                    }
                }
                break;

            case SceneDifficulty.Much:
                OnClickHard3();

                if (transBtnHard3 != null)
                {
                    UIToggle toggle = transBtnHard3.GetComponent<UIToggle>();

                    if (toggle != null)
                    {
                        toggle.value = true;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 更改挑战次数
    /// </summary>
    private void UpdateTimes()
    {
        // Without a role or an award entry for sceneId, the label and the extra box are left
        // untouched.
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            MpveAwardInfo mpveInfo = null;
            role.MpveAward.TryGetValue(sceneId, out mpveInfo);

            if (mpveInfo != null)
            {
                if (lblTimes != null)
                {
                    // Ceiling used when MpveBaseConfigProvider has no config for sceneId.
                    int diffCount = 2;

                    int daredCount = mpveInfo.DareCount;

                    MpveBaseConfig mpveConfig = MpveBaseConfigProvider.Instance.GetMpveBaseConfig(sceneId);
                    if (mpveConfig != null)
                    {
                        diffCount = mpveConfig.m_DareCeiling;
                    }

                    string[] dareLv = new string[] { "StrDictionary_String_410", "StrDictionary_String_411", "StrDictionary_String_412" };
                    // There is no clamping, so the label shows whatever difference DareCount
                    // produces against the ceiling.
                    lblTimes.text = (diffCount - daredCount) + "/" + diffCount;

                    //额外宝箱
                    if (sceneEnum == MatchSceneEnum.MatchJS1Boss || sceneEnum == MatchSceneEnum.MatchDF || sceneEnum == MatchSceneEnum.MatchMOBA)
                    {
                        // The extra box needs a dare count of 1 or more and at least one award
                        // entry; when this condition fails, the method leaves the box's visibility
                        // as it was.
                        if (daredCount >= 1 && ExtraDiamondBox != null && mpveInfo.AwardIndex != null && mpveInfo.AwardIndex.Count > 0)
                        {
                            NGUITools.SetActive(ExtraDiamondBox, true);

                            List<SceneDifficulty> loop = mpveInfo.SceneDifficulty;
                            int loopindex = 0;
                            if (loop != null && loop.Count > 0)
                            {
                                // Picks the entry with the highest difficulty and breaks ties by
                                // the larger AwardIndex; for difficulties [Normal, Hard, Hard] and
                                // AwardIndex [2, 1, 3], index 1 wins over 0 and then index 2 wins
                                // the tie, so loopindex is 2.
                                for (int i = 0, imax = loop.Count; i < imax; i++)
                                {
                                    if ((int)loop[i] > (int)loop[loopindex])
                                    {
                                        loopindex = i;
                                    }
                                    else if (loop[i] == loop[loopindex])
                                    {
                                        // The Count check guards against AwardIndex being shorter
                                        // than the SceneDifficulty list.
                                        if (mpveInfo.AwardIndex.Count > i && mpveInfo.AwardIndex[i] > mpveInfo.AwardIndex[loopindex])
                                        {
                                            loopindex = i;
                                        }
                                    }
                                }
                                // Passes the raw AwardIndex value to GetBoxName, without the
                                // GetBoxIndex mapping that UpdateBoxState uses, and falls back to
                                // 0 when loopindex has no AwardIndex entry; GetBoxName returns a
                                // name only for 1 through 5.
                                string temp = GetBoxName(mpveInfo.AwardIndex.Count <= loopindex ? 0 : mpveInfo.AwardIndex[loopindex]);
                                Transform transLabelBox = ExtraDiamondBox.transform.Find("LabelBox");
                                if (transLabelBox != null)
                                {
                                    UILabel lblTarget = transLabelBox.GetComponent<UILabel>();
                                    if (lblTarget != null)
                                    {
                                        // dareLv has three keys indexed by the difficulty's int
                                        // value, so the label pairs a difficulty text with the box
                                        // name.
                                        lblTarget.text = Dict.Get(dareLv[(int)loop[loopindex]]) + "-" + temp;
                                    }
                                }

                                Transform transTarget = ExtraDiamondBox.transform.Find("Yse");
                                Transform transTargetNo = ExtraDiamondBox.transform.Find("No");

                                if (transTarget != null && transTargetNo != null)
                                {
                                    UISprite spTarget = transTarget.GetComponent<UISprite>();
                                    UISprite spTargetNo = transTargetNo.GetComponent<UISprite>();

                                    if (spTarget != null && spTargetNo != null)
                                    {
                                        // Same sprite family per difficulty as UpdateBoxSprite
                                        // uses for the normal boxes.
                                        switch (loop[loopindex])
                                        {
                                            case SceneDifficulty.Normal://简单
                                                spTarget.spriteName = "jinbi_baoxiang_man";
                                                spTargetNo.spriteName = "jinbi_baoxiang_kai";
                                                break;
                                            case SceneDifficulty.Hard://中等
                                                spTarget.spriteName = "zuanshi_baoxiang_man";
                                                spTargetNo.spriteName = "zuanshi_baoxiang_kai";
                                                break;
                                            case SceneDifficulty.Much://困难
                                                spTarget.spriteName = "vip_baoxiang_man";
                                                spTargetNo.spriteName = "vip_baoxiang_kai";
                                                break;
                                        }
                                    }
                                }
                            }

                            //是否能购买
                            int check = GetExtraDiamondBox();
                            // GetExtraDiamondBox returns -1 for scenes without a slot, and this
                            // range check prevents indexing DiamondExtraBuyBox with it; "Yse"
                            // shows when the slot's flag is true and "No" when it is false.
                            if (check >= 0 && check < 3)
                            {
                                Transform trans = ExtraDiamondBox.transform.Find("Yse");
                                if (trans != null)
                                {
                                    NGUITools.SetActive(trans.gameObject, role.DiamondExtraBuyBox[check]);
                                }
                                trans = ExtraDiamondBox.transform.Find("No");
                                if (trans != null)
                                {
                                    NGUITools.SetActive(trans.gameObject, !role.DiamondExtraBuyBox[check]);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 更新难度按钮
    /// </summary>
    /// <param name="type"></param>
    private void UpdateHardBtns(TrialIntroType type)
    {
        // Shown first, so the buttons are visible even when CurrentRole is null and the lock setup
        // below is skipped.
        NGUITools.SetActive(goHardBtns, true);

        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;

        if (role != null)
        {
            // Both stay 0 for any type other than the three branched on below, which leaves both
            // buttons unlocked.
            int needLv2 = 0; //等级超过需求等级2即解锁
            int needLv3 = 0; //等级超过需求等级3即解锁

            // Each mode reads its own pair of LevelLockProvider entries, one for the Hard button
            // and one for the Much button.
            if (type == TrialIntroType.Defensive)
            {
                needLv2 = LevelLockProvider.Instance.GetLevelLock((int)LevelLockEnum.StrongholdDefense_1).m_Level;

                needLv3 = LevelLockProvider.Instance.GetLevelLock((int)LevelLockEnum.StrongholdDefense_2).m_Level;
            }
            else if (type == TrialIntroType.Siege)
            {
                needLv2 = LevelLockProvider.Instance.GetLevelLock((int)LevelLockEnum.StrongholdAttack_1).m_Level;

                needLv3 = LevelLockProvider.Instance.GetLevelLock((int)LevelLockEnum.StrongholdAttack_2).m_Level;

            }
            else if (type == TrialIntroType.ShiLian)
            {
                needLv2 = LevelLockProvider.Instance.GetLevelLock((int)LevelLockEnum.MonsterSlaughter_1).m_Level;

                needLv3 = LevelLockProvider.Instance.GetLevelLock((int)LevelLockEnum.MonsterSlaughter_2).m_Level;
            }

            // The "lock/Label" child under each button shows the required level as "Lv." followed
            // by the number.
            Transform transTarget = transBtnHard2.Find("lock/Label");

            if (transTarget != null)
            {
                UILabel lbl = transTarget.GetComponent<UILabel>();

                lbl.text = "Lv." + needLv2;
            }

            transTarget = transBtnHard3.Find("lock/Label");

            if (transTarget != null)
            {
                UILabel lbl = transTarget.GetComponent<UILabel>();

                lbl.text = "Lv." + needLv3;
            }

            // Hard and Much unlock at or above their lock levels. Locked buttons get their
            // collider and button disabled and their lock overlay shown.
            if (role.Level >= needLv2)
            {
                hasUnlockHard2 = true;

                BoxCollider box = transBtnHard2.GetComponent<BoxCollider>();
                box.enabled = true;

                UIButton btn = transBtnHard2.GetComponent<UIButton>();
                btn.enabled = true;

                Transform transLock = transBtnHard2.Find("lock");
                if (transLock != null)
                {
                    NGUITools.SetActive(transLock.gameObject, false);
                }
            }
            else
            {
                hasUnlockHard2 = false;

                BoxCollider box = transBtnHard2.GetComponent<BoxCollider>();
                box.enabled = false;

                UIButton btn = transBtnHard2.GetComponent<UIButton>();
                btn.enabled = false;

                Transform transLock = transBtnHard2.Find("lock");
                if (transLock != null)
                {
                    NGUITools.SetActive(transLock.gameObject, true);
                }
            }

            // Same unlock rule for the Much button; for example, a level 30 role with needLv3 35
            // gets a disabled collider and button and a visible lock overlay.
            if (role.Level >= needLv3)
            {
                hasUnlockHard3 = true;

                BoxCollider box = transBtnHard3.GetComponent<BoxCollider>();
                box.enabled = true;

                UIButton btn = transBtnHard3.GetComponent<UIButton>();
                btn.enabled = true;

                Transform transLock = transBtnHard3.Find("lock");
                if (transLock != null)
                {
                    NGUITools.SetActive(transLock.gameObject, false);
                }
            }
            else
            {
                hasUnlockHard3 = false;

                BoxCollider box = transBtnHard3.GetComponent<BoxCollider>();
                box.enabled = false;

                UIButton btn = transBtnHard3.GetComponent<UIButton>();
                btn.enabled = false;

                Transform transLock = transBtnHard3.Find("lock");
                if (transLock != null)
                {
                    NGUITools.SetActive(transLock.gameObject, true);
                }
            }
        }
    }

    /// <summary>
    /// Acts only while the toggle is still off, so selecting the current difficulty again does
    /// nothing, and the call from UpdateHardBtnsEnable, made before it sets the toggle, still
    /// refreshes.
    /// </summary>
    public void OnClickHard1()
    {
        if (transBtnHard1 != null)
        {
            UIToggle toggle = transBtnHard1.GetComponent<UIToggle>();

            if (toggle != null && toggle.value == false)
            {
                // The order matters: currentHard must be set before UpdateBoxState, which compares
                // it with the last award entry's difficulty.
                currentHard = SceneDifficulty.Normal;

                UpdateDrops(SceneDifficulty.Normal);

                UpdateBoxSprite(SceneDifficulty.Normal);

                UpdateBoxState();
            }
        }

    }

    /// <summary>
    /// Same guard and refresh as OnClickHard1, for SceneDifficulty.Hard.
    /// </summary>
    public void OnClickHard2()
    {
        if (transBtnHard2 != null)
        {
            UIToggle toggle = transBtnHard2.GetComponent<UIToggle>();

            if (toggle != null && toggle.value == false)
            {
                currentHard = SceneDifficulty.Hard;

                UpdateDrops(SceneDifficulty.Hard);

                UpdateBoxSprite(SceneDifficulty.Hard);

                UpdateBoxState();
            }
        }

    }

    /// <summary>
    /// Same guard and refresh as OnClickHard1, for SceneDifficulty.Much.
    /// </summary>
    public void OnClickHard3()
    {
        if (transBtnHard3 != null)
        {
            UIToggle toggle = transBtnHard3.GetComponent<UIToggle>();

            if (toggle != null && toggle.value == false)
            {
                currentHard = SceneDifficulty.Much;

                UpdateDrops(SceneDifficulty.Much);

                UpdateBoxSprite(SceneDifficulty.Much);

                UpdateBoxState();
            }
        }

    }

    /// <summary>
    /// Only swaps sprite names for the given difficulty; the lock and unlock children share one
    /// sprite, and any value without a case leaves the names unchanged.
    /// </summary>
    private void UpdateBoxSprite(SceneDifficulty sceneDifficulty)
    {
        for (int i = 0; i < boxGoList.Count; i++)
        {
            // Each box must have all four named children, or GetComponent is called on null and
            // throws.
            UISprite lockSprite = boxGoList[i].transform.Find("1lock").GetComponent<UISprite>();
            UISprite unlockSprite = boxGoList[i].transform.Find("2unlock").GetComponent<UISprite>();
            UISprite YseSprite = boxGoList[i].transform.Find("3Yse").GetComponent<UISprite>();
            UISprite NoSprite = boxGoList[i].transform.Find("4No").GetComponent<UISprite>();

            switch (sceneDifficulty)
            {
                case SceneDifficulty.Normal:
                    lockSprite.spriteName = "jinbi_baoxiang";
                    unlockSprite.spriteName = "jinbi_baoxiang";
                    YseSprite.spriteName = "jinbi_baoxiang_man";
                    NoSprite.spriteName = "jinbi_baoxiang_kai";
                    break;

                case SceneDifficulty.Hard:
                    lockSprite.spriteName = "zuanshi_baoxiang";
                    unlockSprite.spriteName = "zuanshi_baoxiang";
                    YseSprite.spriteName = "zuanshi_baoxiang_man";
                    NoSprite.spriteName = "zuanshi_baoxiang_kai";

                    break;

                case SceneDifficulty.Much:
                    lockSprite.spriteName = "vip_baoxiang";
                    unlockSprite.spriteName = "vip_baoxiang";
                    YseSprite.spriteName = "vip_baoxiang_man";
                    NoSprite.spriteName = "vip_baoxiang_kai";
                    break;
            }
        }
    }

    /// <summary>
    /// Takes the difficulty as an int from UpdateBoxState and changes only the "6/3Yse" sprite of
    /// the last box.
    /// </summary>
    private void UpdateLastBoxSprite(int hardLv)
    {
        UISprite YseSprite = goLastBox.transform.Find("6/3Yse").GetComponent<UISprite>();

        switch ((SceneDifficulty)hardLv)
        {
            case SceneDifficulty.Normal:
                YseSprite.spriteName = "jinbi_baoxiang_man";
                break;

            case SceneDifficulty.Hard:
                YseSprite.spriteName = "zuanshi_baoxiang_man";
                break;

            case SceneDifficulty.Much:
                YseSprite.spriteName = "vip_baoxiang_man";
                break;
        }
    }

    /// <summary>
    /// Hides the window by its registered name "TrialIntro".
    /// </summary>
    public void OnClickClose()
    {
        UIManager.Instance.HideWindowByName("TrialIntro");
    }

    #region 匹配

    /// <summary>
    ///  更新按钮状态
    /// </summary>
    private void UpdateButtonState()
    {
        // The timer is shown or hidden only when both buttons and the match label exist, so a
        // missing label also leaves matchTimeUI unchanged.
        if (btnMatch != null && btnStart != null)
        {
            Transform transMat = btnMatch.transform.Find("Label");
            if (transMat != null)
            {
                UILabel lblTarget = transMat.gameObject.GetComponent<UILabel>();
                if (lblTarget != null)
                {
                    // Every call restarts the timer from 0, including a refresh while already
                    // matching.
                    SetMatchTimeUIActive(isMatching);

                    if (isMatching)
                    {
                        lblTarget.text = Dict.Get("StrDictionary_String_127");
                    }
                    else
                    {
                        lblTarget.text = Dict.Get("StrDictionary_String_438");
                    }
                }
            }
        }

        // While matching, the difficulty buttons stop taking clicks, so currentHard cannot change
        // under an active match.
        if (transBtnHard1 != null)
        {
            BoxCollider box = transBtnHard1.GetComponent<BoxCollider>();

            if (box != null)
            {
                box.enabled = isMatching ? false : true;
            }
        }

        // Locked Hard and Much buttons are skipped, so they stay disabled whether or not a match
        // is running.
        if (transBtnHard2 != null && hasUnlockHard2)
        {
            BoxCollider box = transBtnHard2.GetComponent<BoxCollider>();

            if (box != null)
            {
                box.enabled = isMatching ? false : true;
            }
        }

        if (transBtnHard3 != null && hasUnlockHard3)
        {
            BoxCollider box = transBtnHard3.GetComponent<BoxCollider>();

            if (box != null)
            {
                box.enabled = isMatching ? false : true;
            }
        }
    }

    /// <summary>
    /// Resetting time on both show and hide means every new match starts counting from 00:00.
    /// </summary>
    private void SetMatchTimeUIActive(bool show)
    {
        time = 0;

        isShowMatchTimeUI = show;

        NGUITools.SetActive(matchTimeUI, show);
    }

    /// <summary>
    /// Formats the elapsed time as mm:ss; for example, time 125.7 gives 125 / 60 = 2, shown as
    /// "02", and 125 % 60 = 5, shown as "05", so the label reads "02:05". Past 99 minutes the
    /// minute part simply grows to three digits.
    /// </summary>
    private void UpdataMatchTimeUI(float delta)
    {
        if (isShowMatchTimeUI)
        {
            time += delta;

            string _m, _s;

            if (matchTime != null)
            {
                int m = (int)time / 60;

                _m = m.ToString();

                if (_m.Length == 1)
                {
                    _m = "0" + _m;
                }

                _s = ((int)time % 60).ToString();

                if (_s.Length == 1)
                {
                    _s = "0" + _s;
                }

                matchTime.text = _m + ":" + _s;
            }

            if (matchNote != null)
            {
                StringBuilder sb = new StringBuilder(Dict.Get("StrDictionary_String_121"));

                // Adds 0 to 6 dots in a cycle every 0.7 seconds; at time 1.23, 12.3 % 7 is 5.3,
                // which gives 5 dots.
                sb.Append('.', (int)((time * 10) % 7));

                if (matchNote != null)
                {
                    matchNote.text = sb.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Driven by NGUI's RealTime.deltaTime, so the timer is not slowed by Time.timeScale.
    /// </summary>
    protected override void UpdateImpl()
    {
        try
        {
            UpdataMatchTimeUI(RealTime.deltaTime);
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    /// <summary>
    /// 匹配按钮
    /// </summary>
    public void OnClickMatch()
    {
        // A wait for a different scene blocks both matching and cancelling here.
        if (CheckMatchingOther())
        {
            return;
        }

        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;

        GroupInfo group = role.Group;

        // The same button toggles between cancel and request, depending on isMatching.
        if (isMatching) //正在匹配中
        {
            // In a group of two or more, only the creator may cancel; other members get a centred
            // tip and nothing is sent.
            if (group != null && group.Members.Count > 1)
            {
                if (group.CreatorGuid == role.Guid)
                {
                    LogicForGfxThread.PublishLogicEvent("ge_cancel_match", "lobby", sceneEnum);
                }
                else
                {
                    SendScreeTipCenter("StrDictionary_String_197", string.Empty);
                }
            }
            else
            {
                LogicForGfxThread.PublishLogicEvent("ge_cancel_match", "lobby", sceneEnum);
            }

        }
        else
        {
            // A player without a group requests directly, after the network delay check.
            if (group.Count == 0)
            {
                if (CheckNetDelay())
                {
                    LogicForGfxThread.PublishLogicEvent("ge_request_match_mpve", "lobby", sceneId, currentHard);
                }

            }
            else
            {
                if (group.CreatorGuid == role.Guid)
                {
                    // A creator whose group already has three or more members gets a dialog and no
                    // match request.
                    if (group.Members.Count >= 3)
                    {
                        ShowTip(Dict.Get("StrDictionary_String_283"));
                    }
                    else if (CheckNetDelay())
                    {
                        LogicForGfxThread.PublishLogicEvent("ge_request_match_mpve", "lobby", sceneId, currentHard);
                    }
                }
                else
                {
                    SendScreeTipCenter("StrDictionary_String_197", string.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the lobby's average round-trip time is 1000 or less. Otherwise it shows a
    /// warning dialog whose confirm callback, SendMatch, sends the request, and it returns false so
    /// the caller does not send it a second time.
    /// </summary>
    private bool CheckNetDelay()
    {
        if (TimeUtility.LobbyAverageRoundtripTime > 1000)
        {
            MyAction<int> okAction = SendMatch;

            LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui",
                                                    Dict.Get("StrDictionary_String_65"),
                                                        null,
                                                            Dict.Get("StrDictionary_String_66"),
                                                                Dict.Get("StrDictionary_String_127"),
                                                                    okAction, false
                                                 );
            return false;
        }

        return true;
    }

    /// <summary>
    /// Action 1 is the dialog's confirm value; the request uses sceneId and currentHard as they are
    /// when the player confirms.
    /// </summary>
    private void SendMatch(int action)
    {
        if (action == 1)
        {
            LogicForGfxThread.PublishLogicEvent("ge_request_match_mpve", "lobby", sceneId, currentHard);
        }
    }

    /// <summary>
    /// One-button dialog with a fixed button key and no callback.
    /// </summary>
    private void ShowTip(string str)
    {
        LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui", str, Dict.Get("StrDictionary_String_5"), null, null, null, false);
    }

    /// <summary>
    /// Dict.Format fills the key with name, and the tip appears centred at the origin.
    /// </summary>
    private void SendScreeTipCenter(string id, string name = "")
    {
        string tmpStr = Dict.Format(id, name);

        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip_invoke", "ui",
                                                   tmpStr, UIScreenTipPosEnum.AlignCenter, new UnityEngine.Vector3(0.0f, 0.0f, 0.0f));
    }


    /// <summary>
    /// A waiting scene id of 0 or below counts as not waiting, so only a positive id for another
    /// scene blocks; in that case the tip names that scene from SceneConfigProvider.
    /// </summary>
    bool CheckMatchingOther()
    {
        if (UIDataCache.Instance.WaitMatchSceneId() > 0 && UIDataCache.Instance.WaitMatchSceneId() != sceneId)
        {
            SceneConfig sc = SceneConfigProvider.Instance.GetSceneConfigById(UIDataCache.Instance.WaitMatchSceneId());
            SendScreeTipCenter("StrDictionary_String_417", Dict.Get(sc.m_SceneName));

            return true;
        }

        return false;
    }

    private void OnMatchResult(string nick, int result, int scene, SceneDifficulty sd)
    {
        // Results for other scenes are ignored, because every open intro window receives the same
        // event.
        if (scene != sceneId) return;

        // Cleared before the switch, so every handled result, failures included, drops any
        // previously announced match difficulty.
        matchHard = NoDifficulty;

        switch (result)
        {
            // Success marks the window as matching, locks the difficulty buttons and then applies
            // the difficulty chosen by the match through UpdateHardBtnsEnable.
            case 0://匹配成功
                isMatching = true;

                UpdateButtonState();

                matchHard = sd;

                UpdateHardBtnsEnable();

                // Tells other UI that a trial match is now active.
                LogicForGfxThread.EventForGfx.Publish("ge_match_state_change", "matching", MatchingType.Trial, true);
                break;

            // These codes are handled by doing nothing, and codes not listed also fall through
            // unchanged.
            case 1:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 14:
            case 15:
            case 16:
            case 17://失败
                break;
            // Code 12 only clears the matching state and restores the buttons; no tip is shown.
            case 12://其他人取消匹配
                isMatching = false;

                UpdateButtonState();
                break;
            // Code 13 shows a tip filled with the scene's configured start time.
            case 13:
                SendScreeTipCenter("StrDictionary_String_445", GetStartTime());
                break;
        }
    }

    /// <summary>
    /// Zero-pads hour and minute, so hour 9 and minute 5 become "09:05"; without a config the
    /// result is "00:00".
    /// </summary>
    private string GetStartTime()
    {
        MpveBaseConfig mpveConfig = MpveBaseConfigProvider.Instance.GetMpveBaseConfig(sceneId);

        string time = "00:00";

        if (mpveConfig != null)
        {
            time = mpveConfig.m_StartHour < 10 ? ("0" + mpveConfig.m_StartHour) : (mpveConfig.m_StartHour + "");

            time += ":" + (mpveConfig.m_StartMinute < 10 ? ("0" + mpveConfig.m_StartMinute) : (mpveConfig.m_StartMinute + ""));
        }

        return time;
    }
    #endregion

    /// <summary>
    /// Confirm callback of OnClickStart's dialog; the start request uses the values held when the
    /// player confirms.
    /// </summary>
    private void SendStart(int action)
    {
        if (action == 1)
        {
            LogicForGfxThread.PublishLogicEvent("ge_start_mpve", "lobby", sceneId, currentHard);
        }
    }

    #region 开始匹配
    public void OnClickStart()
    {
        if (CheckMatchingOther())
        {
            return;
        }

        // A running match blocks a direct start and shows a dialog instead.
        if (isMatching)
        {
            ShowTip(Dict.Get("StrDictionary_String_433"));
        }
        else
        {
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;

            GroupInfo group = role.Group;

            // Groups with fewer than three members, a player with no group included, must confirm
            // a dialog before the start request is sent through SendStart.
            if (group.Count < 3)
            {
                MyAction<int> okAction = SendStart;

                LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui",
                                                        Dict.Get("StrDictionary_String_419"),
                                                            null,
                                                                Dict.Get("StrDictionary_String_420"),
                                                                    Dict.Get("StrDictionary_String_10"),
                                                                        okAction, false
                                                     );
            }
            else if (group.CreatorGuid == role.Guid)
            {
                // A full group starts straight away, but only when the current role is the
                // creator; other members get a tip.
                LogicForGfxThread.PublishLogicEvent("ge_start_mpve", "lobby", sceneId, currentHard);
            }
            else
            {
                SendScreeTipCenter("StrDictionary_String_197");
            }
        }
    }
    #endregion

    /// <summary>
    /// Opens the rule window and passes it sceneEnum, so the window must be found after it is
    /// shown.
    /// </summary>
    public void OnClickRule()
    {
        UIManager.Instance.ShowWindowByName("TrialRuleIntro");

        GameObject go = UIManager.Instance.GetWindowGoByName("TrialRuleIntro");

        if (go != null)
        {
            TrialRuleIntro tri = go.GetComponent<TrialRuleIntro>();

            if (tri != null)
            {
                tri.UpdateData(sceneEnum);
            }
        }
    }

    #region 刷新
    /// <summary>
    /// Only the box row is rebuilt after a reconnect; the times, buttons and drops keep their
    /// current state.
    /// </summary>
    internal override void RefreshAfterReconnect()
    {
        UpdateBoxState();
    }

    #region 宝箱

    /// <summary>
    /// 更新宝箱状态
    /// </summary>
    private void UpdateBoxState()
    {
        // The box row depends on three parallel lists in the award entry: AwardIndex, IsGet and
        // SceneDifficulty.
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            MpveAwardInfo mpveInfo = null;
            role.MpveAward.TryGetValue(sceneId, out mpveInfo);

            if (mpveInfo != null)
            {
                //锁住最后宝箱
                if (goLastBox != null)
                {
                    // The last box is hidden first, so it stays hidden unless the second-to-last
                    // check below shows it again.
                    NGUITools.SetActive(goLastBox, false);
                }

                // With no entries, every box is locked and nothing below runs.
                int awrdIdxCnt = mpveInfo.AwardIndex.Count;
                if (awrdIdxCnt < 1)
                {
                    for (int i = 1; i <= boxGoList.Count; i++)
                    {
                        ChangeBoxView(i, BoxState.Lock);
                    }
                }
                else
                {
                    //判断最后一个宝箱是否能显示
                    if ((awrdIdxCnt - 2) >= 0)
                    {
                        // The second-to-last entry, when it is uncollected, is what the separate
                        // last box offers; OnClickLastBox requests it.
                        bool isGet = mpveInfo.IsGet[awrdIdxCnt - 2];

                        if (isGet == false)
                        {
                            if (goLastBox != null)
                            {
                                NGUITools.SetActive(goLastBox, true);

                                if (lblLastBox != null)
                                {
                                    // The last box's label and sprite come from that
                                    // second-to-last entry's box number and difficulty.
                                    int lastId = GetBoxIndex(mpveInfo.SceneType, mpveInfo.AwardIndex[awrdIdxCnt - 2]);

                                    lblLastBox.text = GetBoxName(lastId);

                                    UpdateLastBoxSprite((int)mpveInfo.SceneDifficulty[awrdIdxCnt - 2]);
                                }
                            }

                        }
                    }

                    // The row below is built from the latest entry only.
                    bool last_isGet = mpveInfo.IsGet[awrdIdxCnt - 1];

                    // Converts the entry's award id into a 1-based position in boxGoList.
                    int last_Index = GetBoxIndex(mpveInfo.SceneType, mpveInfo.AwardIndex[awrdIdxCnt - 1]);

                    int lv = (int)mpveInfo.SceneDifficulty[awrdIdxCnt - 1];

                    for (int i = 1; i <= boxGoList.Count; i++)
                    {
                        // Worked example: a latest entry at position 3, not yet taken, with
                        // difficulty Hard while currentHard is Hard, over five boxes, gives boxes
                        // 1 and 2 Normal, box 3 Current and boxes 4 and 5 Lock; with currentHard
                        // Normal instead, all five boxes are Lock.
                        if (lv == (int)currentHard)
                        {
                            if (i < last_Index)
                            {
                                ChangeBoxView(i, BoxState.Normal);
                            }
                            else if (i == last_Index)
                            {
                                if (last_isGet)
                                {
                                    ChangeBoxView(i, BoxState.Opened);
                                }
                                else
                                {
                                    ChangeBoxView(i, BoxState.Current);
                                }
                            }
                            else
                            {
                                ChangeBoxView(i, BoxState.Lock);
                            }
                        }
                        else
                        {
                            ChangeBoxView(i, BoxState.Lock);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 根据宝箱表id查找宝箱在list下的索引
    /// </summary>
    /// <param name="awardId"></param>
    /// <returns></returns>
    private int GetBoxIndex(int sceneId, int awardId)
    {
        // The sceneId parameter hides the field. MatchN2SC always maps to 1, the other three
        // scenes read m_AwardId from their award config tables, and any other scene returns 1. A
        // missing config makes the field access throw.
        switch (sceneId)
        {
            case (int)MatchSceneEnum.MatchN2SC:
                return 1;

            case (int)MatchSceneEnum.MatchJS1Boss:
                
                AttemptAwardConfig attAwardConfig = AttemptAwardConfigProvider.Instance.GetAttemptAwardConfig(awardId);

                    return attAwardConfig.m_AwardId;

            case (int)MatchSceneEnum.MatchDF:

                PlatformDefenseAwardConfig pdAwardConfig = PlatformDefenseAwardConfigProvider.Instance.GetPlatformDefenseAwardConfig(awardId);

                    return pdAwardConfig.m_AwardId;

            case (int)MatchSceneEnum.MatchMOBA:

                MobaAwardConfig mobaAwardConfig = MobaAwardConfigProvider.Instance.GetMobaAwardConfig(awardId);

                    return mobaAwardConfig.m_AwardId;
        }

        return 1;
    }

    /// <summary>
    /// 改变宝箱的依次状态
    /// </summary>
    /// <param name="index">索引</param>
    /// <param name="state">状态</param>
    private void ChangeBoxView(int index, BoxState state)
    {
        // index is 1-based, so index 1 selects boxGoList[0].
        GameObject goBox = boxGoList[index - 1];

        UIButton boxBtn = goBox.GetComponent<UIButton>();

        BoxCollider collider = goBox.GetComponent<BoxCollider>();

        GameObject goLock = goBox.transform.Find("1lock").gameObject;

        GameObject goUnlock = goBox.transform.Find("2unlock").gameObject;

        GameObject goYes = goBox.transform.Find("3Yse").gameObject;

        GameObject goNo = goBox.transform.Find("4No").gameObject;

        // All four layers are hidden first, so exactly one of them is visible after the switch.
        NGUITools.SetActive(goLock, false);

        NGUITools.SetActive(goUnlock, false);

        NGUITools.SetActive(goYes, false);

        NGUITools.SetActive(goNo, false);

        // Only the Current state enables the collider and button, so OnClickBox can only be
        // reached through that box.
        switch (state)
        {
            case BoxState.Lock:
                NGUITools.SetActive(goLock, true);
                collider.enabled = false;
                boxBtn.enabled = false;
                break;

            case BoxState.Normal:

                NGUITools.SetActive(goUnlock, true);

                collider.enabled = false;

                boxBtn.enabled = false;

                break;

            case BoxState.Current:
                NGUITools.SetActive(goYes, true);

                collider.enabled = true;

                boxBtn.enabled = true;

                break;

            case BoxState.Opened:

                NGUITools.SetActive(goNo, true);

                collider.enabled = false;

                boxBtn.enabled = false;

                break;
        }
    }

    /// <summary>
    /// 获取宝箱名字
    /// </summary>
    /// <param name="index"></param>
    private string GetBoxName(int index)
    {
        // Maps the box numbers 1 through 5 to dictionary keys; any other number returns
        // string.Empty.
        string temp = string.Empty;

        switch (index)
        {
            case 1:
                temp = Dict.Get("StrDictionary_String_422");//第一
                break;

            case 2:
                temp = Dict.Get("StrDictionary_String_423");
                break;

            case 3:
                temp = Dict.Get("StrDictionary_String_424");
                break;

            case 4:
                temp = Dict.Get("StrDictionary_String_425");
                break;

            case 5:
                temp = Dict.Get("StrDictionary_String_426");//第五
                break;
        }

        return temp;
    }

    /// <summary>
    /// 额外宝箱
    /// </summary>
    /// <param name="go"></param>
    private void extraDiamondBoxClick(GameObject go)
    {
        // Click handler that SetIntroType attaches to ExtraDiamondBox; for a slot whose purchase
        // flag is set, it asks for confirmation through Yes, and otherwise it shows a top tip.
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            int check = GetExtraDiamondBox();
            if (check >= 0 && check < 3)
            {
                if (role.DiamondExtraBuyBox[check])
                {
                    MyAction<int> callBack = Yes;
                    // The value 100 is passed to the dialog text as a format argument.
                    LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui"
                        , Dict.Format("StrDictionary_String_506", new object[] { 100 })
                        , null
                        , Dict.Get("StrDictionary_String_5")
                        , Dict.Get("StrDictionary_String_10")
                        , callBack, false);
                }
                else
                {
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_568"), UIScreenTipPosEnum.AlignTop, UnityEngine.Vector3.zero);
                }
            }
        }
    }

    /// <summary>
    /// 额外宝箱按钮被点击
    /// </summary>
    public void extraDiamondButtonClick()
    {
        // Runs the same checks and dialogs as extraDiamondBoxClick but takes no GameObject, so it
        // can be called without the event listener.
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            int check = GetExtraDiamondBox();
            if (check >= 0 && check < 3)
            {
                if (role.DiamondExtraBuyBox[check])
                {
                    MyAction<int> callBack = Yes;
                    LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui"
                        , Dict.Format("StrDictionary_String_506", new object[] { 100 })
                        , null
                        , Dict.Get("StrDictionary_String_5")
                        , Dict.Get("StrDictionary_String_10")
                        , callBack, false);
                }
                else
                {
                    LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_568"), UIScreenTipPosEnum.AlignTop, UnityEngine.Vector3.zero);
                }
            }
        }
    }

    /// <summary>
    /// Re-checks the slot flag and bag space at confirm time, because both may have changed while
    /// the dialog was open.
    /// </summary>
    void Yes(int id)
    {
        if (id == 1)
        {
            RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
            if (role != null)
            {
                int check = GetExtraDiamondBox();
                if (check >= 0 && check < 3)
                {
                    if (role.DiamondExtraBuyBox[check])
                    {
                        //检查背包容量
                        if (IsItemBagEnough(10))
                        {
                            // The connect hint is turned on before the request is sent;
                            // GetDiamondExtraBuyBox turns it off when the reply arrives.
                            LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", true);
                            LogicForGfxThread.PublishLogicEvent("ge_diamondextrabuybox", "lobby", sceneId, check);
                        }
                        else
                        {
                            DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_901");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps the scene to its index in role.DiamondExtraBuyBox: MatchDF to 0, MatchJS1Boss to 1,
    /// MatchMOBA to 2, and any other scene to -1.
    /// </summary>
    private int GetExtraDiamondBox()
    {
        switch (sceneEnum)
        {
            case MatchSceneEnum.MatchJS1Boss:
                return 1;
            case MatchSceneEnum.MatchDF:
                return 0;
            case MatchSceneEnum.MatchMOBA:
                return 2;
        }
        return -1;
    }

    private void GetDiamondExtraBuyBox(int addMoney, List<int> itemIdList, List<int> itemNumList, int result)
    {
        // Clears the connect hint before branching, so every result removes it.
        LogicForGfxThread.EventForGfx.Publish("ge_ui_connect_hint", "ui", false);

        // Result 0 opens the award window with the returned money and items under m_TitleName.
        if (result == 0)
        {
            UIManager.Instance.ShowWindowByName("TaskAward");
            GameObject goWd = UIManager.Instance.GetWindowGoByName("TaskAward");
            if (goWd != null)
            {
                TaskAward goTa = goWd.GetComponent<TaskAward>();
                goTa.SetAwardForTrial(addMoney, 0, 0, itemIdList, itemNumList, m_TitleName);
            }
        }
        else if (result == 1)
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_107"), UIScreenTipPosEnum.AlignTop, UnityEngine.Vector3.zero);
        }
        else if (result == (int)MpveAwardResult.BagOverflow)//背包溢出
        {
            // The overflow tip formats only the first item id, and stays silent when the list is
            // null or empty.
            if (itemIdList != null && itemIdList.Count > 0)
            {
                LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui"
                                                      , Dict.Format("StrDictionary_String_1013", new object[] { itemIdList[0] })
                                                      , UIScreenTipPosEnum.AlignTop, UnityEngine.Vector3.zero);
            }
        }
        else
        {
            LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", Dict.Get("StrDictionary_String_570"), UIScreenTipPosEnum.AlignTop, UnityEngine.Vector3.zero);
        }

        // Refreshes the counts and the extra box's "Yse" and "No" states with the role data after
        // the reply.
        UpdateTimes();
    }

    /// <summary>
    /// 宝箱被点击
    /// </summary>
    /// <param name="go">被点中的宝箱GameObjct</param>
    public void OnClickBox(GameObject go)
    {
        // Reached only for the box in the Current state; the bag must have room for 10 more items
        // before a request is sent.
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            MpveAwardInfo mpveInfo = null;

            role.MpveAward.TryGetValue(sceneId, out mpveInfo);

            if (mpveInfo != null)
            {
                //检查背包容量
                if (IsItemBagEnough(10))
                {
                    // Sends 0 when there is at most one award entry and 1 when there are more;
                    // OnClickLastBox always sends 0.
                    if (mpveInfo.AwardIndex.Count <= 1)
                    {
                        LogicForGfxThread.PublishLogicEvent("ge_request_mpve_award", "lobby", sceneId, 0);
                    }
                    else
                    {
                        LogicForGfxThread.PublishLogicEvent("ge_request_mpve_award", "lobby", sceneId, 1);
                    }
                }
                else
                {
                    DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_901");
                }
            }
        }
    }

    /// <summary>
    /// 最后宝箱被点击
    /// </summary>
    /// <param name="go">被点中的宝箱GameObjct</param>
    public void OnClickLastBox(GameObject go)
    {
        //检查背包容量
        if (IsItemBagEnough(10))
        {
            // Same bag check as OnClickBox, but it needs no role or award entry lookup.
            LogicForGfxThread.PublishLogicEvent("ge_request_mpve_award", "lobby", sceneId, 0);
        }
        else
        {
            DFMUtils.Instance.ShowDialog(UIDialogType.Type_OneConfirmButton, null, "StrDictionary_String_901");
        }
    }

    /// <summary>
    /// 背包剩余容量
    /// </summary>
    /// <param name="left"></param>
    /// <returns></returns>
    bool IsItemBagEnough(int left)
    {
        // Returns false when there is no role.
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            // Compares 128 minus the item count with left; for example, 120 items give 8, which is
            // less than 10, so the request is refused.
            if (128 - role.Items.Count >= left)
            {
                return true;
            }
        }
        return false;
    }

    private void OnAwardResult(int sceneId, int awardIndex, int addMoney, List<int> itemIdList, List<int> itemNumList, MpveAwardResult result)
    {
        // Non-OK results are ignored, and no tip is shown for them.
        if (result == MpveAwardResult.OK)
        {
            // UpdateBoxState reads the field sceneId, not this event's sceneId parameter.
            UpdateBoxState();

            UIManager.Instance.ShowWindowByName("TaskAward");

            GameObject goWd = UIManager.Instance.GetWindowGoByName("TaskAward");

            if (goWd != null)
            {
                TaskAward goTa = goWd.GetComponent<TaskAward>();

                goTa.SetAwardForTrial(addMoney, 0, 0, itemIdList, itemNumList, m_TitleName);
            }
        }
    }
    #endregion

    #region 物品掉落

    private void UpdateDrops(SceneDifficulty hardType)
    {
        // role is used in the lookup without a null check.
        RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        List<int> idList = new List<int>();

        // The award UI config is keyed by the int value of sceneEnum; when no entry exists, idList
        // stays empty and the grid is only cleared.
        var config = MpveAwardUIConfigProvider.Instance.MpveAwardUIConfigMgr.GetData();
        object awardConfig = null;
        config.TryGetValue((int)sceneEnum, out awardConfig);
        if (awardConfig != null)
        {
            // Item ids are chosen by the role's hero and then indexed by the difficulty's int
            // value.
            idList = ((MpveAwardUIConfig)awardConfig).GetItemIdListByHeroId(role.HeroId)[(int)hardType];

        }

        // Drops are shown only when both the prefab and the grid are assigned; otherwise the
        // computed list is discarded.
        if (prefabDrop != null && gridDrop != null)
        {
            //清空grid

            for (int i = gridDrop.transform.childCount - 1; i >= 0; i--)
            {
                // Children are removed from the last to the first, so the indices still to visit
                // stay valid during the loop.
                NGUITools.Destroy(gridDrop.transform.GetChild(i).gameObject);
            }

            //重新加载Grid
            for (int i = 0; i < idList.Count; i++)
            {
                // Each drop is a new prefab instance under the grid, filled with the item id
                // through MailAward.InitInfo and the icon helper.
                GameObject boxTarget = NGUITools.AddChild(gridDrop.gameObject, prefabDrop);

                MailAward aw = boxTarget.GetComponent<MailAward>();

                aw.InitInfo(idList[i]);

                DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t, boxTarget, idList[i], -1);
            }

            //重绘
            gridDrop.Reposition();
        }
    }
    #endregion

    #region 重置宝箱
    /// <summary>
    /// Opens the reset window and initialises it with the current sceneEnum.
    /// </summary>
    public void OnClickReBox()
    {
        UIManager.Instance.ShowWindowByName("TrialReBox");

        GameObject go = UIManager.Instance.GetWindowGoByName("TrialReBox");

        if (go != null)
        {
            TrialReBox trb = go.GetComponent<TrialReBox>();

            if (trb != null)
            {
                trb.Init(sceneEnum);
            }
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// The four visual states ChangeBoxView can show: Lock shows "1lock", Normal "2unlock", Current
    /// "3Yse" and Opened "4No".
    /// </summary>
    private enum BoxState : byte
    {
        Lock,
        Normal,
        Current,
        Opened
    }
}
