// Stand-in for the game's lobby server: each role's partner challenge (the partners it may challenge and their
// refresh), by the client's own tables (Data/Data/Tables/PartnerCombatConfig.DBC, Data/Data/RefreshPartnerCombatConfig.bin).
using System;
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        // the client's TrialIntroPartner.c_Max: the challenges the window shows
        private const int c_PartnerCombatNum = 3;
        // the refresh reply's code for gold coins short, as TrialIntroPartner reads it
        private const int c_RefreshGoldShort = 1;

        private readonly Random m_Random = new Random();

        private sealed partial class Role
        {
            // PartnerCombatConfig ids; drawn at the first role entry
            public readonly List<int> CombatPartners = new List<int>();
            public int PartnerRefreshCount;
        }

        private void ServePartnerCombat()
        {
            Serve(JsonMessageID.RefreshPartnerCombat, RefreshPartnerCombat);
        }

        /// <summary>The role entry tells the client the partners the role may challenge.</summary>
        private void EnterPartnerCombat(Role role, Msg_LC_RoleEnterResult result)
        {
            if (role.CombatPartners.Count == 0)
                DrawCombatPartners(role);
            result.m_PartnerCombatInfo = new Msg_LC_PartnerCombatInfo();
            result.m_PartnerCombatInfo.m_Partners.AddRange(role.CombatPartners);
        }

        /// <summary>
        /// New partners, drawn again, for the gold coins of the refresh's row (the n-th refresh, the last row beyond
        /// the table); refused when the role's coins are short.
        /// </summary>
        private IEnumerable<string> RefreshPartnerCombat(Session session, Role role, Frame frame)
        {
            List<Dictionary<string, string>> costs = TableRows("Data/RefreshPartnerCombatConfig.bin");
            costs.Sort((a, b) => int.Parse(a["刷新行动点的次数"]).CompareTo(int.Parse(b["刷新行动点的次数"])));
            var result = new Msg_LC_RefreshPartnerCombatResult { m_ResultCode = (int)GeneralOperationResult.GOR_ERROR };
            if (costs.Count > 0)
            {
                int cost = int.Parse(costs[Math.Min(role.PartnerRefreshCount, costs.Count - 1)]["花费的金币数"]);
                if (role.Money < cost)
                {
                    result.m_ResultCode = c_RefreshGoldShort;
                }
                else
                {
                    role.Money -= cost;
                    role.PartnerRefreshCount++;
                    DrawCombatPartners(role);
                    result.m_ResultCode = (int)GeneralOperationResult.GOR_Succeeded;
                }
            }
            result.m_Partners.AddRange(role.CombatPartners);
            result.m_Gold = role.Money;
            result.m_Diamond = role.Gold;
            yield return Send(JsonMessageID.RefreshPartnerCombatResult, Obj(), result);
        }

        // Three different rows of PartnerCombatConfig, each drawn by its Weight among those left.
        private void DrawCombatPartners(Role role)
        {
            List<Dictionary<string, string>> rows = TableRows("Data/Tables/PartnerCombatConfig.DBC");
            role.CombatPartners.Clear();
            while (role.CombatPartners.Count < c_PartnerCombatNum && rows.Count > 0)
            {
                int total = 0;
                foreach (Dictionary<string, string> row in rows)
                    total += int.Parse(row["Weight"]);
                int pick = m_Random.Next(Math.Max(total, 1)), at = 0;
                while (at < rows.Count - 1 && (pick -= int.Parse(rows[at]["Weight"])) >= 0)
                    at++;
                role.CombatPartners.Add(int.Parse(rows[at]["Id"]));
                rows.RemoveAt(at);
            }
        }
    }
}
