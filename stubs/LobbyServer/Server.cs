// Stand-in for the game's lobby server: accounts and roles in memory, answers in the order the client logs in.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LitJson;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    /// <summary>
    /// VersionVerify, DirectLogin or AccountLogin, RoleList, CreateNickname and CreateRole, RoleEnter, UserHeartbeat
    /// and GetQueueingCount, each answered from what the client sent and the server's own state. Where the client
    /// reads or writes a key through a hidden string the server uses the same token (Key); requests are also read
    /// under the plain names the client's readable fragments write (account, type, name). The requests of an entered
    /// role are answered from its state in the Server.*.cs parts (Server.Requests.cs). Every step is written to the
    /// console.
    /// </summary>
    public sealed partial class Server
    {
        public const int DefaultCitySceneId = 1;
        public const uint ClientVersion = 16847361u;

        private sealed partial class Role
        {
            public ulong Guid;
            public string Nickname;
            public int HeroId;
            public int Level;
            // the role's worn pieces (slot = index), as role entry sends them
            public List<ItemDataMsg> Equips = new List<ItemDataMsg>();
        }

        private readonly int m_Port;
        private readonly int m_CitySceneId;
        private readonly uint m_ClientVersion;
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly Dictionary<string, List<Role>> m_Accounts = new Dictionary<string, List<Role>>();
        private readonly object m_Lock = new object();
        private readonly DateTime m_StartTime = DateTime.Now;
        private ulong m_NextGuid = 1000001;
        private int m_NextName = 1;

        /// <param name="clientVersion">the client version the server accepts (another one is refused)</param>
        public Server(int port, int citySceneId, uint clientVersion = ClientVersion)
        {
            m_Port = port;
            m_CitySceneId = citySceneId;
            m_ClientVersion = clientVersion;
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            ServeRequests();
        }

        public int Port
        {
            get { return m_Port; }
        }

        /// <summary>The level the roles it creates start at (start option --level; 1 without it).</summary>
        public int RoleLevel { get; set; } = 1;

        /// <summary>The gold coins the roles it creates start with (start option --money; none without it).</summary>
        public int RoleMoney { get; set; }

        public void Start()
        {
            m_Listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop()
        {
            lock (m_Listener)
            {
                // a connection whose stream its WebSocket closed (or left unwritable) before it left the listener has nothing left to send
                try { m_Listener.Stop(); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            }
        }

        private async Task AcceptLoop()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await m_Listener.GetContextAsync().ConfigureAwait(false); }
                catch (Exception) { return; }
                if (!context.Request.IsWebSocketRequest)
                {
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                    continue;
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        private async Task Serve(HttpListenerContext context)
        {
            WebSocket socket = (await context.AcceptWebSocketAsync(null).ConfigureAwait(false)).WebSocket;
            Log("connection from " + context.Request.RemoteEndPoint);
            var session = new Session { Socket = socket };
            var buffer = new byte[64 * 1024];
            var message = new System.IO.MemoryStream();
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).ConfigureAwait(false);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).ConfigureAwait(false);
                        break;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (!result.EndOfMessage)
                        continue;
                    string text = Encoding.UTF8.GetString(message.ToArray());
                    message.SetLength(0);
                    if (result.MessageType != WebSocketMessageType.Text)
                        continue;
                    foreach (string reply in Answer(session, text))
                    {
                        await session.Send(reply).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log("connection dropped: " + ex.Message);
            }
            Leave(session);
            // the connection leaves the listener before its stream closes, so Stop finds no closed stream to finish
            lock (m_Listener)
            {
                try { context.Response.Abort(); }
                catch (ObjectDisposedException) { }  // the WebSocket's own close handshake closed the stream first
                socket.Dispose();
            }
            Log("connection closed" + (session.Account != null ? " (" + session.Account + ")" : ""));
        }

        private sealed partial class Session
        {
            public string Account;
            public Role Entered;
        }

        /// <summary>The replies to one client frame, in order (none for an id the stand-in does not serve).</summary>
        private IEnumerable<string> Answer(Session session, string text)
        {
            Frame frame;
            try { frame = Frame.Parse(text); }
            catch (Exception ex) { Log("bad frame (" + ex.Message + "): " + text); yield break; }
            var id = (JsonMessageID)frame.Id;
            Log("<- " + id + " " + frame.Json.ToJson());
            switch (id)
            {
                case JsonMessageID.VersionVerify:
                {
                    // The client goes on to log in only when result is non-zero.
                    bool ok = FirstNumber(frame.Json, Key.Version) == m_ClientVersion;
                    JsonData reply = Obj();
                    reply[Key.Result] = ok ? 1 : 0;
                    reply[Key.Flag] = 0;
                    reply[Key.ShopMask] = 0L;
                    reply[Key.Info] = ok ? "" : "version";
                    yield return Send(JsonMessageID.VersionVerifyResult, reply, null);
                    break;
                }
                case JsonMessageID.DirectLogin:
                case JsonMessageID.AccountLogin:
                {
                    string account = Text(frame.Json, "account", Key.Account);
                    if (m_QueueLength > 0 && !string.IsNullOrEmpty(account) && QueueOnce(account))
                    {
                        // the account's first login waits in the queue: result 6, then GetQueueingCount counts down
                        session.Queued = account;
                        session.QueueLeft = m_QueueLength;
                        yield return Send(JsonMessageID.AccountLoginResult, LoginResult(6), null);
                        break;
                    }
                    foreach (string reply in Login(session, account))
                        yield return reply;
                    break;
                }
                case JsonMessageID.RoleList:
                {
                    var list = new Msg_LC_RoleListResult();
                    foreach (Role role in RolesOf(session))
                    {
                        list.m_UserInfos.Add(new Msg_LC_RoleListResult.UserInfoForMessage { m_Nickname = role.Nickname, m_HeroId = role.HeroId, m_Level = role.Level, m_UserGuid = role.Guid });
                    }
                    list.m_Result = session.Account != null ? 0 : 1;
                    list.m_UserInfoCount = list.m_UserInfos.Count;
                    yield return Send(JsonMessageID.RoleListResult, Obj(), list);
                    break;
                }
                case JsonMessageID.CreateNickname:
                {
                    JsonData names = new JsonData();
                    names.SetJsonType(JsonType.Array);
                    lock (m_Lock)
                    {
                        for (int i = 0; i < 3; i++)
                            names.Add("hero" + m_NextName++);
                    }
                    JsonData reply = Obj();
                    reply[Key.Result] = 0;
                    reply[Key.Names] = names;
                    yield return Send(JsonMessageID.CreateNicknameResult, reply, null);
                    break;
                }
                case JsonMessageID.CreateRole:
                {
                    string name = Text(frame.Json, "name", null);
                    int heroId = (int)FirstNumber(frame.Json, "type");
                    JsonData reply = Obj();
                    List<Role> roles = RolesOf(session);
                    if (session.Account == null || string.IsNullOrEmpty(name) || NameTaken(name))
                    {
                        reply[Key.Result] = 1;
                    }
                    else
                    {
                        var role = new Role { Nickname = name, HeroId = heroId, Level = RoleLevel, Money = RoleMoney };
                        lock (m_Lock)
                        {
                            role.Guid = m_NextGuid++;
                            roles.Add(role);
                            GiveStartingEquipment(role);
                        }
                        JsonData info = Obj();
                        info[Key.RoleGuid] = (long)role.Guid;
                        info[Key.Nickname] = role.Nickname;
                        info[Key.HeroId] = role.HeroId;
                        info[Key.Level] = role.Level;
                        reply[Key.Result] = 0;
                        reply[Key.Role] = info;
                    }
                    yield return Send(JsonMessageID.CreateRoleResult, reply, null);
                    break;
                }
                case JsonMessageID.RoleEnter:
                {
                    Msg_CL_RoleEnter enter = frame.Read<Msg_CL_RoleEnter>();
                    Role role = enter == null ? null : RolesOf(session).Find(r => r.Guid == enter.m_Guid);
                    var result = new Msg_LC_RoleEnterResult();
                    JsonData reply = Obj();
                    if (role == null)
                    {
                        result.m_Result = 2;
                    }
                    else
                    {
                        session.Entered = role;
                        reply[Key.Guid] = (long)role.Guid;
                        result.m_Result = 0;
                        result.m_Level = role.Level;
                        result.m_CitySceneId = m_CitySceneId;
                        result.m_WorldId = 1;
                        result.m_UserAccountId = session.Account;
                        // this server has no separate newbie scene: a role without scene progress starts in the city too
                        result.m_NewbieGuideScene = m_CitySceneId;
                        result.m_ServerStartTime = m_StartTime.ToString(Key.StartTimeFormat);
                        result.m_ServerTime = DateTime.Now.ToString(Key.TimeFormat);
                        // read by the client without a null check (Gems, Magics, PromotionShop) or a length check (three extra diamond boxes)
                        result.m_ExtraDiamondBox.AddRange(new bool[3]);
                        result.Gems = new Msg_LC_SyncGems();
                        result.Magics = new Msg_LC_SyncMagics();
                        result.m_Equipments.AddRange(role.Equips);
                        result.PromotionShop = new PromotionShopMsg { OpenTime = m_StartTime.ToString(Key.TimeFormat), CloseTime = m_StartTime.AddYears(1).ToString(Key.TimeFormat) };
                        Enter(session, role, result);
                    }
                    yield return Send(JsonMessageID.RoleEnterResult, reply, result);
                    if (role != null)
                        foreach (string after in AfterEnter(role))
                            yield return after;
                    break;
                }
                case JsonMessageID.RequestMatch:
                case JsonMessageID.SinglePVE:
                    foreach (string reply in AnswerMatch(session, id, frame))
                        yield return reply;
                    break;
                case JsonMessageID.UserHeartbeat:
                    yield return Send(JsonMessageID.UserHeartbeat, frame.Json, null);
                    break;
                case JsonMessageID.GetQueueingCount:
                {
                    // each query moves the login one place up; at 0 it goes through
                    if (session.QueueLeft > 0)
                        session.QueueLeft--;
                    yield return Send(JsonMessageID.QueueingCountResult, Obj(), new Msg_LC_QueueingCountResult { m_QueueingCount = session.QueueLeft });
                    if (session.QueueLeft == 0 && session.Account == null && session.Queued != null)
                    {
                        foreach (string reply in Login(session, session.Queued))
                            yield return reply;
                    }
                    break;
                }
                default:
                    foreach (string reply in AnswerRequest(session, frame))
                        yield return reply;
                    break;
            }
        }

        // A new role's worn equipment (the tree names none): the weapon of Data/ServerConfig/ItemConfig.dba (1001) in
        // slot 0. Every one of the role's equipment slots is sent (the client reads them all), an empty one as item 0.
        private void GiveStartingEquipment(Role role)
        {
            role.Equips.Add(new ItemDataMsg { Guid = m_NextGuid++, ItemId = 1001, Level = 1, Num = 1, IsCanTrade = true, CreateTime = DateTime.Now.ToString(Key.ItemTimeFormat) });
            while (role.Equips.Count < RoleInfo.c_MaxEquipmentNum)
                role.Equips.Add(new ItemDataMsg { CreateTime = DateTime.Now.ToString(Key.ItemTimeFormat) });
        }

        private List<Role> RolesOf(Session session)
        {
            lock (m_Lock)
            {
                List<Role> roles;
                return session.Account != null && m_Accounts.TryGetValue(session.Account, out roles) ? roles : new List<Role>();
            }
        }

        private static string Send(JsonMessageID id, JsonData json, object payload)
        {
            Log("-> " + id + " " + (json == null ? "{}" : json.ToJson()) + (payload != null ? " + " + payload.GetType().Name : ""));
            return Frame.Pack(id, json, payload);
        }

        private static JsonData Obj()
        {
            var json = new JsonData();
            json.SetJsonType(JsonType.Object);
            return json;
        }

        // The value under the plain key (the readable fragments send these) or under the client's token for the
        // hidden key (the obfuscated fragments send those).
        private static string Text(JsonData json, string key, string token)
        {
            if (json == null || !json.IsObject) return null;
            if (json.ContainsKey(key) && json[key] != null && json[key].IsString) return (string)json[key];
            if (token != null && json.ContainsKey(token) && json[token] != null && json[token].IsString) return (string)json[token];
            return null;
        }

        private static long FirstNumber(JsonData json, string key = null)
        {
            if (json == null || !json.IsObject) return 0;
            if (key != null && json.ContainsKey(key) && json[key] != null)
                return Number(json[key]);
            foreach (string k in json.Keys)
                if (json[k] != null && (json[k].IsInt || json[k].IsLong || json[k].IsDouble)) return Number(json[k]);
            return 0;
        }

        private static long Number(JsonData v)
        {
            if (v.IsInt) return (int)v;
            if (v.IsLong) return (long)v;
            if (v.IsDouble) return (long)(double)v;
            if (v.IsString && long.TryParse((string)v, out long n)) return n;
            return 0;
        }

        private static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }
    }
}
