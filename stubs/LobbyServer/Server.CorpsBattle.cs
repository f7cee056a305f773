// Stand-in for the game's lobby server: the corps battle's sign-up and match queue, in the weekly windows of the
// client's own table (Data/Config/CorpsBattle.bin).
using System;
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        // corps guid -> the end of the battle it signed up for
        private readonly Dictionary<ulong, DateTime> m_CorpsBattleSignUps = new Dictionary<ulong, DateTime>();

        private sealed partial class Role
        {
            public CorpsBattleUserState CorpsBattleUser;
        }

        private void ServeCorpsBattle()
        {
            Serve(JsonMessageID.RequestSyncCorpsBattleInfo, SyncCorpsBattleInfo);
            Serve(JsonMessageID.SignUpCorpsBattle, SignUpCorpsBattle);
            Serve(JsonMessageID.RequestMatchCorpsBattle, RequestMatchCorpsBattle);
            Serve(JsonMessageID.CancelMatchCorpsBattle, CancelMatchCorpsBattle);
        }

        /// <summary>The battle's state now, whether the role's corps signed up for it and the role's place in the match queue.</summary>
        private IEnumerable<string> SyncCorpsBattleInfo(Session session, Role role, Frame frame)
        {
            DateTime now = DateTime.Now;
            if (CorpsBattleStateAt(now) != CorpsBattleState.FIGHTING)
                role.CorpsBattleUser = CorpsBattleUserState.WAITING;
            var info = new Msg_LC_SyncCorpsBattleInfo { BattleState = (int)CorpsBattleStateAt(now), UserState = (int)role.CorpsBattleUser, IsSignedUp = CorpsSignedUp(role, now), HpPercent = 1f, NowTime = now.ToString("HH:mm:ss") };
            yield return Send(JsonMessageID.RequestSyncCorpsBattleInfoResult, Obj(), info);
        }

        /// <summary>A corps member signs its corps up, once, in a sign-up window, for the battle that follows it.</summary>
        private IEnumerable<string> SignUpCorpsBattle(Session session, Role role, Frame frame)
        {
            DateTime now = DateTime.Now;
            Corps corps = CorpsOf(role);
            bool done = corps != null && CorpsBattleStateAt(now) == CorpsBattleState.PREPARE && !CorpsSignedUp(role, now);
            if (done)
                m_CorpsBattleSignUps[corps.Guid] = NextCorpsBattleEnd(now);
            yield return Send(JsonMessageID.SignUpCorpsBattleResult, Obj(), new Msg_LC_SignUpCorpsBattleResult { ResultCode = (int)(done ? GeneralOperationResult.GOR_Succeeded : GeneralOperationResult.GOR_ERROR) });
        }

        /// <summary>A member of a signed-up corps joins the match queue while the battle is on.</summary>
        private IEnumerable<string> RequestMatchCorpsBattle(Session session, Role role, Frame frame)
        {
            DateTime now = DateTime.Now;
            bool done = CorpsBattleStateAt(now) == CorpsBattleState.FIGHTING && CorpsSignedUp(role, now) && role.CorpsBattleUser == CorpsBattleUserState.WAITING;
            if (done)
                role.CorpsBattleUser = CorpsBattleUserState.MATCHING;
            yield return Send(JsonMessageID.RequestMatchCorpsBattleResult, Obj(), new Msg_LC_RequestMatchCorpsBattleResult { ResultCode = (int)(done ? GeneralOperationResult.GOR_Succeeded : GeneralOperationResult.GOR_ERROR) });
        }

        /// <summary>A role in the match queue leaves it.</summary>
        private IEnumerable<string> CancelMatchCorpsBattle(Session session, Role role, Frame frame)
        {
            bool done = role.CorpsBattleUser == CorpsBattleUserState.MATCHING;
            if (done)
                role.CorpsBattleUser = CorpsBattleUserState.WAITING;
            yield return Send(JsonMessageID.CancelMatchCorpsBattleResult, Obj(), new Msg_LC_CancelMatchCorpsBattleResult { ResultCode = (int)(done ? GeneralOperationResult.GOR_Succeeded : GeneralOperationResult.GOR_ERROR) });
        }

        private bool CorpsSignedUp(Role role, DateTime now)
        {
            Corps corps = CorpsOf(role);
            DateTime end;
            return corps != null && m_CorpsBattleSignUps.TryGetValue(corps.Guid, out end) && end > now;
        }

        // As the client reads the table: in a battle window fighting, else in a sign-up window preparing, else over.
        private static CorpsBattleState CorpsBattleStateAt(DateTime now)
        {
            if (InCorpsBattleWindow(now, "m_Battle"))
                return CorpsBattleState.FIGHTING;
            return InCorpsBattleWindow(now, "m_Prepare") ? CorpsBattleState.PREPARE : CorpsBattleState.OVER;
        }

        private static bool InCorpsBattleWindow(DateTime now, string window)
        {
            foreach (Dictionary<string, string> row in ConfigRows("CorpsBattle.bin"))
                if (now >= WeekTime(now, row, window + "Start") && now < WeekTime(now, row, window + "End")) return true;
            return false;
        }

        // The end of the first battle window still to come.
        private static DateTime NextCorpsBattleEnd(DateTime now)
        {
            DateTime next = DateTime.MaxValue;
            foreach (Dictionary<string, string> row in ConfigRows("CorpsBattle.bin"))
            {
                DateTime end = WeekTime(now, row, "m_BattleEnd");
                if (end <= now)
                    end = end.AddDays(7);
                if (end < next)
                    next = end;
            }
            return next;
        }

        // The row's day (7 is Sunday), hour and minute in the Sunday-based week of now.
        private static DateTime WeekTime(DateTime now, Dictionary<string, string> row, string prefix)
        {
            DateTime day = now.Date.AddDays(int.Parse(row[prefix + "Day"]) % 7 - (int)now.DayOfWeek);
            return day.AddHours(int.Parse(row[prefix + "Hour"])).AddMinutes(int.Parse(row[prefix + "Minute"]));
        }
    }
}
