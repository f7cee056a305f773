// Stand-in for the game's lobby server: invitation codes and their rewards, by the rules of the client's own table
// (Data/Data/InviteRewardConfigClient.byte).
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        // InviteRewardConfigClient's RewardType: the reward of the role that enters a code, and those of its inviter
        private const string c_InviteeReward = "1";

        private sealed partial class Role
        {
            // the role whose code this role entered (0: none yet)
            public ulong InvitedBy;
            public readonly List<int> InviteRewards = new List<int>();

            // a role's own code, which others enter: its guid
            public string InviteCode
            {
                get { return Guid.ToString(); }
            }
        }

        private void ServeInvite()
        {
            Serve(JsonMessageID.RequestInvite, RequestInvite);
            Serve(JsonMessageID.RequestInviteReward, RequestInviteReward);
        }

        /// <summary>After role entry the client learns the role's code, its invitees and the rewards it took.</summary>
        private string EnterInvite(Role role)
        {
            var info = new Msg_LC_InviteInfoAfterRoleEnter { m_InviteCode = role.InviteCode, m_IsInvited = role.InvitedBy != 0 };
            lock (m_Lock)
            {
                Msg_LC_UpdateInviteInfo counts = InviteCounts(role);
                info.m_InviteeCount = counts.m_InviteeCount;
                info.m_OverLv30Count = counts.m_OverLv30Count;
                info.m_OverLv50Count = counts.m_OverLv50Count;
                info.m_RewardsHaveRecived.AddRange(role.InviteRewards);
            }
            return Send(JsonMessageID.InviteInfoAfterRoleEnter, Obj(), info);
        }

        /// <summary>
        /// A role that entered no code yet enters another role's: it takes the invitee reward (the items of the table's
        /// RewardType 1 row into its bag), and the inviter, if online, hears its new invitee count.
        /// </summary>
        private IEnumerable<string> RequestInvite(Session session, Role role, Frame frame)
        {
            Msg_CL_RequestInvite msg = frame.Read<Msg_CL_RequestInvite>() ?? new Msg_CL_RequestInvite();
            Role inviter = null;
            foreach (Role other in AllRoles())
                if (other != role && other.InviteCode == msg.m_InviteCode) inviter = other;
            Dictionary<string, string> row = TableRows("Data/InviteRewardConfigClient.byte").Find(r => r["RewardType"] == c_InviteeReward);
            var result = new Msg_LC_RequestInviteResult { m_ResultCode = (int)GeneralOperationResult.GOR_ERROR };
            if (inviter != null && role.InvitedBy == 0 && row != null)
            {
                role.InvitedBy = inviter.Guid;
                result.m_RewardID = GiveInviteReward(role, row);
                result.m_ResultCode = (int)GeneralOperationResult.GOR_Succeeded;
                Push(inviter, Send(JsonMessageID.UpdateInviteInfo, Obj(), InviteCounts(inviter)));
            }
            yield return Send(JsonMessageID.RequestInviteResult, Obj(), result);
        }

        /// <summary>
        /// An inviter's reward, taken once, when at least InvitePlayerCount of its invitees are at InvitePlayerLv or
        /// above: its items go into the bag.
        /// </summary>
        private IEnumerable<string> RequestInviteReward(Session session, Role role, Frame frame)
        {
            Msg_CL_RequestInviteReward msg = frame.Read<Msg_CL_RequestInviteReward>() ?? new Msg_CL_RequestInviteReward();
            Dictionary<string, string> row = TableRows("Data/InviteRewardConfigClient.byte").Find(r => r["InviteRewardId"] == msg.m_RewardId.ToString() && r["RewardType"] != c_InviteeReward);
            var result = new Msg_LC_RequestInviteRewardResult { m_RewardId = msg.m_RewardId, m_ResultCode = (int)GeneralOperationResult.GOR_ERROR };
            if (row != null && !role.InviteRewards.Contains(msg.m_RewardId) && Invitees(role, int.Parse(row["InvitePlayerLv"])) >= int.Parse(row["InvitePlayerCount"]))
            {
                GiveInviteReward(role, row);
                result.m_ResultCode = (int)GeneralOperationResult.GOR_Succeeded;
            }
            yield return Send(JsonMessageID.RequestInviteRowardResult, Obj(), result);
        }

        // The row's items (ItemId0/ItemNum0 ...) into the bag; the reward counts as taken.
        private int GiveInviteReward(Role role, Dictionary<string, string> row)
        {
            for (int i = 0; row.ContainsKey("ItemId" + i); i++)
            {
                int itemId = int.Parse(row["ItemId" + i]), num = int.Parse(row["ItemNum" + i]);
                if (itemId > 0 && num > 0)
                    role.Bag.Add(new Item { Guid = m_NextGuid++, ItemId = itemId, Num = num, Level = 1 });
            }
            int rewardId = int.Parse(row["InviteRewardId"]);
            role.InviteRewards.Add(rewardId);
            return rewardId;
        }

        private Msg_LC_UpdateInviteInfo InviteCounts(Role role)
        {
            return new Msg_LC_UpdateInviteInfo { m_InviteeCount = Invitees(role, 0), m_OverLv30Count = Invitees(role, 30), m_OverLv50Count = Invitees(role, 50) };
        }

        // The roles that entered this role's code, at the level or above.
        private int Invitees(Role role, int level)
        {
            int count = 0;
            foreach (Role other in AllRoles())
                if (other.InvitedBy == role.Guid && other.Level >= level) count++;
            return count;
        }
    }
}
