// Stand-in for the game's lobby server: the corps, their members with titles and their claimers.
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
            // member guid -> CorpsTitle; the founder is the boss
            public readonly Dictionary<ulong, CorpsTitle> Members = new Dictionary<ulong, CorpsTitle>();
            // claimer guid -> time of the claim
            public readonly Dictionary<ulong, DateTime> Claimers = new Dictionary<ulong, DateTime>();
            public readonly List<ulong> SignedIn = new List<ulong>();
            public readonly List<int> OpenChapters = new List<int>();
        }

        // Corps are made by CorpsCreate, which no joined screen sends (its event is a hidden name): this stays empty
        // until a client sends one.
        private readonly List<Corps> m_Corps = new List<Corps>();

        private void ServeCorps()
        {
            Serve(JsonMessageID.CorpsCreate, CorpsCreate);
            Serve(JsonMessageID.QueryCorpsInfo, QueryCorpsInfo);
            Serve(JsonMessageID.SetCorpsNotice, SetCorpsNotice);
            Serve(JsonMessageID.CorpsJoin, CorpsJoin);
            Serve(JsonMessageID.CorpsAgreeClaimer, CorpsAgreeClaimer);
            Serve(JsonMessageID.CorpsRefuseClaimer, CorpsRefuseClaimer);
            Serve(JsonMessageID.CorpsClearRequest, CorpsClearRequest);
            Serve(JsonMessageID.CorpsKickout, CorpsKickout);
            Serve(JsonMessageID.CorpsAppoint, CorpsAppoint);
            Serve(JsonMessageID.CorpsTransfer, CorpsTransfer);
            Serve(JsonMessageID.CorpsQuit, CorpsQuit);
            Serve(JsonMessageID.CorpsDissolve, CorpsDissolve);
            Serve(JsonMessageID.CorpsSignIn, CorpsSignIn);
            Serve(JsonMessageID.OpenCharpter, OpenChapter);
            Serve(JsonMessageID.ResetCharpter, ResetChapter);
            Serve(JsonMessageID.QueryCorpsStar, QueryCorpsStar);
            Serve(JsonMessageID.QueryValidCorpsList, QueryValidCorpsList);
            Serve(JsonMessageID.QueryCorpsByName, QueryCorpsByName);
        }

        /// <summary>A role in no corps founds one under a name no corps has; a refusal costs nothing.</summary>
        private IEnumerable<string> CorpsCreate(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsCreate msg = frame.Read<Msg_CL_CorpsCreate>() ?? new Msg_CL_CorpsCreate();
            var result = new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Failure_Corps_CostError, m_Nickname = role.Nickname, m_Gold = role.Gold };
            if (!string.IsNullOrEmpty(msg.m_CorpsName) && m_Corps.Find(c => c.Name == msg.m_CorpsName || c.Members.ContainsKey(role.Guid)) == null)
            {
                var corps = new Corps { Guid = m_NextGuid++, Name = msg.m_CorpsName };
                corps.Members.Add(role.Guid, CorpsTitle.Boss);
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

        /// <summary>A role in no corps claims a place; the corps' online members see the claim.</summary>
        private IEnumerable<string> CorpsJoin(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsJoin msg = frame.Read<Msg_CL_CorpsJoin>() ?? new Msg_CL_CorpsJoin();
            Corps corps = m_Corps.Find(c => c.Guid == msg.m_CorpsGuid);
            if (corps == null || CorpsOf(role) != null)
                yield break;
            corps.Claimers[role.Guid] = DateTime.Now;
            PushCorps(corps);
        }

        /// <summary>A captain or the boss takes a claimer in as a member.</summary>
        private IEnumerable<string> CorpsAgreeClaimer(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsAgreeClaimer msg = frame.Read<Msg_CL_CorpsAgreeClaimer>() ?? new Msg_CL_CorpsAgreeClaimer();
            Corps corps = Managed(role, msg.m_CorpsGuid, CorpsTitle.Captain);
            if (corps == null || !corps.Claimers.Remove(msg.m_ClaimerGuid) || FindRole(msg.m_ClaimerGuid) == null || CorpsOf(FindRole(msg.m_ClaimerGuid)) != null)
                yield break;
            corps.Members[msg.m_ClaimerGuid] = CorpsTitle.Normal;
            PushCorps(corps);
        }

        private IEnumerable<string> CorpsRefuseClaimer(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsRefuseClaimer msg = frame.Read<Msg_CL_CorpsRefuseClaimer>() ?? new Msg_CL_CorpsRefuseClaimer();
            Corps corps = Managed(role, msg.m_CorpsGuid, CorpsTitle.Captain);
            if (corps != null && corps.Claimers.Remove(msg.m_ClaimerGuid))
                PushCorps(corps);
            yield break;
        }

        private IEnumerable<string> CorpsClearRequest(Session session, Role role, Frame frame)
        {
            Corps corps = CorpsOf(role);
            if (corps == null || corps.Members[role.Guid] < CorpsTitle.Captain)
                yield break;
            corps.Claimers.Clear();
            yield return Send(JsonMessageID.CorpsOpResult, Obj(), new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Succeed_ClearRequest, m_Nickname = role.Nickname, m_Gold = role.Gold });
        }

        /// <summary>A captain or the boss puts out a member of lower title; the member is told.</summary>
        private IEnumerable<string> CorpsKickout(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsKickout msg = frame.Read<Msg_CL_CorpsKickout>() ?? new Msg_CL_CorpsKickout();
            Corps corps = Managed(role, msg.m_CorpsGuid, CorpsTitle.Captain);
            CorpsTitle title;
            if (corps == null || !corps.Members.TryGetValue(msg.m_TargetGuid, out title) || title >= corps.Members[role.Guid])
                yield break;
            corps.Members.Remove(msg.m_TargetGuid);
            Role target = FindRole(msg.m_TargetGuid);
            Push(target, Send(JsonMessageID.CorpsOpResult, Obj(), new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Prompt_Corps_KickedOut, m_Nickname = role.Nickname, m_Gold = target.Gold }));
            PushCorps(corps);
        }

        /// <summary>The boss gives a member a title below its own.</summary>
        private IEnumerable<string> CorpsAppoint(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsAppoint msg = frame.Read<Msg_CL_CorpsAppoint>() ?? new Msg_CL_CorpsAppoint();
            Corps corps = Managed(role, msg.m_CorpsGuid, CorpsTitle.Boss);
            if (corps == null || msg.m_TargetGuid == role.Guid || !corps.Members.ContainsKey(msg.m_TargetGuid) || (CorpsTitle)msg.m_Title >= CorpsTitle.Boss)
                yield break;
            corps.Members[msg.m_TargetGuid] = (CorpsTitle)msg.m_Title;
            PushCorps(corps);
        }

        /// <summary>The boss hands the corps to a member and becomes a plain member.</summary>
        private IEnumerable<string> CorpsTransfer(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsTransfer msg = frame.Read<Msg_CL_CorpsTransfer>() ?? new Msg_CL_CorpsTransfer();
            Corps corps = Managed(role, msg.m_CorpsGuid, CorpsTitle.Boss);
            if (corps == null || msg.m_TargetGuid == role.Guid || !corps.Members.ContainsKey(msg.m_TargetGuid))
                yield break;
            corps.Members[msg.m_TargetGuid] = CorpsTitle.Boss;
            corps.Members[role.Guid] = CorpsTitle.Normal;
            PushCorps(corps);
        }

        /// <summary>A member other than the boss leaves.</summary>
        private IEnumerable<string> CorpsQuit(Session session, Role role, Frame frame)
        {
            Corps corps = CorpsOf(role);
            if (corps == null || corps.Members[role.Guid] == CorpsTitle.Boss)
                yield break;
            corps.Members.Remove(role.Guid);
            yield return Send(JsonMessageID.CorpsOpResult, Obj(), new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Succeed_Quit, m_Nickname = role.Nickname, m_Gold = role.Gold });
            PushCorps(corps);
        }

        /// <summary>The boss dissolves the corps; every member is told.</summary>
        private IEnumerable<string> CorpsDissolve(Session session, Role role, Frame frame)
        {
            Msg_CL_CorpsDissolve msg = frame.Read<Msg_CL_CorpsDissolve>() ?? new Msg_CL_CorpsDissolve();
            Corps corps = Managed(role, msg.m_CorpsGuid, CorpsTitle.Boss);
            if (corps == null)
                yield break;
            m_Corps.Remove(corps);
            foreach (ulong guid in corps.Members.Keys)
            {
                Role member = FindRole(guid);
                Push(member, Send(JsonMessageID.CorpsOpResult, Obj(), new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Prompt_Corps_Dissolve, m_Nickname = role.Nickname, m_Gold = member.Gold }));
            }
        }

        /// <summary>A member signs in to its corps once.</summary>
        private IEnumerable<string> CorpsSignIn(Session session, Role role, Frame frame)
        {
            Corps corps = CorpsOf(role);
            if (corps == null)
                yield break;
            if (!corps.SignedIn.Contains(role.Guid))
                corps.SignedIn.Add(role.Guid);
            yield return Send(JsonMessageID.CorpsSignIn, Obj(), new Msg_LC_CorpsSignIn { m_Stamina = role.Stamina, m_CorpsSignInState = true });
        }

        /// <summary>A captain or the boss opens a chapter of the corps' instance; the client then asks for the corps again.</summary>
        private IEnumerable<string> OpenChapter(Session session, Role role, Frame frame)
        {
            Msg_CL_OpenCharpter msg = frame.Read<Msg_CL_OpenCharpter>() ?? new Msg_CL_OpenCharpter();
            Corps corps = CorpsOf(role);
            if (corps == null || corps.Members[role.Guid] < CorpsTitle.Captain || corps.OpenChapters.Contains(msg.CharpterId))
                yield break;
            corps.OpenChapters.Add(msg.CharpterId);
            yield return Send(JsonMessageID.CorpsOpResult, Obj(), new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Succeed_OpenCharpter, m_Nickname = role.Nickname, m_Gold = role.Gold });
        }

        /// <summary>A captain or the boss closes an open chapter again.</summary>
        private IEnumerable<string> ResetChapter(Session session, Role role, Frame frame)
        {
            Msg_CL_ResetCharpter msg = frame.Read<Msg_CL_ResetCharpter>() ?? new Msg_CL_ResetCharpter();
            Corps corps = CorpsOf(role);
            if (corps == null || corps.Members[role.Guid] < CorpsTitle.Captain || !corps.OpenChapters.Remove(msg.CharpterId))
                yield break;
            yield return Send(JsonMessageID.CorpsOpResult, Obj(), new Msg_LC_SyncCorpsOpResult { m_Result = (int)CorpsOperateResult.Succeed_ResetCharpter, m_Nickname = role.Nickname, m_Gold = role.Gold });
        }

        // the corps of that guid if the role is in it with at least that title
        private Corps Managed(Role role, ulong corpsGuid, CorpsTitle title)
        {
            Corps corps = CorpsOf(role);
            return corps != null && corps.Guid == corpsGuid && corps.Members[role.Guid] >= title ? corps : null;
        }

        // the corps as it is now, to each online member
        private void PushCorps(Corps corps)
        {
            string info = Send(JsonMessageID.QueryCorpsInfo, Obj(), CorpsInfo(corps));
            foreach (ulong guid in corps.Members.Keys)
                Push(FindRole(guid), info);
        }

        private Corps CorpsOf(Role role)
        {
            return m_Corps.Find(c => c.Members.ContainsKey(role.Guid));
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
            result.m_List.AddRange(Page(m_Corps.FindAll(c => !c.Members.ContainsKey(role.Guid)), msg.m_Start, msg.m_Count, false));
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
            foreach (KeyValuePair<ulong, CorpsTitle> pair in corps.Members)
            {
                Role member = FindRole(pair.Key);
                info.m_Members.Add(new Msg_LC_SyncCorpsInfo.CorpsMember { m_Guid = member.Guid, m_HeroId = member.HeroId, m_Nickname = member.Nickname, m_Level = member.Level, m_Title = (int)pair.Value, m_IsOnline = member.Online != null });
            }
            foreach (int chapter in corps.OpenChapters)
                info.Charpters.Add(new Msg_LC_SyncCorpsInfo.Charpter { Index = chapter, IsOpen = true });
            foreach (KeyValuePair<ulong, DateTime> pair in corps.Claimers)
            {
                Role claimer = FindRole(pair.Key);
                info.m_Confirms.Add(new Msg_LC_SyncCorpsInfo.CorpsClaimer { m_Guid = claimer.Guid, m_HeroId = claimer.HeroId, m_Nickname = claimer.Nickname, m_Level = claimer.Level, m_Time = pair.Value.ToString("yyyy/M/d HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), m_CorpsId = corps.Guid });
            }
            return info;
        }
    }
}
