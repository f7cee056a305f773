using System;
using System.Collections.Generic;
using MitaTec;

namespace hyKVlS1zWGNUAwyPND1
{
    /// <summary>
    /// The running scene of WorldSystem (its field m_RunningScene): the SceneConfig row, the scene's
    /// data (units and scene logic, MapDataProvider), its drop table, and how far it has come:
    /// loaded (LoadScene), waiting for the after-load setup of WorldSystem.Update (NeedAfterLoad,
    /// cleared with SetNeedAfterLoad(false)), started (SetStarted / IsStarted), entered on the server
    /// side (SetSuccessEnter), released (Release).
    /// The kind of scene comes from the row's Type (and SubType where said): 0 the main city
    /// (played on the client alone), 1 a PvE instance, 4 the login/server-select scene (ReturnToLogin
    /// waits for no enter there), 2/3/5/6 the battles run by the room server (PkModeChange sends
    /// exactly these to it). Which of 2/3/5/6 is PvP, multi-player PvE, multi-player PvP and corps
    /// battle is not shown by any caller: the order below is a guess.
    /// </summary>
    public sealed class RunningScene
    {
        // SceneConfig.m_Type values. The four room-server numbers are assigned by guess (see above).
        private const int c_TypeMainCity = 0;
        private const int c_TypePve = 1;
        private const int c_TypePvp = 2;
        private const int c_TypeMultiPve = 3;
        private const int c_TypeServerSelect = 4;
        private const int c_TypeMpvp = 5;
        private const int c_TypeCorpsBattle = 6;
        // SceneConfig.m_SubType values of a PvE instance (ManualSceneType; expedition from the
        // lobby handlers, which keep expedition state only for sub type 2).
        private const int c_SubTypeElite = 1;
        private const int c_SubTypeExpedition = 2;
        private const int c_SubTypeCorps = 3;

        public int ResId
        {
            get { return m_ResId; }
        }

        /// <summary>
        /// Loads the scene resId: its row, its data and its drop table. A scene without a row
        /// leaves the data null, which WorldSystem.ChangeScene reads as a failed load.
        /// </summary>
        public void LoadScene(int resId)
        {
            m_IsLoading = true;
            m_ResId = resId;
            m_IsStarted = false;
            m_NeedAfterLoad = false;
            m_IsSuccessEnter = false;
            m_SceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(resId);
            m_SceneData = null;
            m_SceneDropOut = null;
            if (null != m_SceneConfig)
            {
                m_SceneData = SceneConfigProvider.Instance.GetMapDataBySceneResId(m_SceneConfig.m_SceneResId);
                m_SceneDropOut = SceneDropOutProvider.Instance.GetSceneDropOut(resId);
                m_NeedAfterLoad = null != m_SceneData;
            }
            else
            {
                LogSystem.Error("scene {0} has no SceneConfig row", resId);
            }
            GlobalVariables.Instance.CurSceneData = m_SceneData;
            m_IsLoading = false;
        }

        /// <summary>
        /// The loaded scene data, null when the load failed.
        /// </summary>
        public Data_Scene PinWKVgH0Z()
        {
            return m_SceneData;
        }

        /// <summary>
        /// True while LoadScene runs.
        /// </summary>
        public bool IsLoading()
        {
            return m_IsLoading;
        }

        /// <summary>
        /// True from a successful load until the after-load setup clears it.
        /// </summary>
        public bool NeedAfterLoad()
        {
            return m_NeedAfterLoad;
        }

        public void SetNeedAfterLoad(bool needAfterLoad)
        {
            m_NeedAfterLoad = needAfterLoad;
        }

        /// <summary>
        /// Marks the scene started: WorldSystem ticks the world only from then on.
        /// </summary>
        public void SetStarted()
        {
            m_IsStarted = true;
        }

        public bool IsStarted()
        {
            return m_IsStarted;
        }

        /// <summary>
        /// Lets go of the scene before WorldSystem drops it.
        /// </summary>
        public void Release()
        {
            m_IsStarted = false;
            m_NeedAfterLoad = false;
            m_IsSuccessEnter = false;
            m_SceneData = null;
            m_SceneDropOut = null;
        }

        public bool IsSuccessEnter()
        {
            return m_IsSuccessEnter;
        }

        public void SetSuccessEnter()
        {
            m_IsSuccessEnter = true;
        }

        public SceneConfig GetSceneConfig()
        {
            return m_SceneConfig;
        }

        public SceneConfig GetCurSceneInfo()
        {
            return m_SceneConfig;
        }

        public Data_Scene GetSceneData()
        {
            return m_SceneData;
        }

        public Data_Scene GetActiveScene()
        {
            return m_SceneData;
        }

        public Data_Scene GetUnitProvider()
        {
            return m_SceneData;
        }

        public Data_Scene GetDataTable()
        {
            return m_SceneData;
        }

        public Data_Scene eUZWgreBdp()
        {
            return m_SceneData;
        }

        public SceneDropOut GetSceneDropOut()
        {
            return m_SceneDropOut;
        }

        /// <summary>
        /// The gold the npc of this scene unit drops: the scene's gold sum shared out among the
        /// combat units of the scene (npcs that carry an AI logic), 0 without a drop table.
        /// </summary>
        public int GetGoldDrop(int unitId)
        {
            if (null == m_SceneDropOut || !IsDropUnit(unitId))
            {
                return 0;
            }
            int count = GetDropUnitCount();
            return count > 0 ? m_SceneDropOut.m_GoldSum / count : 0;
        }

        /// <summary>
        /// Hit-point pickups the npc of this unit drops: m_HpCount pickups over the scene's combat
        /// units, handed to the first units in id order.
        /// </summary>
        public int GetLifeDrop(int unitId)
        {
            if (null == m_SceneDropOut)
            {
                return 0;
            }
            return GetShare(unitId, m_SceneDropOut.m_HpCount);
        }

        public int GetMagicDrop(int unitId)
        {
            if (null == m_SceneDropOut)
            {
                return 0;
            }
            return GetShare(unitId, m_SceneDropOut.m_MpCount);
        }

        public bool IsPureClientScene()
        {
            return IsType(c_TypeMainCity);
        }

        public bool IsPveScene()
        {
            return IsType(c_TypePve);
        }

        public bool IsServerSelectScene()
        {
            return IsType(c_TypeServerSelect);
        }

        public bool IsPvpScene()
        {
            return IsType(c_TypePvp);
        }

        public bool IsMultiPveScene()
        {
            return IsType(c_TypeMultiPve);
        }

        public bool IsMpvpScene()
        {
            return IsType(c_TypeMpvp);
        }

        public bool IsCorpsBattleScene()
        {
            return IsType(c_TypeCorpsBattle);
        }

        public bool IsElite()
        {
            return IsType(c_TypePve) && m_SceneConfig.m_SubType == c_SubTypeElite;
        }

        public bool IsExpeditionScene()
        {
            return IsType(c_TypePve) && m_SceneConfig.m_SubType == c_SubTypeExpedition;
        }

        public bool IsCorpsScene()
        {
            return IsType(c_TypePve) && m_SceneConfig.m_SubType == c_SubTypeCorps;
        }

        // The kinds below have no number any caller or table shows (the field scene, the arena and
        // talent dungeon fought against an AI copy, loot, newbie, story, partner, attempt, rob,
        // platform defense, moba, pair, secret area): no scene of the table is one of them until
        // their Type/SubType numbers are known.
        public bool IsFieldScene()
        {
            return false;
        }

        public bool IsPvapScene()
        {
            return false;
        }

        public bool IsLootScene()
        {
            return false;
        }

        public bool IsNewbieScene()
        {
            return false;
        }

        public bool IsStory()
        {
            return false;
        }

        public bool IsPartner()
        {
            return false;
        }

        public bool IsAttempt()
        {
            return false;
        }

        public bool IsRob()
        {
            return false;
        }

        public bool IsPlatformDefense()
        {
            return false;
        }

        public bool IsMoba()
        {
            return false;
        }

        public bool IsPair()
        {
            return false;
        }

        public bool IsSecretArea()
        {
            return false;
        }

        private bool IsType(int type)
        {
            return null != m_SceneConfig && m_SceneConfig.m_Type == type;
        }

        private bool IsDropUnit(int unitId)
        {
            if (null == m_SceneData)
            {
                return false;
            }
            Data_Unit unit = m_SceneData.GetUnit(unitId);
            return null != unit && unit.m_AiLogic > 0;
        }

        private int GetDropUnitCount()
        {
            int count = 0;
            foreach (KeyValuePair<int, object> pair in m_SceneData.m_UnitMgr.GetData())
            {
                Data_Unit unit = pair.Value as Data_Unit;
                if (null != unit && unit.m_AiLogic > 0)
                {
                    ++count;
                }
            }
            return count;
        }

        private int GetShare(int unitId, int total)
        {
            if (total <= 0 || !IsDropUnit(unitId))
            {
                return 0;
            }
            int index = 0;
            foreach (KeyValuePair<int, object> pair in m_SceneData.m_UnitMgr.GetData())
            {
                Data_Unit unit = pair.Value as Data_Unit;
                if (null != unit && unit.m_AiLogic > 0)
                {
                    if (unit.m_Id == unitId)
                    {
                        return index < total ? 1 : 0;
                    }
                    ++index;
                }
            }
            return 0;
        }

        private int m_ResId;
        private bool m_IsLoading;
        private bool m_NeedAfterLoad;
        private bool m_IsStarted;
        private bool m_IsSuccessEnter;
        private SceneConfig m_SceneConfig;
        private Data_Scene m_SceneData;
        private SceneDropOut m_SceneDropOut;
    }
}
