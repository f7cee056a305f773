// Stand-in for the game's lobby server: the requests a role sends once it is in the game, served from its in-memory state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LitJson;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        /// <summary>One bag, equipment or socket entry of a role.</summary>
        private sealed class Item
        {
            public ulong Guid;
            public int ItemId;
            public int Num;
            public int Level;
            public int Experience;

            public ItemDataMsg ToMsg(string timeFormat)
            {
                return new ItemDataMsg { Guid = Guid, ItemId = ItemId, Num = Num, Level = Level, Experience = Experience, CreateTime = DateTime.Now.ToString(timeFormat) };
            }
        }

        private sealed partial class Role
        {
            public bool Started;
            public int Money;
            public int Gold;
            public int Stamina;
            public readonly List<Item> Bag = new List<Item>();
            // socket (equipment position * slot count + slot) -> gem
            public readonly Dictionary<int, Item> Gems = new Dictionary<int, Item>();
            public readonly List<ulong> Friends = new List<ulong>();
            public readonly List<ulong> Shields = new List<ulong>();
            public readonly List<PartnerDataMsg> Partners = new List<PartnerDataMsg>();
            public readonly List<TitleInfo> Titles = new List<TitleInfo>();
            public int SceneId;
            public float X, Z, FaceDir;
            public Session Online;
        }

        private sealed partial class Session
        {
            public WebSocket Socket;
            public int QueueLeft;
            private readonly SemaphoreSlim m_Sending = new SemaphoreSlim(1, 1);

            /// <summary>Sends one frame; frames for one connection go out one after another.</summary>
            public async Task Send(string text)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                await m_Sending.WaitAsync().ConfigureAwait(false);
                try
                {
                    await Socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).ConfigureAwait(false);
                }
                finally
                {
                    m_Sending.Release();
                }
            }
        }

        private delegate IEnumerable<string> Request(Session session, Role role, Frame frame);

        private readonly Dictionary<JsonMessageID, Request> m_Requests = new Dictionary<JsonMessageID, Request>();
        private int m_QueueLength;

        /// <summary>
        /// An account's first login waits in a queue of this length: AccountLoginResult answers 6, then each
        /// GetQueueingCount counts down, and at 0 the login goes through.
        /// </summary>
        public int QueueLength
        {
            get { return m_QueueLength; }
            set { m_QueueLength = value; }
        }

        private void Serve(JsonMessageID id, Request request)
        {
            m_Requests[id] = request;
        }

        private void ServeRequests()
        {
            ServeCity();
            ServeChat();
            ServeShop();
            ServeItems();
            ServeFriends();
            ServeCorps();
            ServeRole();
            ServeRanking();
            ServeInvite();
            ServePartnerCombat();
            ServeCorpsBattle();
        }

        /// <summary>The replies to a request of an entered role (none, logged, for an id the stand-in does not serve).</summary>
        private IEnumerable<string> AnswerRequest(Session session, Frame frame)
        {
            Request request;
            if (session.Entered == null || !m_Requests.TryGetValue((JsonMessageID)frame.Id, out request))
            {
                Log("   (not served)");
                return new string[0];
            }
            lock (m_Lock)
            {
                return new List<string>(request(session, session.Entered, frame));
            }
        }

        /// <summary>
        /// The role goes online on this connection; the first time it also gets its starting bag, one of each item
        /// of the item table (Data/ServerConfig/ItemConfig.dba), each partner of the partner table
        /// (Data/Table/ClientPartnerConfig) at level 1 and skill stage 1 (chosen: a new partner's), and each title of
        /// the title table (Data/Config/TitleContentConfig.txt), acquired then.
        /// </summary>
        private void Enter(Session session, Role role, Msg_LC_RoleEnterResult result)
        {
            lock (m_Lock)
            {
                if (!role.Started)
                {
                    role.Started = true;
                    foreach (int itemId in ItemTable().Keys)
                        role.Bag.Add(new Item { Guid = m_NextGuid++, ItemId = itemId, Num = 1, Level = 1 });
                    foreach (Dictionary<string, string> row in TableRows(Path.Combine("Table", "ClientPartnerConfig")))
                        role.Partners.Add(new PartnerDataMsg { Id = int.Parse(row["Id"]), AdditionLevel = 1, SkillStage = 1 });
                    foreach (Dictionary<string, string> row in ConfigRows("TitleContentConfig.txt"))
                        role.Titles.Add(new TitleInfo { m_TitleId = int.Parse(row["ID"]), m_State = (int)TitleState.ACQUIRE, m_AquireTime = DateTime.Now.ToString(Key.TitleTimeFormat) });
                }
                role.Online = session;
                EnterShop(role, result);
                EnterPartnerCombat(role, result);
                role.SceneId = m_CitySceneId;
                result.m_Money = role.Money;
                result.m_Gold = role.Gold;
                result.m_Stamina = role.Stamina;
                foreach (Item item in role.Bag)
                    result.m_BagItems.Add(item.ToMsg(Key.ItemTimeFormat));
                result.Gems = GemsOf(role);
                foreach (KeyValuePair<int, Item> talent in role.Talents)
                    result.m_EquipTalents.Add(new TalentDataMsg { Slot = talent.Key, ItemGuid = talent.Value.Guid, ItemId = talent.Value.ItemId, Level = talent.Value.Level, Experience = talent.Value.Experience });
                foreach (ulong guid in role.Friends)
                    result.m_Friends.Add(FriendInfo(FindRole(guid)));
                result.m_NewbieActionFlag.AddRange(role.NewbieActionFlag);
                result.m_Partners.AddRange(role.Partners);
                result.Titles.AddRange(role.Titles);
                Log("   " + role.Nickname + " enters at level " + role.Level + " with " + role.Partners.Count + " partners and " + role.Titles.Count + " titles");
                Corps corps = CorpsOf(role);
                if (corps != null)
                {
                    result.m_CorpsId = corps.Guid;
                    result.m_CorpsInfo = CorpsInfo(corps);
                }
            }
        }

        /// <summary>The frames that follow a role's RoleEnterResult: its invitation code.</summary>
        private IEnumerable<string> AfterEnter(Role role)
        {
            yield return EnterInvite(role);
        }

        private void Leave(Session session)
        {
            lock (m_Lock)
            {
                if (session.Entered != null && session.Entered.Online == session)
                    session.Entered.Online = null;
            }
        }

        /// <summary>Sends a frame to another role's connection, if it is online.</summary>
        private static void Push(Role role, string frame)
        {
            Session online = role == null ? null : role.Online;
            if (online != null)
                _ = online.Send(frame);
        }

        private IEnumerable<Role> AllRoles()
        {
            foreach (List<Role> roles in m_Accounts.Values)
                foreach (Role role in roles)
                    yield return role;
        }

        private Role FindRole(ulong guid)
        {
            foreach (Role role in AllRoles())
                if (role.Guid == guid) return role;
            return null;
        }

        private Role FindRole(string nickname)
        {
            foreach (Role role in AllRoles())
                if (role.Nickname == nickname) return role;
            return null;
        }

        private static FriendInfoForMsg FriendInfo(Role role)
        {
            return new FriendInfoForMsg { Guid = role.Guid, Nickname = role.Nickname, HeroId = role.HeroId, Level = role.Level, IsOnline = role.Online != null };
        }

        /// <summary>The columns of an item table row that the stand-in's rules read.</summary>
        private sealed class ItemRow
        {
            public int CompoundItemId;
            public int ExperienceProvide;
        }

        private static Dictionary<int, ItemRow> s_ItemTable;

        // The item table (Data/ServerConfig/ItemConfig.dba), read once.
        private static Dictionary<int, ItemRow> ItemTable()
        {
            if (s_ItemTable != null)
                return s_ItemTable;
            var table = new Dictionary<int, ItemRow>();
            foreach (Dictionary<string, string> row in TableRows(Path.Combine("ServerConfig", "ItemConfig.dba")))
            {
                int id;
                if (int.TryParse(row["ItemId"], out id))
                    table[id] = new ItemRow { CompoundItemId = Column(row, "CompoundItemId"), ExperienceProvide = Column(row, "ExperienceProvide") };
            }
            s_ItemTable = table;
            return table;
        }

        private static int Column(Dictionary<string, string> row, string name)
        {
            string text;
            int value;
            return row.TryGetValue(name, out text) && int.TryParse(text, out value) ? value : 0;
        }
    }
}
