/// <summary>
/// Which gem list the common view shows.
/// </summary>
public enum CommonShowType
{
    CommonShowT_GunGem,
    CommonShowT_FashionGem,
}
