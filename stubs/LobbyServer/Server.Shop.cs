// Stand-in for the game's lobby server: a role's growth fund claims, by the rules of the client's own table
// (Data/Config/GrowthFundConfig.txt).
using System;
using System.Collections.Generic;
using System.IO;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private sealed partial class Role
        {
            // -1: no growth fund bought (it is bought with a payment, which the stand-ins never take); else one bit
            // for each level index claimed
            public int GrowthFundValue = -1;
        }

        private void ServeShop()
        {
            Serve(JsonMessageID.CollectGrowthFund, CollectGrowthFund);
        }

        /// <summary>The role entry tells the client the role's growth fund.</summary>
        private static void EnterShop(Role role, Msg_LC_RoleEnterResult result)
        {
            result.m_GrowthFundValue = role.GrowthFundValue;
        }

        /// <summary>
        /// A growth fund level's reward (diamonds): level index n is the n-th row by RequirePlayerLv, claimed once, at
        /// that role level, and only with a fund bought.
        /// </summary>
        private IEnumerable<string> CollectGrowthFund(Session session, Role role, Frame frame)
        {
            Msg_CLC_CollectGrowthFund msg = frame.Read<Msg_CLC_CollectGrowthFund>() ?? new Msg_CLC_CollectGrowthFund();
            List<Dictionary<string, string>> rows = ConfigRows("GrowthFundConfig.txt").FindAll(r => int.Parse(r["RequirePlayerLv"]) > 0);
            rows.Sort((a, b) => int.Parse(a["RequirePlayerLv"]).CompareTo(int.Parse(b["RequirePlayerLv"])));
            Dictionary<string, string> row = msg.LevelIndex > 0 && msg.LevelIndex <= rows.Count && msg.LevelIndex < 31 ? rows[msg.LevelIndex - 1] : null;
            GeneralOperationResult result = GeneralOperationResult.GOR_SUCCEED;
            if (role.GrowthFundValue < 0 || row == null)
                result = GeneralOperationResult.GOR_ACCESS_DENIED;
            else if (role.Level < int.Parse(row["RequirePlayerLv"]))
                result = GeneralOperationResult.GOR_PLAYER_LEVEL_NOT_ENOUGH;
            else if ((role.GrowthFundValue & (1 << msg.LevelIndex)) != 0)
                result = GeneralOperationResult.GOR_TIMES_EXCEED_LIMIT;
            if (result == GeneralOperationResult.GOR_SUCCEED)
            {
                role.GrowthFundValue |= 1 << msg.LevelIndex;
                role.Gold += int.Parse(row["Item_num"]);
            }
            yield return Send(JsonMessageID.CollectGrowthFund, Obj(), new Msg_CLC_CollectGrowthFund { LevelIndex = msg.LevelIndex, GrowthFundValue = role.GrowthFundValue, Result = (int)result, Diamond = role.Gold });
        }

        // The rows of a tab-separated table of Data/Config, each by its column names (none when the table is not there).
        private static List<Dictionary<string, string>> ConfigRows(string name)
        {
            return TableRows(Path.Combine("Config", name));
        }

        // The rows of a tab-separated table under Data/, each by its column names (none when the table is not there).
        private static List<Dictionary<string, string>> TableRows(string relative)
        {
            var rows = new List<Dictionary<string, string>>();
            string file = DataPath(relative);
            string[] lines = file != null ? File.ReadAllLines(file) : new string[0];
            string[] header = lines.Length > 0 ? lines[0].Split('\t') : new string[0];
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('\t');
                var row = new Dictionary<string, string>();
                for (int c = 0; c < header.Length && c < cells.Length; c++)
                    row[header[c]] = cells[c];
                if (cells.Length > 1)
                    rows.Add(row);
            }
            return rows;
        }

        // A file under Data/ beside the program or above it (null when there is none).
        private static string DataPath(string relative)
        {
            for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            {
                if (File.Exists(Path.Combine(dir, "Data", relative)))
                    return Path.Combine(dir, "Data", relative);
            }
            return null;
        }
    }
}
