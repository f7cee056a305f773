// Stand-in for the game's lobby server: the corps it knows, for the corps screens' queries.
using System;
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private sealed class Corps
        {
            public ulong Guid;
            public string Name;
            public int Level = 1;
            public string Notice = "";
            public DateTime CreateTime = DateTime.Now;
            public readonly List<ulong> Members = new List<ulong>();
        }

        // Corps are made by CorpsCreate, which no joined screen sends (its event is a hidden name): this stays empty
        // until a client sends one.
        private readonly List<Corps> m_Corps = new List<Corps>();

        private void ServeCorps()
        {
            Serve(JsonMessageID.CorpsCreate, CorpsCreate);
            Serve(JsonMessageID.QueryCorpsInfo, QueryCorpsInfo);
            Serve(JsonMessageID.SetCorpsNotice, SetCorpsNotice);
            Serve(JsonMessageID.QueryCorpsStar, QueryCorpsStar);
            Serve(JsonMessageID.QueryValidCorpsList, QueryValidCorpsList);
            Serve(JsonMessageID.QueryCorpsByName, QueryCorpsByName);
        }

        /// <summary>A role in no corps founds one under a name no corps has; a refusal costs nothing.</summary>
        private IEnumerable<string> CorpsCreate(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsCreate msg = frame.Read<Msg_CL_CorpsCreate>() ?? new Msg_CL_CorpsCreate();
            var result = new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Failure_Corps_CostError, m_Nickname = role.Nickname, m_Gold = role.Gold };
            if (!string.IsNullOrEmpty(msg.m_CorpsName) && m_Corps.Find(c => c.Name == msg.m_CorpsName || c.Members.Contains(role.Guid)) == null)
            {
                var corps = new Corps { Guid = m_NextGuid++, Name = msg.m_CorpsName };
                corps.Members.Add(role.Guid);
                m_Corps.Add(corps);
                result.m_Result = (int)CorpsOperateResult.Succeed_Create;
                yield return Send(JsonMessageID.CorpsOpResult, Obj(), result);
                yield return Send(JsonMessageID.QueryCorpsInfo, Obj(), CorpsInfo(corps));
                yield break;
            }
            yield return Send(JsonMessageID.CorpsOpResult, Obj(), result);
        }

        private IEnumerable<string> QueryCorpsInfo(Session session, Role role, Frame frame)
        {
            Msg_CL_QueryCorpsInfo msg = frame.Read<Msg_CL_QueryCorpsInfo>() ?? new Msg_CL_QueryCorpsInfo();
            Corps corps = m_Corps.Find(c => c.Guid == msg.m_CorpsGuid);
            if (corps != null)
                yield return Send(JsonMessageID.QueryCorpsInfo, Obj(), CorpsInfo(corps));
        }

        /// <summary>A member sets its corps' notice; the corps as it is now goes back.</summary>
        private IEnumerable<string> SetCorpsNotice(Session session, Role role, Frame frame)
        {
            Msg_CL_SetCorpsNotice msg = frame.Read<Msg_CL_SetCorpsNotice>() ?? new Msg_CL_SetCorpsNotice();
            Corps corps = CorpsOf(role);
            if (corps == null)
                yield break;
            corps.Notice = msg.m_Content ?? "";
            yield return Send(JsonMessageID.QueryCorpsInfo, Obj(), CorpsInfo(corps));
        }

        private Corps CorpsOf(Role role)
        {
            return m_Corps.Find(c => c.Members.Contains(role.Guid));
        }

        /// <summary>The corps by level, highest first, from the asked start.</summary>
        private IEnumerable<string> QueryCorpsStar(Session session, Role role, Frame frame)
        {
            Msg_CL_QueryCorpsStar msg = frame.Read<Msg_CL_QueryCorpsStar>() ?? new Msg_CL_QueryCorpsStar();
            var result = new Msg_LC_SyncCorpsStar { m_Start = msg.m_Start, m_Count = msg.m_Count };
            result.m_Star.AddRange(Page(m_Corps.FindAll(c => true), msg.m_Start, msg.m_Count, true));
            yield return Send(JsonMessageID.QueryCorpsStar, Obj(), result);
        }

        /// <summary>The corps the role could join (not its own), from the asked start.</summary>
        private IEnumerable<string> QueryValidCorpsList(Session session, Role role, Frame frame)
        {
            Msg_CL_QueryValidCorpsList msg = frame.Read<Msg_CL_QueryValidCorpsList>() ?? new Msg_CL_QueryValidCorpsList();
            var result = new Msg_LC_SyncValidCorpsList { m_Start = msg.m_Start, m_Count = msg.m_Count };
            result.m_List.AddRange(Page(m_Corps.FindAll(c => !c.Members.Contains(role.Guid)), msg.m_Start, msg.m_Count, false));
            yield return Send(JsonMessageID.QueryValidCorpsList, Obj(), result);
        }

        private IEnumerable<string> QueryCorpsByName(Session session, Role role, Frame frame)
        {
            Msg_CL_QueryCorpsByName msg = frame.Read<Msg_CL_QueryCorpsByName>() ?? new Msg_CL_QueryCorpsByName();
            var result = new Msg_LC_QueryCorpsByName();
            foreach (Corps corps in m_Corps)
            {
                if (!string.IsNullOrEmpty(msg.DimName) && corps.Name.Contains(msg.DimName))
                    result.m_List.Add(CorpsInfo(corps));
            }
            result.m_Count = result.m_List.Count;
            yield return Send(JsonMessageID.QueryCorpsByName, Obj(), result);
        }

        private List<Msg_LC_SyncCorpsInfo> Page(List<Corps> list, int start, int count, bool byLevel)
        {
            if (byLevel)
                list.Sort((a, b) => b.Level.CompareTo(a.Level));
            var page = new List<Msg_LC_SyncCorpsInfo>();
            for (int i = Math.Max(start, 0); i < list.Count && page.Count < count; i++)
                page.Add(CorpsInfo(list[i]));
            return page;
        }

        private Msg_LC_SyncCorpsInfo CorpsInfo(Corps corps)
        {
            // the client parses the creation time as year/month/day 24-hour time
            var info = new Msg_LC_SyncCorpsInfo { m_Guid = corps.Guid, m_Name = corps.Name, m_Level = corps.Level, m_Notice = corps.Notice, m_CreateTime = corps.CreateTime.ToString("yyyy/M/d HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) };
            foreach (ulong guid in corps.Members)
            {
                Role member = FindRole(guid);
                if (member != null)
                    info.m_Members.Add(new Msg_LC_SyncCorpsInfo.CorpsMember { m_Guid = member.Guid, m_HeroId = member.HeroId, m_Nickname = member.Nickname, m_Level = member.Level, m_IsOnline = member.Online != null });
            }
            return info;
        }
    }
}
