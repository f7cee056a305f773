// Stand-in for the game's lobby server: a role's login lottery draws and growth fund claims, by the rules of the
// client's own tables (Data/Config/LoginLotteryConfig.txt, LoginLotteryItemConfig.txt, GrowthFundConfig.txt).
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
            // the days the role entered on, each counted once (the login lottery's login days)
            public readonly HashSet<DateTime> LoginDays = new HashSet<DateTime>();
            public int UsedLoginLottery;
            // -1: no growth fund bought (it is bought with a payment, which the stand-ins never take); else one bit
            // for each level index claimed
            public int GrowthFundValue = -1;
        }

        private readonly Random m_Random = new Random();

        private void ServeShop()
        {
            Serve(JsonMessageID.GetLoginLottery, GetLoginLottery);
            Serve(JsonMessageID.CollectGrowthFund, CollectGrowthFund);
        }

        /// <summary>The role entry counts the day and tells the client the role's draws and fund.</summary>
        private static void EnterShop(Role role, Msg_LC_RoleEnterResult result)
        {
            role.LoginDays.Add(DateTime.Today);
            result.m_SumLoginDayCount = role.LoginDays.Count;
            result.m_UsedLoginDrawLotteryCount = role.UsedLoginLottery;
            result.m_GrowthFundValue = role.GrowthFundValue;
        }

        /// <summary>
        /// One draw: the login days earn one draw for each GainCountCondition day reached (as the client counts them);
        /// the prize is a row of the item table drawn by its Weight, and its items go into the bag.
        /// </summary>
        private IEnumerable<string> GetLoginLottery(Session session, Role role, Frame frame)
        {
            var result = new Msg_LC_GetLoginLotteryResult { m_ResultCode = (int)GeneralOperationResult.GOR_LOGIN_LOTTERY_NOT };
            List<Dictionary<string, string>> config = ConfigRows("LoginLotteryConfig.txt");
            int earned = 0;
            if (config.Count > 0)
            {
                foreach (string day in config[0]["GainCountCondition"].Split(','))
                {
                    if (role.LoginDays.Count < int.Parse(day))
                        break;
                    earned++;
                }
            }
            if (role.UsedLoginLottery < earned)
            {
                List<Dictionary<string, string>> prizes = ConfigRows("LoginLotteryItemConfig.txt");
                int total = 0;
                foreach (Dictionary<string, string> prize in prizes)
                    total += int.Parse(prize["Weight"]);
                int pick = m_Random.Next(total);
                foreach (Dictionary<string, string> prize in prizes)
                {
                    pick -= int.Parse(prize["Weight"]);
                    if (pick >= 0)
                        continue;
                    role.Bag.Add(new Item { Guid = m_NextGuid++, ItemId = int.Parse(prize["ItemId"]), Num = int.Parse(prize["ItemCount"]), Level = 1 });
                    result.m_RewardId = int.Parse(prize["ID"]);
                    result.m_ResultCode = (int)GeneralOperationResult.GOR_SUCCEED;
                    role.UsedLoginLottery++;
                    break;
                }
            }
            result.m_UsedLoginDrawLotteryCount = role.UsedLoginLottery;
            yield return Send(JsonMessageID.GetLoginLotteryResult, Obj(), result);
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

        // The rows of a tab-separated table of Data/Config beside the program or above it, each by its column names.
        private static List<Dictionary<string, string>> ConfigRows(string name)
        {
            var rows = new List<Dictionary<string, string>>();
            for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            {
                string file = Path.Combine(dir, "Data", "Config", name);
                if (!File.Exists(file))
                    continue;
                string[] lines = File.ReadAllLines(file);
                string[] header = lines[0].Split('\t');
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] cells = lines[i].Split('\t');
                    var row = new Dictionary<string, string>();
                    for (int c = 0; c < header.Length && c < cells.Length; c++)
                        row[header[c]] = cells[c];
                    if (cells.Length > 1)
                        rows.Add(row);
                }
                break;
            }
            return rows;
        }
    }
}
