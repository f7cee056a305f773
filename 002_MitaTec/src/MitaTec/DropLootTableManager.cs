/*
 * Holds two kinds of client-side state. The first is a snapshot of another character: profile
 * values, twelve equipment slots, four legacy slots, gem, refine, partner, skill and talent lists,
 * and counters that track progress through a fight. The second is the player's title collection,
 * kept in a dictionary keyed by title id. SetAllTitleData rebuilds that dictionary from a received
 * list. Each TitleData looks up its own content config when it is constructed.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Every list, dictionary and array is allocated in the constructor, so these getters return
    /// empty containers rather than null. The one exception is CreatedPartners, whose public setter
    /// can replace it with null.
    /// </summary>
    public class LootTargetInfo
    {
        private string _nickname;
        private int _level;
        private int _titleId;
        private int _vipMedalId;
        private int _domainType;
        private int _income;
        private int _loss;
        private int _lootType;
        private DateTime _startTime;
        private DateTime _endTime;
        /// <summary>
        /// Holds twelve slots, and RefineId walks the same twelve indices of _refines, so the two
        /// line up by slot position.
        /// </summary>
        private ItemDataInfo[] _equips;
        private List<List<int>> _gems;
        private List<int> _magics;
        private List<int> _refines;
        private PartnerInfo _activePartner;
        private List<PartnerInfo> _fightPartners;
        private Dictionary<int, NpcInfo> _createdPartners;
        private List<SkillInfo> _skills;
        private ItemDataInfo[] _legacys;
        private List<LootXSoulInfo> _xSoulInfo;
        private List<TalentCardInfo> _talentInfo;
        private List<int> _fightOrder;
        private List<int> _lootOrder;
        /// <summary>
        /// Kept alongside the combat index. Reset clears each flag to false but keeps the list's
        /// length, so any per-position indexing stays valid after a reset.
        /// </summary>
        private List<bool> _isEntityCreated;
        private int _curCombatIndex;
        private List<LootFashionInfo> _fashionInfo;

        public ulong Key
        {
            get; set;
        }
        public ulong Guid
        {
            get; set;
        }
        public int HeroId
        {
            get; set;
        }
        public string Nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        public int FightingScore
        {
            get; set;
        }
        public ItemDataInfo[] Equips
        {
            get { return _equips; }
        }
        public List<List<int>> Gems
        {
            get { return _gems; }
        }
        public List<int> Magics
        {
            get { return _magics; }
        }
        public List<int> Refines
        {
            get {return _refines;}
        }
        /// <summary>
        /// Gives the lowest refine value over indices 0 to 11, skipping 6 and 7 and any index past
        /// the end of the list, capped at 5. For [3,4,5,5,5,5,0,0,2] the zeros at 6 and 7 are
        /// ignored and the result is 2. For [7,8] nothing drops below the cap, so the result is 5.
        /// </summary>
        public int RefineId
        {
            get
            {
                // Starting at 5 makes 5 the upper bound: larger entries never replace it.
                int nRet=5;
                for (int i = 0; i < 12; ++i)
                {
                    if(6 == i || 7 == i)
                    {
                        continue;
                    }

                    if(i>=_refines.Count)
                    {
                        continue;
                    }
                    
                    int tmp0 = _refines[i];
                    nRet=(tmp0 < nRet ? tmp0 : nRet);
                }
                // Checked after the loop, so an empty list yields 0 instead of the cap of 5. A
                // list whose only entries sit at indices 6 and 7 still yields 5.
                if(_refines.Count<=0)
                {
                    return 0;
                }
                return nRet;
            }
        }
        public List<SkillInfo> Skills
        {
            get { return _skills; }
        }
        public ItemDataInfo[] Legacys
        {
            get
            {
                return _legacys;
            }
        }
        public List<PartnerInfo> FightPartners
        {
            get { return _fightPartners; }
        }
        public Dictionary<int, NpcInfo> CreatedPartners
        {
            get { return _createdPartners; }
            set { _createdPartners = value; }
        }
        public List<LootXSoulInfo> XSoulInfo
        {
            get { return _xSoulInfo; }
        }
        public List<TalentCardInfo> TalentInfo
        {
            get { return _talentInfo; }
        }
        public PartnerInfo ActivePartner
        {

            get { return _activePartner; }

            set { _activePartner = value; }

        }
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        public int DomainType
        {
            get { return _domainType; }
            set { _domainType = value; }
        }
        public int Loss
        {
            get { return _loss; }
            set { _loss = value; }
        }
        public int Income
        {
            get { return _income; }
            set { _income = value; }
        }
        public int LootType
        {
            get { return _lootType; }
            set { _lootType = value; }
        }
        public List<int> FightOrder
        {
            get { return _fightOrder; }
        }
        public List<int> LootOrder
        {
            get { return _lootOrder; }
        }
        public List<bool> IsEntityCreated
        {
            get { return _isEntityCreated; }
        }
        public int CurCombatIndex
        {
            get { return _curCombatIndex; }
            set { _curCombatIndex = value; }
        }
        /// <summary>
        /// Uses List.Find, which returns the first fight partner with a matching Id, or null if
        /// none matches. ActivePartner and CreatedPartners are not searched.
        /// </summary>
        public PartnerInfo GetPartnerInfoById(int id)
        {
            PartnerInfo info = _fightPartners.Find((PartnerInfo info_) =>
            {
                return info_.Id == id;
            });
            return info;
        }
        public List<LootFashionInfo> FashonInfo { get { return _fashionInfo; } }
        public int TitleId
        {
            get { return _titleId; }
            set { _titleId = value; }
        }
        public int VipMedalId
        {
            get { return _vipMedalId; }
            set { _vipMedalId = value; }
        }
        /// <summary>
        /// Rewinds only the fight progress, meaning the combat index and the creation flags.
        /// Equipment, partners, orders and every other list keep their contents, so the same
        /// snapshot can be fought again.
        /// </summary>
        public void Reset()
        {
            _curCombatIndex = 0;
            if (null != _isEntityCreated)
            {
                for (int i = 0; i < _isEntityCreated.Count; ++i)
                {
                    _isEntityCreated[i] = false;
                }
            }
        }
        /// <summary>
        /// The defaults are nickname "", level 1 and domain type -1. The equipment and legacy
        /// arrays have fixed lengths of 12 and 4, and every element starts as null until it is
        /// filled.
        /// </summary>
        public LootTargetInfo()
        {
            _nickname = "";
            _level = 1;
            _domainType = -1;
            _equips = new ItemDataInfo[12];
            _gems = new List<List<int>>();
            _magics = new List<int>();
            _refines = new List<int>();
            _fightPartners = new List<PartnerInfo>();
            _createdPartners = new Dictionary<int, NpcInfo>();  
            _skills = new List<SkillInfo>();
            _legacys = new ItemDataInfo[4];
            _xSoulInfo = new List<LootXSoulInfo>();
            _talentInfo = new List<TalentCardInfo>();
            _fightOrder = new List<int>();
            _lootOrder = new List<int>();
            _isEntityCreated = new List<bool>();
            _fashionInfo = new List<LootFashionInfo>();
        }
    }
}


namespace MitaTec
{
    /// <summary>
    /// Wraps one title id together with its state, acquire time and hint flag. The content config
    /// is fetched once, in the constructor, and is not refreshed later.
    /// </summary>
    public class TitleData
    {
        private int m_titleId;
        private TitleState m_titleState;
        private DateTime m_aquireTime;
        private TitleContentConfig m_contentConfig;
        private bool m_isShowHint;

        public TitleData (int id)
        {
            m_titleId = id;
            // A new title starts as UNACQUIRE, and new DateTime() gives DateTime.MinValue as its
            // acquire time.
            m_titleState = TitleState.UNACQUIRE;
            m_aquireTime = new DateTime();

            m_contentConfig = TitleContentConfigProvider.Instance.GetTitleContentConfig(m_titleId);
            // A missing config only logs a warning, so the object is still built and Config
            // returns null. Callers must check Config before using it.
            if(null == m_contentConfig)
            {
                LogSystem.Warn("Cannot find this title id {0}" ,m_titleId);
            }
        }

        public int TitleId
        {
            get { return m_titleId; }
        }

        public TitleContentConfig Config
        {
            get { return m_contentConfig; }
        }

        public TitleState State
        {
            get { return m_titleState; }
            set { m_titleState = value; }
        }

        public DateTime AquireTime
        {
            get { return m_aquireTime; }
            set { m_aquireTime = value; }
        }

        public bool IsShowHint
        {
            get { return m_isShowHint; }
            set { m_isShowHint = value; }
        }
    }
}

namespace MitaTec
{
    public class TitleStateInfo
    {
        private Dictionary<int, TitleData> m_titleList;

        public TitleStateInfo()
        {
            m_titleList = new Dictionary<int, TitleData>();
        }
    
        /// <summary>
        /// Returns the key of the first entry whose state is ACQUIREANDACTIVE, or 0 if there is
        /// none. Dictionary enumeration order is not defined, so if several titles are active,
        /// which one is returned is not fixed.
        /// </summary>
        public int GetActiveTitleId()
        {
            int activeId = 0;
            foreach(KeyValuePair<int, TitleData> pair in m_titleList)
            {
                TitleData data = pair.Value;
                if(null != data)
                {
                    if(TitleState.ACQUIREANDACTIVE == data.State)
                    {
                        activeId = pair.Key;
                        break;
                    }
                }
            }
            return activeId;
        }

        public Dictionary<int, TitleData> TitleList
        {
            get { return m_titleList; }
        }

        
        /// <summary>
        /// An existing entry is updated in place and keeps the config it already loaded. An unknown
        /// id creates a new TitleData, which does its own config lookup.
        /// </summary>
        private void SetSingleTitleData(int titleId, TitleState state, DateTime time, bool isShowHint)
        {
            TitleData data = null;
            if (m_titleList.TryGetValue(titleId, out data))
            {
                data.State = state;
                data.AquireTime = time;
                data.IsShowHint = isShowHint;
            }
            else
            {
                TitleData tmpData = new TitleData(titleId);
                tmpData.State = state;
                tmpData.AquireTime = time;
                tmpData.IsShowHint = isShowHint;
                m_titleList.Add(titleId, tmpData);
            }
        }

        /// <summary>
        /// Replaces the whole collection with the received titles. Null entries are skipped. If an
        /// id appears twice, the later entry overwrites the earlier one through SetSingleTitleData.
        /// </summary>
        internal void SetAllTitleData(List<SyleDor.TitleInfo> titles)
        {
            // A null or empty list returns before the clear, so the existing titles stay as they
            // are rather than being emptied.
            if (null == titles || titles.Count <= 0)
                return;

            ClearAllTitleData();
            foreach (SyleDor.TitleInfo title in titles)
            {
                if (null == title)
                    continue;

                int id = title.m_TitleId;
                // The cast does not check the value. A number with no matching TitleState member
                // is stored as that raw number.
                TitleState state = (TitleState)title.m_State;
                bool isShowHint = title.m_IsShowHint;
                // ParseExact requires exactly the "yyyyMMdd HH.mm.ss" layout and passes a null
                // provider, so the current culture is used. Any other layout throws
                // FormatException. Because the clear has already run by then, only the titles
                // before the failing one remain in the dictionary.
                DateTime time = DateTime.ParseExact(title.m_AquireTime, "yyyyMMdd HH.mm.ss", null);
                SetSingleTitleData(id, state, time, isShowHint);
            }
        }

        /// <summary>
        /// Used only by SetAllTitleData, just before the rebuild. It drops every TitleData, so
        /// rebuilt titles look up their configs again.
        /// </summary>
        private void ClearAllTitleData()
        {
            m_titleList.Clear();
        }
    }
}
