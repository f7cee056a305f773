namespace DashFireSpatial
{
    /// <summary>
    /// What a space object is; RealObject is a UserInfo for kUser and an NpcInfo for kNPC.
    /// </summary>
    public enum SpatialObjType
    {
        kUser = 0,
        kNPC,
    }
}
