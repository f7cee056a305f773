/*
 * Shows one stage button on a chapter-select page and passes swipes on it to the chapter page that
 * holds it. Init caches the child widgets through GetWidgets, then reads the current role's
 * progress to pick one of three looks. The looks are finished with its star count, open because
 * the previous stage is done and the role's level reaches UnlockLevel, or grayed and locked. Init
 * also stores whether the stage can be challenged, which OnClick later passes to the intro window.
 * OnClick either changes to a main-city scene or opens a stage intro window, and a released drag
 * lets UIChapterEx center the neighbouring sibling page. The effect in the static m_RuntimeEffect
 * is shared by every instance, so a new effect or the destruction of any instance removes the
 * previous one.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UISceneEx : Unity3dBaseScript
{
    /// <summary>
    /// Star widgets are looked up at star/star1 through star/star3; GetWidgets appends the number.
    /// </summary>
    private const string c_StarPath = "star/star";
    private const string c_PathPaths = "Path";
    private const string c_Dizuo = "dizuo";
    private const string c_Lock = "Lock";
    private const string c_Name = "name";

    private const int c_StarsNum = 3;
    private const int c_NoneSceneId = -1;

    /// <summary>
    /// NGUI draws higher depths on top, so after SetSpriteDepth the stars at 23 sit above the scene
    /// icon and boss portrait at 22.
    /// </summary>
    private const int c_SceneDepth = 22;
    private const int c_StarsDepth = 23;
    /// <summary>
    /// Static, so all stage instances share one effect slot: PlayCurrentSceneEffect replaces
    /// whatever is here, OnClick hides it, and destroying any instance destroys it.
    /// </summary>
    public static GameObject m_RuntimeEffect = null;

    /// <summary>
    /// Both must be set before Init, and -1 means none. UnlockLevel is compared with the current
    /// role's level, and the lock label only shows it when it is above zero.
    /// </summary>
    public int SceneId = c_NoneSceneId;
    public int UnlockLevel = c_NoneSceneId;

    private string m_CurrentChapterEffect = "UI_Fx/7_FX_UI_ChapterSelect";

    private UIWidget m_WidgetSceneIcon = null;
    private UIWidget m_WidgetRootIcon = null;
    private UIWidget m_WidgetBossPortrait = null;
    /// <summary>
    /// Widgets under the Path child. GetWidgets un-grays them, and they are grayed again whenever
    /// the stage is not finished.
    /// </summary>
    private List<UIWidget> m_Paths = new List<UIWidget>();
    private List<UIWidget> m_Stars = new List<UIWidget>();

    private UIButton m_SceneButton = null;
    private BoxCollider m_BoxCollider = null;

    private bool m_hasBeenActivedByPre = false;

    private Transform m_Trans;

    // 野外地图编辑关卡类型
    private SubSceneType m_SubSceneType = SubSceneType.UnKnown;

    /// <summary>
    /// Set by Init and passed unchanged to the intro window in OnClick. It stays false if Init
    /// never ran.
    /// </summary>
    private bool m_CanChallenge;
    /// <summary>
    /// Signed horizontal delta with the largest magnitude seen in the current drag.
    /// </summary>
    private float m_LastDragDeltaX;


    protected override void AwakeImpl()
    {
        m_Trans = transform;
    }

    protected override void OnDestroyImpl()
    {
        if (null != m_RuntimeEffect)
        {
            Destroy(m_RuntimeEffect);
            m_RuntimeEffect = null;
        }
    }

    /// <summary>
    /// Rebuilds the star and path lists from the hierarchy and un-grays every widget it finds. Each
    /// Init therefore starts from the finished look and then grays what it needs. The scene icon
    /// and button are read from this object itself and used without a null check, so both must be
    /// present.
    /// </summary>
    void GetWidgets()
    {
        if (null == m_Trans)
        {
            m_Trans = transform;
        }
        if (null == m_Trans)
        {
            return;
        }

        // Cleared first so that repeated Init or Test calls don't add duplicates.
        m_Stars.Clear();
        m_Paths.Clear();

        Transform tmpCacheTrans = null;
        for (int i = 0; i < c_StarsNum; ++i)
        {
            tmpCacheTrans = m_Trans.Find(c_StarPath + (i + 1));
            if (null != tmpCacheTrans)
            {
                UIWidget star = tmpCacheTrans.GetComponent<UIWidget>();
                if (null != star)
                {
                    m_Stars.Add(star);
                }
            }
        }

        tmpCacheTrans = m_Trans.Find(c_PathPaths);
        if (null != tmpCacheTrans)
        {
            for (int i = 0; i < tmpCacheTrans.childCount; ++i)
            {
                Transform path = tmpCacheTrans.GetChild(i);
                if (null != path && null != path.GetComponent<UIWidget>())
                {
                    m_Paths.Add(path.GetComponent<UIWidget>());
                }
            }
        }

        for (int i = 0; i < m_Paths.Count; ++i)
        {
            if (null != m_Paths[i])
            {
                m_Paths[i].SetGray(false);
            }
        }
        m_WidgetSceneIcon = GetComponent<UIWidget>();
        m_WidgetSceneIcon.SetGray(false);

        tmpCacheTrans = m_Trans.Find(c_Dizuo);
        if (null != tmpCacheTrans)
        {
            m_WidgetRootIcon = tmpCacheTrans.GetComponent<UIWidget>();
            m_WidgetRootIcon.SetGray(false);
        }

        m_SceneButton = m_Trans.GetComponent<UIButton>();
        m_BoxCollider = m_Trans.GetComponent<BoxCollider>();

        tmpCacheTrans = m_Trans.Find("touxiang");
        if (null != tmpCacheTrans)
        {
            m_WidgetBossPortrait = tmpCacheTrans.GetComponent<UIWidget>();
            m_WidgetBossPortrait.SetGray(false);
        }
        // Pressed and default colors both copy the icon's current color, so pressing shows no tint
        // change. SetUnfinishScene copies the color again after graying.
        m_SceneButton.pressed = m_WidgetSceneIcon.color;
        m_SceneButton.defaultColor = m_WidgetSceneIcon.color;
    }


    /// <summary>
    /// Picks the stage's look from the current role's progress and sets m_CanChallenge. Returns
    /// true only when the stage is unfinished but its previous stage is done, whether or not the
    /// level requirement is met. Example: previous stage done, UnlockLevel 10 and role level 8 give
    /// lock shown, name hidden, the grayed look, m_CanChallenge false, and true returned.
    /// </summary>
    public bool Init()
    {
        MitaTec.RoleInfo current_role = MitaTec.LobbyClient.Instance.CurrentRole;

        GetWidgets();

        Transform lockTransform = m_Trans.FindChild(c_Lock);
        if (lockTransform)
        {
            UILabel lockLabel = lockTransform.GetComponent<UILabel>();
            if (lockLabel && UnlockLevel > 0)
            {
                // Filled only when a positive unlock level exists; otherwise the label keeps its
                // prefab text.
                lockLabel.text = Dict.Format("StrDictionary_String_664", UnlockLevel);
            }
        }        

        int starsLevel = 0;
        // A finished stage is always shown unlocked, whatever UnlockLevel says.
        if (IsSceneFinished(SceneId, out starsLevel))
        {
            SetFinishScene(starsLevel);
            SetLockVisible(false);
            SetNameVisible(true);

            m_CanChallenge = true;
        }
        else
        {
            if (IsPreSceneFinished(SceneId))
            {
                if (null != current_role && current_role.Level >= UnlockLevel)
                {
                    SetLockVisible(false);
                    SetNameVisible(true);
                    SetPreSceneFinishScene();

                    m_CanChallenge = true;

                }
                else
                {
                    SetLockVisible(true);
                    SetNameVisible(false);
                    SetUnfinishScene();

                    m_CanChallenge = false;
                }
                return true;
            }
            else
            {
                m_CanChallenge = false;

                SetUnfinishScene();
                // With no current role, lock and name visibility are left as they were.
                if (null != current_role)
                {
                    SetLockVisible(current_role.Level < UnlockLevel);
                    SetNameVisible(current_role.Level >= UnlockLevel);
                }                
            }
        }
        return false;
    }

    /// <summary>
    /// Applies a look directly without reading progress: 1 shows two lit stars, 2 the open look and
    /// 3 the locked look. Other values only reset the widgets.
    /// </summary>
    public void Test(int index)
    {
        GetWidgets();

        switch (index)
        {
            case 1:
                SetFinishScene(2);
                break;
            case 2:
                SetPreSceneFinishScene();
                break;
            case 3:
                SetUnfinishScene();
                break;
            default:
                break;
        }

    }
    /// <summary>
    /// Grays each star whose list index is at or past starsLevel, and un-grays the rest. For
    /// example, starsLevel 2 grays the third star, and 0 grays all of them. Missing star objects
    /// are left out of the list, so the indices shift down.
    /// </summary>
    void SetFinishScene(int starsLevel)
    {
        for (int i = 0; i < m_Stars.Count; ++i)
        {
            if (null != m_Stars[i])
            {
                m_Stars[i].SetGray(i >= starsLevel);
            }
        }
    }

    /// <summary>
    /// Open-but-unplayed look: all stars and paths turn gray, while the scene icon, portrait and
    /// base keep the un-grayed state GetWidgets left. Only scenes that UIDataCache reports as
    /// midline get the chapter effect.
    /// </summary>
    void SetPreSceneFinishScene()
    {
        if (UIDataCache.Instance.IsMidlineScene(SceneId))
        {
            PlayCurrentSceneEffect();
        }
        
        SetFinishScene(0);
        for (int i = 0; i < m_Paths.Count; ++i)
        {
            if (null != m_Paths[i])
            {
                m_Paths[i].SetGray(true);
            }
        }
    }

    /// <summary>
    /// Locked look: grays the paths, stars, base, scene icon and boss portrait, and re-syncs the
    /// button colors to the grayed icon.
    /// </summary>
    void SetUnfinishScene()
    { 
        for (int i = 0; i < m_Paths.Count; ++i)
        {
            if (null != m_Paths[i])
            {
                m_Paths[i].SetGray(true);
            }
        }
        SetFinishScene(0);

        if (m_WidgetRootIcon != null)
        {
            m_WidgetRootIcon.SetGray(true);
        }

        if (null != m_WidgetSceneIcon)
        {
            m_WidgetSceneIcon.SetGray(true);
            m_SceneButton.pressed = m_WidgetSceneIcon.color;
            m_SceneButton.defaultColor = m_WidgetSceneIcon.color;
        }

        if (null != m_WidgetBossPortrait)
        {
            m_WidgetBossPortrait.SetGray(true);
        }
    }

    public void OnClick()
    {
        // Main-city scenes skip the intro window. Entering needs the role level to reach the city
        // config's m_Level, and a missing config also shows the tip.
        if (IsMainCityScene() && null != MitaTec.LobbyClient.Instance.CurrentRole)
        {
            MitaTec.MainCityConfig config = MitaTec.MainCityConfigProvider.Instance.GetMainCityConfig(SceneId);
            if (null != config && MitaTec.LobbyClient.Instance.CurrentRole.Level >= config.m_Level)
            {
                MitaTec.LogicForGfxThread.PublishLogicEvent("ge_change_scene","game", SceneId);
            }
            else
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_32");
            }

            return;
        }

        MitaTec.SceneConfig sceneConfig = MitaTec.SceneConfigProvider.Instance.GetSceneConfigById(SceneId);
        if (null != sceneConfig)
        {
            // Hides the shared effect, which may belong to another stage on the page.
            if (null != m_RuntimeEffect)
            {
                NGUITools.SetActive(m_RuntimeEffect.gameObject, false);
            }

            if (sceneConfig.m_SubType == MitaTec.ManualSceneType.Corps)
            {
                UIManager.Instance.ShowWindowByName("CorpsSceneIntroduce");
                GameObject GO = UIManager.Instance.GetWindowGoByName("CorpsSceneIntroduce");
                if (null != GO)
                {
                    UICorpsSceneIntroduce scene = GO.GetComponent<UICorpsSceneIntroduce>();
                    if (null != scene)
                    {
                        // The corps window receives whether the previous stage is finished, not
                        // m_CanChallenge.
                        scene.UpdateView(SceneId,IsPreSceneFinished(SceneId));
                    }
                }
            }
            else
            {
                UIManager.Instance.ShowWindowByName("SceneIntroduce");
                int starlevel = 0;

                MitaTec.RoleInfo current_role = MitaTec.LobbyClient.Instance.CurrentRole;
                if (current_role != null && current_role.SceneInfo != null)
                {
                    // On a missing entry, TryGetValue leaves starlevel at 0.
                    current_role.SceneInfo.TryGetValue(SceneId, out starlevel);
                }

                // Cached after the first lookup. An UnKnown result is looked up again on the next
                // click.
                if (m_SubSceneType == SubSceneType.UnKnown)
                {
                    m_SubSceneType = GetSubSceneTypeById(SceneId);
                }

                // m_CanChallenge is the value from the last Init.
                MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_init_sceneintroduce",
                    "ui", SceneId, starlevel, m_SubSceneType, m_CanChallenge);
            }
        }
    }

    /// <summary>
    /// 判断关卡是否是之前手工编辑过的关卡使用
    /// </summary>
    SubSceneType GetSubSceneTypeById(int sceneId)
    {
        // Maps the Normal, Elite and PVP sub types. Any other sub type, such as Corps, or a
        // missing config gives UnKnown.
        MitaTec.SceneConfig config = MitaTec.SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
        if (config != null)
        {
            if (config.m_SubType == MitaTec.ManualSceneType.Normal)
            {
                return SubSceneType.TYPE_COMMON;
            }
            if (config.m_SubType == MitaTec.ManualSceneType.Elite)
            {
                return SubSceneType.TYPE_ELITE;
            }
            if (config.m_SubType == MitaTec.ManualSceneType.PVP)
            {
                return SubSceneType.TYPE_PAIR;
            }
        }

        return SubSceneType.UnKnown;
    }

    /// <summary>
    /// 通过sceneid判断是否是主城
    /// </summary>
    bool IsMainCityScene()
    {
        MitaTec.SceneConfig config = MitaTec.SceneConfigProvider.Instance.GetSceneConfigById(SceneId);
        // Checks m_Type, not m_SubType as the other lookups do.
        if (null != config && config.m_Type == MitaTec.ManualSceneType.MainInstance)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// For normal stages, any entry in the role's SceneInfo counts as finished and its value is the
    /// star count. For example, an entry of 2 returns true with starsLevel 2, which grays only the
    /// third star. Corps stages are read from the chapter at config.m_Section and never set
    /// starsLevel, so a finished corps stage shows all stars gray.
    /// </summary>
    bool IsSceneFinished(int sceneId, out int starsLevel)
    {
        starsLevel = 0;

        MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (null == role)
        {
            return false;
        }


        MitaTec.SceneConfig config = MitaTec.SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
        if (null != config && config.m_SubType == MitaTec.ManualSceneType.Corps)
        {
            if (null != role.Corps && null != role.Corps.Battle)
            {
                MitaTec.CharpterInfo chapter = role.Corps.Battle.m_Charpters[config.m_Section];
                if(null != chapter && null != chapter.Tollgates)
                {
                    MitaTec.CharpterInfo.BattleInfo info = null;
                    chapter.Tollgates.TryGetValue(sceneId, out info);
                    if(null != info)
                    {
                        return info.IsFinish;
                    }
                }
            }
        }
        else
        {
            if (null != role && null != role.SceneInfo)
            {
                return role.SceneInfo.TryGetValue(sceneId, out starsLevel);
            }
        }

        return false;
    }
    /// <summary>
    /// A previous-scene id of 0 means no predecessor, so the stage counts as reachable. A missing
    /// config counts as not reachable.
    /// </summary>
    bool IsPreSceneFinished(int sceneId)
    {
        MitaTec.SceneConfig config = MitaTec.SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
        if (null != config)
        {
            int starlevel = 0;
            if (0 == config.m_PreSceneId)
            {
                return true;
            }
            return IsSceneFinished(config.m_PreSceneId, out starlevel);
        }
        return false;
    }

    /// <summary>
    /// Loads the shared effect prefab and adds a copy under the dizuo base, first destroying the
    /// copy held in the static slot. Stars and icons are re-layered even when no effect was
    /// created.
    /// </summary>
    void PlayCurrentSceneEffect()
    {
        if (null != m_Trans)
        {
            GameObject effectGO = (MitaTec.ResourceSystem.GetSharedResource(m_CurrentChapterEffect) as GameObject) as GameObject;

            if (null != effectGO)
            {
                Transform dizuoTransform = m_Trans.Find(c_Dizuo);
                if (null != dizuoTransform)
                {
                    if (m_RuntimeEffect != null)
                    {
                        NGUITools.Destroy(m_RuntimeEffect);
                    }
                    m_RuntimeEffect = NGUITools.AddChild(dizuoTransform.gameObject, effectGO);
                }
            }
        }

        SetSpriteDepth();
    }

    void SetSpriteDepth()
    {
        
        for (int index = 0; index < m_Stars.Count; index++)
        {
            if (null != m_Stars[index])
            {
                m_Stars[index].depth = c_StarsDepth;
            }

        }

        if (null != m_WidgetBossPortrait)
        {
            m_WidgetBossPortrait.depth = c_SceneDepth;
        }

        if (null != m_WidgetSceneIcon)
        {
            m_WidgetSceneIcon.depth = c_SceneDepth;
        }
    }

    void SetLockVisible(bool visible)
    {
        if (null != m_Trans)
        {
            Transform lockTransform = m_Trans.Find(c_Lock);
            if (null != lockTransform)
            {
                NGUITools.SetActive(lockTransform.gameObject, visible);
            }
        }
    }

    void SetNameVisible(bool visible)
    {
        if(null != m_Trans)
        {
            Transform nameTransform = m_Trans.Find(c_Name);
            if(null != nameTransform)
            {
                NGUITools.SetActive(nameTransform.gameObject, visible);
            }
        }
    }

    /// <summary>
    /// NGUI sends a delta for each drag event; only the one with the biggest absolute x is kept,
    /// sign included.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (Mathf.Abs(delta.x)> Mathf.Abs(m_LastDragDeltaX))
        {
            m_LastDragDeltaX = delta.x;
        }
    }

    /// <summary>
    /// The stored delta is reset only after a UIChapterEx parent is found.
    /// </summary>
    void OnDragEnd()
    {
        UIChapterEx uiChapter = NGUITools.FindInParents<UIChapterEx>(gameObject);
        if (null == uiChapter)
        {
            return;
        }

        // Example: deltas 12, -70 and 30 keep -70, which is below -50, so the previous chapter is
        // centered.
        if(m_LastDragDeltaX > 50.0f)
        {
            uiChapter.OnNextChapterClick();
        }
        else if(m_LastDragDeltaX < -50.0f)
        {
            uiChapter.OnPreChapterClick();
        }

        m_LastDragDeltaX = 0.0f;
    }
}

/// <summary>
/// A chapter of the scene-select scroll list: its stage elements, and the turn to the next or the
/// previous chapter page (the page beside the centered one is centered).
/// </summary>
public class UIChapterEx : MonoBehaviour
{
    public List<UISceneEx> scenes = new List<UISceneEx>();
    public UICenterOnScene centerOnScene;

    public void OnNextChapterClick()
    {
        TurnChapter(1);
    }

    public void OnPreChapterClick()
    {
        TurnChapter(-1);
    }

    /// <summary>
    /// Moves from the centered page to the sibling that is step places away under the same parent.
    /// A target past either end is ignored, so -1 on the first page does nothing.
    /// </summary>
    private void TurnChapter(int step)
    {
        if (null == centerOnScene || null == centerOnScene.centeredObject)
        {
            return;
        }
        Transform current = centerOnScene.centeredObject.transform;
        Transform parent = current.parent;
        if (null == parent)
        {
            return;
        }
        int next = current.GetSiblingIndex() + step;
        if (next >= 0 && next < parent.childCount)
        {
            centerOnScene.CenterOn(parent.GetChild(next));
        }
    }
}
