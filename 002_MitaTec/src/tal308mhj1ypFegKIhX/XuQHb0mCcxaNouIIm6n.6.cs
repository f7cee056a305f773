namespace tal308mhj1ypFegKIhX
{
    internal sealed partial class XuQHb0mCcxaNouIIm6n
    {
        /// <summary>
        /// Handles the server's reply to a create-character request; the UI is told the result code
        /// on both success and failure.
        /// </summary>
        private void OnCreateRoleResult(LobbyMessaging.LobbyJsonMessage message)
        {
            LitJson.JsonData data = message.Json;
            int resultCode = JsonDataExtensions.JsonDataExtensions2.GetInt(data, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(13804));
            // A result code of 0 is the only success; the character list changes only then.
            if (resultCode == 0)
            {
                LitJson.JsonData roleData = data[vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14412)];
                ulong guid = JsonDataExtensions.JsonDataExtensions2.GetULong(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14436));

                MitaTec.RoleInfo role = new MitaTec.RoleInfo();
                role.Guid = guid;
                role.Nickname = JsonDataExtensions.JsonDataExtensions2.GetString(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12286));
                role.HeroId = JsonDataExtensions.JsonDataExtensions2.GetInt(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(12266));
                role.Level = JsonDataExtensions.JsonDataExtensions2.GetInt(roleData, vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14460));

                // The character is added to the account list before the UI event is published, so
                // the UI already sees it there.
                MitaTec.LobbyClient.Instance.AccountInfo.Players.Add(role);
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14478), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new object[] { resultCode });
            }
            else
            {
                // Failure publishes the same event with the nonzero code and leaves the character
                // list unchanged.
                MitaTec.GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(14478), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new object[] { resultCode });
            }
        }
    }
}
