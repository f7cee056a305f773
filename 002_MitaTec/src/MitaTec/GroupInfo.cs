using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The role's team: its creator, members and the players asking to join.
    /// </summary>
    public class GroupInfo
    {
        public ulong CreatorGuid;
        public int Count;
        public List<GroupMemberInfo> Members = new List<GroupMemberInfo>();
        public List<GroupMemberInfo> Confirms = new List<GroupMemberInfo>();

        public void Reset()
        {
            CreatorGuid = 0;
            Count = 0;
            Members.Clear();
            Confirms.Clear();
        }
    }
}
