using System;

namespace MitaTec
{
    /// <summary>
    /// A friend of the role (RoleInfo.Friends, by guid), or a blocked player when IsBlack.
    /// </summary>
    public class FriendInfo
    {
        public ulong Guid;
        public string Nickname = "";
        public int HeroId;
        public int Level;
        public int FightingScore;
        public int VipMedalId;
        public bool IsOnline;
        public bool IsBlack;
    }
}
