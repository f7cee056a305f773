/*
 * Turns the server's reply to a role-creation request into a role record and gathers user ids from
 * the world. On result code zero the nested role object is read and appended to the account's
 * player list, then the result event is published; any other code publishes the same event without
 * touching the account. The id helpers box each user's id into a fresh list, and one skips dead
 * users. The remaining methods only log a warning.
 */
namespace LobbyNetwork
{
    internal sealed partial class LobbyNetworkSystem
    {
        private void OnCreateRoleResult(LobbyMessaging.LobbyJsonMessage message)
        {
            LitJson.JsonData data = message.Json;
            // Zero is the only success value.
            int resultCode = JsonDataExtensions.JsonDataExtensions2.GetInt(data, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13804));
            if (resultCode == 0)
            {
                LitJson.JsonData roleData = data[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14412)];
                ulong guid = JsonDataExtensions.JsonDataExtensions2.GetULong(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14436));

                MitaTec.RoleInfo role = new MitaTec.RoleInfo();
                role.Guid = guid;
                role.Nickname = JsonDataExtensions.JsonDataExtensions2.GetString(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12286));
                role.HeroId = JsonDataExtensions.JsonDataExtensions2.GetInt(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12266));
                role.Level = JsonDataExtensions.JsonDataExtensions2.GetInt(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14460));

                // The role is added before the event goes out, so listeners that read the player
                // list then find it; nothing here checks for an existing entry with the same guid.
                MitaTec.LobbyClient.Instance.AccountInfo.Players.Add(role);
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14478), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new object[] { resultCode });
            }
            else
            {
                // Same event and arguments as on success, so listeners tell the outcomes apart
                // only by the result code.
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14478), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new object[] { resultCode });
            }
        }

        /// <summary>
        /// Ids of the users of the world that are still alive in the fight.
        /// </summary>
        internal System.Collections.Generic.List<object> GetAliveUserIds()
        {
            System.Collections.Generic.List<object> ids = new System.Collections.Generic.List<object>();
            // With no users the list comes back empty; its order follows the order in which
            // VisitValues walks the users.
            MitaTec.WorldSystem.Instance.UserManager.Users.VisitValues(user => {
                if (!user.IsDead())
                {
                    ids.Add(user.GetId());
                }
            });
            return ids;
        }

        /// <summary>
        /// Ids of all users of the world.
        /// </summary>
        internal System.Collections.Generic.List<object> GetAllUserIds()
        {
            System.Collections.Generic.List<object> ids = new System.Collections.Generic.List<object>();
            // Dead users are included, so for the same world state this list is never shorter than
            // the one from GetAliveUserIds.
            MitaTec.WorldSystem.Instance.UserManager.Users.VisitValues(user => ids.Add(user.GetId()));
            return ids;
        }

        /// <summary>
        /// No request method matches these calls: they are only logged.
        /// </summary>
        internal void O5dieXRvSs(int type, int equipType, int equipSlot, int itemId)
        {
            // The name is a literal, so renaming the method leaves the log text unchanged.
            MitaTec.LogSystem.Warn("request {0} has no match", "O5dieXRvSs");
        }
        internal void BlhizKEleX(int level)
        {
            MitaTec.LogSystem.Warn("request {0} has no match", "BlhizKEleX");
        }
        internal void ag2rAI5T5E()
        {
            MitaTec.LogSystem.Warn("request {0} has no match", "ag2rAI5T5E");
        }
        private void j7wrvQWoBD()
        {
            MitaTec.LogSystem.Warn("request {0} has no match", "j7wrvQWoBD");
        }
        private void ctoiN8MRGu()
        {
            MitaTec.LogSystem.Warn("request {0} has no match", "ctoiN8MRGu");
        }
    }
}
