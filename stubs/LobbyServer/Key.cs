// Stand-in for the game's lobby server: the JSON keys of the frames it reads and writes.
namespace LobbyServer
{
    /// <summary>
    /// Where the client names a key through a hidden string, its stand-in getter gives the token "#" + id, so the
    /// server uses that same token for that id (the text itself is never known here). Plain keys are the ones the
    /// client's readable fragments write.
    /// </summary>
    internal static class Key
    {
        // VersionVerify
        public const string Version = "#6338";
        // the result code of VersionVerifyResult, AccountLoginResult and CreateRoleResult
        public const string Result = "#13804";
        public const string Flag = "#13824";
        public const string ShopMask = "#13850";
        public const string Info = "#13874";
        // the account of DirectLogin, AccountLogin and RoleList
        public const string Account = "#6060";
        // AccountLoginResult: three strings and the server prefix
        public const string LoginText1 = "#14102";
        public const string LoginText2 = "#14128";
        public const string LoginText3 = "#14142";
        public const string Prefix = "#14160";
        // CreateNicknameResult
        public const string Names = "#14346";
        // CreateRoleResult
        public const string Role = "#14412";
        public const string RoleGuid = "#14436";
        public const string Nickname = "#12286";
        public const string HeroId = "#12266";
        public const string Level = "#14460";
        // the role guid of RoleEnterResult and of the requests after it
        public const string Guid = "#3776";
        // The time formats the client parses RoleEnterResult's times with (ParseExact): the server writes its times in
        // them, whatever the client's getter gives for them.
        public const string TimeFormat = "#4332";
        public const string StartTimeFormat = "#14572";
        // the time format RoleEnterResult's bag and equipment items are parsed with
        public const string ItemTimeFormat = "#3310";
        // the time format RoleEnterResult's titles are parsed with (plain in the client)
        public const string TitleTimeFormat = "yyyyMMdd HH.mm.ss";
    }
}
