namespace MitaTec
{
    /// <summary>
    /// The device the client runs on, as the login sends it.
    /// </summary>
    public class DeviceInfo
    {
        public string DeviceId = "";
        public string DeviceModel = "";
        public string SystemVersion = "";
        public string Mac = "";
        public int Platform = 0;
    }
}
