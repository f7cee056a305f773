/*
 * Keeps the scene's player characters keyed by id in a LinkedListDictionary, in the order they
 * were added. Ids come either from the caller or from a counter that starts at 1 and moves forward
 * past every id in use. Each new user takes the table id as both its link id and its hero id. If a
 * scene context is set, the user also gets that context and a unique id from it. Damage and money
 * events are forwarded to the subscribed delegates, if any.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The player characters of the scene, by id. A user added without an id gets the next free
    /// one; the argument is the table id (hero) it is made from.
    /// </summary>
    public class UserManager
    {
        public UserManager(int poolSize)
        {
            m_PoolSize = poolSize;
        }

        public LinkedListDictionary<int, UserInfo> Users
        {
            get { return m_Users; }
        }

        public DamageDelegation OnDamage;
        public GainMoneyDelegation OnGainMoney;

        public UserInfo AddUser(int resId)
        {
            // Example: with ids 1 and 2 taken and the counter at 1, GenNextId returns 3 and leaves
            // the counter at 4.
            int id = GenNextId();
            return AddUser(id, resId);
        }

        /// <summary>
        /// Adds a user with this id made from the table id resId; an id already in use gives null.
        /// </summary>
        public UserInfo AddUser(int id, int resId)
        {
            // A duplicate id returns null and leaves the existing user and the counter untouched.
            if (m_Users.Contains(id))
            {
                return null;
            }
            UserInfo user = new UserInfo(id);
            user.SetLinkId(resId);
            user.SetHeroID(resId);
            // Users added before SetSceneContext keep a null context and get no UniqueId.
            user.SceneContext = m_SceneContext;
            if (m_SceneContext != null)
            {
                user.UniqueId = m_SceneContext.GenUniqueId();
            }
            m_Users.AddLast(id, user);
            // Explicit id 10 makes the next generated id at least 11; a lower explicit id never
            // moves the counter back.
            if (id >= m_NextId)
            {
                m_NextId = id + 1;
            }
            return user;
        }

        public UserInfo GetUserInfo(int id)
        {
            UserInfo user = null;
            m_Users.TryGetValue(id, out user);
            return user;
        }

        public void RemoveUser(int id)
        {
            // The counter is not lowered, so a freed id is generated again only after Reset.
            m_Users.Remove(id);
        }

        public void SetSceneContext(SceneContextInfo context)
        {
            m_SceneContext = context;
        }

        public void FireDamageEvent(int receiver, int sender, bool isShootDamage, bool isCritical, int hpDamage, int npDamage)
        {
            // With no subscriber, the event is dropped without error.
            if (OnDamage != null)
            {
                OnDamage(receiver, sender, isShootDamage, isCritical, hpDamage, npDamage);
            }
        }

        public void FireGainMoneyEvent(int receiver, int money)
        {
            if (OnGainMoney != null)
            {
                OnGainMoney(receiver, money);
            }
        }

        public void Reset()
        {
            m_Users.Clear();
            // Only users and ids restart; the scene context and both delegates are kept.
            m_NextId = c_StartId;
        }

        private int GenNextId()
        {
            // Skips ids already taken by explicit AddUser calls.
            while (m_Users.Contains(m_NextId))
            {
                ++m_NextId;
            }
            return m_NextId++;
        }

        private const int c_StartId = 1;
        private int m_PoolSize;
        private int m_NextId = c_StartId;
        private SceneContextInfo m_SceneContext;
        private LinkedListDictionary<int, UserInfo> m_Users = new LinkedListDictionary<int, UserInfo>();
    }
}
