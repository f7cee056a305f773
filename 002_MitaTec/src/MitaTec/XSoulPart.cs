namespace MitaTec
{
    /// <summary>
    /// Soul (xsoul) parts; a part is the wear part of its item (RoleMessageHandler casts m_WearParts).
    /// </summary>
    public enum XSoulPart
    {
        kWeapon = 0,
        kMaxNum,
    }
}
